// Stand-in for Android's android.webkit.WebChromeClient.
using System;
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/WebChromeClient", DoNotGenerateAcw = true)]
	public partial class WebChromeClient : Java.Lang.Object
	{
		protected WebChromeClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
