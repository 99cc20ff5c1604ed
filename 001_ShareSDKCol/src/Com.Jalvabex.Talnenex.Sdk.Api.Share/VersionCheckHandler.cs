/*
 * Binds a Java class with two overloaded check methods, checkRequest and checkResponse, each
 * taking either a TalnenexMessage or a TalnenexMultiMessage, and lets C# subclasses override them.
 * Calls go both ways. A C# call to a virtual method is forwarded to Java through JNI. A Java call
 * on a C#-created subclass arrives through a static n_ callback, which turns the JNI handles into
 * managed objects and makes the virtual call, so the C# override runs. The Register attribute on
 * each method names the Get…Handler method that supplies that callback delegate, and delegates and
 * method IDs are created on first use and cached in static fields.
 */
using System;
using Android.Runtime;
using Com.Jalvabex.Talnenex.Sdk.Api;
using Com.Jalvabex.Talnenex.Sdk.Api.Share;
using Android.Content;
using Java.IO;
using Com.Jalvabex.Talnenex.Sdk;

namespace Com.Jalvabex.Talnenex.Sdk.Api.Share {
	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/api/share/VersionCheckHandler", DoNotGenerateAcw=true)]
	public class VersionCheckHandler : global::Java.Lang.Object, global::Com.Jalvabex.Talnenex.Sdk.Api.Share.IVersionCheckHandler {
		/// <summary>
		/// Cached JNI class reference; class_ref fills it on first use through FindClass and
		/// returns it afterwards.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/share/VersionCheckHandler", ref java_class_handle); 
			}
		}

		/// <summary>
		/// The virtual methods use this to name the Java class whose own implementation a subclass
		/// call must reach.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VersionCheckHandler); }
		}

		protected VersionCheckHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public VersionCheckHandler () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer already exists for this object, so construction
			// stops here.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass, the Java object is created from the subclass's generated Java
			// class, so Java callers dispatch into the subclass's overrides through the n_
			// callbacks.
			if (GetType () != typeof (VersionCheckHandler)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// On the exact-type path, the Java no-argument constructor is resolved once and a
			// plain instance of the Java class is created.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Delegate for the single-message checkRequest callback. It is created once and kept in a
		/// static field, which also keeps it reachable while native code can call it.
		/// </summary>
		static Delegate cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on CheckRequest names this method. The runtime calls it to get
		/// the delegate that the Java native checkRequest is bound to.
		/// </summary>
		static Delegate GetCheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the static method so that managed exceptions
			// are handled at the JNI boundary instead of unwinding into Java.
			if (cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ == null)
				cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_);
			return cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_;
		}

		/// <summary>
		/// Entry point from Java. The first two arguments are jnienv and native__this, followed by
		/// one handle per Java parameter.
		/// </summary>
		static bool n_CheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Every handle is borrowed from the Java caller, so DoNotTransfer is used and none of
			// them are freed here. For native__this, GetObject yields the managed peer of the Java
			// object.
			VersionCheckHandler __this = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.VersionCheckHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.TalnenexAppManager.TalnenexInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.TalnenexAppManager.TalnenexInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMessage p2 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMessage> (native_p2, JniHandleOwnership.DoNotTransfer);
			// This is a virtual call, so a subclass override of CheckRequest runs. If that
			// override calls base, control returns to Java through the nonvirtual branch below
			// instead of looping.
			bool __ret = __this.CheckRequest (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// JNI method ID for the virtual call. The two checkRequest overloads need separate IDs
		/// because their signatures differ only in the last parameter type.
		/// </summary>
		static IntPtr id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_;
		[global::Android.Runtime.Register ("checkRequest", "(Landroid/content/Context;Lcom/jalvabex/talnenex/sdk/TalnenexAppManager$TalnenexInfo;Lcom/jalvabex/talnenex/sdk/api/TalnenexMessage;)Z", "GetCheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_Handler")]
		public virtual unsafe bool CheckRequest (global::Android.Content.Context p0, global::Com.Jalvabex.Talnenex.Sdk.TalnenexAppManager.TalnenexInfo p1, global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMessage p2)
		{
			if (id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ == IntPtr.Zero)
				id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ = JNIEnv.GetMethodID (class_ref, "checkRequest", "(Landroid/content/Context;Lcom/jalvabex/talnenex/sdk/TalnenexAppManager$TalnenexInfo;Lcom/jalvabex/talnenex/sdk/api/TalnenexMessage;)Z");
			// For the exact type, a normal virtual JNI call runs Java's own checkRequest. For a
			// subclass, the call is pinned to ThresholdClass. A virtual call would hit the Java
			// override, which calls back through n_CheckRequest into the C# override and into this
			// method again, recursing without end. For example, a subclass override calling
			// base.CheckRequest lands here with GetType() != ThresholdType and reaches the Java
			// base body.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_, new JValue (p0), new JValue (p1), new JValue (p2));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "checkRequest", "(Landroid/content/Context;Lcom/jalvabex/talnenex/sdk/TalnenexAppManager$TalnenexInfo;Lcom/jalvabex/talnenex/sdk/api/TalnenexMessage;)Z"), new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Same scheme as above for the multi-message checkRequest. It needs its own delegate and
		/// ID because JNI resolves overloads by full signature.
		/// </summary>
		static Delegate cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_;
#pragma warning disable 0169
		static Delegate GetCheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_Handler ()
		{
			if (cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ == null)
				cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_);
			return cb_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_;
		}

		/// <summary>
		/// Handles TalnenexMultiMessage arguments. Otherwise it matches the single-message
		/// callback, with borrowed references and a virtual call so overrides run.
		/// </summary>
		static bool n_CheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			VersionCheckHandler __this = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.VersionCheckHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.TalnenexAppManager.TalnenexInfo p1 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.TalnenexAppManager.TalnenexInfo> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage p2 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage> (native_p2, JniHandleOwnership.DoNotTransfer);
			// C# overload resolution picks the TalnenexMultiMessage CheckRequest because p2 is
			// declared with that type.
			bool __ret = __this.CheckRequest (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_;
		[global::Android.Runtime.Register ("checkRequest", "(Landroid/content/Context;Lcom/jalvabex/talnenex/sdk/TalnenexAppManager$TalnenexInfo;Lcom/jalvabex/talnenex/sdk/api/TalnenexMultiMessage;)Z", "GetCheckRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_Handler")]
		public virtual unsafe bool CheckRequest (global::Android.Content.Context p0, global::Com.Jalvabex.Talnenex.Sdk.TalnenexAppManager.TalnenexInfo p1, global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage p2)
		{
			if (id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ == IntPtr.Zero)
				id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ = JNIEnv.GetMethodID (class_ref, "checkRequest", "(Landroid/content/Context;Lcom/jalvabex/talnenex/sdk/TalnenexAppManager$TalnenexInfo;Lcom/jalvabex/talnenex/sdk/api/TalnenexMultiMessage;)Z");
			// Same virtual versus nonvirtual split as the single-message overload, for the same
			// reason: a subclass must not recurse back into itself.
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_checkRequest_Landroid_content_Context_Lcom_jalvabex_talnenex_sdk_TalnenexAppManager_TalnenexInfo_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_, new JValue (p0), new JValue (p1), new JValue (p2));
			else
				return JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "checkRequest", "(Landroid/content/Context;Lcom/jalvabex/talnenex/sdk/TalnenexAppManager$TalnenexInfo;Lcom/jalvabex/talnenex/sdk/api/TalnenexMultiMessage;)Z"), new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Cached delegate for checkResponse with a single message, built the first time the
		/// runtime asks for it.
		/// </summary>
		static Delegate cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_;
#pragma warning disable 0169
		static Delegate GetCheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_Handler ()
		{
			if (cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ == null)
				cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_);
			return cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_;
		}

		static bool n_CheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			VersionCheckHandler __this = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.VersionCheckHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string without taking ownership of the Java
			// reference.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMessage p2 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMessage> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Virtual call into the TalnenexMessage overload of CheckResponse, so a subclass
			// override receives the converted arguments.
			bool __ret = __this.CheckResponse (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_;
		[global::Android.Runtime.Register ("checkResponse", "(Landroid/content/Context;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/api/TalnenexMessage;)Z", "GetCheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_Handler")]
		public virtual unsafe bool CheckResponse (global::Android.Content.Context p0, string p1, global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMessage p2)
		{
			if (id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ == IntPtr.Zero)
				id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_ = JNIEnv.GetMethodID (class_ref, "checkResponse", "(Landroid/content/Context;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/api/TalnenexMessage;)Z");
			// Unlike checkRequest, this method takes a string, so the argument must first become a
			// temporary Java string.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The result is held in __ret rather than returned directly, so the temporary string
			// can be deleted after either branch.
			bool __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMessage_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "checkResponse", "(Landroid/content/Context;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/api/TalnenexMessage;)Z"), new JValue (p0), new JValue (native_p1), new JValue (p2));
			// Releases the local reference from NewString. Without it, each call would add a
			// reference to the current JNI frame.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		/// <summary>
		/// Callback delegate for the multi-message checkResponse, kept separate from the
		/// single-message one because the Java signatures differ.
		/// </summary>
		static Delegate cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_;
