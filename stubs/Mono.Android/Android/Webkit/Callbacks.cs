// Stand-in for Android's android.webkit callback interfaces: ValueCallback and DownloadListener.
using System;
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/ValueCallback", "", "Android.Webkit.IValueCallbackInvoker")]
	public partial interface IValueCallback : IJavaObject
	{
		void OnReceiveValue (Java.Lang.Object value);
	}

	[Register ("android/webkit/DownloadListener", "", "Android.Webkit.IDownloadListenerInvoker")]
	public partial interface IDownloadListener : IJavaObject
	{
		void OnDownloadStart (string url, string userAgent, string contentDisposition, string mimetype, long contentLength);
	}
}
