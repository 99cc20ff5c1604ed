/*
 * Binds a Java class so C# code can call it and Java can call back into C#. Managed calls are
 * forwarded through JNI to the Java object behind Handle, and Java calls to the same methods are
 * routed back into the managed virtual methods. The constructor creates the Java instance from an
 * AccountModel, either through the Java constructor found on class_ref or, for a managed subclass,
 * through the subclass's own Java type. GetAroundNew and GetAroundPeople each copy their strings
 * into temporary Java strings, use a method ID cached after the first lookup, call the Java
 * method, then free those strings. Each Get...Handler method gives the runtime a cached delegate
 * whose n_ method rebuilds managed objects from raw JNI handles and calls the virtual method, so a
 * C# override also answers calls made from Java.
 */
using Android.Runtime;
using System;
namespace Com.Tencent.Talnenex.Sdk.Android.Api {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='LbsAPI']"
	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/api/LbsAPI", DoNotGenerateAcw=true)]
	public class LbsAPI : global::Com.Tencent.Talnenex.Sdk.Android.Api.BaseAPI {

		/// <summary>
		/// Cached Java class handle, shared by every instance and zero until class_ref first runs;
		/// new hides the BaseAPI member so this class resolves its own Java class rather than the
		/// base one.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				// FindClass receives the field by ref, so it fills the cache on the first call and
				// later calls reuse the stored handle.
				return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/api/LbsAPI", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding's own Java class sits; the
		/// methods below compare the runtime type against ThresholdType to tell a plain LbsAPI from
		/// a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LbsAPI); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the reference it is given.
		/// </summary>
		protected LbsAPI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// JNI ID of the Java constructor that takes an AccountModel, looked up on the first direct
		/// construction of LbsAPI and reused afterwards.
		/// </summary>
		static IntPtr id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='LbsAPI']/constructor[@name='LbsAPI' and count(parameter)=1 and parameter[1][@type='com.tencent.talnenex.sdk.android.model.AccountModel']]"
		[Register (".ctor", "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V", "")]
		public unsafe LbsAPI (global::Com.Tencent.Talnenex.Sdk.Android.Model.AccountModel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call passed IntPtr.Zero, so a nonzero Handle means a Java peer is already
			// attached, and creating a second Java instance would orphan it.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass the instance is built from GetType(), so the subclass's
			// generated Java type is instantiated and its constructor is found by signature
			// instead of through the cached ID.
			if (GetType () != typeof (LbsAPI)) {
				// SetHandle runs between StartCreateInstance and FinishCreateInstance, so the
				// managed object is bound to its Java peer before the Java constructor runs.
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V", new JValue (p0));
				return;
			}

			// Lazy lookup: only the first direct construction pays for GetMethodID.
			if (id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_ == IntPtr.Zero)
				id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V");
			SetHandle (global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_, new JValue (p0));
		}

		/// <summary>
		/// Delegate for the Java-to-managed path, built once by the handler below and then returned
		/// on every request.
		/// </summary>
		static Delegate cb_getAroundNew_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on GetAroundNew; the runtime asks it for the native
		/// callback, and CreateDelegate wraps the static method so a managed exception is handed to
		/// Java rather than escaping through native code.
		/// </summary>
		static Delegate GetGetAroundNew_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler ()
		{
			if (cb_getAroundNew_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == null)
				cb_getAroundNew_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, double, double, IntPtr, int, IntPtr, IntPtr, int>) n_GetAroundNew_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I);
			return cb_getAroundNew_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		}

		/// <summary>
		/// Arguments follow the JNI signature: environment, receiver, then one per Java parameter.
		/// Doubles and ints arrive as values, while objects and strings arrive as handles the
		/// caller still owns, hence DoNotTransfer throughout.
		/// </summary>
		static void n_GetAroundNew_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, double p2, double p3, IntPtr native_p4, int p5, IntPtr native_p6, IntPtr native_p7, int p8)
		{
			// Finds the managed peer of the Java receiver, so the virtual call below reaches a C#
			// override if one exists.
			Com.Tencent.Talnenex.Sdk.Android.Api.LbsAPI __this = global::Java.Lang.Object.GetObject<Com.Tencent.Talnenex.Sdk.Android.Api.LbsAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p6 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (native_p6, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p7 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p7, JniHandleOwnership.DoNotTransfer);
			// p2, p3, p5 and p8 pass through unchanged; only handles needed converting.
			__this.GetAroundNew (p0, p1, p2, p3, p4, p5, p6, p7, p8);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getAroundNew on LbsAPI's own Java class, filled on the first call.
		/// </summary>
		static IntPtr id_getAroundNew_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='LbsAPI']/method[@name='getAroundNew' and count(parameter)=9 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='double'] and parameter[4][@type='double'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='int'] and parameter[7][@type='com.tencent.talnenex.sdk.android.network.HttpCallback'] and parameter[8][@type='java.lang.Class'] and parameter[9][@type='int']]"
		[Register ("getAroundNew", "(Landroid/content/Context;Ljava/lang/String;DDLjava/lang/String;ILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V", "GetGetAroundNew_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler")]
		public virtual unsafe void GetAroundNew (global::Android.Content.Context p0, string p1, double p2, double p3, string p4, int p5, global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p6, global::Java.Lang.Class p7, int p8)
		{
			if (id_getAroundNew_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == IntPtr.Zero)
				id_getAroundNew_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNIEnv.GetMethodID (class_ref, "getAroundNew", "(Landroid/content/Context;Ljava/lang/String;DDLjava/lang/String;ILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V");
			// Java needs its own string objects; these local references are released once the call
			// returns.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			// An exact LbsAPI uses normal virtual dispatch with the cached ID. For a subclass, the
			// call goes non-virtually to LbsAPI's Java method, looked up each time; virtual
			// dispatch there could route back into a C# override that called base and recurse.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_getAroundNew_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_ILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (native_p4), new JValue (p5), new JValue (p6), new JValue (p7), new JValue (p8));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAroundNew", "(Landroid/content/Context;Ljava/lang/String;DDLjava/lang/String;ILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V"), new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (native_p4), new JValue (p5), new JValue (p6), new JValue (p7), new JValue (p8));
			// Frees both temporary strings so repeated calls do not pile up local references.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p4);
		}

		/// <summary>
		/// Cached bridge delegate for getAroundPeople; same pattern as getAroundNew, with one more
		/// int parameter.
		/// </summary>
		static Delegate cb_getAroundPeople_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
