// Stand-in for Universal Image Loader's com.nostra13.universalimageloader.core.display.BitmapDisplayer
// and FadeInBitmapDisplayer: puts the loaded bitmap into its ImageView (this screen shows no fade).
using System;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;

namespace Com.Nostra13.Universalimageloader.Core.Display
{
	[Register ("com/nostra13/universalimageloader/core/display/BitmapDisplayer", "", "")]
	public partial interface IBitmapDisplayer : IJavaObject
	{
		Bitmap Display (Bitmap bitmap, ImageView imageView);
	}

	[Register ("com/nostra13/universalimageloader/core/display/FadeInBitmapDisplayer", DoNotGenerateAcw = true)]
	public partial class FadeInBitmapDisplayer : Java.Lang.Object, IBitmapDisplayer
	{
		public FadeInBitmapDisplayer (int durationMillis) { }

		public Bitmap Display (Bitmap bitmap, ImageView imageView)
		{
			imageView.SetImageBitmap (bitmap);
			return bitmap;
		}
	}
}
