/*
 * Builds one reusable popup window from an inflated layout and shows it either anchored below a
 * view or at a gravity position inside a parent. InitHalfPop must run first because it creates
 * Popup and the inner views. Until then, the show methods and the list-background methods return
 * without doing anything. Later calls to InitHalfPop reuse the existing window unchanged.
 */
using Android.Content;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    public class MPPopUtil
    {
        private Context context;
        public View view;
        public MPPopUtil(Context context)
        {
            this.context = context;
        }

        public PopupWindow Popup { get; private set; }

        public LinearLayout RootView { get; private set; }

        public ListView PopListView { get; private set; }

        public TextView WidthAckor { get; private set; }

        /// <summary>
        /// 半屏弹窗
        /// </summary>
        /// <param name="text">为控制宽度的样例文本</param>
        /// <returns>是否已加载过</returns>
        public bool InitHalfPop(string text)
        {
            // Only the first call inflates and configures the window, so the sample text is
            // applied then and ignored on later calls. A true result means the existing window and
            // views are reused exactly as they were.
            if (Popup == null)
            {
                view = LayoutInflater.From(context).Inflate(Resource.Layout.A10BocForRechPanel, null);
                RootView = view.FindViewById<LinearLayout>(Resource.Id.rootLayout);
                PopListView = view.FindViewById<ListView>(Resource.Id.popList);
                WidthAckor = view.FindViewById<TextView>(Resource.Id.tempWidthAckor);
                // The popup is sized WrapContent, so the measured width of this sample text inside
                // the layout feeds into how wide the window comes out.
                WidthAckor.Text = text;

                Popup = new PopupWindow(view, ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                // A background drawable together with OutsideTouchable lets a touch outside the
                // window dismiss it, and Focusable lets the window take key events such as Back.
                Popup.SetBackgroundDrawable(context.Resources.GetDrawable(Android.Resource.Color.Transparent));
                Popup.OutsideTouchable = true;
                Popup.Focusable = true;
                Popup.Touchable = true;
                Popup.AnimationStyle = Resource.Style.PopupAnimationFadeInOut;
                return false;
            }
            return true;
        }

        public void ShowHalfPopAsDropDown(View actor, int xOff = 0, int yOff = 0)
        {
            if (Popup == null) return;
            // Update applies any changed window properties before the window is shown.
            Popup.Update();
            Popup.ShowAsDropDown(actor, xOff, yOff);
        }

        public void ShowHalfPopAtLocation(View actor, GravityFlags flags = GravityFlags.Center, int xOff = 0, int yOff = 0)
        {
            if (Popup == null) return;
            Popup.Update();
            Popup.ShowAtLocation(actor, flags, xOff, yOff);
        }

        public void SetListBg(int resId)
        {
            // Each SetListBg overload is a no-op until InitHalfPop has created the list view.
            if (PopListView == null) return;
            PopListView.SetBackgroundResource(resId);
        }

        public void SetListBg(Android.Graphics.Color color)
        {
            if (PopListView == null) return;
            PopListView.SetBackgroundColor(color);
        }

        public void SetListBg(Android.Graphics.Drawables.Drawable drawable)
        {
            if (PopListView == null) return;
            PopListView.SetBackgroundDrawable(drawable);
        }
    }
}
