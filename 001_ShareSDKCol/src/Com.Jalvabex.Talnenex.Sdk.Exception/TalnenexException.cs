using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Exception {

	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/exception/TalnenexException", DoNotGenerateAcw=true)]
	public partial class TalnenexException : global::Java.Lang.RuntimeException {

		protected TalnenexException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
