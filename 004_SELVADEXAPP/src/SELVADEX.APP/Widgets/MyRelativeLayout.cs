/*
 * A RelativeLayout that, on each resize after the first, stores the absolute change in its height
 * through CommonUtils.PutSoftKeyBordHeight, where it is treated as the soft keyboard height.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;

namespace SELVADEX.APP
{
    public class MyRelativeLayout : RelativeLayout
    {
        public MyRelativeLayout(Context context) : base(context)
        {

        }

        public MyRelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {

        }

        /// <summary>
        /// Constructor used by the Xamarin runtime to wrap an existing Java-side instance.
        /// </summary>
        protected MyRelativeLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {

        }

        public MyRelativeLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {

        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);

            // oldh is 0 on the first layout, so the initial sizing is skipped; afterwards the
            // difference is stored whether the layout shrank or grew, e.g. 1800 to 1100 stores
            // 700.
            if (oldh>0)
            {
                //此处用于 安卓软键盘
              CommonUtils.PutSoftKeyBordHeight(this.Context, Math.Abs(oldh - h));
            }
          
            
        }
    }
}
