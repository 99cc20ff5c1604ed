/*
 * Bridges the Java Response interface, whose single onResponse method takes a BaseResponse, to a
 * C# interface. A managed OnResponse call on ITalnenexHandlerResponseInvoker resolves the Java
 * method once against the wrapped object's class and invokes it with the response wrapped in a
 * JValue. In the other direction, Java reaches
 * n_OnResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_ through the delegate built by
 * the matching Get handler. That callback wraps the target and argument handles without taking
 * ownership and calls the managed implementation. Validate and the constructor must succeed before
 * either path works, since they check the Java type and capture class_ref.
 */
using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Api.Share {

	[Register ("com/jalvabex/talnenex/sdk/api/share/ITalnenexHandler$Response", "", "Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerResponseInvoker")]
	public partial interface ITalnenexHandlerResponse : IJavaObject {

		/// <summary>
		/// The connector string points to the static method and type that provide the delegate
		/// registered as the native implementation of onResponse.
		/// </summary>
		[Register ("onResponse", "(Lcom/jalvabex/talnenex/sdk/api/share/BaseResponse;)V", "GetOnResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_Handler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerResponseInvoker, 001_ShareSDKCol")]
		void OnResponse (global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseResponse p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.api.share']/interface[@name='ITalnenexHandler.Response']"
	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/api/share/ITalnenexHandler$Response", DoNotGenerateAcw=true)]
	internal class ITalnenexHandlerResponseInvoker : global::Java.Lang.Object, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerResponse {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/share/ITalnenexHandler$Response");
		IntPtr class_ref;

		public static new ITalnenexHandlerResponse GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerResponse> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalvabex.talnenex.sdk.api.share.ITalnenexHandler.Response"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The base constructor receives the handle only after Validate passes; the object's class
		/// is then kept as a global reference until Dispose, and the temporary local reference is
		/// deleted.
		/// </summary>
		public ITalnenexHandlerResponseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}


		
		protected override Type ThresholdType {
			get { return typeof (ITalnenexHandlerResponseInvoker); }
		}

		static Delegate cb_onResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate around
		/// n_OnResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_ once and keeps it in a
		/// static field, so repeated lookups return the same instance.
		/// </summary>
		static Delegate GetOnResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_Handler ()
		{
			if (cb_onResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_ == null)
				cb_onResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_);
			return cb_onResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_;
		}

		static void n_OnResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerResponse __this = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerResponse> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Both handles stay owned by the Java caller because of DoNotTransfer; the managed
			// wrappers only borrow them for the call.
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseResponse p0 = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnResponse (p0);
		}
#pragma warning restore 0169

		IntPtr id_onResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_;
		public unsafe void OnResponse (global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseResponse p0)
		{
			// The method ID is looked up on the first call with the exact BaseResponse signature
			// and reused on every later call on this instance.
			if (id_onResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_ == IntPtr.Zero)
				id_onResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_ = JNIEnv.GetMethodID (class_ref, "onResponse", "(Lcom/jalvabex/talnenex/sdk/api/share/BaseResponse;)V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_, new JValue (p0));
		}

	}
}
