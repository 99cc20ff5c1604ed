using System;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Api {

	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/api/BaseAPI", DoNotGenerateAcw=true)]
	public abstract partial class BaseAPI : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/api/BaseAPI", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseAPI); }
		}

		protected BaseAPI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
