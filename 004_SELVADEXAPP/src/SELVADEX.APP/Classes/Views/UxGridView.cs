using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    /// <summary>
    /// 嵌在列表中的GridView：高度展开到显示全部项，不自行滚动
    /// </summary>
    public class UxGridView : GridView
    {
        public UxGridView(Context context) : base(context)
        {
        }

        public UxGridView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected UxGridView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int expandSpec = View.MeasureSpec.MakeMeasureSpec(Int32.MaxValue >> 2, MeasureSpecMode.AtMost);
            base.OnMeasure(widthMeasureSpec, expandSpec);
        }
    }
}
