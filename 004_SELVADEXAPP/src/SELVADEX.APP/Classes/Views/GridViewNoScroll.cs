using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    /// <summary>
    /// 不滚动的GridView：高度展开到显示全部项
    /// </summary>
    public class GridViewNoScroll : GridView
    {
        public GridViewNoScroll(Context context) : base(context)
        {
        }

        public GridViewNoScroll(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected GridViewNoScroll(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int expandSpec = View.MeasureSpec.MakeMeasureSpec(Int32.MaxValue >> 2, MeasureSpecMode.AtMost);
            base.OnMeasure(widthMeasureSpec, expandSpec);
        }
    }
}
