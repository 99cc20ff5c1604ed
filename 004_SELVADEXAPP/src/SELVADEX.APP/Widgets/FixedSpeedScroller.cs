/*
 * Makes every StartScroll call last a fixed mDuration of 5000 ms, so a scroll takes the same time
 * whatever its distance. The constructors only pass the context, the interpolator or the JNI
 * handle on to Scroller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Reflection.Emit;
using Android.Runtime;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace SELVADEX.APP
{
    public class FixedSpeedScroller : Scroller
    {
          /// <summary>
          /// The duration is in milliseconds, like Scroller's own duration argument.
          /// </summary>
          private int mDuration = 5000 ;

        public FixedSpeedScroller(Android.Content.Context context) : base(context)
        {
           
        } 

        public FixedSpeedScroller(Android.Content.Context context, IInterpolator interpolator) :base(context, interpolator)
        {
           
        }

        /// <summary>
        /// This constructor is used by Xamarin.Android when it wraps an existing Java instance.
        /// </summary>
        protected FixedSpeedScroller(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
           
        }

        public override void StartScroll(int startX, int startY, int dx, int dy, int duration)
        {
            // Ignore received duration, use fixed one instead  
            base.StartScroll(startX, startY, dx, dy, mDuration);
        }

        /// <summary>
        /// The overload without a duration also uses the fixed value instead of Scroller's default.
        /// </summary>
        public override void StartScroll(int startX, int startY, int dx, int dy)
        {
            // Ignore received duration, use fixed one instead  
            base.StartScroll(startX, startY, dx, dy, mDuration);
        }
    }
}
