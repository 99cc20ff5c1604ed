// Stand-in for Android's android.os.Handler.
using System;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Handler", DoNotGenerateAcw = true)]
	public partial class Handler : Java.Lang.Object
	{
		public Handler (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
