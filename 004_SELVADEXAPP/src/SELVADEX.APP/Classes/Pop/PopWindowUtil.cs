using Android.Content;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    /// <summary>
    /// 半屏弹窗：一个列表的PopWindow
    /// </summary>
    public class PopWindowUtil
    {
        private Context context;

        public PopWindowUtil(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// PopWindow 的Instance
        /// </summary>
        public PopupWindow halfPop { get; private set; }

        /// <summary>
        /// PopWindow 中的ListView
        /// </summary>
        public ListView halfList { get; private set; }

        public RelativeLayout halfLayout { get; private set; }

        /// <summary>
        /// 初始化半屏弹窗
        /// </summary>
        /// <returns>是否已加载过</returns>
        public bool InitHalfPop(int listWidth = -1, int popWidth = -1, int popHeight = -1, int listHeight = -2, LayoutRules rules = LayoutRules.AlignParentRight)
        {
            if (halfPop == null)
            {
                View view = LayoutInflater.From(context).Inflate(Resource.Layout.PopHalfLayout, null);
                halfLayout = view.FindViewById<RelativeLayout>(Resource.Id.halfLayout);
                halfList = view.FindViewById<ListView>(Resource.Id.halfList);

                RelativeLayout.LayoutParams param = new RelativeLayout.LayoutParams(listWidth, listHeight);
                param.AddRule(rules);
                halfList.LayoutParameters = param;

                halfPop = new PopupWindow(view, popWidth, popHeight, true);
                halfPop.SetBackgroundDrawable(context.Resources.GetDrawable(Android.Resource.Color.Transparent));
                halfPop.OutsideTouchable = true;
                return false;
            }
            return true;
        }

        public void SetHalfBgResId(int resId)
        {
            if (halfLayout == null) return;
            halfLayout.SetBackgroundResource(resId);
        }

        public void ShowHalfPopAsDropDown(View actor, int xOff = 0, int yOff = 0)
        {
            if (halfPop == null) return;
            halfPop.Update();
            halfPop.ShowAsDropDown(actor, xOff, yOff);
        }

        public void ShowHalfPopAtLocation(View actor, GravityFlags flags = GravityFlags.Center, int xOff = 0, int yOff = 0)
        {
            if (halfPop == null) return;
            halfPop.Update();
            halfPop.ShowAtLocation(actor, flags, xOff, yOff);
        }
    }
}
