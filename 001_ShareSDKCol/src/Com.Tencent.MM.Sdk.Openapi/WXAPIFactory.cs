using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Openapi {

	[global::Android.Runtime.Register ("com/tencent/mm/sdk/openapi/WXAPIFactory", DoNotGenerateAcw=true)]
	public partial class WXAPIFactory : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/tencent/mm/sdk/openapi/WXAPIFactory", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WXAPIFactory); }
		}

		protected WXAPIFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_createWXAPI_Landroid_content_Context_Ljava_lang_String_Z;
		[Register ("createWXAPI", "(Landroid/content/Context;Ljava/lang/String;Z)Lcom/tencent/mm/sdk/openapi/IWXAPI;", "")]
		public static unsafe global::Com.Tencent.MM.Sdk.Openapi.IWXAPI CreateWXAPI (global::Android.Content.Context p0, string p1, bool p2)
		{
			if (id_createWXAPI_Landroid_content_Context_Ljava_lang_String_Z == IntPtr.Zero)
				id_createWXAPI_Landroid_content_Context_Ljava_lang_String_Z = JNIEnv.GetStaticMethodID (class_ref, "createWXAPI", "(Landroid/content/Context;Ljava/lang/String;Z)Lcom/tencent/mm/sdk/openapi/IWXAPI;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			global::Com.Tencent.MM.Sdk.Openapi.IWXAPI __ret = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Openapi.IWXAPI> (JNIEnv.CallStaticObjectMethod (class_ref, id_createWXAPI_Landroid_content_Context_Ljava_lang_String_Z, new JValue (p0), new JValue (native_p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}
	}
}
