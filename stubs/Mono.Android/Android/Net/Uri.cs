// Stand-in for Android's android.net.Uri.
using System;
using Android.Runtime;

namespace Android.Net
{
	[Register ("android/net/Uri", DoNotGenerateAcw = true)]
	public abstract partial class Uri : Java.Lang.Object
	{
		string text;

		public static Uri Parse (string uriString) { return new StringUri { text = uriString }; }
		public override string ToString () { return text; }

		sealed class StringUri : Uri { }
	}
}
