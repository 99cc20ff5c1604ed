/*
 * Exposes a Java class to managed code over JNI: the static methods Auth, Register and Unregister
 * pass their arguments to the Java static methods of the same names, and three protected static
 * properties read and write Java static fields. Each member gets the Java class through class_ref
 * and looks up its field or method ID only once, keeping it in a static IntPtr for later calls.
 * String arguments become JNI local references just before the call and are deleted right after
 * it, so repeated calls do not fill the local reference table.
 */
using System;
using Android;
using Android.Runtime;
using Java.Lang;

namespace Com.Tencent.Talnenex.Sdk.Android.Component.Sso {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component.sso']/class[@name='AuthHelper']"
	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/component/sso/AuthHelper", DoNotGenerateAcw=true)]
	public sealed class AuthHelper : global::Java.Lang.Object {
		/// <summary>
		/// Each field and method ID stays IntPtr.Zero until the member that uses it runs for the
		/// first time and fills it in; a JNI ID stays valid while the class is loaded, so one
		/// lookup is enough.
		/// </summary>
		static IntPtr appSecret_jfieldId;
		static IntPtr appid_jfieldId;
		static IntPtr listener_jfieldId;
		/// <summary>
		/// FindClass fills this slot the first time class_ref is read and returns the stored handle
		/// on every later read.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		static IntPtr id_auth_Landroid_content_Context_Ljava_lang_String_;
		static IntPtr id_register_Landroid_content_Context_JLjava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_OnAuthListener_;
		static IntPtr id_unregister_Landroid_content_Context_;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component.sso']/class[@name='AuthHelper']/field[@name='appSecret']"
		[Register ("appSecret")]
		protected static unsafe string AppSecret {
			get {
				if (appSecret_jfieldId == IntPtr.Zero)
					appSecret_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "appSecret", "Ljava/lang/String;");
				// The signature Ljava/lang/String; makes this an object read; GetString copies the
				// Java string into a managed string and, with TransferLocalRef, releases the local
				// reference it received.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, appSecret_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (appSecret_jfieldId == IntPtr.Zero)
					appSecret_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "appSecret", "Ljava/lang/String;");
				// NewString makes a local reference that is only needed for the SetStaticField
				// call, so it is deleted afterwards; the Java field keeps its own reference to the
				// string.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetStaticField (class_ref, appSecret_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component.sso']/class[@name='AuthHelper']/field[@name='appid']"
		[Register ("appid")]
		protected static unsafe long Appid {
			get {
				if (appid_jfieldId == IntPtr.Zero)
					appid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "appid", "J");
				// The JNI type J is a 64-bit Java long, the same size as C# long, so the value
				// passes through with no conversion.
				return JNIEnv.GetStaticLongField (class_ref, appid_jfieldId);
			}
			set {
				if (appid_jfieldId == IntPtr.Zero)
					appid_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "appid", "J");
				JNIEnv.SetStaticField (class_ref, appid_jfieldId, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component.sso']/class[@name='AuthHelper']/field[@name='listener']"
		[Register ("listener")]
		protected static unsafe global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListener Listener {
			get {
				if (listener_jfieldId == IntPtr.Zero)
					listener_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "listener", "Lcom/tencent/talnenex/sdk/android/component/sso/OnAuthListener;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, listener_jfieldId);
				// GetObject returns the existing managed peer if the Java object has one;
				// otherwise it builds a wrapper of the invoker type named on IOnAuthListener's
				// Register attribute. TransferLocalRef hands the local reference to that object.
				return global::Java.Lang.Object.GetObject<Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListener> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (listener_jfieldId == IntPtr.Zero)
					listener_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "listener", "Lcom/tencent/talnenex/sdk/android/component/sso/OnAuthListener;");
				// ToLocalJniHandle gives a fresh local reference to the listener's Java object;
				// once the static field holds the object, that reference is released.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, listener_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// FindClass runs on every read, but the ref argument limits the real lookup to the reads
		/// where java_class_handle is still zero.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/component/sso/AuthHelper", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AuthHelper); }
		}

		internal AuthHelper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component.sso']/class[@name='AuthHelper']/constructor[@name='AuthHelper' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AuthHelper () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java instance already exists and this managed peer is being
			// attached to it, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own matching Java type, so that
				// object is built from the managed type and not from this class's constructor ID.
				if (GetType () != typeof (AuthHelper)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V", new JValue[0]),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue[0]);
					return;
				}

				// For AuthHelper itself, the object is created in two steps with SetHandle between
				// them, so the managed peer is bound before FinishCreateInstance runs the Java
				// no-argument constructor.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue[0]),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue[0]);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component.sso']/class[@name='AuthHelper']/method[@name='auth' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String']]"
		[Register ("auth", "(Landroid/content/Context;Ljava/lang/String;)Z", "")]
		public static unsafe bool Auth (global::Android.Content.Context p0, string p1)
		{
			if (id_auth_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_auth_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "auth", "(Landroid/content/Context;Ljava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// p0 passes as the Context's own handle and p1 as a temporary local string; the bool
			// returned is the Java method's result, unchanged.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_auth_Landroid_content_Context_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component.sso']/class[@name='AuthHelper']/method[@name='register' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='long'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.tencent.talnenex.sdk.android.component.sso.OnAuthListener']]"
		[Register ("register", "(Landroid/content/Context;JLjava/lang/String;Lcom/tencent/talnenex/sdk/android/component/sso/OnAuthListener;)V", "")]
		public static unsafe void Register (global::Android.Content.Context p0, long p1, string p2, global::Com.Tencent.Talnenex.Sdk.Android.Component.Sso.IOnAuthListener p3)
		{
			if (id_register_Landroid_content_Context_JLjava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_OnAuthListener_ == IntPtr.Zero)
				id_register_Landroid_content_Context_JLjava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_OnAuthListener_ = JNIEnv.GetStaticMethodID (class_ref, "register", "(Landroid/content/Context;JLjava/lang/String;Lcom/tencent/talnenex/sdk/android/component/sso/OnAuthListener;)V");
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// p1 goes across as a Java long and p3 as the listener's Java handle; only the string
			// needs a temporary reference, which is deleted after the call.
			JNIEnv.CallStaticVoidMethod (class_ref, id_register_Landroid_content_Context_JLjava_lang_String_Lcom_tencent_talnenex_sdk_android_component_sso_OnAuthListener_, new JValue (p0), new JValue (p1), new JValue (native_p2), new JValue (p3));
			JNIEnv.DeleteLocalRef (native_p2);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component.sso']/class[@name='AuthHelper']/method[@name='unregister' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("unregister", "(Landroid/content/Context;)V", "")]
		public static unsafe void Unregister (global::Android.Content.Context p0)
		{
			if (id_unregister_Landroid_content_Context_ == IntPtr.Zero)
				id_unregister_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "unregister", "(Landroid/content/Context;)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_unregister_Landroid_content_Context_, new JValue (p0));
		}

	}
}
