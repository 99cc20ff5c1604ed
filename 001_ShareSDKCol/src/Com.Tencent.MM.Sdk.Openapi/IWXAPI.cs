using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Openapi {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.mm.sdk.openapi']/interface[@name='IWXAPI']"
	[Register ("com/tencent/mm/sdk/openapi/IWXAPI", "", "Com.Tencent.MM.Sdk.Openapi.IWXAPIInvoker")]
	public partial interface IWXAPI : IJavaObject {

		[Register ("handleIntent", "(Landroid/content/Intent;Lcom/tencent/mm/sdk/openapi/IWXAPIEventHandler;)Z", "GetHandleIntent_Landroid_content_Intent_Lcom_tencent_mm_sdk_openapi_IWXAPIEventHandler_Handler:Com.Tencent.MM.Sdk.Openapi.IWXAPIInvoker, 001_ShareSDKCol")]
		bool HandleIntent (global::Android.Content.Intent p0, global::Com.Tencent.MM.Sdk.Openapi.IWXAPIEventHandler p1);

		[Register ("registerApp", "(Ljava/lang/String;)Z", "GetRegisterApp_Ljava_lang_String_Handler:Com.Tencent.MM.Sdk.Openapi.IWXAPIInvoker, 001_ShareSDKCol")]
		bool RegisterApp (string p0);

		[Register ("sendReq", "(Lcom/tencent/mm/sdk/openapi/BaseReq;)Z", "GetSendReq_Lcom_tencent_mm_sdk_openapi_BaseReq_Handler:Com.Tencent.MM.Sdk.Openapi.IWXAPIInvoker, 001_ShareSDKCol")]
		bool SendReq (global::Com.Tencent.MM.Sdk.Openapi.BaseReq p0);
	}

	[global::Android.Runtime.Register ("com/tencent/mm/sdk/openapi/IWXAPI", DoNotGenerateAcw=true)]
	internal class IWXAPIInvoker : global::Java.Lang.Object, IWXAPI {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/mm/sdk/openapi/IWXAPI");
		IntPtr class_ref;

		public static new IWXAPI GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IWXAPI> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.openapi.IWXAPI"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IWXAPIInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IWXAPIInvoker); }
		}

		IntPtr id_handleIntent_Landroid_content_Intent_Lcom_tencent_mm_sdk_openapi_IWXAPIEventHandler_;
		public unsafe bool HandleIntent (global::Android.Content.Intent p0, global::Com.Tencent.MM.Sdk.Openapi.IWXAPIEventHandler p1)
		{
			if (id_handleIntent_Landroid_content_Intent_Lcom_tencent_mm_sdk_openapi_IWXAPIEventHandler_ == IntPtr.Zero)
				id_handleIntent_Landroid_content_Intent_Lcom_tencent_mm_sdk_openapi_IWXAPIEventHandler_ = JNIEnv.GetMethodID (class_ref, "handleIntent", "(Landroid/content/Intent;Lcom/tencent/mm/sdk/openapi/IWXAPIEventHandler;)Z");
			return JNIEnv.CallBooleanMethod (Handle, id_handleIntent_Landroid_content_Intent_Lcom_tencent_mm_sdk_openapi_IWXAPIEventHandler_, new JValue (p0), new JValue (p1));
		}

		IntPtr id_registerApp_Ljava_lang_String_;
		public unsafe bool RegisterApp (string p0)
		{
			if (id_registerApp_Ljava_lang_String_ == IntPtr.Zero)
				id_registerApp_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "registerApp", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			bool __ret = JNIEnv.CallBooleanMethod (Handle, id_registerApp_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		IntPtr id_sendReq_Lcom_tencent_mm_sdk_openapi_BaseReq_;
		public unsafe bool SendReq (global::Com.Tencent.MM.Sdk.Openapi.BaseReq p0)
		{
			if (id_sendReq_Lcom_tencent_mm_sdk_openapi_BaseReq_ == IntPtr.Zero)
				id_sendReq_Lcom_tencent_mm_sdk_openapi_BaseReq_ = JNIEnv.GetMethodID (class_ref, "sendReq", "(Lcom/tencent/mm/sdk/openapi/BaseReq;)Z");
			return JNIEnv.CallBooleanMethod (Handle, id_sendReq_Lcom_tencent_mm_sdk_openapi_BaseReq_, new JValue (p0));
		}
	}
}
