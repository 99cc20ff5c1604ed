// Stand-in for Android's android.net.Uri: a parsed URI string.
using System;
using Android.Runtime;

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract partial class Uri : Java.Lang.Object, Android.OS.IParcelable
	{
		string text;

		public static Uri Parse (string uriString) { return new StringUri { text = uriString }; }
		public static Uri FromFile (Java.IO.File file) { return Parse ("file://" + file.AbsolutePath); }

		public string Scheme { get { int i = text.IndexOf (':'); return i > 0 ? text.Substring (0, i) : null; } }
		public string Authority { get { var rest = Hier; if (!rest.StartsWith ("//")) return null; int i = rest.IndexOf ('/', 2); return i < 0 ? rest.Substring (2) : rest.Substring (2, i - 2); } }
		public string Path { get { var rest = Hier; if (rest.StartsWith ("//")) { int i = rest.IndexOf ('/', 2); rest = i < 0 ? "" : rest.Substring (i); } int q = rest.IndexOfAny (new [] { '?', '#' }); return q < 0 ? rest : rest.Substring (0, q); } }
		public string LastPathSegment { get { var segs = Path.Split (new [] { '/' }, StringSplitOptions.RemoveEmptyEntries); return segs.Length == 0 ? null : segs [segs.Length - 1]; } }
		string Hier { get { int i = text.IndexOf (':'); return i > 0 ? text.Substring (i + 1) : text; } }

		public override string ToString () { return text; }

		public static Uri WithAppendedPath (Uri baseUri, string pathSegment)
		{
			var b = baseUri.ToString ();
			return Parse (b + (b.EndsWith ("/") ? "" : "/") + System.Uri.EscapeDataString (pathSegment));
		}

		public Builder BuildUpon () { return new Builder { scheme = Scheme, authority = Authority, path = Path }; }

		[Register ("android/net/Uri$Builder", DoNotGenerateAcw = true)]
		public sealed partial class Builder : Java.Lang.Object
		{
			internal string scheme, authority, path;

			public Builder Scheme (string scheme) { this.scheme = scheme; return this; }
			public Builder EncodedAuthority (string authority) { this.authority = authority; return this; }
			public Builder EncodedPath (string path) { this.path = path; return this; }
			public Uri Build () { return Parse ((scheme == null ? "" : scheme + ":") + (authority == null ? "" : "//" + authority) + (path ?? "")); }
		}

		sealed class StringUri : Uri { }
	}
}
