// Stand-in for Android's android.webkit.WebView: keeps the address it is told to load and its history
// (no page is fetched or drawn); a load is reported to its WebViewClient on the UI loop.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Webkit
{
	[Register ("android/webkit/WebView", DoNotGenerateAcw = true)]
	public partial class WebView : AbsoluteLayout
	{
		readonly List<string> history = new List<string> ();
		int index = -1;
		WebViewClient client;
		readonly Dictionary<string, Java.Lang.Object> interfaces = new Dictionary<string, Java.Lang.Object> ();

		public WebView (Context context) : base (context) { }
		public WebView (Context context, IAttributeSet attrs) : base (context, attrs) { }
		protected WebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public string Url { get; private set; }
		public WebSettings Settings { get; } = new WebSettings ();
		public WebChromeClient WebChromeClient { get; private set; }
		public IDownloadListener DownloadListener { get; private set; }
		public bool IsDestroyed { get; private set; }
		public bool TimersPaused { get; private set; }

		/// <summary>Opens url as a new page of the history; a javascript: url runs on the page shown and is not kept (no script engine runs here).</summary>
		public virtual void LoadUrl (string url)
		{
			if (url.StartsWith ("javascript:", StringComparison.Ordinal))
				return;
			history.RemoveRange (index + 1, history.Count - index - 1);
			history.Add (url);
			index = history.Count - 1;
			Show (false);
		}

		void Show (bool isReload)
		{
			var url = Url = history [index];
			if (client == null)
				return;
			var c = client;
			new Android.OS.Handler ().Post (() => {
				c.OnPageStarted (this, url, null);
				c.DoUpdateVisitedHistory (this, url, isReload);
				c.OnPageFinished (this, url);
			});
		}

		public bool CanGoBack () { return index > 0; }
		public bool CanGoForward () { return index < history.Count - 1; }
		public void GoBack () { if (CanGoBack ()) { index--; Show (false); } }
		public void GoForward () { if (CanGoForward ()) { index++; Show (false); } }
		public void Reload () { if (index >= 0) Show (true); }
		public void StopLoading () { }
		public void ClearView () { }
		public void ClearCache (bool includeDiskFiles) { }
		public void ResumeTimers () { TimersPaused = false; }
		public void Destroy () { IsDestroyed = true; client = null; WebChromeClient = null; interfaces.Clear (); }

		public void SetWebViewClient (WebViewClient client) { this.client = client; }
		public void SetWebChromeClient (WebChromeClient client) { WebChromeClient = client; }
		public void SetDownloadListener (IDownloadListener listener) { DownloadListener = listener; }
		/// <summary>Makes obj's [Export] methods callable by the page's scripts under name.</summary>
		public void AddJavascriptInterface (Java.Lang.Object obj, string name) { interfaces [name] = obj; }

		[Register ("android/webkit/WebView$WebViewTransport", DoNotGenerateAcw = true)]
		public partial class WebViewTransport : Java.Lang.Object
		{
			public WebView WebView { get; set; }
		}
	}
}
