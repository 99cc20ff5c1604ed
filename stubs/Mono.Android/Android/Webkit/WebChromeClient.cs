// Stand-in for Android's android.webkit.WebChromeClient: the browser-window events a WebView reports.
using System;
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/WebChromeClient", DoNotGenerateAcw = true)]
	public partial class WebChromeClient : Java.Lang.Object
	{
		public WebChromeClient () { }
		protected WebChromeClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public virtual bool OnCreateWindow (WebView view, bool isDialog, bool isUserGesture, Android.OS.Message resultMsg) { return false; }
		public virtual void OnReceivedTitle (WebView view, string title) { }
	}
}
