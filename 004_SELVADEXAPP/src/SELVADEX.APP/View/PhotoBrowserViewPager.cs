/*
 * A ViewPager that catches IllegalArgumentException thrown while deciding whether to intercept a
 * touch. It prints the stack trace and reports no interception instead of letting the exception
 * escape. The IntPtr constructor lets the runtime wrap an existing Java instance, and the
 * attribute-set constructor is the one layout inflation uses.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using System;

namespace SELVADEX.APP
{
    public class PhotoBrowserViewPager : Android.Support.V4.View.ViewPager
    {
        protected PhotoBrowserViewPager(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }
        public PhotoBrowserViewPager(Context context) :
            base(context)
        { }


        public PhotoBrowserViewPager(Context context, IAttributeSet attrs)
            : base(context, attrs)
        { }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            try
            {
                return base.OnInterceptTouchEvent(ev);
            }
            catch (Java.Lang.IllegalArgumentException ex)
            {
                ex.PrintStackTrace();
                return false;
            }
        }
    }
}
