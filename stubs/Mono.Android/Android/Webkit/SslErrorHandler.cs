// Stand-in for Android's android.webkit.SslErrorHandler.
using System;
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/SslErrorHandler", DoNotGenerateAcw = true)]
	public partial class SslErrorHandler : Android.OS.Handler
	{
		protected SslErrorHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
