using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Api.Share {

	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/api/share/BaseResponse", DoNotGenerateAcw=true)]
	public abstract partial class BaseResponse : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/share/BaseResponse", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseResponse); }
		}

		protected BaseResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr errCode_jfieldId;

		[Register ("errCode")]
		public int ErrCode {
			get {
				if (errCode_jfieldId == IntPtr.Zero)
					errCode_jfieldId = JNIEnv.GetFieldID (class_ref, "errCode", "I");
				return JNIEnv.GetIntField (Handle, errCode_jfieldId);
			}
			set {
				if (errCode_jfieldId == IntPtr.Zero)
					errCode_jfieldId = JNIEnv.GetFieldID (class_ref, "errCode", "I");
				JNIEnv.SetField (Handle, errCode_jfieldId, value);
			}
		}
	}
}
