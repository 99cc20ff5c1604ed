/*
 * Exposes a Java object to C# through JNI, with calls running in both directions. Each property or
 * method looks up its JNI method ID on first use, caches it in a static field, and calls into Java
 * on Handle. The static n_ methods carry calls the other way: Java reaches them through delegates
 * that the Get...Handler methods create once, and they wrap the raw pointers and forward to the
 * virtual members, so managed overrides run. The three events share one weakly held listener
 * implementor, which reaches Java through the AuthListener setter. Every member needs the Java
 * peer that a constructor creates or attaches.
 */
using System;
using System.Text;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Jalvabex.Talnenex.Sdk.Component
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='AuthRequestParam']"
	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/component/AuthRequestParam", DoNotGenerateAcw=true)]
	public class AuthRequestParam : global::Com.Jalvabex.Talnenex.Sdk.Component.BrowserRequestParamBase {
		/// <summary>
		/// Cached class reference filled in by JNIEnv.FindClass; `new` hides the base class's field
		/// so this class keeps its own Java class and not the base's.
		/// </summary>
		internal new static IntPtr java_class_handle;
		/// <summary>
		/// The ref argument lets FindClass look the class up on first access and return the cached
		/// handle after that.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/component/AuthRequestParam", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell each member below whether it may dispatch
		/// virtually or must call this class's own Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AuthRequestParam); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer says whether this
		/// wrapper takes over the JNI reference in javaReference.
		/// </summary>
		protected AuthRequestParam (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, zero until the first direct construction of exactly this type
		/// looks it up.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='AuthRequestParam']/constructor[@name='AuthRequestParam' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public AuthRequestParam (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means the base constructor call already attached a Java
			// instance, so creating a second one would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the instance is created from GetType() and the signature, so
			// the Java object has the subclass's own Java type and not plain AuthRequestParam.
			if (GetType () != typeof (AuthRequestParam)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				// Allocation and the Java constructor run as two steps, so SetHandle can register
				// the peer before the constructor runs; Java code in that constructor that calls
				// overridden methods can then find the managed object.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				return;
			}

			// Only the exact-type path caches the constructor ID; the subclass path above resolves
			// its constructor from the type each time.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		/// <summary>
		/// Cached callback delegate for getAuthInfo, built at most once by the handler method
		/// below.
		/// </summary>
		static Delegate cb_getAuthInfo;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on the AuthInfo getter names this method; it hands Java the
		/// delegate that routes getAuthInfo calls into managed code.
		/// </summary>
		static Delegate GetGetAuthInfoHandler ()
		{
			if (cb_getAuthInfo == null)
				cb_getAuthInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAuthInfo);
			return cb_getAuthInfo;
		}

		/// <summary>
		/// Called from Java. It wraps native__this without taking ownership of the reference, reads
		/// the virtual AuthInfo so a managed override answers, and returns a new local reference
		/// for Java to use.
		/// </summary>
		static IntPtr n_GetAuthInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AuthInfo);
		}
#pragma warning restore 0169

		static Delegate cb_setAuthInfo_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_;
