using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;

namespace SELVADEX.APP
{
    /// <summary>
    /// 不能手动滑动翻页的ViewPager，只由SetCurrentItem切换页面
    /// </summary>
    public class UnScorllableViewPager : ViewPager
    {
        public UnScorllableViewPager(Context context) : base(context)
        {
        }

        public UnScorllableViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected UnScorllableViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return false;
        }
    }
}
