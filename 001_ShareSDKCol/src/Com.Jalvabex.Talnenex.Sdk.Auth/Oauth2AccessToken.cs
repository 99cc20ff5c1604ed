using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Auth {

	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/auth/Oauth2AccessToken", DoNotGenerateAcw=true)]
	public partial class Oauth2AccessToken : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/auth/Oauth2AccessToken", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Oauth2AccessToken); }
		}

		protected Oauth2AccessToken (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getToken;
		public virtual unsafe string Token {
			[Register ("getToken", "()Ljava/lang/String;", "GetGetTokenHandler")]
			get {
				if (id_getToken == IntPtr.Zero)
					id_getToken = JNIEnv.GetMethodID (class_ref, "getToken", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getToken), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getToken", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_parseAccessToken_Landroid_os_Bundle_;
		[Register ("parseAccessToken", "(Landroid/os/Bundle;)Lcom/jalvabex/talnenex/sdk/auth/Oauth2AccessToken;", "")]
		public static unsafe global::Com.Jalvabex.Talnenex.Sdk.Auth.Oauth2AccessToken ParseAccessToken (global::Android.OS.Bundle p0)
		{
			if (id_parseAccessToken_Landroid_os_Bundle_ == IntPtr.Zero)
				id_parseAccessToken_Landroid_os_Bundle_ = JNIEnv.GetStaticMethodID (class_ref, "parseAccessToken", "(Landroid/os/Bundle;)Lcom/jalvabex/talnenex/sdk/auth/Oauth2AccessToken;");
			return global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Auth.Oauth2AccessToken> (JNIEnv.CallStaticObjectMethod (class_ref, id_parseAccessToken_Landroid_os_Bundle_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}
	}
}
