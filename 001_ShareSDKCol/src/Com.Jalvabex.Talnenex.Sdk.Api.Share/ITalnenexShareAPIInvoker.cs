/*
 * Lets a Java share interface be used from C# in both directions across JNI. Managed code holding
 * a Java object calls through ITalnenexShareAPIInvoker. The invoker caches the object's runtime
 * class and, on first use of each member, that member's JNI method ID, then invokes the Java
 * method and returns its boolean or int result unchanged. When a C# class implements
 * ITalnenexShareAPI, Java calls come in through the static n_ adapters. The runtime reaches those
 * adapters through the connector string in each member's Register attribute and the matching
 * Get...Handler factory. Each member has the same set of parts: a cached callback delegate, its
 * factory, a native-to-managed adapter, a per-instance method ID and a managed-to-Java wrapper.
 */
using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Api.Share {

	[Register ("com/jalvabex/talnenex/sdk/api/share/ITalnenexShareAPI", "", "Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPIInvoker")]
	public partial interface ITalnenexShareAPI : IJavaObject {

		/// <summary>
		/// Each Register attribute pairs the Java method name with its JNI signature and names the
		/// static handler factory on the invoker. Here "()Z" means no arguments and a Java boolean
		/// result, so renaming either side means changing all three strings together.
		/// </summary>
		bool IsSupportTalnenexPay { [Register ("isSupportTalnenexPay", "()Z", "GetIsSupportTalnenexPayHandler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPIInvoker, 001_ShareSDKCol")] get; }

		bool IsTalnenexAppInstalled { [Register ("isTalnenexAppInstalled", "()Z", "GetIsTalnenexAppInstalledHandler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPIInvoker, 001_ShareSDKCol")] get; }

		bool IsTalnenexAppSupportAPI { [Register ("isTalnenexAppSupportAPI", "()Z", "GetIsTalnenexAppSupportAPIHandler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPIInvoker, 001_ShareSDKCol")] get; }

		/// <summary>
		/// The "()I" descriptor marks a Java int return, which is why the invoker reads this
		/// property with CallIntMethod rather than CallBooleanMethod.
		/// </summary>
		int TalnenexAppSupportAPI { [Register ("getTalnenexAppSupportAPI", "()I", "GetGetTalnenexAppSupportAPIHandler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPIInvoker, 001_ShareSDKCol")] get; }

		/// <summary>
		/// In the descriptor the handler parameter is the nested Java type
		/// ITalnenexHandler$Request, while C# uses the flattened name ITalnenexHandlerRequest. The
		/// descriptor must keep the Java $ spelling, or GetMethodID will not find the method.
		/// </summary>
		[Register ("handleTalnenexRequest", "(Landroid/content/Intent;Lcom/jalvabex/talnenex/sdk/api/share/ITalnenexHandler$Request;)Z", "GetHandleTalnenexRequest_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Request_Handler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPIInvoker, 001_ShareSDKCol")]
		bool HandleTalnenexRequest (global::Android.Content.Intent p0, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerRequest p1);

		[Register ("handleTalnenexResponse", "(Landroid/content/Intent;Lcom/jalvabex/talnenex/sdk/api/share/ITalnenexHandler$Response;)Z", "GetHandleTalnenexResponse_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Response_Handler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPIInvoker, 001_ShareSDKCol")]
		bool HandleTalnenexResponse (global::Android.Content.Intent p0, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerResponse p1);

		[Register ("launchTalnenex", "(Landroid/app/Activity;)Z", "GetLaunchTalnenex_Landroid_app_Activity_Handler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPIInvoker, 001_ShareSDKCol")]
		bool LaunchTalnenex (global::Android.App.Activity p0);

		/// <summary>
		/// The second parameter is a C# string on the managed side but java.lang.String in the
		/// descriptor. Both call directions convert it explicitly instead of passing a peer handle.
		/// </summary>
		[Register ("launchTalnenexPay", "(Landroid/app/Activity;Ljava/lang/String;)Z", "GetLaunchTalnenexPay_Landroid_app_Activity_Ljava_lang_String_Handler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPIInvoker, 001_ShareSDKCol")]
		bool LaunchTalnenexPay (global::Android.App.Activity p0, string p1);

		[Register ("registerApp", "()Z", "GetRegisterAppHandler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPIInvoker, 001_ShareSDKCol")]
		bool RegisterApp ();

		/// <summary>
		/// Both sendRequest overloads share one Java name and differ only by descriptor, so each
		/// keeps its own connector, delegate cache and method ID. The JNI descriptor, not C#
		/// overload resolution, picks the Java method that runs.
		/// </summary>
		[Register ("sendRequest", "(Landroid/app/Activity;Lcom/jalvabex/talnenex/sdk/api/share/BaseRequest;)Z", "GetSendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Handler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPIInvoker, 001_ShareSDKCol")]
		bool SendRequest (global::Android.App.Activity p0, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseRequest p1);

		/// <summary>
		/// The descriptor names the listener by its Java type TalnenexAuthListener, whereas C# sees
		/// ITalnenexAuthListener. Only the descriptor string needs the Java spelling.
		/// </summary>
		[Register ("sendRequest", "(Landroid/app/Activity;Lcom/jalvabex/talnenex/sdk/api/share/BaseRequest;Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)Z", "GetSendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_Handler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPIInvoker, 001_ShareSDKCol")]
		bool SendRequest (global::Android.App.Activity p0, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseRequest p1, global::Com.Jalvabex.Talnenex.Sdk.Auth.AuthInfo p2, string p3, global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener p4);

		/// <summary>
		/// Single-argument member. The invoker passes the response object's handle and returns the
		/// Java boolean as is.
		/// </summary>
		[Register ("sendResponse", "(Lcom/jalvabex/talnenex/sdk/api/share/BaseResponse;)Z", "GetSendResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_Handler:Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPIInvoker, 001_ShareSDKCol")]
		bool SendResponse (global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseResponse p0);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.api.share']/interface[@name='ITalnenexShareAPI']"
	[global::Android.Runtime.RegisterAttribute ("com/jalvabex/talnenex/sdk/api/share/ITalnenexShareAPI", DoNotGenerateAcw=true)]
	internal class ITalnenexShareAPIInvoker : global::Java.Lang.Object, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI {
		/// <summary>
		/// Looked up once for the type, and it identifies the interface itself. Only Validate uses
		/// it, for the instance check. Member calls use class_ref instead, which is the wrapped
		/// object's concrete class.
		/// </summary>
		static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/share/ITalnenexShareAPI");
		/// <summary>
		/// Global reference to the runtime class of the wrapped object, taken in the constructor.
		/// Every GetMethodID call in this class resolves against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Turns a raw JNI handle into a managed ITalnenexShareAPI, reusing an existing peer when
		/// the runtime already has one. transfer says whether the caller's reference is taken over
		/// or left with the caller.
		/// </summary>
		public static new global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (handle, transfer);
		}

		/// <summary>
		/// Runs as the argument to the base constructor. A handle whose object does not implement
		/// the Java interface therefore throws InvalidCastException before any wrapper state is set
		/// up. The message reports the object's actual Java class next to the expected interface
		/// name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.jalvabex.talnenex.sdk.api.share.ITalnenexShareAPI"));
			return handle;
		}

		/// <summary>
		/// Deletes class_ref before handing on to the base dispose so the global reference does not
		/// outlive the wrapper.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing the field makes a second Dispose skip the delete instead of freeing the same
			// global reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITalnenexShareAPIInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is only valid within the current
			// native frame. It is promoted to a global reference for later member calls, and the
			// local one is deleted straight away so it does not linger in the local reference
			// table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class and managed type this peer stands for.
		/// Both point at the concrete wrapped class and the invoker rather than at the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ITalnenexShareAPIInvoker); }
		}

		/// <summary>
		/// Holds the delegate handed to the runtime for Java-to-managed calls of
		/// isSupportTalnenexPay. It stays null until the factory first runs; after that the same
		/// delegate is returned on every request.
		/// </summary>
		static Delegate cb_isSupportTalnenexPay;
