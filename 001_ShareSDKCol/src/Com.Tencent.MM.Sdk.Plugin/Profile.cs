using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Plugin {

	[global::Android.Runtime.Register ("com/tencent/mm/sdk/plugin/Profile", DoNotGenerateAcw=true)]
	public partial class Profile : global::Java.Lang.Object {

		protected Profile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
