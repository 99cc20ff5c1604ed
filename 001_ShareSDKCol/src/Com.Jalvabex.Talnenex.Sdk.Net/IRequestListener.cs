using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Net {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.net']/interface[@name='RequestListener']"
	[Register ("com/jalvabex/talnenex/sdk/net/RequestListener", "", "Com.Jalvabex.Talnenex.Sdk.Net.IRequestListenerInvoker")]
	public partial interface IRequestListener : IJavaObject {

		[Register ("onComplete", "(Ljava/lang/String;)V", "GetOnComplete_Ljava_lang_String_Handler:Com.Jalvabex.Talnenex.Sdk.Net.IRequestListenerInvoker, 001_ShareSDKCol")]
		void OnComplete (string p0);

		[Register ("onTalnenexException", "(Lcom/jalvabex/talnenex/sdk/exception/TalnenexException;)V", "GetOnTalnenexException_Lcom_jalvabex_talnenex_sdk_exception_TalnenexException_Handler:Com.Jalvabex.Talnenex.Sdk.Net.IRequestListenerInvoker, 001_ShareSDKCol")]
		void OnTalnenexException (global::Com.Jalvabex.Talnenex.Sdk.Exception.TalnenexException p0);
	}

	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/net/RequestListener", DoNotGenerateAcw=true)]
	internal class IRequestListenerInvoker : global::Java.Lang.Object, IRequestListener {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/net/RequestListener");
		IntPtr class_ref;

		public static new IRequestListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IRequestListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalvabex.talnenex.sdk.net.RequestListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IRequestListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IRequestListenerInvoker); }
		}

		IntPtr id_onComplete_Ljava_lang_String_;
		public unsafe void OnComplete (string p0)
		{
			if (id_onComplete_Ljava_lang_String_ == IntPtr.Zero)
				id_onComplete_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (Handle, id_onComplete_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		IntPtr id_onTalnenexException_Lcom_jalvabex_talnenex_sdk_exception_TalnenexException_;
		public unsafe void OnTalnenexException (global::Com.Jalvabex.Talnenex.Sdk.Exception.TalnenexException p0)
		{
			if (id_onTalnenexException_Lcom_jalvabex_talnenex_sdk_exception_TalnenexException_ == IntPtr.Zero)
				id_onTalnenexException_Lcom_jalvabex_talnenex_sdk_exception_TalnenexException_ = JNIEnv.GetMethodID (class_ref, "onTalnenexException", "(Lcom/jalvabex/talnenex/sdk/exception/TalnenexException;)V");
			JNIEnv.CallVoidMethod (Handle, id_onTalnenexException_Lcom_jalvabex_talnenex_sdk_exception_TalnenexException_, new JValue (p0));
		}
	}

	public partial class CompleteEventArgs : global::System.EventArgs {

		public CompleteEventArgs (string p0)
		{
			this.p0 = p0;
		}

		string p0;
		public string P0 {
			get { return p0; }
		}
	}

	public partial class TalnenexExceptionEventArgs : global::System.EventArgs {

		public TalnenexExceptionEventArgs (global::Com.Jalvabex.Talnenex.Sdk.Exception.TalnenexException p0)
		{
			this.p0 = p0;
		}

		global::Com.Jalvabex.Talnenex.Sdk.Exception.TalnenexException p0;
		public global::Com.Jalvabex.Talnenex.Sdk.Exception.TalnenexException P0 {
			get { return p0; }
		}
	}
}
