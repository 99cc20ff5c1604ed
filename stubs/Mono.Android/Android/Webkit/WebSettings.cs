// Stand-in for Android's android.webkit.WebSettings: a WebView's settings, kept.
using System;
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/WebSettings", DoNotGenerateAcw = true)]
	public partial class WebSettings : Java.Lang.Object
	{
		internal WebSettings () { }

		public bool JavaScriptEnabled { get; set; }
		public bool JavaScriptCanOpenWindowsAutomatically { get; set; }
		public bool DomStorageEnabled { get; set; }
		public CacheModes CacheMode { get; set; } = CacheModes.Default;
		public string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android " + Android.OS.Build.VERSION.Release + "; " + Android.OS.Build.Model + ") AppleWebKit/534.30 (KHTML, like Gecko) Version/4.0 Mobile Safari/534.30";
		public bool SupportMultipleWindows { get; private set; }
		public bool AppCacheEnabled { get; private set; }
		public bool GeolocationEnabled { get; private set; }

		public void SetSupportMultipleWindows (bool support) { SupportMultipleWindows = support; }
		public void SetAppCacheEnabled (bool flag) { AppCacheEnabled = flag; }
		public void SetGeolocationEnabled (bool flag) { GeolocationEnabled = flag; }
	}

	public enum CacheModes { Default = -1, Normal = 0, CacheElseNetwork = 1, NoCache = 2, CacheOnly = 3 }
}
