// Stand-in for PhotoView's uk.co.senab.photoview.PhotoView and PhotoViewAttacher: an image view whose
// taps reach its photo-tap listener. A tap here has no position, so it lands on the photo's centre.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace UK.CO.Senab.Photoview
{
	[Register ("uk/co/senab/photoview/PhotoView", DoNotGenerateAcw = true)]
	public partial class PhotoView : ImageView
	{
		PhotoViewAttacher.IOnPhotoTapListener photoTapListener;

		public PhotoView (Context context) : base (context) { }

		public void SetOnPhotoTapListener (PhotoViewAttacher.IOnPhotoTapListener listener) { photoTapListener = listener; }

		public override bool PerformClick ()
		{
			if (photoTapListener == null)
				return base.PerformClick ();
			photoTapListener.OnPhotoTap (this, 0.5f, 0.5f);
			return true;
		}
	}

	[Register ("uk/co/senab/photoview/PhotoViewAttacher", DoNotGenerateAcw = true)]
	public partial class PhotoViewAttacher : Java.Lang.Object
	{
		[Register ("uk/co/senab/photoview/PhotoViewAttacher$OnPhotoTapListener", "", "")]
		public partial interface IOnPhotoTapListener : IJavaObject
		{
			void OnPhotoTap (View view, float x, float y);
		}
	}
}
