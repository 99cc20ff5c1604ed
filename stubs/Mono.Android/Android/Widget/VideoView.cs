// Stand-in for Android's android.widget.VideoView: keeps the video it is given; this phone has no
// video decoder, so a started video plays for no time and completes at once (Completion on the UI loop).
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/VideoView", DoNotGenerateAcw = true)]
	public partial class VideoView : SurfaceView
	{
		public VideoView (Context context) : base (context) { }
		public VideoView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected VideoView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Android.Net.Uri VideoUri { get; private set; }
		public bool IsPlaying { get; private set; }
		public event EventHandler Completion;

		public void SetVideoURI (Android.Net.Uri uri) { VideoUri = uri; IsPlaying = false; }

		public void Start ()
		{
			if (VideoUri == null || IsPlaying)
				return;
			IsPlaying = true;
			new Handler ().Post (() => {
				IsPlaying = false;
				if (Completion != null)
					Completion (this, EventArgs.Empty);
			});
		}
	}
}
