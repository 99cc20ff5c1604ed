using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Openapi {

	[global::Android.Runtime.Register ("com/tencent/mm/sdk/openapi/BaseResp", DoNotGenerateAcw=true)]
	public abstract partial class BaseResp : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/tencent/mm/sdk/openapi/BaseResp", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseResp); }
		}

		protected BaseResp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr errStr_jfieldId;
		[Register ("errStr")]
		public string ErrStr {
			get {
				if (errStr_jfieldId == IntPtr.Zero)
					errStr_jfieldId = JNIEnv.GetFieldID (class_ref, "errStr", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, errStr_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (errStr_jfieldId == IntPtr.Zero)
					errStr_jfieldId = JNIEnv.GetFieldID (class_ref, "errStr", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, errStr_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
}