#pragma warning disable 0169
		/// <summary>
		/// Named in the property's Register connector, so the runtime finds it by that string and
		/// no C# code calls it directly. JNINativeWrapper.CreateDelegate puts the runtime's
		/// exception handling around n_IsSupportTalnenexPay before the delegate is registered.
		/// </summary>
		static Delegate GetIsSupportTalnenexPayHandler ()
		{
			if (cb_isSupportTalnenexPay == null)
				cb_isSupportTalnenexPay = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSupportTalnenexPay);
			return cb_isSupportTalnenexPay;
		}

		/// <summary>
		/// Entry point when Java calls isSupportTalnenexPay on an object implemented in C#. jnienv
		/// and native__this are the raw JNI environment and receiver. DoNotTransfer leaves
		/// ownership of the receiver reference with the Java caller while the managed peer is found
		/// and its property read.
		/// </summary>
		static bool n_IsSupportTalnenexPay (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSupportTalnenexPay;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID cache, where IntPtr.Zero means not looked up yet. The first read
		/// pays for GetMethodID against class_ref; later reads reuse the stored ID.
		/// </summary>
		IntPtr id_isSupportTalnenexPay;
		public unsafe bool IsSupportTalnenexPay {
			get {
				if (id_isSupportTalnenexPay == IntPtr.Zero)
					id_isSupportTalnenexPay = JNIEnv.GetMethodID (class_ref, "isSupportTalnenexPay", "()Z");
				// No arguments are marshalled because the descriptor is "()Z". The Java boolean
				// comes back as a C# bool.
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isSupportTalnenexPay);
			}
		}

		static Delegate cb_isTalnenexAppInstalled;
