/*
 * Bridges the Java Request interface, whose single onRequest method takes a BaseRequest, to a C#
 * interface. Managed callers go through ITalnenexHandlerRequestInvoker.OnRequest, which looks up
 * the Java method on the wrapped object's own class and calls it with the request wrapped in a
 * JValue. Java callers arrive at n_OnRequest_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_.
 * That method turns the JNI handles for the target and the argument into managed objects without
 * taking ownership of them, then calls the managed OnRequest. The constructor must set class_ref
 * before the first OnRequest, because the method ID is resolved against it.
 */
using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Api.Share {

	[Register ("com/jalvabex/talnenex/sdk/api/share/ITalnenexHandler$Request", "", "Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerRequestInvoker")]
	public partial interface ITalnenexHandlerRequest : IJavaObject {

		/// <summary>
		/// The third argument names the static method, and the type that holds it, that supplies
		/// the native callback delegate for onRequest.
		/// </summary>
		[Register ("onRequest", "(Lcom/jalvabex/talnenex/sdk/api/share/BaseRequest;)V", "GetOnRequest_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Handler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerRequestInvoker, 001_ShareSDKCol")]
		void OnRequest (global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseRequest p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.api.share']/interface[@name='ITalnenexHandler.Request']"
	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/api/share/ITalnenexHandler$Request", DoNotGenerateAcw=true)]
	internal class ITalnenexHandlerRequestInvoker : global::Java.Lang.Object, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerRequest {

		static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/share/ITalnenexHandler$Request");
		IntPtr class_ref;

		public static new ITalnenexHandlerRequest GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerRequest> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalvabex.talnenex.sdk.api.share.ITalnenexHandler.Request"));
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
		/// Keeps a global reference to the concrete Java class of the wrapped object, which may
		/// differ from java_class_ref when the object is a subclass or implementor; the local
		/// reference is released right away.
		/// </summary>
		public ITalnenexHandlerRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}


		
		protected override Type ThresholdType {
			get { return typeof (ITalnenexHandlerRequestInvoker); }
		}

		static Delegate cb_onRequest_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_OnRequest_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_ in a delegate on the
		/// first request and hands back the same static delegate after that.
		/// </summary>
		static Delegate GetOnRequest_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Handler ()
		{
			if (cb_onRequest_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_ == null)
				cb_onRequest_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnRequest_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_);
			return cb_onRequest_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_;
		}

		static void n_OnRequest_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerRequest __this = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves both references owned by the Java caller, so neither managed
			// wrapper deletes the caller's handles.
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseRequest p0 = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseRequest> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnRequest (p0);
		}
#pragma warning restore 0169

		IntPtr id_onRequest_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_;
		public unsafe void OnRequest (global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseRequest p0)
		{
			// Resolved on the first call against class_ref with the full BaseRequest signature and
			// cached per instance for later calls.
			if (id_onRequest_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_ == IntPtr.Zero)
				id_onRequest_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_ = JNIEnv.GetMethodID (class_ref, "onRequest", "(Lcom/jalvabex/talnenex/sdk/api/share/BaseRequest;)V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onRequest_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_, new JValue (p0));
		}

	}
}