#pragma warning disable 0169
		static Delegate GetSetAuthInfo_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Handler ()
		{
			if (cb_setAuthInfo_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_ == null)
				cb_setAuthInfo_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAuthInfo_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_);
			return cb_setAuthInfo_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_;
		}

		/// <summary>
		/// Called from Java for setAuthInfo. Both pointers are wrapped with DoNotTransfer because
		/// the references belong to the calling Java frame, then the virtual setter runs.
		/// </summary>
		static void n_SetAuthInfo_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Jalvabex.Talnenex.Sdk.Auth.AuthInfo p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Auth.AuthInfo> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AuthInfo = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs cached per getter and setter; zero means not yet looked up.
		/// </summary>
		static IntPtr id_getAuthInfo;
		static IntPtr id_setAuthInfo_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_;
		/// <summary>
		/// Reads and writes the Java object's AuthInfo through getAuthInfo and setAuthInfo.
		/// </summary>
		public virtual unsafe global::Com.Jalvabex.Talnenex.Sdk.Auth.AuthInfo AuthInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='AuthRequestParam']/method[@name='getAuthInfo' and count(parameter)=0]"
			[Register ("getAuthInfo", "()Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;", "GetGetAuthInfoHandler")]
			get {
				if (id_getAuthInfo == IntPtr.Zero)
					id_getAuthInfo = JNIEnv.GetMethodID (class_ref, "getAuthInfo", "()Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;");
				// Example: a subclass overrides AuthInfo and calls base.AuthInfo. A virtual Java
				// call would dispatch to the Java override, which calls back into the managed
				// override and recurses without end. The nonvirtual branch runs AuthRequestParam's
				// own getter; its method ID is looked up on each call, not cached.
				if (GetType () == ThresholdType) {
					// TransferLocalRef hands the returned local reference to GetObject, which
					// takes ownership of it.
					return global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Auth.AuthInfo> (JNIEnv.CallObjectMethod (Handle, id_getAuthInfo), JniHandleOwnership.TransferLocalRef);
				} else {
					return global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Auth.AuthInfo> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAuthInfo", "()Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='AuthRequestParam']/method[@name='setAuthInfo' and count(parameter)=1 and parameter[1][@type='com.jalvabex.talnenex.sdk.auth.AuthInfo']]"
			[Register ("setAuthInfo", "(Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;)V", "GetSetAuthInfo_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_Handler")]
			set {
				// Same split as the getter: a virtual call for this exact type, the base Java
				// setter for subclasses.
				if (id_setAuthInfo_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_ == IntPtr.Zero)
					id_setAuthInfo_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_ = JNIEnv.GetMethodID (class_ref, "setAuthInfo", "(Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;)V");
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod  (Handle, id_setAuthInfo_Lcom_jalvabex_talnenex_sdk_auth_AuthInfo_, new JValue (value));
				} else {
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAuthInfo", "(Lcom/jalvabex/talnenex/sdk/auth/AuthInfo;)V"), new JValue (value));
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getAuthListener; same pattern as the AuthInfo callbacks.
		/// </summary>
		static Delegate cb_getAuthListener;
#pragma warning disable 0169
		static Delegate GetGetAuthListenerHandler ()
		{
			if (cb_getAuthListener == null)
				cb_getAuthListener = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAuthListener);
			return cb_getAuthListener;
		}

		/// <summary>
		/// Called from Java; returns the listener from the virtual AuthListener getter as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetAuthListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AuthListener);
		}
#pragma warning restore 0169

		static Delegate cb_setAuthListener_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;
