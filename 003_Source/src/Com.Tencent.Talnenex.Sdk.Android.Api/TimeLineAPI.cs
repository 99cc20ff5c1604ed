/*
 * Exposes a Java class to managed code, giving managed callers its AccountModel constructor and
 * three timeline request methods that all take a Context, an IHttpCallback, a Java Class and an
 * int, among others. Each managed method turns its strings into JNI local references, calls the
 * matching Java method by cached method ID, and then frees those references. Each method also has
 * a static callback delegate and a static n_ method, so Java calls on a managed subclass reach its
 * override. The class reference and method IDs are cached in static fields on first use and shared
 * by every instance.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Api
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='TimeLineAPI']"
	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/api/TimeLineAPI", DoNotGenerateAcw=true)]
	public class TimeLineAPI : global::Com.Tencent.Talnenex.Sdk.Android.Api.BaseAPI {
		/// <summary>
		/// Holds the JNI class reference cached by FindClass; it stays IntPtr.Zero until class_ref
		/// is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Looks up the Java class once, by its JNI name, and returns the cached reference on later
		/// reads, so every method-ID lookup below shares one class handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/api/TimeLineAPI", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class at which the runtime stops its type lookup; the methods below use it as the
		/// target class of their non-virtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each method: equality means the object is exactly this class,
		/// so a normal virtual Java call is enough.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (TimeLineAPI); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given JNI reference.
		/// </summary>
		protected TimeLineAPI (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java constructor that takes an AccountModel, looked up on the first
		/// construction of an exact TimeLineAPI and reused afterwards.
		/// </summary>
		static IntPtr id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='TimeLineAPI']/constructor[@name='TimeLineAPI' and count(parameter)=1 and parameter[1][@type='com.tencent.talnenex.sdk.android.model.AccountModel']]"
		[Register (".ctor", "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V", "")]
		public TimeLineAPI (global::Com.Tencent.Talnenex.Sdk.Android.Model.AccountModel p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle can already be set when the Java side created this object and the runtime
			// built the managed peer around it; creating a second Java instance here would orphan
			// the first.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java instance of its own Java type, not of TimeLineAPI,
			// so Java calls on it can reach the subclass's overrides. The type and constructor
			// signature are passed instead of a cached method ID.
			if (GetType () != typeof (TimeLineAPI)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				// Creation is split into two steps: StartCreateInstance allocates and SetHandle
				// binds the handle to this wrapper before FinishCreateInstance runs the Java
				// constructor. Any callback from that constructor can then map the Java object
				// back to this instance.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V", new JValue (p0));
				return;
			}

			// Plain TimeLineAPI path: the constructor ID is cached in the static field, so only
			// the first construction pays for GetMethodID.
			if (id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_ == IntPtr.Zero)
				id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/tencent/talnenex/sdk/android/model/AccountModel;)V");
			// TransferLocalRef hands the local reference returned by StartCreateInstance to this
			// object, so nothing else frees it.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			// Runs the AccountModel constructor on the object bound just above; p0 is passed by
			// its Java handle inside the JValue.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_tencent_talnenex_sdk_android_model_AccountModel_, new JValue (p0));
		}

		/// <summary>
		/// Caches the delegate that Java uses to call getHTTimeLine's native entry; it is built
		/// once by the handler method below.
		/// </summary>
		static Delegate cb_getHTTimeLine_Landroid_content_Context_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute of GetHTTimeLine rather than called from C#, which is
		/// why warning 0169 is turned off around it. It gives the runtime a delegate bound to
		/// n_GetHTTimeLine for the Java type of a managed subclass.
		/// </summary>
		static Delegate GetGetHTTimeLine_Landroid_content_Context_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler ()
		{
			// The Action has 16 type arguments: the JNIEnv pointer, the Java this and the 14 Java
			// parameters. Object and string parameters arrive as IntPtr and the int parameters as
			// int. CreateDelegate wraps the static method so it can be invoked from Java.
			if (cb_getHTTimeLine_Landroid_content_Context_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == null)
				cb_getHTTimeLine_Landroid_content_Context_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int, IntPtr, IntPtr, int, int, IntPtr, IntPtr, int, int, IntPtr, IntPtr, int>) n_GetHTTimeLine_Landroid_content_Context_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I);
			return cb_getHTTimeLine_Landroid_content_Context_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		}

		/// <summary>
		/// Entry point for Java calls on a subclass instance: it turns every JNI argument back into
		/// a managed value and dispatches through the virtual GetHTTimeLine, so a managed override
		/// runs.
		/// </summary>
		static void n_GetHTTimeLine_Landroid_content_Context_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2, IntPtr native_p3, IntPtr native_p4, int p5, int p6, IntPtr native_p7, IntPtr native_p8, int p9, int p10, IntPtr native_p11, IntPtr native_p12, int p13)
		{
			// DoNotTransfer is used for this and every argument because the caller's JNI frame
			// owns these local references; the wrappers must not free them.
			global::Com.Tencent.Talnenex.Sdk.Android.Api.TimeLineAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.TimeLineAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Strings are copied into managed strings; the five string parameters p1, p3, p4, p7
			// and p8 each need their own conversion. The int parameters pass through unchanged.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			string p7 = JNIEnv.GetString (native_p7, JniHandleOwnership.DoNotTransfer);
			string p8 = JNIEnv.GetString (native_p8, JniHandleOwnership.DoNotTransfer);
			// The callback and the Class argument are mapped to managed wrappers of their Java
			// objects, so the override receives usable objects rather than raw handles.
			global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p11 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (native_p11, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p12 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p12, JniHandleOwnership.DoNotTransfer);
			// Virtual dispatch: for a subclass that overrides GetHTTimeLine, its override runs
			// here. Calling base from that override takes the non-virtual branch of GetHTTimeLine
			// and reaches the Java implementation.
			__this.GetHTTimeLine (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12, p13);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getHTTimeLine on this class, filled on the first call that takes the
		/// virtual branch.
		/// </summary>
		static IntPtr id_getHTTimeLine_Landroid_content_Context_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='TimeLineAPI']/method[@name='getHTTimeLine' and count(parameter)=14 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='int'] and parameter[7][@type='int'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='java.lang.String'] and parameter[10][@type='int'] and parameter[11][@type='int'] and parameter[12][@type='com.tencent.talnenex.sdk.android.network.HttpCallback'] and parameter[13][@type='java.lang.Class'] and parameter[14][@type='int']]"
		[Register ("getHTTimeLine", "(Landroid/content/Context;Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;IILjava/lang/String;Ljava/lang/String;IILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V", "GetGetHTTimeLine_Landroid_content_Context_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler")]
		public virtual void GetHTTimeLine (global::Android.Content.Context p0, string p1, int p2, string p3, string p4, int p5, int p6, string p7, string p8, int p9, int p10, global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p11, global::Java.Lang.Class p12, int p13)
		{
			// The 14-parameter signature must match the Java method exactly, or GetMethodID finds
			// no method.
			if (id_getHTTimeLine_Landroid_content_Context_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == IntPtr.Zero)
				id_getHTTimeLine_Landroid_content_Context_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNIEnv.GetMethodID (class_ref, "getHTTimeLine", "(Landroid/content/Context;Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;IILjava/lang/String;Ljava/lang/String;IILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V");
			// Each managed string becomes a new Java string held by a local reference; these five
			// references are freed after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p7 = JNIEnv.NewString (p7);
			IntPtr native_p8 = JNIEnv.NewString (p8);
			// For an exact TimeLineAPI a virtual call is enough. For a subclass, a virtual call
			// would dispatch back to the managed override through n_GetHTTimeLine, so the other
			// branch calls the Java method non-virtually on ThresholdClass. Its method ID is
			// looked up on every such call and not cached.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_getHTTimeLine_Landroid_content_Context_Ljava_lang_String_ILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Ljava_lang_String_IILcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (native_p3), new JValue (native_p4), new JValue (p5), new JValue (p6), new JValue (native_p7), new JValue (native_p8), new JValue (p9), new JValue (p10), new JValue (p11), new JValue (p12), new JValue (p13));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHTTimeLine", "(Landroid/content/Context;Ljava/lang/String;ILjava/lang/String;Ljava/lang/String;IILjava/lang/String;Ljava/lang/String;IILcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V"), new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (native_p3), new JValue (native_p4), new JValue (p5), new JValue (p6), new JValue (native_p7), new JValue (native_p8), new JValue (p9), new JValue (p10), new JValue (p11), new JValue (p12), new JValue (p13));
			// Frees the five string local references made above; without this, repeated calls from
			// a long-running native frame would fill the JNI local reference table.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p3);
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p7);
			JNIEnv.DeleteLocalRef (native_p8);
		}

		/// <summary>
		/// Cached native-entry delegate for getHomeTimeLine, built on first request by the handler
		/// below.
		/// </summary>
		static Delegate cb_getHomeTimeLine_Landroid_content_Context_IIIIILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
#pragma warning disable 0169
		/// <summary>
		/// Referenced by name from the Register attribute on GetHomeTimeLine; it returns the one
		/// delegate that routes Java calls into n_GetHomeTimeLine.
		/// </summary>
		static Delegate GetGetHomeTimeLine_Landroid_content_Context_IIIIILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler ()
		{
			// Worked count: Context, five ints, String, HttpCallback, Class and int make 10 Java
			// parameters; with JNIEnv and this that gives the 12 type arguments of this Action.
			if (cb_getHomeTimeLine_Landroid_content_Context_IIIIILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == null)
				cb_getHomeTimeLine_Landroid_content_Context_IIIIILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, int, IntPtr, IntPtr, IntPtr, int>) n_GetHomeTimeLine_Landroid_content_Context_IIIIILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I);
			return cb_getHomeTimeLine_Landroid_content_Context_IIIIILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		}

		/// <summary>
		/// Turns the JNI arguments back into managed values and calls the virtual GetHomeTimeLine,
		/// so a subclass override handles Java calls made on its instance.
		/// </summary>
		static void n_GetHomeTimeLine_Landroid_content_Context_IIIIILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4, int p5, IntPtr native_p6, IntPtr native_p7, IntPtr native_p8, int p9)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.TimeLineAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.TimeLineAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// p6 is the single string argument; the five ints p1 to p5 and the trailing int p9
			// need no conversion.
			string p6 = JNIEnv.GetString (native_p6, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p7 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (native_p7, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p8 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p8, JniHandleOwnership.DoNotTransfer);
			// Arguments keep their Java order, p0 to p9, so the override sees the same positions
			// Java passed.
			__this.GetHomeTimeLine (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getHomeTimeLine, cached on first use by the exact-type branch.
		/// </summary>
		static IntPtr id_getHomeTimeLine_Landroid_content_Context_IIIIILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='TimeLineAPI']/method[@name='getHomeTimeLine' and count(parameter)=10 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='int'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='com.tencent.talnenex.sdk.android.network.HttpCallback'] and parameter[9][@type='java.lang.Class'] and parameter[10][@type='int']]"
		[Register ("getHomeTimeLine", "(Landroid/content/Context;IIIIILjava/lang/String;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V", "GetGetHomeTimeLine_Landroid_content_Context_IIIIILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler")]
		public virtual void GetHomeTimeLine (global::Android.Content.Context p0, int p1, int p2, int p3, int p4, int p5, string p6, global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p7, global::Java.Lang.Class p8, int p9)
		{
			// Resolved against class_ref with the 10-parameter signature and kept for later calls.
			if (id_getHomeTimeLine_Landroid_content_Context_IIIIILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == IntPtr.Zero)
				id_getHomeTimeLine_Landroid_content_Context_IIIIILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNIEnv.GetMethodID (class_ref, "getHomeTimeLine", "(Landroid/content/Context;IIIIILjava/lang/String;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V");
			// The single string argument needs a Java string and local reference of its own before
			// the call.
			IntPtr native_p6 = JNIEnv.NewString (p6);
			// Same split as in GetHTTimeLine: a virtual call for the exact type, otherwise a
			// non-virtual call on ThresholdClass so a subclass calling base reaches the Java code
			// instead of looping back into itself.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_getHomeTimeLine_Landroid_content_Context_IIIIILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5), new JValue (native_p6), new JValue (p7), new JValue (p8), new JValue (p9));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHomeTimeLine", "(Landroid/content/Context;IIIIILjava/lang/String;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (p5), new JValue (native_p6), new JValue (p7), new JValue (p8), new JValue (p9));
			// Frees the one local string reference once the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p6);
		}

		/// <summary>
		/// Cached native-entry delegate for getUserTimeLine, filled on first request.
		/// </summary>
		static Delegate cb_getUserTimeLine_Landroid_content_Context_IIIILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
#pragma warning disable 0169
		static Delegate GetGetUserTimeLine_Landroid_content_Context_IIIILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler ()
		{
			// Worked count: Context, four ints, two Strings, two ints, String, HttpCallback, Class
			// and int make 13 Java parameters, so the Action takes 15 type arguments with JNIEnv
			// and this.
			if (cb_getUserTimeLine_Landroid_content_Context_IIIILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == null)
				cb_getUserTimeLine_Landroid_content_Context_IIIILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, int, int, IntPtr, IntPtr, int, int, IntPtr, IntPtr, IntPtr, int>) n_GetUserTimeLine_Landroid_content_Context_IIIILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I);
			return cb_getUserTimeLine_Landroid_content_Context_IIIILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		}

		/// <summary>
		/// Native entry for getUserTimeLine: it unwraps the JNI arguments and calls the virtual
		/// GetUserTimeLine on the managed peer of native__this.
		/// </summary>
		static void n_GetUserTimeLine_Landroid_content_Context_IIIILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4, IntPtr native_p5, IntPtr native_p6, int p7, int p8, IntPtr native_p9, IntPtr native_p10, IntPtr native_p11, int p12)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Api.TimeLineAPI __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Api.TimeLineAPI> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Three string arguments, p5, p6 and p9, are copied into managed strings; the ints p1
			// to p4, p7, p8 and p12 pass through as they are.
			string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
			string p6 = JNIEnv.GetString (native_p6, JniHandleOwnership.DoNotTransfer);
			string p9 = JNIEnv.GetString (native_p9, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p10 = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback> (native_p10, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Class p11 = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_p11, JniHandleOwnership.DoNotTransfer);
			// Dispatches virtually, so an override in a managed subclass receives the call.
			__this.GetUserTimeLine (p0, p1, p2, p3, p4, p5, p6, p7, p8, p9, p10, p11, p12);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getUserTimeLine, looked up once for the exact-type path and shared by all
		/// instances.
		/// </summary>
		static IntPtr id_getUserTimeLine_Landroid_content_Context_IIIILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.api']/class[@name='TimeLineAPI']/method[@name='getUserTimeLine' and count(parameter)=13 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='java.lang.String'] and parameter[8][@type='int'] and parameter[9][@type='int'] and parameter[10][@type='java.lang.String'] and parameter[11][@type='com.tencent.talnenex.sdk.android.network.HttpCallback'] and parameter[12][@type='java.lang.Class'] and parameter[13][@type='int']]"
		[Register ("getUserTimeLine", "(Landroid/content/Context;IIIILjava/lang/String;Ljava/lang/String;IILjava/lang/String;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V", "GetGetUserTimeLine_Landroid_content_Context_IIIILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_IHandler")]
		public virtual void GetUserTimeLine (global::Android.Content.Context p0, int p1, int p2, int p3, int p4, string p5, string p6, int p7, int p8, string p9, global::Com.Tencent.Talnenex.Sdk.Android.Network.IHttpCallback p10, global::Java.Lang.Class p11, int p12)
		{
			// The lookup uses the 13-parameter signature, which must stay identical to the one in
			// the Register attribute.
			if (id_getUserTimeLine_Landroid_content_Context_IIIILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I == IntPtr.Zero)
				id_getUserTimeLine_Landroid_content_Context_IIIILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I = JNIEnv.GetMethodID (class_ref, "getUserTimeLine", "(Landroid/content/Context;IIIILjava/lang/String;Ljava/lang/String;IILjava/lang/String;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V");
			// Three Java strings are created as local references, one each for p5, p6 and p9, and
			// are released after the call.
			IntPtr native_p5 = JNIEnv.NewString (p5);
			IntPtr native_p6 = JNIEnv.NewString (p6);
			IntPtr native_p9 = JNIEnv.NewString (p9);
			// Exact type gets a virtual call through the cached ID; a subclass gets a non-virtual
			// call on ThresholdClass with its ID looked up each time, so the Java implementation
			// runs rather than the managed override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_getUserTimeLine_Landroid_content_Context_IIIILjava_lang_String_Ljava_lang_String_IILjava_lang_String_Lcom_tencent_talnenex_sdk_android_network_HttpCallback_Ljava_lang_Class_I, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (native_p5), new JValue (native_p6), new JValue (p7), new JValue (p8), new JValue (native_p9), new JValue (p10), new JValue (p11), new JValue (p12));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getUserTimeLine", "(Landroid/content/Context;IIIILjava/lang/String;Ljava/lang/String;IILjava/lang/String;Lcom/tencent/talnenex/sdk/android/network/HttpCallback;Ljava/lang/Class;I)V"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (p4), new JValue (native_p5), new JValue (native_p6), new JValue (p7), new JValue (p8), new JValue (native_p9), new JValue (p10), new JValue (p11), new JValue (p12));
			// Frees the three string local references in the same order they were created.
			JNIEnv.DeleteLocalRef (native_p5);
			JNIEnv.DeleteLocalRef (native_p6);
			JNIEnv.DeleteLocalRef (native_p9);
		}

	}
}