#pragma warning disable 0169
		/// <summary>
		/// The Func&lt;IntPtr, IntPtr, bool&gt; cast fixes the native shape: environment and
		/// receiver in, Java boolean out. A Java method with one more parameter would need one more
		/// IntPtr in this type and in the adapter.
		/// </summary>
		static Delegate GetIsTalnenexAppInstalledHandler ()
		{
			if (cb_isTalnenexAppInstalled == null)
				cb_isTalnenexAppInstalled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTalnenexAppInstalled);
			return cb_isTalnenexAppInstalled;
		}

		/// <summary>
		/// Reads the property on the managed implementation found for native__this. Whatever that
		/// implementation returns goes straight back to the Java caller.
		/// </summary>
		static bool n_IsTalnenexAppInstalled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTalnenexAppInstalled;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate from the other ID fields because each Java method has its own method ID, even
		/// when the descriptors match, as "()Z" does here.
		/// </summary>
		IntPtr id_isTalnenexAppInstalled;
		public unsafe bool IsTalnenexAppInstalled {
			get {
				if (id_isTalnenexAppInstalled == IntPtr.Zero)
					id_isTalnenexAppInstalled = JNIEnv.GetMethodID (class_ref, "isTalnenexAppInstalled", "()Z");
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isTalnenexAppInstalled);
			}
		}

		static Delegate cb_isTalnenexAppSupportAPI;
#pragma warning disable 0169
		/// <summary>
		/// Built lazily like the other factories. The delegate is created on the first request from
		/// the runtime and then kept in cb_isTalnenexAppSupportAPI.
		/// </summary>
		static Delegate GetIsTalnenexAppSupportAPIHandler ()
		{
			if (cb_isTalnenexAppSupportAPI == null)
				cb_isTalnenexAppSupportAPI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsTalnenexAppSupportAPI);
			return cb_isTalnenexAppSupportAPI;
		}

		/// <summary>
		/// Identical in shape to the other parameterless adapters; only the property read differs.
		/// </summary>
		static bool n_IsTalnenexAppSupportAPI (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTalnenexAppSupportAPI;
		}
