using System;
using Android.Runtime;

namespace Com.Tencent.Tauth {

	[global::Android.Runtime.Register ("com/tencent/tauth/Tencent", DoNotGenerateAcw=true)]
	public partial class Tencent : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/tencent/tauth/Tencent", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Tencent); }
		}

		protected Tencent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_createInstance_Ljava_lang_String_Landroid_content_Context_;
		[Register ("createInstance", "(Ljava/lang/String;Landroid/content/Context;)Lcom/tencent/tauth/Tencent;", "")]
		public static unsafe global::Com.Tencent.Tauth.Tencent CreateInstance (string p0, global::Android.Content.Context p1)
		{
			if (id_createInstance_Ljava_lang_String_Landroid_content_Context_ == IntPtr.Zero)
				id_createInstance_Ljava_lang_String_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "createInstance", "(Ljava/lang/String;Landroid/content/Context;)Lcom/tencent/tauth/Tencent;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Com.Tencent.Tauth.Tencent __ret = global::Java.Lang.Object.GetObject<global::Com.Tencent.Tauth.Tencent> (JNIEnv.CallStaticObjectMethod (class_ref, id_createInstance_Ljava_lang_String_Landroid_content_Context_, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_shareToQQ_Landroid_app_Activity_Landroid_os_Bundle_Lcom_tencent_tauth_IUiListener_;
		[Register ("shareToQQ", "(Landroid/app/Activity;Landroid/os/Bundle;Lcom/tencent/tauth/IUiListener;)V", "GetShareToQQ_Landroid_app_Activity_Landroid_os_Bundle_Lcom_tencent_tauth_IUiListener_Handler")]
		public virtual unsafe void ShareToQQ (global::Android.App.Activity p0, global::Android.OS.Bundle p1, global::Com.Tencent.Tauth.IUiListener p2)
		{
			if (id_shareToQQ_Landroid_app_Activity_Landroid_os_Bundle_Lcom_tencent_tauth_IUiListener_ == IntPtr.Zero)
				id_shareToQQ_Landroid_app_Activity_Landroid_os_Bundle_Lcom_tencent_tauth_IUiListener_ = JNIEnv.GetMethodID (class_ref, "shareToQQ", "(Landroid/app/Activity;Landroid/os/Bundle;Lcom/tencent/tauth/IUiListener;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_shareToQQ_Landroid_app_Activity_Landroid_os_Bundle_Lcom_tencent_tauth_IUiListener_, new JValue (p0), new JValue (p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "shareToQQ", "(Landroid/app/Activity;Landroid/os/Bundle;Lcom/tencent/tauth/IUiListener;)V"), new JValue (p0), new JValue (p1), new JValue (p2));
		}
	}
}
