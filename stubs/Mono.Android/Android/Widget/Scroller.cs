// Stand-in for Android's android.widget.Scroller: keeps the scroll it is asked to make (from, by, how long).
using System;
using Android.Content;
using Android.Runtime;
using Android.Views.Animations;

namespace Android.Widget
{
	[Register ("android/widget/Scroller", DoNotGenerateAcw = true)]
	public partial class Scroller : Java.Lang.Object
	{
		const int DefaultDuration = 250;
		int startX, startY, finalX, finalY, duration;

		public Scroller (Context context) : this (context, null) { }
		public Scroller (Context context, IInterpolator interpolator) { }
		protected Scroller (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual void StartScroll (int startX, int startY, int dx, int dy) { StartScroll (startX, startY, dx, dy, DefaultDuration); }
		public virtual void StartScroll (int startX, int startY, int dx, int dy, int duration)
		{
			this.startX = startX; this.startY = startY; finalX = startX + dx; finalY = startY + dy; this.duration = duration;
		}
	}
}
