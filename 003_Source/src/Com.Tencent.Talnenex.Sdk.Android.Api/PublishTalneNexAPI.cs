/*
 * Lets C# code use an existing Java class through JNI: callers build it from an account model and
 * call its two list-fetching methods, and Java can call back into managed overrides of those
 * methods. The Java class reference and every method ID are looked up on first use and cached in
 * static fields. Each public method picks virtual or nonvirtual Java dispatch by comparing the
 * runtime type with this class. In the other direction, the handler getter named in each Register
 * attribute builds and caches a delegate to a static n_ method, which rebuilds managed objects
 * from raw handles and calls the virtual method.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Tencent.Talnenex.Sdk.Android.Api {
	/// <summary>
	/// DoNotGenerateAcw=true maps this type onto a Java class that already exists, so no Android
	/// callable wrapper is generated for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/api/PublishTalneNexAPI", DoNotGenerateAcw=true)]
	public class PublishTalneNexAPI : global::Com.Tencent.Talnenex.Sdk.Android.Api.BaseAPI {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='PublishTalneNexAPI']"
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// FindClass with a ref argument stores the class reference in java_class_handle, so the
		/// lookup happens once; `new` hides the base class's members of the same name so calls here
		/// resolve against this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/api/PublishTalneNexAPI", ref java_class_handle);
			}
		}

		/// <summary>
		/// Compared with GetType() in each bound method to choose between virtual and nonvirtual
		/// Java calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PublishTalneNexAPI); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes ownership of the reference.
		/// </summary>
		protected PublishTalneNexAPI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method ID, filled in the first time this exact type is constructed.
		/// </summary>
		static IntPtr id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='PublishTalneNexAPI']/constructor[@name='PublishTalneNexAPI' and count(parameter)=1 and parameter[1][@type='com.tencent.talnenex.sdk.android.model.AccountModel']]"
		[Register (".ctor", "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V", "")]
		public unsafe PublishTalneNexAPI (global::Com.Tencent.Talnenex.Sdk.Android.Model.AccountModel p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that already exists means the Java object was made elsewhere, so a second
			// one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the object is created by type and signature so the
				// subclass's own Java peer is instantiated; the cached ID below belongs only to
				// this exact class.
				if (GetType () != typeof (PublishTalneNexAPI)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V", new JValue (p0)),
							JniHandleOwnership.TransferLocalRef);
					// Creation is split so the new handle is bound to this wrapper before the Java
					// constructor runs, letting callbacks made during construction find the
					// managed object.
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V", new JValue (p0));
					return;
				}

				// Looked up once against class_ref and then reused by every later construction.
				if (id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_ == IntPtr.Zero)
					id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V");
				// TransferLocalRef hands the wrapper the local reference that StartCreateInstance
				// returns, and the wrapper takes ownership of it.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_, new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_, new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate, so at most one wrapper delegate is kept for this callback.
		/// </summary>
		static Delegate cb_mutual_list_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IIII;
#pragma warning disable 0169
		/// <summary>
		/// Named in Mutual_list's Register attribute; the runtime calls it to get the native entry
		/// point when a managed subclass overrides Mutual_list.
		/// </summary>
		static Delegate GetMutual_list_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IIIIHandler ()
		{
			// The cast fixes the native signature: JNI env, Java this, three object handles and
			// four ints.
			if (cb_mutual_list_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IIII == null)
				cb_mutual_list_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IIII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, int, int, int>) n_Mutual_list_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IIII);
			return cb_mutual_list_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IIII;
		}

		/// <summary>
		/// Entry point from Java; each raw handle is turned back into a managed object before the
		/// call.
		/// </summary>
		static void n_Mutual_list_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4, int p5, int p6)
		{
			// DoNotTransfer because these references belong to the JNI call frame, so the wrappers
			// must not release them.
			global::Com.Tencent.Talnenex.Sdk.Android.Api.PublishTalneNexAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.PublishTalneNexAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Virtual call, so a managed override of Mutual_list receives the call from Java.
			__this.Mutual_list (p0, p1, p2, p3, p4, p5, p6);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for mutual_list, cached after the first call.
		/// </summary>
		static IntPtr id_mutual_list_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IIII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='PublishTalneNexAPI']/method[@name='mutual_list' and count(parameter)=7 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.tencent.talnenex.sdk.android.network.HttpCallback'] and parameter[3][@type='java.lang.Class'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='int']]"
		[Register ("mutual_list", "(Landroid/content/Context;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;IIII)V", "GetMutual_list_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IIIIHandler")]
		public unsafe virtual void Mutual_list (global::Android.Content.Context p0, global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p1, global::Java.Lang.Class p2, int p3, int p4, int p5, int p6)
		{
			// Resolved against class_ref, not ThresholdClass, so the ID always names this class's
			// method.
			if (id_mutual_list_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IIII == IntPtr.Zero)
				id_mutual_list_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IIII = JNIEnv.GetMethodID (class_ref, "mutual_list", "(Landroid/content/Context;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;IIII)V");
			try {

				// For exactly this type, a virtual Java call lets Java pick the implementation.
				// For a subclass, a nonvirtual call runs this class's Java code, so an override
				// that calls base.Mutual_list does not dispatch back into itself and recurse. The
				// method ID in the else branch is looked up again on every call and is not cached.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_mutual_list_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IIII, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5), new JValue (p6));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "mutual_list", "(Landroid/content/Context;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;IIII)V"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5), new JValue (p6));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the recent_used callback, built at most once.
		/// </summary>
		static Delegate cb_recent_used_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_III;
#pragma warning disable 0169
		/// <summary>
		/// Named in Recent_used's Register attribute; it matches the Mutual_list handler but takes
		/// three trailing ints instead of four.
		/// </summary>
		static Delegate GetRecent_used_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IIIHandler ()
		{
			// The delegate's native signature is JNI env, Java this, three object handles and
			// three ints.
			if (cb_recent_used_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_III == null)
				cb_recent_used_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_III = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, int, int, int>) n_Recent_used_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_III);
			return cb_recent_used_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_III;
		}

		/// <summary>
		/// Java-to-managed entry for recent_used; the int arguments pass through unchanged.
		/// </summary>
		static void n_Recent_used_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_III (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, int p3, int p4, int p5)
		{
			// DoNotTransfer: the JNI frame keeps ownership of these references.
			global::Com.Tencent.Talnenex.Sdk.Android.Api.PublishTalneNexAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.PublishTalneNexAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p1 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p2 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p2, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch reaches a subclass override when one exists.
			__this.Recent_used (p0, p1, p2, p3, p4, p5);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for recent_used, cached after the first call.
		/// </summary>
		static IntPtr id_recent_used_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='PublishTalneNexAPI']/method[@name='recent_used' and count(parameter)=6 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.tencent.talnenex.sdk.android.network.HttpCallback'] and parameter[3][@type='java.lang.Class'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int']]"
		[Register ("recent_used", "(Landroid/content/Context;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;III)V", "GetRecent_used_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IIIHandler")]
		public unsafe virtual void Recent_used (global::Android.Content.Context p0, global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p1, global::Java.Lang.Class p2, int p3, int p4, int p5)
		{
			// Looked up once against this class's own Java class reference.
			if (id_recent_used_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_III == IntPtr.Zero)
				id_recent_used_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_III = JNIEnv.GetMethodID (class_ref, "recent_used", "(Landroid/content/Context;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;III)V");
			try {

				// Same dispatch rule as Mutual_list: a virtual call for this exact type, a
				// nonvirtual call to this class's implementation for subclasses, so base calls
				// from overrides do not recurse.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_recent_used_Landroid_content_Context_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_III, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "recent_used", "(Landroid/content/Context;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;III)V"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5));
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='PublishTalneNexAPI']/field[@name='MUTUAL_LIST_URL']"
		[Register ("MUTUAL_LIST_URL")]
		public const string MutualListUrl = (string) "https://open.t.qq.com/api/friends/mutual_list";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='PublishTalneNexAPI']/field[@name='RECENT_USED_URL']"
		[Register ("RECENT_USED_URL")]
		public const string RecentUsedUrl = (string) "https://open.t.qq.com/api/ht/recent_used";
	}
}
#pragma warning restore 1591