#pragma warning disable 0169
		static Delegate GetCheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_Handler ()
		{
			if (cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ == null)
				cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_CheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_);
			return cb_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_;
		}

		static bool n_CheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			VersionCheckHandler __this = global::Java.Lang.Object.GetObject<Com.Jalvabex.Talnenex.Sdk.Api.Share.VersionCheckHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Same string conversion as the single-message callback, with the Java reference left
			// to the caller.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage p2 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Calls the TalnenexMultiMessage overload of CheckResponse, chosen by p2's declared
			// type.
			bool __ret = __this.CheckResponse (p0, p1, p2);
			return __ret;
		}
#pragma warning restore 0169

		static IntPtr id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_;
		[global::Android.Runtime.Register ("checkResponse", "(Landroid/content/Context;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/api/TalnenexMultiMessage;)Z", "GetCheckResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_Handler")]
		public virtual unsafe bool CheckResponse (global::Android.Content.Context p0, string p1, global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage p2)
		{
			if (id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ == IntPtr.Zero)
				id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_ = JNIEnv.GetMethodID (class_ref, "checkResponse", "(Landroid/content/Context;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/api/TalnenexMultiMessage;)Z");
			// Temporary Java string for p1, used by whichever branch runs and deleted after it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			bool __ret;
			// Exact type uses a virtual call; a subclass calls the Java base method nonvirtually
			// to avoid re-entering its own override.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_checkResponse_Landroid_content_Context_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_api_TalnenexMultiMessage_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			else
				__ret = JNIEnv.CallNonvirtualBooleanMethod  (((global::Java.Lang.Object) this).Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "checkResponse", "(Landroid/content/Context;Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/api/TalnenexMultiMessage;)Z"), new JValue (p0), new JValue (native_p1), new JValue (p2));
			// Frees the temporary string only after the call has returned, since Java reads it
			// during the call.
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

	}
}
