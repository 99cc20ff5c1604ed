// Stand-in for Android's android.net.http.SslError.
using System;
using Android.Runtime;

namespace Android.Net.Http
{
	[Register ("android/net/http/SslError", DoNotGenerateAcw = true)]
	public partial class SslError : Java.Lang.Object
	{
		protected SslError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
