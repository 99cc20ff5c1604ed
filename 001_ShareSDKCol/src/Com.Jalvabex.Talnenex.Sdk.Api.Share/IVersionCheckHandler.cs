/*
 * Exposes a Java version-check interface to C#. Its four boolean methods form two overloaded
 * pairs: checkRequest takes a context, a TalnenexAppManager.TalnenexInfo and a message, and
 * checkResponse takes a context, a string and a message. Within each pair, the message type
 * decides which overload is used, either TalnenexMessage or TalnenexMultiMessage.
 * IVersionCheckHandlerInvoker forwards managed calls to the wrapped Java object through method IDs
 * cached per instance and resolved against class_ref. Java calls enter through the static n_
 * callbacks, which wrap each handle without taking ownership, call the managed overload and return
 * its boolean. The constructor must run before any call, since it validates the handle and
 * captures class_ref.
 */
using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Api.Share {

	[Register ("com/jalvabex/talnenex/sdk/api/share/IVersionCheckHandler", "", "Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandlerInvoker")]
	public partial interface IVersionCheckHandler : IJavaObject {

		/// <summary>
		/// The two CheckRequest overloads share the Java name checkRequest; only the message type
		/// in the JNI signature separates them, and each names its own connector method.
		/// </summary>
		[Register ("checkRequest", "(Landroid/content/Context;Lcom/jalvabex/talnenex/sdk/TalnenexAppManager$TalnenexInfo;Lcom/jalvabex/talnenex/sdk/api/TalnenexMessage;)Z", "GetCheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_Handler:Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandlerInvoker, 001_ShareSDKCol")]
		bool CheckRequest (global::Android.Content.Context p0, global::Com.Jalvabex.Talnenex.Sdk.TalnenexAppManager.TalnenexInfo p1, global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMessage p2);

		[Register ("checkRequest", "(Landroid/content/Context;Lcom/jalvabex/talnenex/sdk/TalnenexAppManager$TalnenexInfo;Lcom/jalvabex/talnenex/sdk/api/TalnenexMultiMessage;)Z", "GetCheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_Handler:Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandlerInvoker, 001_ShareSDKCol")]
		bool CheckRequest (global::Android.Content.Context p0, global::Com.Jalvabex.Talnenex.Sdk.TalnenexAppManager.TalnenexInfo p1, global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage p2);

		/// <summary>
		/// Same pairing for checkResponse, where the second argument is a Java string instead of a
		/// TalnenexAppManager.TalnenexInfo.
		/// </summary>
		[Register ("checkResponse", "(Landroid/content/Context;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/api/TalnenexMessage;)Z", "GetCheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_Handler:Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandlerInvoker, 001_ShareSDKCol")]
		bool CheckResponse (global::Android.Content.Context p0, string p1, global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMessage p2);

		[Register ("checkResponse", "(Landroid/content/Context;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/api/TalnenexMultiMessage;)Z", "GetCheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_Handler:Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandlerInvoker, 001_ShareSDKCol")]
		bool CheckResponse (global::Android.Content.Context p0, string p1, global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage p2);
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.api.share']/interface[@name='IVersionCheckHandler']"
	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/api/share/IVersionCheckHandler", DoNotGenerateAcw=true)]
	internal class IVersionCheckHandlerInvoker : global::Java.Lang.Object, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandler {

		/// <summary>
		/// Looked up once, when the type is initialized; it serves only as the reference type that
		/// Validate checks handles against.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/share/IVersionCheckHandler");
		IntPtr class_ref;

		public static new IVersionCheckHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandler> (handle, transfer);
		}

		/// <summary>
		/// Called before the base constructor stores the handle, so an object of another Java type
		/// throws InvalidCastException with both class names instead of becoming a wrapper.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.jalvabex.talnenex.sdk.api.share.IVersionCheckHandler"));
			return handle;
		}

		/// <summary>
		/// The global class reference is deleted only when set and then cleared, so calling Dispose
		/// again does not delete it a second time.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Takes the class of the wrapped object rather than java_class_ref, so method IDs are
		/// resolved on the concrete class; the global reference lasts until Dispose, and the local
		/// one is freed here.
		/// </summary>
		public IVersionCheckHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reports the class captured in the constructor; after Dispose this is IntPtr.Zero.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}


		
		protected override Type ThresholdType {
			get { return typeof (IVersionCheckHandlerInvoker); }
		}

		/// <summary>
		/// Each overload keeps its own static delegate, so its callback stays reachable for as long
		/// as Java may invoke it.
		/// </summary>
		static Delegate cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate for the TalnenexMessage overload of checkRequest on first use and
		/// returns the cached one afterward.
		/// </summary>
		static Delegate GetCheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_Handler ()
		{
			if (cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ == null)
				cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_);
			return cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_;
		}

		/// <summary>
		/// Java passes the environment, the target object and then one handle per parameter in
		/// signature order; each handle is wrapped with DoNotTransfer, so the caller keeps
		/// ownership.
		/// </summary>
		static bool n_CheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandler __this = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.TalnenexAppManager.TalnenexInfo p1 = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.TalnenexAppManager.TalnenexInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMessage p2 = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMessage> (native_p2, JniHandleOwnership.DoNotTransfer);
			// The managed result is returned as is and becomes the jboolean that the Java caller
			// receives.
			bool __ret = __this.CheckRequest (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance; stays IntPtr.Zero until the first managed call of this overload.
		/// </summary>
		IntPtr id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_;
		public unsafe bool CheckRequest (global::Android.Content.Context p0, global::Com.Jalvabex.Talnenex.Sdk.TalnenexAppManager.TalnenexInfo p1, global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMessage p2)
		{
			// Resolved against class_ref with the full TalnenexMessage signature, so the
			// TalnenexMultiMessage overload cannot be matched here by mistake.
			if (id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ == IntPtr.Zero)
				id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ = JNIEnv.GetMethodID (class_ref, "checkRequest", "(Landroid/content/Context;Lcom/jalvabex/talnenex/sdk/TalnenexAppManager$TalnenexInfo;Lcom/jalvabex/talnenex/sdk/api/TalnenexMessage;)Z");
			// Each reference argument is passed as a JValue built from the managed wrapper, and
			// the Java method's boolean result is returned directly.
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_, new JValue (p0), new JValue (p1), new JValue (p2));
			return __ret;
		}

		static Delegate cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_;
