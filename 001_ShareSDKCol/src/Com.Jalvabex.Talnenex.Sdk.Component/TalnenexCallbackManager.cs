/*
 * Exposes a Java class to managed code by forwarding each call over JNI, with instances obtained
 * only through the static GetInstance, which passes a Context to Java and wraps the object it
 * returns. Each instance method follows one pattern: it caches a method ID on first use, copies
 * any string argument into a temporary Java string, and calls Java. The call is virtual or
 * non-virtual depending on whether the runtime type is a managed subclass, and the temporary
 * reference is released afterwards. In the other direction, each instance method has a cached
 * delegate and an n_ entry point through which Java reaches the managed method, so a managed
 * override can answer calls made from Java. The class handle, method IDs and delegates are static
 * caches shared by all instances.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Component {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='TalnenexCallbackManager']"
	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/component/TalnenexCallbackManager", DoNotGenerateAcw=true)]
	public class TalnenexCallbackManager : global::Java.Lang.Object {
		/// <summary>
		/// Global reference to the Java class, filled in by the first FindClass call made through
		/// class_ref and IntPtr.Zero until then.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass receives the field by ref, so only the first read performs a lookup
				// and later reads return the cached handle. Every method ID lookup in this class
				// starts from this handle.
				return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/component/TalnenexCallbackManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// Fixed target for the non-virtual calls below. When the runtime type is a managed
		/// subclass, calls are bound to this class rather than dispatched through the object's own
		/// Java type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every instance method. A managed subclass makes the two
		/// differ, and that difference selects the non-virtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TalnenexCallbackManager); }
		}
		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer tells the base
		/// class whether it takes over the passed reference. There is no public constructor, so
		/// callers get instances through GetInstance.
		/// </summary>
		protected TalnenexCallbackManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached delegate through which Java reaches GenCallbackKey. The Register attribute on
		/// GenCallbackKey names GetGenCallbackKeyHandler as the connector that supplies it.
		/// </summary>
		static Delegate cb_genCallbackKey;
#pragma warning disable 0169
		static Delegate GetGenCallbackKeyHandler ()
		{
			// Built on the first request and reused afterwards, so later registrations get the
			// same delegate instance.
			if (cb_genCallbackKey == null)
				cb_genCallbackKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GenCallbackKey);
			return cb_genCallbackKey;
		}

		/// <summary>
		/// Entry point Java calls with the raw JNI environment and receiver. It finds the managed
		/// wrapper for native__this and calls the virtual GenCallbackKey, so a managed override's
		/// result is what Java receives.
		/// </summary>
		static IntPtr n_GenCallbackKey (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the receiver reference belongs to the calling JNI
			// frame, and the wrapper must not release it.
			global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is copied into a new Java string, and that local reference is the
			// value handed back to the Java caller.
			return JNIEnv.NewString (__this.GenCallbackKey ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID resolved against class_ref on first use; IntPtr.Zero means it has not been
		/// looked up yet.
		/// </summary>
		static IntPtr id_genCallbackKey;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='TalnenexCallbackManager']/method[@name='genCallbackKey' and count(parameter)=0]"
		[Register ("genCallbackKey", "()Ljava/lang/String;", "GetGenCallbackKeyHandler")]
		public virtual unsafe string GenCallbackKey ()
		{
			// The lookup happens once and then serves every later call on the virtual branch.
			if (id_genCallbackKey == IntPtr.Zero)
				id_genCallbackKey = JNIEnv.GetMethodID (class_ref, "genCallbackKey", "()Ljava/lang/String;");
			// Example: a managed subclass overrides GenCallbackKey and calls base, so GetType()
			// differs from ThresholdType. The non-virtual call then runs this Java class's own
			// implementation instead of dispatching back into the override, which would recurse
			// without end. This branch looks up its method ID on every call rather than using the
			// cached one.
			if (GetType () == ThresholdType)
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_genCallbackKey), JniHandleOwnership.TransferLocalRef);
			else
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "genCallbackKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static binding whose Register attribute has an empty connector, so it has no handler, no
		/// n_ entry point and nothing to override.
		/// </summary>
		static IntPtr id_getInstance_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='TalnenexCallbackManager']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/jalvabex/talnenex/sdk/component/TalnenexCallbackManager;", "")]
		public static unsafe global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager GetInstance (global::Android.Content.Context p0)
		{
			// Looked up with GetStaticMethodID because getInstance is invoked on the class, not on
			// an object. The result is cached like the instance method IDs.
			if (id_getInstance_Landroid_content_Context_ == IntPtr.Zero)
				id_getInstance_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "(Landroid/content/Context;)Lcom/jalvabex/talnenex/sdk/component/TalnenexCallbackManager;");
			// p0 is passed through JValue as the Context's existing handle, so no temporary
			// reference is created here and none is freed. TransferLocalRef lets the returned
			// wrapper take over the local reference Java returned.
			global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager __ret = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of GetTalnenexAuthListener, supplied
		/// through the connector named in its Register attribute.
		/// </summary>
		static Delegate cb_getTalnenexAuthListener_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetTalnenexAuthListener_Ljava_lang_String_Handler ()
		{
			// Created once on first request; the Func signature matches the n_ method:
			// environment, receiver, string argument, returned object handle.
			if (cb_getTalnenexAuthListener_Ljava_lang_String_ == null)
				cb_getTalnenexAuthListener_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetTalnenexAuthListener_Ljava_lang_String_);
			return cb_getTalnenexAuthListener_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for GetTalnenexAuthListener. The incoming Java string is read
		/// without taking ownership, the managed method runs, and the listener it returns is handed
		/// back to Java as an object handle.
		/// </summary>
		static IntPtr n_GetTalnenexAuthListener_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string reference belongs to the caller's frame, so it is only read here and
			// never deleted.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java its own local reference to the returned listener,
			// separate from the managed wrapper's lifetime.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetTalnenexAuthListener (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the virtual branch of GetTalnenexAuthListener.
		/// </summary>
		static IntPtr id_getTalnenexAuthListener_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='TalnenexCallbackManager']/method[@name='getTalnenexAuthListener' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getTalnenexAuthListener", "(Ljava/lang/String;)Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;", "GetGetTalnenexAuthListener_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener GetTalnenexAuthListener (string p0)
		{
			if (id_getTalnenexAuthListener_Ljava_lang_String_ == IntPtr.Zero)
				id_getTalnenexAuthListener_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getTalnenexAuthListener", "(Ljava/lang/String;)Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;");
			// Creates a local reference that lives only for this call; it is deleted below once
			// Java has returned.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener __ret;
			// Same virtual versus non-virtual choice as in GenCallbackKey; both branches wrap
			// Java's result with TransferLocalRef.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener> (JNIEnv.CallObjectMethod  (Handle, id_getTalnenexAuthListener_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTalnenexAuthListener", "(Ljava/lang/String;)Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Released after either branch, so repeated calls do not accumulate local references
			// in the current JNI frame.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Same delegate caching as for the auth listener getter, here for the widget request
		/// callback type.
		/// </summary>
		static Delegate cb_getWidgetRequestCallback_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetWidgetRequestCallback_Ljava_lang_String_Handler ()
		{
			if (cb_getWidgetRequestCallback_Ljava_lang_String_ == null)
				cb_getWidgetRequestCallback_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetWidgetRequestCallback_Ljava_lang_String_);
			return cb_getWidgetRequestCallback_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for GetWidgetRequestCallback, with the same shape as the auth
		/// listener entry point but a different result type.
		/// </summary>
		static IntPtr n_GetWidgetRequestCallback_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The returned callback gets a fresh local reference owned by the Java caller.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.GetWidgetRequestCallback (p0));
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the virtual branch of GetWidgetRequestCallback.
		/// </summary>
		static IntPtr id_getWidgetRequestCallback_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='TalnenexCallbackManager']/method[@name='getWidgetRequestCallback' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getWidgetRequestCallback", "(Ljava/lang/String;)Lcom/jalvabex/talnenex/sdk/component/WidgetRequestParam$WidgetRequestCallback;", "GetGetWidgetRequestCallback_Ljava_lang_String_Handler")]
		public virtual unsafe global::Com.Jalvabex.Talnenex.Sdk.Component.WidgetRequestParam.IWidgetRequestCallback GetWidgetRequestCallback (string p0)
		{
			if (id_getWidgetRequestCallback_Ljava_lang_String_ == IntPtr.Zero)
				id_getWidgetRequestCallback_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getWidgetRequestCallback", "(Ljava/lang/String;)Lcom/jalvabex/talnenex/sdk/component/WidgetRequestParam$WidgetRequestCallback;");
			// Temporary Java copy of the string argument, freed after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			global::Com.Jalvabex.Talnenex.Sdk.Component.WidgetRequestParam.IWidgetRequestCallback __ret;
			// A subclass takes the non-virtual branch, so a managed override calling base reaches
			// this Java class's implementation rather than itself.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.WidgetRequestParam.IWidgetRequestCallback> (JNIEnv.CallObjectMethod  (Handle, id_getWidgetRequestCallback_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.WidgetRequestParam.IWidgetRequestCallback> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWidgetRequestCallback", "(Ljava/lang/String;)Lcom/jalvabex/talnenex/sdk/component/WidgetRequestParam$WidgetRequestCallback;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Deleted after the result has been wrapped, so the call no longer needs this
			// reference.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached delegate for RemoveTalnenexAuthListener; it uses an Action type because the Java
		/// method returns void.
		/// </summary>
		static Delegate cb_removeTalnenexAuthListener_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveTalnenexAuthListener_Ljava_lang_String_Handler ()
		{
			if (cb_removeTalnenexAuthListener_Ljava_lang_String_ == null)
				cb_removeTalnenexAuthListener_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveTalnenexAuthListener_Ljava_lang_String_);
			return cb_removeTalnenexAuthListener_Ljava_lang_String_;
		}

		/// <summary>
		/// Void entry point: nothing is returned to Java, so no local reference is created on the
		/// way back.
		/// </summary>
		static void n_RemoveTalnenexAuthListener_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument is read without ownership, for the same reason as the receiver above.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveTalnenexAuthListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the virtual branch of RemoveTalnenexAuthListener.
		/// </summary>
		static IntPtr id_removeTalnenexAuthListener_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='TalnenexCallbackManager']/method[@name='removeTalnenexAuthListener' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeTalnenexAuthListener", "(Ljava/lang/String;)V", "GetRemoveTalnenexAuthListener_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveTalnenexAuthListener (string p0)
		{
			if (id_removeTalnenexAuthListener_Ljava_lang_String_ == IntPtr.Zero)
				id_removeTalnenexAuthListener_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeTalnenexAuthListener", "(Ljava/lang/String;)V");
			// The string argument is passed to Java unchanged, apart from being copied into a
			// temporary Java string.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// CallVoidMethod for the exact binding type, and CallNonvirtualVoidMethod bound to
			// ThresholdClass for managed subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_removeTalnenexAuthListener_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeTalnenexAuthListener", "(Ljava/lang/String;)V"), new JValue (native_p0));
			// The temporary string is freed on both branches.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for RemoveWidgetRequestCallback, built and reused like the other
		/// handlers.
		/// </summary>
		static Delegate cb_removeWidgetRequestCallback_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetRemoveWidgetRequestCallback_Ljava_lang_String_Handler ()
		{
			if (cb_removeWidgetRequestCallback_Ljava_lang_String_ == null)
				cb_removeWidgetRequestCallback_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveWidgetRequestCallback_Ljava_lang_String_);
			return cb_removeWidgetRequestCallback_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-to-managed path for RemoveWidgetRequestCallback; it reads the string without
		/// ownership and returns nothing.
		/// </summary>
		static void n_RemoveWidgetRequestCallback_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveWidgetRequestCallback (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the virtual branch of RemoveWidgetRequestCallback.
		/// </summary>
		static IntPtr id_removeWidgetRequestCallback_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='TalnenexCallbackManager']/method[@name='removeWidgetRequestCallback' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("removeWidgetRequestCallback", "(Ljava/lang/String;)V", "GetRemoveWidgetRequestCallback_Ljava_lang_String_Handler")]
		public virtual unsafe void RemoveWidgetRequestCallback (string p0)
		{
			if (id_removeWidgetRequestCallback_Ljava_lang_String_ == IntPtr.Zero)
				id_removeWidgetRequestCallback_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "removeWidgetRequestCallback", "(Ljava/lang/String;)V");
			// Local reference created for this call only.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Same dispatch rule as the other instance methods, which keeps a base call from a
			// managed override from looping back into it.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_removeWidgetRequestCallback_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeWidgetRequestCallback", "(Ljava/lang/String;)V"), new JValue (native_p0));
			// Freed here because nothing else in this method releases it.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for SetTalnenexAuthListener; the Action signature carries two object
		/// handles, the string and the listener.
		/// </summary>
		static Delegate cb_setTalnenexAuthListener_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;
#pragma warning disable 0169
		static Delegate GetSetTalnenexAuthListener_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_Handler ()
		{
			if (cb_setTalnenexAuthListener_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == null)
				cb_setTalnenexAuthListener_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetTalnenexAuthListener_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_);
			return cb_setTalnenexAuthListener_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;
		}

		/// <summary>
		/// Java-to-managed path for SetTalnenexAuthListener. Both arguments arrive as references
		/// owned by the Java caller and are wrapped with DoNotTransfer before the managed method
		/// runs.
		/// </summary>
		static void n_SetTalnenexAuthListener_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The listener is looked up or wrapped as the managed interface type; the incoming
			// reference is not released here.
			global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener p1 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetTalnenexAuthListener (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the virtual branch of SetTalnenexAuthListener.
		/// </summary>
		static IntPtr id_setTalnenexAuthListener_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='TalnenexCallbackManager']/method[@name='setTalnenexAuthListener' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.jalvabex.talnenex.sdk.auth.TalnenexAuthListener']]"
		[Register ("setTalnenexAuthListener", "(Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V", "GetSetTalnenexAuthListener_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_Handler")]
		public virtual unsafe void SetTalnenexAuthListener (string p0, global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener p1)
		{
			if (id_setTalnenexAuthListener_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == IntPtr.Zero)
				id_setTalnenexAuthListener_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNIEnv.GetMethodID (class_ref, "setTalnenexAuthListener", "(Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V");
			// Only the string needs a temporary reference; p1 goes through JValue as its existing
			// handle, so no cleanup is needed for it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Both arguments are passed in Java parameter order, the string first and the listener
			// second, matching the method signature in the Register attribute.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setTalnenexAuthListener_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTalnenexAuthListener", "(Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V"), new JValue (native_p0), new JValue (p1));
			// Only the string reference created above is deleted; the listener's handle stays
			// owned by its wrapper.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached delegate for SetWidgetRequestCallback, built once and reused.
		/// </summary>
		static Delegate cb_setWidgetRequestCallback_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_WidgetRequestParam_WidgetRequestCallback_;
#pragma warning disable 0169
		static Delegate GetSetWidgetRequestCallback_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_WidgetRequestParam_WidgetRequestCallback_Handler ()
		{
			if (cb_setWidgetRequestCallback_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_WidgetRequestParam_WidgetRequestCallback_ == null)
				cb_setWidgetRequestCallback_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_WidgetRequestParam_WidgetRequestCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetWidgetRequestCallback_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_WidgetRequestParam_WidgetRequestCallback_);
			return cb_setWidgetRequestCallback_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_WidgetRequestParam_WidgetRequestCallback_;
		}

		/// <summary>
		/// Java-to-managed path for SetWidgetRequestCallback. Both arguments are wrapped without
		/// ownership before the managed method runs.
		/// </summary>
		static void n_SetWidgetRequestCallback_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_WidgetRequestParam_WidgetRequestCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.TalnenexCallbackManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Component.WidgetRequestParam.IWidgetRequestCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.WidgetRequestParam.IWidgetRequestCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetWidgetRequestCallback (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for the virtual branch of SetWidgetRequestCallback.
		/// </summary>
		static IntPtr id_setWidgetRequestCallback_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_WidgetRequestParam_WidgetRequestCallback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='TalnenexCallbackManager']/method[@name='setWidgetRequestCallback' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.jalvabex.talnenex.sdk.component.WidgetRequestParam.WidgetRequestCallback']]"
		[Register ("setWidgetRequestCallback", "(Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/component/WidgetRequestParam$WidgetRequestCallback;)V", "GetSetWidgetRequestCallback_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_WidgetRequestParam_WidgetRequestCallback_Handler")]
		public virtual unsafe void SetWidgetRequestCallback (string p0, global::Com.Jalvabex.Talnenex.Sdk.Component.WidgetRequestParam.IWidgetRequestCallback p1)
		{
			if (id_setWidgetRequestCallback_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_WidgetRequestParam_WidgetRequestCallback_ == IntPtr.Zero)
				id_setWidgetRequestCallback_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_WidgetRequestParam_WidgetRequestCallback_ = JNIEnv.GetMethodID (class_ref, "setWidgetRequestCallback", "(Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/component/WidgetRequestParam$WidgetRequestCallback;)V");
			// Temporary Java string for the first argument; the callback is passed by its existing
			// handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// Subclasses take the non-virtual branch, as in every other instance method of this
			// class.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setWidgetRequestCallback_Ljava_lang_String_Lcom_jalvabex_talnenex_sdk_component_WidgetRequestParam_WidgetRequestCallback_, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWidgetRequestCallback", "(Ljava/lang/String;Lcom/jalvabex/talnenex/sdk/component/WidgetRequestParam$WidgetRequestCallback;)V"), new JValue (native_p0), new JValue (p1));
			// Frees the only reference this method created, after Java has returned on either
			// branch.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
