using System;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Component.Sso {

	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/component/sso/TalnenexToken", DoNotGenerateAcw=true)]
	public partial class TalnenexToken : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/component/sso/TalnenexToken", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TalnenexToken); }
		}

		protected TalnenexToken (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr accessToken_jfieldId;
		[Register ("accessToken")]
		public string AccessToken {
			get {
				if (accessToken_jfieldId == IntPtr.Zero)
					accessToken_jfieldId = JNIEnv.GetFieldID (class_ref, "accessToken", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, accessToken_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (accessToken_jfieldId == IntPtr.Zero)
					accessToken_jfieldId = JNIEnv.GetFieldID (class_ref, "accessToken", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, accessToken_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr expiresIn_jfieldId;
		[Register ("expiresIn")]
		public long ExpiresIn {
			get {
				if (expiresIn_jfieldId == IntPtr.Zero)
					expiresIn_jfieldId = JNIEnv.GetFieldID (class_ref, "expiresIn", "J");
				return JNIEnv.GetLongField (Handle, expiresIn_jfieldId);
			}
			set {
				if (expiresIn_jfieldId == IntPtr.Zero)
					expiresIn_jfieldId = JNIEnv.GetFieldID (class_ref, "expiresIn", "J");
				JNIEnv.SetField (Handle, expiresIn_jfieldId, value);
			}
		}

		static IntPtr openID_jfieldId;
		[Register ("openID")]
		public string OpenID {
			get {
				if (openID_jfieldId == IntPtr.Zero)
					openID_jfieldId = JNIEnv.GetFieldID (class_ref, "openID", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, openID_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (openID_jfieldId == IntPtr.Zero)
					openID_jfieldId = JNIEnv.GetFieldID (class_ref, "openID", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, openID_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
}
