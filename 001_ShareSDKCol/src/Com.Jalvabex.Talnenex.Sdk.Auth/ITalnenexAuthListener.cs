using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Auth {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.auth']/interface[@name='TalnenexAuthListener']"
	[Register ("com/jalvabex/talnenex/sdk/auth/TalnenexAuthListener", "", "Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerInvoker")]
	public partial interface ITalnenexAuthListener : IJavaObject {

		[Register ("onCancel", "()V", "GetOnCancelHandler:Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerInvoker, 001_ShareSDKCol")]
		void OnCancel ();

		[Register ("onComplete", "(Landroid/os/Bundle;)V", "GetOnComplete_Landroid_os_Bundle_Handler:Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerInvoker, 001_ShareSDKCol")]
		void OnComplete (global::Android.OS.Bundle p0);

		[Register ("onTalnenexException", "(Lcom/jalvabex/talnenex/sdk/exception/TalnenexException;)V", "GetOnTalnenexException_Lcom_jalvabex_talnenex_sdk_exception_TalnenexException_Handler:Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerInvoker, 001_ShareSDKCol")]
		void OnTalnenexException (global::Com.Jalvabex.Talnenex.Sdk.Exception.TalnenexException p0);
	}

	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/auth/TalnenexAuthListener", DoNotGenerateAcw=true)]
	internal class ITalnenexAuthListenerInvoker : global::Java.Lang.Object, ITalnenexAuthListener {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/auth/TalnenexAuthListener");
		IntPtr class_ref;

		public static new ITalnenexAuthListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITalnenexAuthListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalvabex.talnenex.sdk.auth.TalnenexAuthListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITalnenexAuthListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITalnenexAuthListenerInvoker); }
		}

		IntPtr id_onCancel;
		public unsafe void OnCancel ()
		{
			if (id_onCancel == IntPtr.Zero)
				id_onCancel = JNIEnv.GetMethodID (class_ref, "onCancel", "()V");
			JNIEnv.CallVoidMethod (Handle, id_onCancel);
		}

		IntPtr id_onComplete_Landroid_os_Bundle_;
		public unsafe void OnComplete (global::Android.OS.Bundle p0)
		{
			if (id_onComplete_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onComplete_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onComplete", "(Landroid/os/Bundle;)V");
			JNIEnv.CallVoidMethod (Handle, id_onComplete_Landroid_os_Bundle_, new JValue (p0));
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

		public CompleteEventArgs (global::Android.OS.Bundle p0)
		{
			this.p0 = p0;
		}

		global::Android.OS.Bundle p0;
		public global::Android.OS.Bundle P0 {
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

	[global::Android.Runtime.Register ("mono/com/jalvabex/talnenex/sdk/auth/TalnenexAuthListenerImplementor")]
	internal sealed partial class ITalnenexAuthListenerImplementor : global::Java.Lang.Object, ITalnenexAuthListener {

		object sender;

		public ITalnenexAuthListenerImplementor (object sender)
			: base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/jalvabex/talnenex/sdk/auth/TalnenexAuthListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler OnCancelHandler;
		public void OnCancel ()
		{
			var __h = OnCancelHandler;
			if (__h != null)
				__h (sender, new EventArgs ());
		}

		public EventHandler<CompleteEventArgs> OnCompleteHandler;
		public void OnComplete (global::Android.OS.Bundle p0)
		{
			var __h = OnCompleteHandler;
			if (__h != null)
				__h (sender, new CompleteEventArgs (p0));
		}

		public EventHandler<TalnenexExceptionEventArgs> OnTalnenexExceptionHandler;
		public void OnTalnenexException (global::Com.Jalvabex.Talnenex.Sdk.Exception.TalnenexException p0)
		{
			var __h = OnTalnenexExceptionHandler;
			if (__h != null)
				__h (sender, new TalnenexExceptionEventArgs (p0));
		}

		internal static bool __IsEmpty (ITalnenexAuthListenerImplementor value)
		{
			return value.OnCancelHandler == null && value.OnCompleteHandler == null && value.OnTalnenexExceptionHandler == null;
		}
	}
}
