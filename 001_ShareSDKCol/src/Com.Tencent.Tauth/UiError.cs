using System;
using Android.Runtime;

namespace Com.Tencent.Tauth {

	[global::Android.Runtime.Register ("com/tencent/tauth/UiError", DoNotGenerateAcw=true)]
	public partial class UiError : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/tencent/tauth/UiError", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (UiError); }
		}

		protected UiError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