#pragma warning restore 0169

		IntPtr id_isTalnenexAppSupportAPI;
		public unsafe bool IsTalnenexAppSupportAPI {
			get {
				if (id_isTalnenexAppSupportAPI == IntPtr.Zero)
					id_isTalnenexAppSupportAPI = JNIEnv.GetMethodID (class_ref, "isTalnenexAppSupportAPI", "()Z");
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isTalnenexAppSupportAPI);
			}
		}

		static Delegate cb_getTalnenexAppSupportAPI;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type ends in int rather than bool, matching the "()I" return of
		/// getTalnenexAppSupportAPI.
		/// </summary>
		static Delegate GetGetTalnenexAppSupportAPIHandler ()
		{
			if (cb_getTalnenexAppSupportAPI == null)
				cb_getTalnenexAppSupportAPI = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTalnenexAppSupportAPI);
			return cb_getTalnenexAppSupportAPI;
		}

		/// <summary>
		/// The implementation's int passes back to Java unchanged, since a C# int and a Java int
		/// are both 32-bit signed values.
		/// </summary>
		static int n_GetTalnenexAppSupportAPI (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TalnenexAppSupportAPI;
		}
#pragma warning restore 0169

		IntPtr id_getTalnenexAppSupportAPI;
		public unsafe int TalnenexAppSupportAPI {
			get {
				if (id_getTalnenexAppSupportAPI == IntPtr.Zero)
					id_getTalnenexAppSupportAPI = JNIEnv.GetMethodID (class_ref, "getTalnenexAppSupportAPI", "()I");
				// CallIntMethod is required here. A boolean or object call on an int-returning
				// method ID would read the wrong result type.
				return JNIEnv.CallIntMethod  (((global::Java.Lang.Object) this).Handle, id_getTalnenexAppSupportAPI);
			}
		}

		static Delegate cb_handleTalnenexRequest_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Request_;
#pragma warning disable 0169
		/// <summary>
		/// The factory name spells out the full JNI descriptor so it stays unique even if another
		/// overload of handleTalnenexRequest is ever registered.
		/// </summary>
		static Delegate GetHandleTalnenexRequest_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Request_Handler ()
		{
			if (cb_handleTalnenexRequest_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Request_ == null)
				cb_handleTalnenexRequest_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Request_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_HandleTalnenexRequest_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Request_);
			return cb_handleTalnenexRequest_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Request_;
		}

		/// <summary>
		/// For a two-argument Java method the delegate has four IntPtrs: environment, receiver,
		/// then one handle per argument. Each argument is wrapped with DoNotTransfer because the
		/// Java caller still owns those references.
		/// </summary>
		static bool n_HandleTalnenexRequest_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Request_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// If Java passes null for the Intent, the handle is zero, GetObject yields null, and
			// the implementation receives null.
			global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerRequest p1 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerRequest> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HandleTalnenexRequest (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_handleTalnenexRequest_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Request_;
		public unsafe bool HandleTalnenexRequest (global::Android.Content.Intent p0, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerRequest p1)
		{
			if (id_handleTalnenexRequest_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Request_ == IntPtr.Zero)
				id_handleTalnenexRequest_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Request_ = JNIEnv.GetMethodID (class_ref, "handleTalnenexRequest", "(Landroid/content/Intent;Lcom/jalvabex/talnenex/sdk/api/share/ITalnenexHandler$Request;)Z");
			// Both arguments are wrapped in JValue so their Java handles become the call's
			// arguments in descriptor order: Intent first, handler second.
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_handleTalnenexRequest_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Request_, new JValue (p0), new JValue (p1));
			return __ret;
		}

		static Delegate cb_handleTalnenexResponse_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Response_;
#pragma warning disable 0169
		static Delegate GetHandleTalnenexResponse_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Response_Handler ()
		{
			if (cb_handleTalnenexResponse_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Response_ == null)
				cb_handleTalnenexResponse_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Response_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_HandleTalnenexResponse_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Response_);
			return cb_handleTalnenexResponse_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Response_;
		}

		/// <summary>
		/// Mirrors the request adapter, but converts the second handle to ITalnenexHandlerResponse
		/// before calling the implementation.
		/// </summary>
		static bool n_HandleTalnenexResponse_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Response_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerResponse p1 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerResponse> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.HandleTalnenexResponse (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_handleTalnenexResponse_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Response_;
		public unsafe bool HandleTalnenexResponse (global::Android.Content.Intent p0, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexHandlerResponse p1)
		{
			if (id_handleTalnenexResponse_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Response_ == IntPtr.Zero)
				id_handleTalnenexResponse_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Response_ = JNIEnv.GetMethodID (class_ref, "handleTalnenexResponse", "(Landroid/content/Intent;Lcom/jalvabex/talnenex/sdk/api/share/ITalnenexHandler$Response;)Z");
			// Uses the response-specific method ID cached in the field above, so request and
			// response calls never share an ID.
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_handleTalnenexResponse_Landroid_content_Intent_Lcom_jalvabex_talnenex_sdk_api_share_ITalnenexHandler_Response_, new JValue (p0), new JValue (p1));
			return __ret;
		}

		static Delegate cb_launchTalnenex_Landroid_app_Activity_;
