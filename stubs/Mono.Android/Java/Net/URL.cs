// Stand-in for Mono.Android's java.net: URL, HttpURLConnection (a GET through HttpClient), URLDecoder.
using System;
using Android.Runtime;

namespace Java.Net
{
	[Register ("java/net/MalformedURLException", DoNotGenerateAcw = true)]
	public partial class MalformedURLException : Java.IO.IOException
	{
		public MalformedURLException (string message) : base (message) { }
	}

	[Register ("java/net/URL", DoNotGenerateAcw = true)]
	public sealed partial class URL : Java.Lang.Object
	{
		readonly System.Uri uri;

		public URL (string spec)
		{
			if (!System.Uri.TryCreate (spec, UriKind.Absolute, out uri))
				throw new MalformedURLException ("no protocol: " + spec);
		}

		public URLConnection OpenConnection () { return new HttpURLConnection (uri); }

		public System.IO.Stream OpenStream ()
		{
			var conn = OpenConnection ();
			conn.Connect ();
			return conn.InputStream;
		}

		public override string ToString () { return uri.ToString (); }
	}

	[Register ("java/net/URLConnection", DoNotGenerateAcw = true)]
	public abstract partial class URLConnection : Java.Lang.Object
	{
		protected readonly System.Uri Url;

		protected URLConnection (System.Uri url) { Url = url; }

		public bool DoInput { get; set; } = true;
		public abstract void Connect ();
		public abstract System.IO.Stream InputStream { get; }
	}

	[Register ("java/net/HttpURLConnection", DoNotGenerateAcw = true)]
	public partial class HttpURLConnection : URLConnection
	{
		static readonly System.Net.Http.HttpClient client = new System.Net.Http.HttpClient ();
		System.Net.Http.HttpResponseMessage response;

		internal HttpURLConnection (System.Uri url) : base (url) { }

		public override void Connect ()
		{
			if (response != null)
				return;
			try {
				response = client.GetAsync (Url).GetAwaiter ().GetResult ();
			} catch (System.Net.Http.HttpRequestException e) {
				throw new Java.IO.IOException (e.Message);
			}
		}

		public override System.IO.Stream InputStream {
			get {
				Connect ();
				if (!response.IsSuccessStatusCode)
					throw new Java.IO.FileNotFoundException (Url.ToString ());
				return response.Content.ReadAsStream ();
			}
		}

		public void Disconnect () { if (response != null) response.Dispose (); }
	}

	[Register ("java/net/URLDecoder", DoNotGenerateAcw = true)]
	public partial class URLDecoder : Java.Lang.Object
	{
		/// <summary>Decodes %XX escapes (UTF-8) and '+' as a space.</summary>
		public static string Decode (string s) { return System.Net.WebUtility.UrlDecode (s); }
	}
}