#pragma warning disable 0169
		static Delegate GetCheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_Handler ()
		{
			if (cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ == null)
				cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_);
			return cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_;
		}

		/// <summary>
		/// Matches the TalnenexMessage callback except that the third handle is wrapped as a
		/// TalnenexMultiMessage, and that type is what selects the managed overload called next.
		/// </summary>
		static bool n_CheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandler __this = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.TalnenexAppManager.TalnenexInfo p1 = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.TalnenexAppManager.TalnenexInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage p2 = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage> (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CheckRequest (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Kept separate from the TalnenexMessage ID, because the two overloads have different JNI
		/// signatures and therefore different method IDs.
		/// </summary>
		IntPtr id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_;
		public unsafe bool CheckRequest (global::Android.Content.Context p0, global::Com.Jalvabex.Talnenex.Sdk.TalnenexAppManager.TalnenexInfo p1, global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage p2)
		{
			// Looked up on the first call using the TalnenexMultiMessage signature.
			if (id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ == IntPtr.Zero)
				id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ = JNIEnv.GetMethodID (class_ref, "checkRequest", "(Landroid/content/Context;Lcom/jalvabex/talnenex/sdk/TalnenexAppManager$TalnenexInfo;Lcom/jalvabex/talnenex/sdk/api/TalnenexMultiMessage;)Z");
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_, new JValue (p0), new JValue (p1), new JValue (p2));
			return __ret;
		}

		/// <summary>
		/// Static delegate for the TalnenexMessage overload of checkResponse, filled by its Get
		/// handler on first use.
		/// </summary>
		static Delegate cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_;
#pragma warning disable 0169
		static Delegate GetCheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_Handler ()
		{
			if (cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ == null)
				cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_);
			return cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_;
		}

		/// <summary>
		/// The Java string handle is converted to a managed string with GetString, and the Java
		/// caller keeps ownership of the original reference.
		/// </summary>
		static bool n_CheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandler __this = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMessage p2 = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMessage> (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CheckResponse (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_;
		public unsafe bool CheckResponse (global::Android.Content.Context p0, string p1, global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMessage p2)
		{
			// Looked up once per instance using the signature whose second parameter is
			// java.lang.String.
			if (id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ == IntPtr.Zero)
				id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ = JNIEnv.GetMethodID (class_ref, "checkResponse", "(Landroid/content/Context;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/api/TalnenexMessage;)Z");
			// The managed string is turned into a new local Java string reference that exists only
			// for this call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			// The local string reference is deleted right after the call, so repeated calls do not
			// build up entries in the JNI local reference table.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static Delegate cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for the TalnenexMultiMessage overload of checkResponse once and
		/// reuses it for every later request.
		/// </summary>
		static Delegate GetCheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_Handler ()
		{
			if (cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ == null)
				cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_);
			return cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_;
		}

		/// <summary>
		/// Same conversions as the TalnenexMessage callback, except that the third handle is
		/// wrapped as a TalnenexMultiMessage to reach the matching managed overload.
		/// </summary>
		static bool n_CheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandler __this = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage p2 = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage> (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.CheckResponse (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		IntPtr id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_;
		public unsafe bool CheckResponse (global::Android.Content.Context p0, string p1, global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage p2)
		{
			// Resolved on the first call with the TalnenexMultiMessage signature and cached on
			// this instance.
			if (id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ == IntPtr.Zero)
				id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ = JNIEnv.GetMethodID (class_ref, "checkResponse", "(Landroid/content/Context;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/api/TalnenexMultiMessage;)Z");
			// As in the other overload, the string is turned into a local reference that is held
			// only around the call and deleted before the result is returned.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

	}
}
