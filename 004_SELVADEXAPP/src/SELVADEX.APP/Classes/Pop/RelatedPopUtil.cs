using Android.Content;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    /// <summary>
    /// 带标题的列表弹窗（关联家长、身份选择）
    /// </summary>
    public class RelatedPopUtil
    {
        private Context context;

        public RelatedPopUtil(Context context)
        {
            this.context = context;
        }

        public PopupWindow PopWind { get; private set; }

        public ListView List { get; private set; }

        public TextView Title { get; private set; }

        public RelativeLayout PopContent { get; private set; }

        /// <summary>
        /// 初始化弹窗
        /// </summary>
        /// <returns>是否已加载过</returns>
        public bool InitPopWin(int contentWidth = -1, int popWidth = -1, int popHeight = -1, int contentHeight = -2, LayoutRules rules = LayoutRules.CenterInParent)
        {
            if (PopWind == null)
            {
                View view = LayoutInflater.From(context).Inflate(Resource.Layout.RelatedParentPopList, null);
                PopContent = view.FindViewById<RelativeLayout>(Resource.Id.halfLayout);
                Title = view.FindViewById<TextView>(Resource.Id.RelateTitle);
                List = view.FindViewById<ListView>(Resource.Id.halfList);

                RelativeLayout.LayoutParams param = new RelativeLayout.LayoutParams(contentWidth, contentHeight);
                param.AddRule(rules);
                PopContent.LayoutParameters = param;

                PopWind = new PopupWindow(view, popWidth, popHeight, true);
                PopWind.SetBackgroundDrawable(context.Resources.GetDrawable(Android.Resource.Color.Transparent));
                PopWind.OutsideTouchable = true;
                return false;
            }
            return true;
        }

        public void SetPopContentBgResId(int resId)
        {
            if (PopContent == null) return;
            PopContent.SetBackgroundResource(resId);
        }

        public void ShowHalfPopAsDropDown(View actor, string title, int xOff = 0, int yOff = 0)
        {
            if (PopWind == null) return;
            Title.Text = title;
            PopWind.Update();
            PopWind.ShowAsDropDown(actor, xOff, yOff);
        }

        public void ShowHalfPopAtLocation(View actor, string title, GravityFlags flags = GravityFlags.Center, int xOff = 0, int yOff = 0)
        {
            if (PopWind == null) return;
            Title.Text = title;
            PopWind.Update();
            PopWind.ShowAtLocation(actor, flags, xOff, yOff);
        }
    }
}