#pragma warning disable 0169
		static Delegate GetSetAuthListener_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_Handler ()
		{
			if (cb_setAuthListener_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == null)
				cb_setAuthListener_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAuthListener_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_);
			return cb_setAuthListener_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;
		}

		/// <summary>
		/// Called from Java for setAuthListener; forwards to the virtual setter.
		/// </summary>
		static void n_SetAuthListener_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java argument is wrapped as ITalnenexAuthListener, the interface type the
			// AuthListener property uses.
			global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener p0 = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AuthListener = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for the listener accessors, looked up on first use.
		/// </summary>
		static IntPtr id_getAuthListener;
		static IntPtr id_setAuthListener_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_;
		/// <summary>
		/// Holds the Java object's listener. The three events below also write here, so assigning
		/// it directly and subscribing to them act on the same Java listener.
		/// </summary>
		public virtual unsafe global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener AuthListener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='AuthRequestParam']/method[@name='getAuthListener' and count(parameter)=0]"
			[Register ("getAuthListener", "()Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;", "GetGetAuthListenerHandler")]
			get {
				if (id_getAuthListener == IntPtr.Zero)
					id_getAuthListener = JNIEnv.GetMethodID (class_ref, "getAuthListener", "()Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;");
				// Virtual call only when the object is exactly AuthRequestParam; otherwise the
				// base Java getter runs, which keeps a managed override from recursing.
				if (GetType () == ThresholdType) {
					return global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener> (JNIEnv.CallObjectMethod (Handle, id_getAuthListener), JniHandleOwnership.TransferLocalRef);
				} else {
					return global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAuthListener", "()Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='AuthRequestParam']/method[@name='setAuthListener' and count(parameter)=1 and parameter[1][@type='com.jalvabex.talnenex.sdk.auth.TalnenexAuthListener']]"
			[Register ("setAuthListener", "(Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V", "GetSetAuthListener_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_Handler")]
			set {
				// Looks up the setter's ID on first use, then dispatches the same way as the
				// getter.
				if (id_setAuthListener_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ == IntPtr.Zero)
					id_setAuthListener_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_ = JNIEnv.GetMethodID (class_ref, "setAuthListener", "(Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V");
				if (GetType () == ThresholdType) {
					JNIEnv.CallVoidMethod  (Handle, id_setAuthListener_Lcom_jalvabex_talnenex_sdk_auth_TalnenexAuthListener_, new JValue (value));
				} else {
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAuthListener", "(Lcom/jalvabex/talnenex/sdk/auth/TalnenexAuthListener;)V"), new JValue (value));
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for getAuthListenerKey.
		/// </summary>
		static Delegate cb_getAuthListenerKey;
#pragma warning disable 0169
		static Delegate GetGetAuthListenerKeyHandler ()
		{
			if (cb_getAuthListenerKey == null)
				cb_getAuthListenerKey = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAuthListenerKey);
			return cb_getAuthListenerKey;
		}

		/// <summary>
		/// Called from Java; reads the virtual AuthListenerKey property.
		/// </summary>
		static IntPtr n_GetAuthListenerKey (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString turns the managed string into a Java string local reference for the
			// caller.
			return JNIEnv.NewString (__this.AuthListenerKey);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getAuthListenerKey, zero until first read.
		/// </summary>
		static IntPtr id_getAuthListenerKey;
		/// <summary>
		/// Read-only here: only a getter is bound, so the key can be read from Java but not set
		/// through this class.
		/// </summary>
		public virtual unsafe string AuthListenerKey {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='AuthRequestParam']/method[@name='getAuthListenerKey' and count(parameter)=0]"
			[Register ("getAuthListenerKey", "()Ljava/lang/String;", "GetGetAuthListenerKeyHandler")]
			get {
				if (id_getAuthListenerKey == IntPtr.Zero)
					id_getAuthListenerKey = JNIEnv.GetMethodID (class_ref, "getAuthListenerKey", "()Ljava/lang/String;");
				if (GetType () == ThresholdType) {
					// GetString builds a managed string from the returned Java string and takes
					// ownership of its local reference.
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAuthListenerKey), JniHandleOwnership.TransferLocalRef);
				} else {
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAuthListenerKey", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				}
			}
		}

		/// <summary>
		/// Cached callback delegate for execRequest.
		/// </summary>
		static Delegate cb_execRequest_Landroid_app_Activity_I;
#pragma warning disable 0169
		static Delegate GetExecRequest_Landroid_app_Activity_IHandler ()
		{
			if (cb_execRequest_Landroid_app_Activity_I == null)
				cb_execRequest_Landroid_app_Activity_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_ExecRequest_Landroid_app_Activity_I);
			return cb_execRequest_Landroid_app_Activity_I;
		}

		/// <summary>
		/// Called from Java. The Activity pointer is wrapped and the int is passed through
		/// unchanged to the virtual ExecRequest.
		/// </summary>
		static void n_ExecRequest_Landroid_app_Activity_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ExecRequest (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for execRequest(Activity, int), cached after the first call.
		/// </summary>
		static IntPtr id_execRequest_Landroid_app_Activity_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='AuthRequestParam']/method[@name='execRequest' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='int']]"
		[Register ("execRequest", "(Landroid/app/Activity;I)V", "GetExecRequest_Landroid_app_Activity_IHandler")]
		public override unsafe void ExecRequest (global::Android.App.Activity p0, int p1)
		{
			// Overrides the base class member. Arguments go to Java in order, first the Activity
			// and then the int.
			if (id_execRequest_Landroid_app_Activity_I == IntPtr.Zero)
				id_execRequest_Landroid_app_Activity_I = JNIEnv.GetMethodID (class_ref, "execRequest", "(Landroid/app/Activity;I)V");
			// Exact type: virtual dispatch. Subclass: nonvirtual call to this class's Java
			// execRequest, the path a base.ExecRequest call from an override takes.
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod  (Handle, id_execRequest_Landroid_app_Activity_I, new JValue (p0), new JValue (p1));
			} else {
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "execRequest", "(Landroid/app/Activity;I)V"), new JValue (p0), new JValue (p1));
			}
		}

		/// <summary>
		/// Cached callback delegate for onCreateRequestParamBundle.
		/// </summary>
		static Delegate cb_onCreateRequestParamBundle_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnCreateRequestParamBundle_Landroid_os_Bundle_Handler ()
		{
			if (cb_onCreateRequestParamBundle_Landroid_os_Bundle_ == null)
				cb_onCreateRequestParamBundle_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCreateRequestParamBundle_Landroid_os_Bundle_);
			return cb_onCreateRequestParamBundle_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Called from Java; wraps the Bundle without taking ownership and forwards to the virtual
		/// method.
		/// </summary>
		static void n_OnCreateRequestParamBundle_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnCreateRequestParamBundle (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onCreateRequestParamBundle, looked up on first call.
		/// </summary>
		static IntPtr id_onCreateRequestParamBundle_Landroid_os_Bundle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='AuthRequestParam']/method[@name='onCreateRequestParamBundle' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("onCreateRequestParamBundle", "(Landroid/os/Bundle;)V", "GetOnCreateRequestParamBundle_Landroid_os_Bundle_Handler")]
		public override unsafe void OnCreateRequestParamBundle (global::Android.OS.Bundle p0)
		{
			// The Bundle travels to Java as its JNI handle, so Java acts on the same bundle object
			// the caller passed.
			if (id_onCreateRequestParamBundle_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onCreateRequestParamBundle_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onCreateRequestParamBundle", "(Landroid/os/Bundle;)V");
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod  (Handle, id_onCreateRequestParamBundle_Landroid_os_Bundle_, new JValue (p0));
			} else {
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onCreateRequestParamBundle", "(Landroid/os/Bundle;)V"), new JValue (p0));
			}
		}

		/// <summary>
		/// Cached callback delegate for onSetupRequestParam.
		/// </summary>
		static Delegate cb_onSetupRequestParam_Landroid_os_Bundle_;
