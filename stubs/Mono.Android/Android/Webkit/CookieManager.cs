// Stand-in for Android's android.webkit.CookieManager and CookieSyncManager: the WebViews' cookies, by host.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/CookieManager", DoNotGenerateAcw = true)]
	public partial class CookieManager : Java.Lang.Object
	{
		sealed class Cookie { public string Host, Text; public bool Session; }
		readonly List<Cookie> cookies = new List<Cookie> ();

		CookieManager () { }

		public static CookieManager Instance { get; } = new CookieManager ();

		public bool AcceptCookie () { return true; }

		/// <summary>The cookies of url's host as "name=value; name=value", or null when it has none.</summary>
		public string GetCookie (string url)
		{
			System.Uri uri;
			if (url == null || !System.Uri.TryCreate (url, UriKind.Absolute, out uri))
				return null;
			var texts = cookies.Where (c => c.Host == uri.Host).Select (c => c.Text).ToList ();
			return texts.Count == 0 ? null : string.Join ("; ", texts);
		}

		public void RemoveSessionCookie () { cookies.RemoveAll (c => c.Session); }
		public void RemoveAllCookie () { cookies.Clear (); }
	}

	[Register ("android/webkit/CookieSyncManager", DoNotGenerateAcw = true)]
	public sealed partial class CookieSyncManager : Java.Lang.Object
	{
		static CookieSyncManager instance;

		CookieSyncManager () { }

		public static CookieSyncManager CreateInstance (Context context) { return instance ?? (instance = new CookieSyncManager ()); }

		/// <summary>Cookies are kept in memory only, so there is nothing to write out.</summary>
		public void Sync () { }
	}
}