#pragma warning disable 0169
		static Delegate GetLaunchTalnenex_Landroid_app_Activity_Handler ()
		{
			if (cb_launchTalnenex_Landroid_app_Activity_ == null)
				cb_launchTalnenex_Landroid_app_Activity_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_LaunchTalnenex_Landroid_app_Activity_);
			return cb_launchTalnenex_Landroid_app_Activity_;
		}

		/// <summary>
		/// Three IntPtrs arrive here: environment, receiver and the Activity handle.
		/// </summary>
		static bool n_LaunchTalnenex_Landroid_app_Activity_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.LaunchTalnenex (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_launchTalnenex_Landroid_app_Activity_;
		public unsafe bool LaunchTalnenex (global::Android.App.Activity p0)
		{
			if (id_launchTalnenex_Landroid_app_Activity_ == IntPtr.Zero)
				id_launchTalnenex_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "launchTalnenex", "(Landroid/app/Activity;)Z");
			// The Activity goes to Java as its handle; the result is the Java boolean unmodified.
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_launchTalnenex_Landroid_app_Activity_, new JValue (p0));
			return __ret;
		}

		static Delegate cb_launchTalnenexPay_Landroid_app_Activity_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetLaunchTalnenexPay_Landroid_app_Activity_Ljava_lang_String_Handler ()
		{
			if (cb_launchTalnenexPay_Landroid_app_Activity_Ljava_lang_String_ == null)
				cb_launchTalnenexPay_Landroid_app_Activity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_LaunchTalnenexPay_Landroid_app_Activity_Ljava_lang_String_);
			return cb_launchTalnenexPay_Landroid_app_Activity_Ljava_lang_String_;
		}

		/// <summary>
		/// Four IntPtrs: environment, receiver, Activity handle and the Java string handle.
		/// </summary>
		static bool n_LaunchTalnenexPay_Landroid_app_Activity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			// GetString builds a managed string from the Java string. DoNotTransfer leaves the
			// caller's local reference alone, so it is not deleted here.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.LaunchTalnenexPay (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_launchTalnenexPay_Landroid_app_Activity_Ljava_lang_String_;
		public unsafe bool LaunchTalnenexPay (global::Android.App.Activity p0, string p1)
		{
			if (id_launchTalnenexPay_Landroid_app_Activity_Ljava_lang_String_ == IntPtr.Zero)
				id_launchTalnenexPay_Landroid_app_Activity_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "launchTalnenexPay", "(Landroid/app/Activity;Ljava/lang/String;)Z");
			// NewString creates a Java string local reference just for this call. It is deleted
			// right after CallBooleanMethod so repeated calls do not build up local references.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_launchTalnenexPay_Landroid_app_Activity_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static Delegate cb_registerApp;
#pragma warning disable 0169
		/// <summary>
		/// Returns the same delegate on every call after the first, so the runtime registers one
		/// stable callback for registerApp.
		/// </summary>
		static Delegate GetRegisterAppHandler ()
		{
			if (cb_registerApp == null)
				cb_registerApp = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_RegisterApp);
			return cb_registerApp;
		}

		static bool n_RegisterApp (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's registerApp result is whatever the C# implementation returns. The adapter
			// adds no checks of its own.
			return __this.RegisterApp ();
		}
#pragma warning restore 0169

		IntPtr id_registerApp;
		public unsafe bool RegisterApp ()
		{
			if (id_registerApp == IntPtr.Zero)
				id_registerApp = JNIEnv.GetMethodID (class_ref, "registerApp", "()Z");
			// The wrapper forwards the Java boolean as is, so the meaning of false is decided
			// entirely on the Java side.
			return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_registerApp);
		}

		static Delegate cb_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_;
