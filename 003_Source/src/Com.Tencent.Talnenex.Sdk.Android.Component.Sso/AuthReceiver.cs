/*
 * Binds a Java broadcast receiver class so that managed code can create it, subclass it and
 * override OnReceive. Calls go both ways. OnReceive calls the Java method over JNI. When Java
 * invokes onReceive on a managed subclass, n_OnReceive runs the managed override, and the handler
 * getter named in OnReceive's Register attribute supplies it to the runtime.
 */
using System;
using Android;
using Android.Runtime;
using Java.Lang;

namespace Com.Tencent.Talnenex.Sdk.Android.Component.Sso {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component.sso']/class[@name='AuthReceiver']"
	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/component/sso/AuthReceiver", DoNotGenerateAcw=true)]
	public class AuthReceiver : global::Android.Content.BroadcastReceiver {
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/component/sso/AuthReceiver", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AuthReceiver); }
		}

		protected AuthReceiver (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component.sso']/class[@name='AuthReceiver']/constructor[@name='AuthReceiver' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AuthReceiver () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Construction follows three cases: no new object when a Java instance already exists,
			// a subclass's own Java type for subclasses, and this class's constructor for
			// AuthReceiver itself.
			if (Handle != IntPtr.Zero)
				return;

			try {
				if (GetType () != typeof (AuthReceiver)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue[0]),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue[0]);
			} finally {
			}
		}

		static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		/// <summary>
		/// The delegate is created on the first request and kept in a static field, so each later
		/// request gets the same marshalling wrapper.
		/// </summary>
		static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
		{
			if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
				cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
			return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		}

		/// <summary>
		/// Maps the receiver, context and intent handles to managed objects with DoNotTransfer,
		/// because those references belong to the JNI caller, and then calls the managed override.
		/// </summary>
		static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.AuthReceiver __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.AuthReceiver> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.OnReceive (p0, p1);
		}

		static IntPtr id_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component.sso']/class[@name='AuthReceiver']/method[@name='onReceive' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
		[Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public override unsafe void OnReceive (global::Android.Content.Context p0, global::Android.Content.Intent p1)
		{
			if (id_onReceive_Landroid_content_Context_Landroid_content_Intent_ == IntPtr.Zero)
				id_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V");
			// The exact type AuthReceiver can use a virtual call. A subclass must call
			// nonvirtually against ThresholdClass, or a base call from its override would dispatch
			// back to that override and recurse without end. That branch looks up the method ID on
			// every call and does not use the cached one.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onReceive_Landroid_content_Context_Landroid_content_Intent_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V"), new JValue (p0), new JValue (p1));
		}

	}
}
