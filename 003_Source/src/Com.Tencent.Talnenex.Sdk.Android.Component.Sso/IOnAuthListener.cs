/*
 * Declares the managed form of a Java listener interface with four callbacks: a failure with an
 * int code and a string, a success with a string and a TalnenexToken, and two with no arguments.
 * IOnAuthListenerInvoker wraps a Java object that implements the interface, so managed code can
 * call it; each method looks up its ID on that object's runtime class and makes a JNI call. The
 * static n_ methods run the other way: when Java calls a managed implementation, they turn the JNI
 * arguments into managed values and call the interface method.
 */
using System;
using Android;
using Android.Runtime;
using Java.Lang;

namespace Com.Tencent.Talnenex.Sdk.Android.Component.Sso {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component.sso']/interface[@name='OnAuthListener']"
	[Register ("com/tencent/talnenex/sdk/android/component/sso/OnAuthListener", "", "Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListenerInvoker")]
	public interface IOnAuthListener : IJavaObject {
		/// <summary>
		/// The third Register argument names the handler getter and the type that holds it; the
		/// runtime uses it to connect Java calls to onAuthFail to a managed implementation.
		/// </summary>
		[Register ("onAuthFail", "(ILjava/lang/String;)V", "GetOnAuthFail_ILjava_lang_String_Handler:Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListenerInvoker, garvoNo, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
		void OnAuthFail (int p0, string p1);

		[Register ("onAuthPassed", "(Ljava/lang/String;Lcom/tencent/talnenex/sdk/android/component/sso/TalnenexToken;)V", "GetOnAuthPassed_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_TalnenexToken_Handler:Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListenerInvoker, garvoNo, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
		void OnAuthPassed (string p0, global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.TalnenexToken p1);

		[Register ("onTalneNexNotInstalled", "()V", "GetOnTalneNexNotInstalledHandler:Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListenerInvoker, garvoNo, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
		void OnTalneNexNotInstalled ();

		[Register ("onTalnenexVersionMisMatch", "()V", "GetOnTalnenexVersionMisMatchHandler:Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListenerInvoker, garvoNo, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null")]
		void OnTalnenexVersionMisMatch ();
	}

	/// <summary>
	/// Wraps a Java object whose class implements the listener but has no managed peer; it is the
	/// type named by the interface's Register attribute.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/component/sso/OnAuthListener", DoNotGenerateAcw=true)]
	internal class IOnAuthListenerInvoker : Java.Lang.Object, IOnAuthListener {
		/// <summary>
		/// A global reference to the wrapped object's runtime class, owned by this instance and
		/// deleted in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new IOnAuthListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListener> (handle, transfer);
		}

		/// <summary>
		/// Rejects a handle whose object is not an instance of the Java interface before the base
		/// constructor stores it; the exception message names both the actual class and the
		/// expected interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle) 
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.tencent.talnenex.sdk.android.component.sso.OnAuthListener"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference first and sets the field to zero, so a second
		/// Dispose does not delete it twice; the base then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnAuthListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference that is valid only in the current native
			// frame, so it is turned into a global reference that lasts as long as this wrapper.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Resolved once during static initialization and used only by Validate for the instance-of
		/// test.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/component/sso/OnAuthListener");

		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOnAuthListenerInvoker); }
		}

		static Delegate cb_onAuthFail_ILjava_lang_String_;
		/// <summary>
		/// The delegate is created once and cached; the cast fixes the native signature as JNIEnv,
		/// this, the int code and the string handle.
		/// </summary>
		static Delegate GetOnAuthFail_ILjava_lang_String_Handler ()
		{
			if (cb_onAuthFail_ILjava_lang_String_ == null)
				cb_onAuthFail_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnAuthFail_ILjava_lang_String_);
			return cb_onAuthFail_ILjava_lang_String_;
		}

		/// <summary>
		/// The string handle is read with DoNotTransfer because the JNI caller owns it; the int
		/// needs no conversion.
		/// </summary>
		static void n_OnAuthFail_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnAuthFail (p0, p1);
		}

