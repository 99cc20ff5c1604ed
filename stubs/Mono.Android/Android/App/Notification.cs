// Stand-in for Android's android.app.Notification.
using System;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Notification", DoNotGenerateAcw = true)]
	public partial class Notification : Java.Lang.Object
	{
		public Notification () { }
		public Notification (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
