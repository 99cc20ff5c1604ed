// Stand-in for Android's android.hardware.Camera: the phone's one back camera, keeping its state
// (no picture reaches the preview: the machine has no camera).
using System;
using Android.Runtime;

namespace Android.Hardware
{
	[Register ("android/hardware/Camera", DoNotGenerateAcw = true)]
	public partial class Camera : Java.Lang.Object
	{
		static Camera opened;

		Camera () { }

		public int DisplayOrientation { get; private set; }
		public bool IsLocked { get; private set; } = true;
		public bool IsPreviewing { get; private set; }

		/// <summary>Opens camera cameraId (0 is the only one); a camera still open elsewhere cannot be connected to.</summary>
		public static Camera Open (int cameraId)
		{
			if (cameraId != 0 || opened != null)
				throw new Java.Lang.RuntimeException ("Fail to connect to camera service");
			return opened = new Camera ();
		}

		public void SetDisplayOrientation (int degrees) { DisplayOrientation = degrees; }
		public void Unlock () { IsLocked = false; }
		public void StartPreview () { IsPreviewing = true; }
		public void SetPreviewDisplay (Android.Views.ISurfaceHolder holder) { PreviewDisplay = holder; }
		public Android.Views.ISurfaceHolder PreviewDisplay { get; private set; }

		public void Release ()
		{
			IsPreviewing = false;
			if (opened == this)
				opened = null;
		}
	}
}
