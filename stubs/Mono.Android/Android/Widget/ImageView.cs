// Stand-in for Android's android.widget.ImageView, ImageButton and ProgressBar: they keep what they show
// (the drawable, its resource or bitmap, scale type and matrix).
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/ImageView", DoNotGenerateAcw = true)]
	public partial class ImageView : View
	{
		public ImageView (Context context) : base (context) { }
		public ImageView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ImageView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		protected ImageView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>The drawable resource shown, if any.</summary>
		public int ImageResource { get; private set; }
		public Android.Graphics.Bitmap ImageBitmap { get; private set; }
		/// <summary>What the view shows: the resource's drawable, the bitmap's, or the one set.</summary>
		public Android.Graphics.Drawables.Drawable Drawable { get; private set; }
		public Android.Graphics.Matrix ImageMatrix { get; set; } = new Android.Graphics.Matrix ();
		ScaleType scaleType = ScaleType.FitCenter;

		public void SetImageResource (int resId) { ImageResource = resId; ImageBitmap = null; Drawable = resId == 0 ? null : Resources.GetDrawable (resId); }
		public void SetImageBitmap (Android.Graphics.Bitmap bm) { ImageBitmap = bm; ImageResource = 0; Drawable = bm == null ? null : new Android.Graphics.Drawables.BitmapDrawable (bm); }
		public virtual void SetImageDrawable (Android.Graphics.Drawables.Drawable drawable)
		{
			var bd = drawable as Android.Graphics.Drawables.BitmapDrawable;
			ImageBitmap = bd == null ? null : bd.Bitmap;
			ImageResource = drawable == null ? 0 : drawable.ResourceId;
			Drawable = drawable;
		}
		public void SetScaleType (ScaleType scaleType) { this.scaleType = scaleType; }

		[Register ("android/widget/ImageView$ScaleType", DoNotGenerateAcw = true)]
		public sealed partial class ScaleType : Java.Lang.Enum
		{
			readonly string name;
			ScaleType (string name) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { this.name = name; SetHandle (JniHandles.Add (this), JniHandleOwnership.TransferLocalRef); }
			public static ScaleType CenterCrop { get; } = new ScaleType ("CENTER_CROP");
			public static ScaleType FitCenter { get; } = new ScaleType ("FIT_CENTER");
			public override string ToString () { return name; }
		}
	}

	[Register ("android/widget/ImageButton", DoNotGenerateAcw = true)]
	public partial class ImageButton : ImageView
	{
		public ImageButton (Context context) : base (context) { }
		public ImageButton (Context context, IAttributeSet attrs) : base (context, attrs) { }
		public ImageButton (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		protected ImageButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("android/widget/ProgressBar", DoNotGenerateAcw = true)]
	public partial class ProgressBar : View
	{
		public ProgressBar (Context context) : base (context) { }
		public ProgressBar (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected ProgressBar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public int Progress { get; set; }
		public int Max { get; set; } = 100;
	}
}