#pragma warning disable 0169
		static Delegate GetOnSetupRequestParam_Landroid_os_Bundle_Handler ()
		{
			if (cb_onSetupRequestParam_Landroid_os_Bundle_ == null)
				cb_onSetupRequestParam_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSetupRequestParam_Landroid_os_Bundle_);
			return cb_onSetupRequestParam_Landroid_os_Bundle_;
		}

		/// <summary>
		/// Called from Java; forwards the wrapped Bundle to the protected virtual
		/// OnSetupRequestParam.
		/// </summary>
		static void n_OnSetupRequestParam_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam __this = global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Component.AuthRequestParam> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.OS.Bundle p0 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnSetupRequestParam (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for onSetupRequestParam, cached after first use.
		/// </summary>
		static IntPtr id_onSetupRequestParam_Landroid_os_Bundle_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='AuthRequestParam']/method[@name='onSetupRequestParam' and count(parameter)=1 and parameter[1][@type='android.os.Bundle']]"
		[Register ("onSetupRequestParam", "(Landroid/os/Bundle;)V", "GetOnSetupRequestParam_Landroid_os_Bundle_Handler")]
		protected override unsafe void OnSetupRequestParam (global::Android.OS.Bundle p0)
		{
			// Protected, so only subclasses call or override it; the dispatch rule is the same as
			// for the public members.
			if (id_onSetupRequestParam_Landroid_os_Bundle_ == IntPtr.Zero)
				id_onSetupRequestParam_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onSetupRequestParam", "(Landroid/os/Bundle;)V");
			if (GetType () == ThresholdType) {
				JNIEnv.CallVoidMethod  (Handle, id_onSetupRequestParam_Landroid_os_Bundle_, new JValue (p0));
			} else {
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onSetupRequestParam", "(Landroid/os/Bundle;)V"), new JValue (p0));
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='AuthRequestParam']/field[@name='EXTRA_KEY_AUTHINFO']"
		[Register ("EXTRA_KEY_AUTHINFO")]
		public const string ExtraKeyAuthinfo = (string) "key_authinfo";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.jalvabex.talnenex.sdk.component']/class[@name='AuthRequestParam']/field[@name='EXTRA_KEY_LISTENER']"
		[Register ("EXTRA_KEY_LISTENER")]
		public const string ExtraKeyListener = (string) "key_listener";
		/// <summary>
		/// One weak reference shared by Cancel, Complete and TalnenexException, so all three add
		/// their handlers to the same listener implementor.
		/// </summary>
		System.WeakReference weak_implementor___SetAuthListener;

		/// <summary>
		/// Factory passed to AddEventHandler; the implementor gets this object so its handlers can
		/// name it as the event sender.
		/// </summary>
		global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerImplementor __CreateITalnenexAuthListenerImplementor ()
		{
			return new global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerImplementor (this);
		}

		/// <summary>
		/// Each add reuses the implementor the weak reference still points to. Otherwise it creates
		/// one and installs it through the AuthListener setter, replacing any listener Java held.
		/// </summary>
		public event global::System.EventHandler Cancel {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener, global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerImplementor>(
						ref weak_implementor___SetAuthListener,
						__CreateITalnenexAuthListenerImplementor,
						__v => AuthListener = __v,
						__h => __h.OnCancelHandler += value);
			}
			// Detaches the handler. Once __IsEmpty reports that the implementor has no handlers
			// left, AuthListener is set to null on the Java side.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener, global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerImplementor>(
						ref weak_implementor___SetAuthListener,
						global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerImplementor.__IsEmpty,
						__v => AuthListener = null,
						__h => __h.OnCancelHandler -= value);
			}
		}

		/// <summary>
		/// Same shared-implementor pattern as Cancel; handlers receive CompleteEventArgs.
		/// </summary>
		public event global::System.EventHandler<global::Com.Jalvabex.Talnenex.Sdk.Auth.CompleteEventArgs> Complete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener, global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerImplementor>(
						ref weak_implementor___SetAuthListener,
						__CreateITalnenexAuthListenerImplementor,
						__v => AuthListener = __v,
						__h => __h.OnCompleteHandler += value);
			}
			// Removing the last Complete handler clears the Java listener only if Cancel and
			// TalnenexException have none left either, since __IsEmpty checks the shared
			// implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener, global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerImplementor>(
						ref weak_implementor___SetAuthListener,
						global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerImplementor.__IsEmpty,
						__v => AuthListener = null,
						__h => __h.OnCompleteHandler -= value);
			}
		}

		/// <summary>
		/// Same pattern; handlers receive TalnenexExceptionEventArgs.
		/// </summary>
		public event global::System.EventHandler<global::Com.Jalvabex.Talnenex.Sdk.Auth.TalnenexExceptionEventArgs> TalnenexException {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener, global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerImplementor>(
						ref weak_implementor___SetAuthListener,
						__CreateITalnenexAuthListenerImplementor,
						__v => AuthListener = __v,
						__h => __h.OnTalnenexExceptionHandler += value);
			}
			// Removal follows the same empty check on the shared implementor as the other two
			// events.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListener, global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerImplementor>(
						ref weak_implementor___SetAuthListener,
						global::Com.Jalvabex.Talnenex.Sdk.Auth.ITalnenexAuthListenerImplementor.__IsEmpty,
						__v => AuthListener = null,
						__h => __h.OnTalnenexExceptionHandler -= value);
			}
		}
		
	}
}