#pragma warning disable 0169
		/// <summary>
		/// The cast lists twelve values: environment, receiver, then the ten Java parameters, with
		/// the two ints p5 and p6 side by side before the callback handle.
		/// </summary>
		static Delegate GetGetAroundPeople_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler ()
		{
			if (cb_getAroundPeople_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == null)
				cb_getAroundPeople_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, double, double, IntPtr, int, int, IntPtr, IntPtr, int>) n_GetAroundPeople_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I);
			return cb_getAroundPeople_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		}

		/// <summary>
		/// Same conversion as n_GetAroundNew: only the context, the two strings, the callback and
		/// the class come in as handles, and the three ints and two doubles pass as values.
		/// </summary>
		static void n_GetAroundPeople_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, double p2, double p3, IntPtr native_p4, int p5, int p6, IntPtr native_p7, IntPtr native_p8, int p9)
		{
			// Resolves the managed LbsAPI for the Java receiver, so an override of GetAroundPeople
			// runs.
			Com.Tencent.Talnenex.Sdk.Android.Api.LbsAPI __this = global::Java.Lang.Object.GetObject<Com.Tencent.Talnenex.Sdk.Android.Api.LbsAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p7 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (native_p7, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p8 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p8, JniHandleOwnership.DoNotTransfer);
			// The argument order matches the Java signature, so p5 and p6 must not be swapped.
			__this.GetAroundPeople (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID of getAroundPeople, looked up on first use and shared by every instance.
		/// </summary>
		static IntPtr id_getAroundPeople_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='LbsAPI']/method[@name='getAroundPeople' and count(parameter)=10 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='double'] and parameter[4][@type='double'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='com.tencent.talnenex.sdk.android.network.HttpCallback'] and parameter[9][@type='java.lang.Class'] and parameter[10][@type='int']]"
		[Register ("getAroundPeople", "(Landroid/content/Context;Ljava/lang/String;DDLjava/lang/String;IILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V", "GetGetAroundPeople_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler")]
		public virtual unsafe void GetAroundPeople (global::Android.Content.Context p0, string p1, double p2, double p3, string p4, int p5, int p6, global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p7, global::Java.Lang.Class p8, int p9)
		{
			if (id_getAroundPeople_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == IntPtr.Zero)
				id_getAroundPeople_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNIEnv.GetMethodID (class_ref, "getAroundPeople", "(Landroid/content/Context;Ljava/lang/String;DDLjava/lang/String;IILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V");
			// Temporary Java strings for the two string parameters, freed after the call below.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			// Same split as GetAroundNew: direct virtual call for LbsAPI itself, non-virtual call
			// on ThresholdClass for managed subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_getAroundPeople_Landroid_content_Context_Ljava_lang_String_DDLjava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (native_p4), new JValue (p5), new JValue (p6), new JValue (p7), new JValue (p8), new JValue (p9));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAroundPeople", "(Landroid/content/Context;Ljava/lang/String;DDLjava/lang/String;IILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V"), new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (native_p4), new JValue (p5), new JValue (p6), new JValue (p7), new JValue (p8), new JValue (p9));
			// Releases the local references created above.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p4);
		}

	}
}
