// Stand-in for Android's android.webkit.WebView: keeps the address it is told to load and its history.
// An http(s) page is fetched (not drawn): its title goes to the WebChromeClient, and a file that is no
// page goes to the DownloadListener instead. No script of a page runs; a script that the app loads
// (javascript:...) or that stands for the page's own (a test's, or the Device's `js` command) runs in
// a small evaluator: calls of the objects given to AddJavascriptInterface with literal arguments,
// location.href = '...' (a navigation the WebViewClient may take over), try {...} catch (e) {...};
// any other function is one the page lacks (ReferenceError). Each script is kept in Scripts and logged.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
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
		public string Title { get; private set; }
		/// <summary>The scripts run on the page, in order.</summary>
		public IList<string> Scripts { get; } = new List<string> ();
		public WebSettings Settings { get; } = new WebSettings ();
		public WebChromeClient WebChromeClient { get; private set; }
		public IDownloadListener DownloadListener { get; private set; }
		public bool IsDestroyed { get; private set; }
		public bool TimersPaused { get; private set; }

		/// <summary>Opens url as a new page of the history; a javascript: url runs on the page shown and is not kept.</summary>
		public virtual void LoadUrl (string url)
		{
			if (url.StartsWith ("javascript:", StringComparison.Ordinal)) {
				Run (url.Substring (11));
				return;
			}
			history.RemoveRange (index + 1, history.Count - index - 1);
			history.Add (url);
			index = history.Count - 1;
			Show (false);
		}

		static readonly System.Net.Http.HttpClient http = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds (10) };

		void Show (bool isReload)
		{
			var url = Url = history [index];
			Title = null;
			var c = client;
			var handler = new Android.OS.Handler ();
			if (c != null)
				handler.Post (() => c.OnPageStarted (this, url, null));
			if (!url.StartsWith ("http:", StringComparison.OrdinalIgnoreCase) && !url.StartsWith ("https:", StringComparison.OrdinalIgnoreCase)) {
				if (c != null)
					handler.Post (() => {
						if (!url.StartsWith ("about:") && !url.StartsWith ("file:"))
							c.OnReceivedError (this, ClientError.UnsupportedScheme, "net::ERR_UNKNOWN_URL_SCHEME", url);
						c.DoUpdateVisitedHistory (this, url, isReload);
						c.OnPageFinished (this, url);
					});
				return;
			}
			Android.OS.Looper.MainLooper.OperationStarted ();
			http.GetAsync (url).ContinueWith (t => handler.Post (() => {
				Android.OS.Looper.MainLooper.OperationCompleted ();
				if (url == Url && !IsDestroyed)
					Loaded (url, isReload, t);
			}));
		}

		void Loaded (string url, bool isReload, System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> fetch)
		{
			var c = client;
			if (fetch.IsFaulted) {
				if (c != null)
					c.OnReceivedError (this, ClientError.Connect, fetch.Exception.GetBaseException ().Message, url);
			} else {
				var content = fetch.Result.Content;
				var type = content.Headers.ContentType == null ? "text/html" : content.Headers.ContentType.MediaType;
				var disposition = content.Headers.ContentDisposition;
				if ((disposition != null && disposition.DispositionType == "attachment") || !(type.StartsWith ("text/") || type.Contains ("html"))) {
					history.RemoveAt (index--);
					Url = index < 0 ? null : history [index];
					if (DownloadListener != null)
						DownloadListener.OnDownloadStart (url, Settings.UserAgentString, disposition == null ? "" : disposition.ToString (), type, content.Headers.ContentLength ?? -1);
					return;
				}
				var title = Regex.Match (content.ReadAsStringAsync ().Result, "<title>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
				Title = title.Success ? System.Net.WebUtility.HtmlDecode (title.Groups [1].Value.Trim ()) : null;
				if (Title != null && WebChromeClient != null)
					WebChromeClient.OnReceivedTitle (this, Title);
			}
			if (c != null) {
				c.DoUpdateVisitedHistory (this, url, isReload);
				c.OnPageFinished (this, url);
			}
		}

		sealed class ScriptError : Exception { public ScriptError (string message) : base (message) { } }

		void Run (string script)
		{
			Scripts.Add (script);
			Log.Info ("page", script);
			try {
				Statements (script.Trim ());
			} catch (ScriptError e) {
				Log.Error ("page", "Uncaught " + e.Message);
			}
		}

		/// <summary>Statements separated by ';', and try {...} catch (e) {...}.</summary>
		void Statements (string s)
		{
			int i = 0;
			while (i < s.Length) {
				if (s [i] == ';' || char.IsWhiteSpace (s [i])) {
					i++;
					continue;
				}
				var m = Regex.Match (s.Substring (i), @"^try\s*\{");
				if (m.Success) {
					int end = Close (s, i + m.Length - 1);
					var body = s.Substring (i + m.Length, end - i - m.Length);
					var c = Regex.Match (s.Substring (end + 1), @"^\s*catch\s*\(\s*\w+\s*\)\s*\{");
					if (!c.Success)
						throw new ScriptError ("SyntaxError: missing catch after try");
					int cStart = end + 1 + c.Length, cEnd = Close (s, cStart - 1);
					try {
						Statements (body);
					} catch (ScriptError e) {
						Log.Info ("page", "caught " + e.Message);
						Statements (s.Substring (cStart, cEnd - cStart));
					}
					i = cEnd + 1;
					continue;
				}
				int stop = i;
				while (stop < s.Length && s [stop] != ';')
					stop = Skip (s, stop) + 1;
				Statement (s.Substring (i, Math.Min (stop, s.Length) - i).Trim ());
				i = stop + 1;
			}
		}

		/// <summary>The index of the bracket that closes the one at open, quotes and nesting skipped.</summary>
		static int Close (string s, int open)
		{
			int depth = 0;
			for (int i = open; i < s.Length; i = Skip (s, i) + 1) {
				if ("{(".IndexOf (s [i]) >= 0)
					depth++;
				else if ("})".IndexOf (s [i]) >= 0 && --depth == 0)
					return i;
			}
			throw new ScriptError ("SyntaxError: missing } or )");
		}

		/// <summary>At a quote: the index of its closing quote; elsewhere i.</summary>
		static int Skip (string s, int i)
		{
			if (s [i] != '\'' && s [i] != '"')
				return i;
			for (int j = i + 1; j < s.Length; j++)
				if (s [j] == '\\')
					j++;
				else if (s [j] == s [i])
					return j;
			throw new ScriptError ("SyntaxError: unterminated string");
		}

		void Statement (string s)
		{
			var nav = Regex.Match (s, @"^(window\.)?location(\.href)?\s*=(.*)$", RegexOptions.Singleline);
			if (nav.Success)
				Navigate (Value (nav.Groups [3].Value.Trim ()));
			else
				Value (s);
		}

		/// <summary>A literal, or a call of a method of a JavaScript interface, with its value as text.</summary>
		string Value (string e)
		{
			if (e.Length > 1 && (e [0] == '\'' || e [0] == '"') && Skip (e, 0) == e.Length - 1)
				return Regex.Unescape (e.Substring (1, e.Length - 2).Replace ("\\'", "'"));
			if (e == "null" || e == "undefined")
				return null;
			if (e == "true" || e == "false" || Regex.IsMatch (e, @"^-?\d+(\.\d+)?$"))
				return e;
			var call = Regex.Match (e, @"^([\w$.]+?)(\.(\w+))?\s*\(", RegexOptions.Singleline);
			if (!call.Success || Close (e, call.Length - 1) != e.Length - 1)
				throw new ScriptError ("SyntaxError: " + e);
			Java.Lang.Object target;
			if (!call.Groups [2].Success || !interfaces.TryGetValue (call.Groups [1].Value, out target))
				throw new ScriptError ("ReferenceError: " + call.Groups [1].Value + " is not defined");
			var args = Arguments (e.Substring (call.Length, e.Length - 1 - call.Length));
			var name = call.Groups [3].Value;
			var method = target.GetType ().GetMethods ().FirstOrDefault (x => x.GetParameters ().Length == args.Count
				&& x.GetCustomAttributes (typeof (Java.Interop.ExportAttribute), true).Cast<Java.Interop.ExportAttribute> ().Any (a => (a.Name ?? x.Name) == name));
			if (method == null)
				throw new ScriptError ("TypeError: " + call.Groups [1].Value + "." + name + " is not a function");
			var values = method.GetParameters ().Select ((p, n) => args [n] == null ? null
				: p.ParameterType == typeof (Java.Lang.String) ? new Java.Lang.String (args [n])
				: p.ParameterType == typeof (string) ? args [n] : Convert.ChangeType (args [n], p.ParameterType, System.Globalization.CultureInfo.InvariantCulture)).ToArray ();
			try {
				var result = method.Invoke (target, values);
				return result == null ? null : result.ToString ();
			} catch (System.Reflection.TargetInvocationException ex) {
				throw new ScriptError ("Error: " + ex.InnerException.Message);
			}
		}

		List<string> Arguments (string s)
		{
			var args = new List<string> ();
			int start = 0;
			for (int i = 0; i <= s.Length; i++) {
				if (i < s.Length && "({".IndexOf (s [i]) >= 0)
					i = Close (s, i);
				else if (i < s.Length)
					i = Skip (s, i);
				if (i == s.Length || s [i] == ',') {
					if (s.Substring (start, i - start).Trim ().Length > 0 || args.Count > 0)
						args.Add (Value (s.Substring (start, i - start).Trim ()));
					start = i + 1;
				}
			}
			return args;
		}

		/// <summary>The page goes to url: the WebViewClient may take it over, else it is loaded.</summary>
		void Navigate (string url)
		{
			System.Uri abs;
			if (Url != null && System.Uri.TryCreate (new System.Uri (Url), url, out abs) && !url.Contains ("://"))
				url = abs.ToString ();
			if (client == null || !client.ShouldOverrideUrlLoading (this, url))
				LoadUrl (url);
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

	/// <summary>Marks a method of a JavaScript interface object as one the page may call (Android 4.2 and later).</summary>
	[AttributeUsage (AttributeTargets.Method)]
	public sealed class JavascriptInterfaceAttribute : Attribute { }
}
