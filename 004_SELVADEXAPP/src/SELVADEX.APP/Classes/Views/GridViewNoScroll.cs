using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace SELVADEX.APP
{
    /// <summary>
    /// 不滚动的GridView：高度展开到显示全部项(同UxGridView)
    /// </summary>
    public class GridViewNoScroll : UxGridView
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
    }
}