		/// <summary>
		/// These method IDs are instance fields, not static ones, because each is looked up on this
		/// object's own runtime class and not on the interface.
		/// </summary>
		IntPtr id_onAuthFail_ILjava_lang_String_;

		public unsafe void OnAuthFail (int p0, string p1)
		{
			if (id_onAuthFail_ILjava_lang_String_ == IntPtr.Zero)
				id_onAuthFail_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onAuthFail", "(ILjava/lang/String;)V");
			// A temporary local string carries p1 to Java and is deleted after the call; p0 passes
			// as a plain int.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallVoidMethod (Handle, id_onAuthFail_ILjava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static Delegate cb_onAuthPassed_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_TalnenexToken_;
		static Delegate GetOnAuthPassed_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_TalnenexToken_Handler ()
		{
			if (cb_onAuthPassed_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_TalnenexToken_ == null)
				cb_onAuthPassed_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_TalnenexToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnAuthPassed_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_TalnenexToken_);
			return cb_onAuthPassed_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_TalnenexToken_;
		}

		static void n_OnAuthPassed_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_TalnenexToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The token handle is mapped to a managed object without taking over the caller's
			// reference.
			global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.TalnenexToken p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.TalnenexToken> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnAuthPassed (p0, p1);
		}

		IntPtr id_onAuthPassed_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_TalnenexToken_;

		public unsafe void OnAuthPassed (string p0, global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.TalnenexToken p1)
		{
			if (id_onAuthPassed_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_TalnenexToken_ == IntPtr.Zero)
				id_onAuthPassed_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_TalnenexToken_ = JNIEnv.GetMethodID (class_ref, "onAuthPassed", "(Ljava/lang/String;Lcom/tencent/talnenex/sdk/android/component/sso/TalnenexToken;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// p1 passes as its own Java handle; only the string needs a local reference, which is
			// freed afterwards.
			JNIEnv.CallVoidMethod (Handle, id_onAuthPassed_Ljava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_TalnenexToken_, new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_onTalneNexNotInstalled;
		static Delegate GetOnTalneNexNotInstalledHandler ()
		{
			if (cb_onTalneNexNotInstalled == null)
				cb_onTalneNexNotInstalled = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTalneNexNotInstalled);
			return cb_onTalneNexNotInstalled;
		}

		/// <summary>
		/// The callbacks with no arguments only need to find the managed listener before calling
		/// it.
		/// </summary>
		static void n_OnTalneNexNotInstalled (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnTalneNexNotInstalled ();
		}

		IntPtr id_onTalneNexNotInstalled;

		public unsafe void OnTalneNexNotInstalled ()
		{
			if (id_onTalneNexNotInstalled == IntPtr.Zero)
				id_onTalneNexNotInstalled = JNIEnv.GetMethodID (class_ref, "onTalneNexNotInstalled", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onTalneNexNotInstalled);
		}

		static Delegate cb_onTalnenexVersionMisMatch;
		static Delegate GetOnTalnenexVersionMisMatchHandler ()
		{
			if (cb_onTalnenexVersionMisMatch == null)
				cb_onTalnenexVersionMisMatch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnTalnenexVersionMisMatch);
			return cb_onTalnenexVersionMisMatch;
		}

		static void n_OnTalnenexVersionMisMatch (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnTalnenexVersionMisMatch ();
		}

		IntPtr id_onTalnenexVersionMisMatch;

		public unsafe void OnTalnenexVersionMisMatch ()
		{
			if (id_onTalnenexVersionMisMatch == IntPtr.Zero)
				id_onTalnenexVersionMisMatch = JNIEnv.GetMethodID (class_ref, "onTalnenexVersionMisMatch", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onTalnenexVersionMisMatch);
		}

	}
}
