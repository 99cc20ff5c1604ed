using System;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Model {

	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/model/AccountModel", DoNotGenerateAcw=true)]
	public partial class AccountModel : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/model/AccountModel", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AccountModel); }
		}

		protected AccountModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
