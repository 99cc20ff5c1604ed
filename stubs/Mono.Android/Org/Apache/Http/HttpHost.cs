// Stand-in for Android's org.apache.http.HttpHost.
using System;
using Android.Runtime;

namespace Org.Apache.Http
{
	[Register ("org/apache/http/HttpHost", DoNotGenerateAcw = true)]
	public sealed partial class HttpHost : Java.Lang.Object
	{
		public HttpHost (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
