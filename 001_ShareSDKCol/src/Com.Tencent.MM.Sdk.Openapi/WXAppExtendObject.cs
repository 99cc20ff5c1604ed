using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Openapi {

	[global::Android.Runtime.Register ("com/tencent/mm/sdk/openapi/WXAppExtendObject", DoNotGenerateAcw=true)]
	public partial class WXAppExtendObject : global::Java.Lang.Object, global::Com.Tencent.MM.Sdk.Openapi.WXMediaMessage.IMediaObject {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/tencent/mm/sdk/openapi/WXAppExtendObject", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WXAppExtendObject); }
		}

		protected WXAppExtendObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