#pragma warning disable 0169
		/// <summary>
		/// The connector on the two-argument SendRequest points here. Its name carries that
		/// overload's full descriptor, so it cannot be confused with the five-argument factory.
		/// </summary>
		static Delegate GetSendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Handler ()
		{
			if (cb_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_ == null)
				cb_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_);
			return cb_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_;
		}

		/// <summary>
		/// Converts the Activity and request handles into managed peers and calls the two-argument
		/// overload, so Java calls land on the matching C# method.
		/// </summary>
		static bool n_SendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseRequest p1 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseRequest> (native_p1, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SendRequest (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_;
		public unsafe bool SendRequest (global::Android.App.Activity p0, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseRequest p1)
		{
			// Looked up with the two-argument descriptor only; this ID must not be reused for the
			// five-argument overload.
			if (id_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_ == IntPtr.Zero)
				id_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_ = JNIEnv.GetMethodID (class_ref, "sendRequest", "(Landroid/app/Activity;Lcom/jalvabex/talnenex/sdk/api/share/BaseRequest;)Z");
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_, new JValue (p0), new JValue (p1));
			return __ret;
		}

		static Delegate cb_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;
#pragma warning disable 0169
		static Delegate GetSendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_Handler ()
		{
			if (cb_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == null)
				cb_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_SendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_);
			return cb_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;
		}

		static bool n_SendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3, IntPtr native_p4)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseRequest p1 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseRequest> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Auth.AuthInfo p2 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Auth.AuthInfo> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The fourth Java argument is a string, so it is read with GetString rather than
			// GetObject; the other four arguments are peer lookups.
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener p4 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener> (native_p4, JniHandleOwnership.DoNotTransfer);
			// Calls the five-argument overload. All managed values come from references the Java
			// caller still owns.
			bool __ret = __this.SendRequest (p0, p1, p2, p3, p4);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;
		public unsafe bool SendRequest (global::Android.App.Activity p0, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseRequest p1, global::Com.Jalvabex.Talnenex.Sdk.Auth.AuthInfo p2, string p3, global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener p4)
		{
			if (id_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == IntPtr.Zero)
				id_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNIEnv.GetMethodID (class_ref, "sendRequest", "(Landroid/app/Activity;Lcom/jalvabex/talnenex/sdk/api/share/BaseRequest;Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)Z");
			// Only the string argument needs a fresh Java object. The other four arguments already
			// have Java handles through their peers.
			IntPtr native_p3 = JNIEnv.NewString (p3);
			// Arguments go in descriptor order, with the string passed as native_p3 instead of the
			// managed string.
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_sendRequest_Landroid_app_Activity_Lcom_jalvabex_talnenex_sdk_api_share_BaseRequest_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (native_p3), new JValue (p4));
			// The temporary Java string is released once the call returns, as in
			// LaunchTalnenexPay.
			JNIEnv.DeleteLocalRef (native_p3);
			return __ret;
		}

		static Delegate cb_sendResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_;
#pragma warning disable 0169
		static Delegate GetSendResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_Handler ()
		{
			// Caches the wrapped callback for sendResponse. The single-argument shape gives three
			// IntPtrs in and a boolean out.
			if (cb_sendResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_ == null)
				cb_sendResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_SendResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_);
			return cb_sendResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_;
		}

		static bool n_SendResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.ITalnenexShareAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The response handle becomes a managed BaseResponse peer without taking over the
			// caller's reference.
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseResponse p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.SendResponse (p0);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_sendResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_;
		public unsafe bool SendResponse (global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseResponse p0)
		{
			if (id_sendResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_ == IntPtr.Zero)
				id_sendResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_ = JNIEnv.GetMethodID (class_ref, "sendResponse", "(Lcom/jalvabex/talnenex/sdk/api/share/BaseResponse;)Z");
			// The response's handle is the only argument, and the Java boolean result is returned
			// without change.
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_sendResponse_Lcom_jalvabex_talnenex_sdk_api_share_BaseResponse_, new JValue (p0));
			return __ret;
		}

	}
}
