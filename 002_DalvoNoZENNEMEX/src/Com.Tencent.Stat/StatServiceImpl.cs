/*
 * Exposes the static methods of the Java class com/tencent/stat/StatServiceImpl to C# through JNI,
 * and adds a constructor for creating instances of it. Every static wrapper follows one pattern.
 * It resolves the Java method ID once into its own static field, turns string, array and
 * dictionary arguments into JNI local references, and invokes the method on the class reference
 * from class_ref. It then deletes those local references and, for string arrays, copies the
 * elements back. All wrappers share class_ref, whose handle is looked up on first use and then
 * reused, while Context, Properties and other Java-backed arguments pass straight through as
 * JValue because they already wrap Java objects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Tencent.Stat
{
	/// <java-name>
	/// com/tencent/stat/StatServiceImpl
	/// </java-name>
	[Register ("com/tencent/stat/StatServiceImpl", DoNotGenerateAcw=true)]
	public class StatServiceImpl : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the JNI class reference that FindClass fills on the first lookup; the new
		/// modifier hides the inherited member of the same name, so this class keeps its own
		/// separate handle rather than sharing the base one.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Target of every static call and every method-ID lookup in this class; the ref overload
		/// of FindClass stores the found handle in java_class_handle on the first read and returns
		/// that stored handle on later reads, so the class is not searched for by name on each
		/// call.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/stat/StatServiceImpl", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the Java.Lang.Object base which Java class and which
		/// managed type this wrapper binds, so the base can tell this exact type apart from managed
		/// subclasses of it.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StatServiceImpl); }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists: javaReference is its JNI
		/// handle, and transfer says whether this wrapper takes over that reference or leaves
		/// ownership with the caller.
		/// </summary>
		protected StatServiceImpl (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Method ID of the Java no-argument constructor; it stays zero until the first direct
		/// construction of this exact type and is then reused by every later one.
		/// </summary>
		static IntPtr id_ctor;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.stat']/class[@name='StatServiceImpl']/constructor[@name='StatServiceImpl' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe StatServiceImpl () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a non-zero Handle at this point means
			// a Java peer was already attached during base construction, and creating a second
			// Java object would replace it.
			if (Handle != IntPtr.Zero)
				return;

			// The finally block is empty, so an exception from any JNI step below propagates to
			// the caller unchanged and leaves Handle as whatever SetHandle last stored.
			try {
				// A managed subclass corresponds to its own Java class, so the object is created
				// from the subclass type with the "()V" signature; using this class's constructor
				// ID instead would produce a plain StatServiceImpl with no Java side for the
				// subclass.
				if (GetType () != typeof (StatServiceImpl)) {
					// StartCreateInstance allocates the Java object and returns a local reference
					// that SetHandle takes over because of TransferLocalRef; FinishCreateInstance
					// then runs the Java constructor on that already allocated object, so the two
					// calls must stay in this order.
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Direct construction of this exact type: the constructor ID is resolved on the
				// first instance only, and every later instance goes straight to allocation.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Cached JNI ID for commitEvents(Context, int); zero means not yet resolved. Each wrapper
		/// below keeps one such field per Java name and signature, and no field is shared between
		/// two methods.
		/// </summary>
		static IntPtr id_commitEvents_Landroid_content_Context_I;
		[Register ("commitEvents", "(Landroid/content/Context;I)V", "")]
		public static unsafe void CommitEvents (global::Android.Content.Context p0, int p1)
		{
			// The lookup runs only while the field is still zero, so GetStaticMethodID is paid for
			// on the first call and every later call goes straight to the invoke.
			if (id_commitEvents_Landroid_content_Context_I == IntPtr.Zero)
				id_commitEvents_Landroid_content_Context_I = JNIEnv.GetStaticMethodID (class_ref, "commitEvents", "(Landroid/content/Context;I)V");
			// The Context travels as the handle of its Java peer and p1 as a JNI int; no local
			// references are created here, so nothing needs deleting after the call.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_commitEvents_Landroid_content_Context_I, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached ID for flushDataToDB(Context), resolved on first use like the others.
		/// </summary>
		static IntPtr id_flushDataToDB_Landroid_content_Context_;
		[Register ("flushDataToDB", "(Landroid/content/Context;)V", "")]
		public static unsafe void FlushDataToDB (global::Android.Content.Context p0)
		{
			if (id_flushDataToDB_Landroid_content_Context_ == IntPtr.Zero)
				id_flushDataToDB_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "flushDataToDB", "(Landroid/content/Context;)V");
			// A single Java-backed argument passed as-is; the Java method returns void, and this
			// wrapper keeps no managed state of its own.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_flushDataToDB_Landroid_content_Context_, new JValue (p0));
		}

		/// <summary>
		/// Cached ID for getCommonKeyValueForKVEvent, which takes a Java string and returns
		/// java.util.Properties.
		/// </summary>
		static IntPtr id_getCommonKeyValueForKVEvent_Ljava_lang_String_;
		[Register ("getCommonKeyValueForKVEvent", "(Ljava/lang/String;)Ljava/util/Properties;", "")]
		public static unsafe global::Java.Util.Properties GetCommonKeyValueForKVEvent (string p0)
		{
			if (id_getCommonKeyValueForKVEvent_Ljava_lang_String_ == IntPtr.Zero)
				id_getCommonKeyValueForKVEvent_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getCommonKeyValueForKVEvent", "(Ljava/lang/String;)Ljava/util/Properties;");
			// The C# string is copied into a new Java string held by a local reference; local
			// references are not released on their own while managed code keeps running on this
			// thread, so each one created here must be deleted explicitly.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// GetObject with TransferLocalRef lets the returned Properties wrapper take over the
			// local reference produced by the call, so unlike native_p0 it is not deleted here; a
			// null Java result gives a null wrapper.
			global::Java.Util.Properties __ret = global::Java.Lang.Object.GetObject<global::Java.Util.Properties> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getCommonKeyValueForKVEvent_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Deleted only after the call has returned, because the Java method reads the string
			// while it runs.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Cached ID for getContext(Context), which returns a Context.
		/// </summary>
		static IntPtr id_getContext_Landroid_content_Context_;
		[Register ("getContext", "(Landroid/content/Context;)Landroid/content/Context;", "")]
		public static unsafe global::Android.Content.Context GetContext (global::Android.Content.Context p0)
		{
			if (id_getContext_Landroid_content_Context_ == IntPtr.Zero)
				id_getContext_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getContext", "(Landroid/content/Context;)Landroid/content/Context;");
			// Same ownership rule as GetCommonKeyValueForKVEvent: the returned wrapper owns the
			// result's local reference, and because the argument needed no conversion, no release
			// step follows.
			global::Android.Content.Context __ret = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getContext_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		/// <summary>
		/// Cached ID for onLowMemory(Context); the wrapper is a single pass-through call with no
		/// conversions.
		/// </summary>
		static IntPtr id_onLowMemory_Landroid_content_Context_;
		[Register ("onLowMemory", "(Landroid/content/Context;)V", "")]
		public static unsafe void OnLowMemory (global::Android.Content.Context p0)
		{
			if (id_onLowMemory_Landroid_content_Context_ == IntPtr.Zero)
				id_onLowMemory_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "onLowMemory", "(Landroid/content/Context;)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_onLowMemory_Landroid_content_Context_, new JValue (p0));
		}

		/// <summary>
		/// Cached ID for onPause(Context, StatSpecifyReportedInfo); that second type is another
		/// bound Java class, so it is passed by its handle like the Context.
		/// </summary>
		static IntPtr id_onPause_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("onPause", "(Landroid/content/Context;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void OnPause (global::Android.Content.Context p0, global::Com.Tencent.Stat.StatSpecifyReportedInfo p1)
		{
			if (id_onPause_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_onPause_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "onPause", "(Landroid/content/Context;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			// JValue built from a null wrapper carries a Java null, so a null p1 reaches the Java
			// method as null rather than failing here.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_onPause_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached ID for onResume, with the same two-argument signature as onPause and onStop but a
		/// separate field, since IDs are resolved per method name.
		/// </summary>
		static IntPtr id_onResume_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("onResume", "(Landroid/content/Context;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void OnResume (global::Android.Content.Context p0, global::Com.Tencent.Stat.StatSpecifyReportedInfo p1)
		{
			if (id_onResume_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_onResume_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "onResume", "(Landroid/content/Context;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_onResume_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached ID for onStop(Context, StatSpecifyReportedInfo).
		/// </summary>
		static IntPtr id_onStop_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("onStop", "(Landroid/content/Context;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void OnStop (global::Android.Content.Context p0, global::Com.Tencent.Stat.StatSpecifyReportedInfo p1)
		{
			if (id_onStop_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_onStop_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "onStop", "(Landroid/content/Context;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_onStop_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached ID for reportAccount; all three arguments are Java-backed, so the call needs no
		/// conversion or cleanup.
		/// </summary>
		static IntPtr id_reportAccount_Landroid_content_Context_Lcom_tencent_stat_StatAccount_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("reportAccount", "(Landroid/content/Context;Lcom/tencent/stat/StatAccount;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void ReportAccount (global::Android.Content.Context p0, global::Com.Tencent.Stat.StatAccount p1, global::Com.Tencent.Stat.StatSpecifyReportedInfo p2)
		{
			if (id_reportAccount_Landroid_content_Context_Lcom_tencent_stat_StatAccount_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_reportAccount_Landroid_content_Context_Lcom_tencent_stat_StatAccount_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "reportAccount", "(Landroid/content/Context;Lcom/tencent/stat/StatAccount;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_reportAccount_Landroid_content_Context_Lcom_tencent_stat_StatAccount_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Cached ID for reportAppMonitorStat; like reportAccount, every argument passes straight
		/// through as a handle.
		/// </summary>
		static IntPtr id_reportAppMonitorStat_Landroid_content_Context_Lcom_tencent_stat_StatAppMonitor_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("reportAppMonitorStat", "(Landroid/content/Context;Lcom/tencent/stat/StatAppMonitor;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void ReportAppMonitorStat (global::Android.Content.Context p0, global::Com.Tencent.Stat.StatAppMonitor p1, global::Com.Tencent.Stat.StatSpecifyReportedInfo p2)
		{
			if (id_reportAppMonitorStat_Landroid_content_Context_Lcom_tencent_stat_StatAppMonitor_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_reportAppMonitorStat_Landroid_content_Context_Lcom_tencent_stat_StatAppMonitor_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "reportAppMonitorStat", "(Landroid/content/Context;Lcom/tencent/stat/StatAppMonitor;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_reportAppMonitorStat_Landroid_content_Context_Lcom_tencent_stat_StatAppMonitor_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Cached ID for reportError(Context, String, StatSpecifyReportedInfo).
		/// </summary>
		static IntPtr id_reportError_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("reportError", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void ReportError (global::Android.Content.Context p0, string p1, global::Com.Tencent.Stat.StatSpecifyReportedInfo p2)
		{
			if (id_reportError_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_reportError_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "reportError", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			// Only the string needs converting; the Context and the StatSpecifyReportedInfo
			// already wrap Java objects.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_reportError_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			// The string's local reference is released as soon as the call returns, so repeated
			// calls from one thread do not pile up references.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached ID for reportException; p1 must be a Java.Lang.Throwable peer and is passed by
		/// its handle like the other object arguments.
		/// </summary>
		static IntPtr id_reportException_Landroid_content_Context_Ljava_lang_Throwable_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("reportException", "(Landroid/content/Context;Ljava/lang/Throwable;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void ReportException (global::Android.Content.Context p0, global::Java.Lang.Throwable p1, global::Com.Tencent.Stat.StatSpecifyReportedInfo p2)
		{
			if (id_reportException_Landroid_content_Context_Ljava_lang_Throwable_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_reportException_Landroid_content_Context_Ljava_lang_Throwable_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "reportException", "(Landroid/content/Context;Ljava/lang/Throwable;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_reportException_Landroid_content_Context_Ljava_lang_Throwable_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Cached ID for reportGameUser; three Java-backed arguments, no conversion.
		/// </summary>
		static IntPtr id_reportGameUser_Landroid_content_Context_Lcom_tencent_stat_StatGameUser_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("reportGameUser", "(Landroid/content/Context;Lcom/tencent/stat/StatGameUser;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void ReportGameUser (global::Android.Content.Context p0, global::Com.Tencent.Stat.StatGameUser p1, global::Com.Tencent.Stat.StatSpecifyReportedInfo p2)
		{
			if (id_reportGameUser_Landroid_content_Context_Lcom_tencent_stat_StatGameUser_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_reportGameUser_Landroid_content_Context_Lcom_tencent_stat_StatGameUser_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "reportGameUser", "(Landroid/content/Context;Lcom/tencent/stat/StatGameUser;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_reportGameUser_Landroid_content_Context_Lcom_tencent_stat_StatGameUser_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (p1), new JValue (p2));
		}

		/// <summary>
		/// Cached ID for reportQQ, which has the same Context, String, StatSpecifyReportedInfo
		/// shape as reportError.
		/// </summary>
		static IntPtr id_reportQQ_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("reportQQ", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void ReportQQ (global::Android.Content.Context p0, string p1, global::Com.Tencent.Stat.StatSpecifyReportedInfo p2)
		{
			if (id_reportQQ_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_reportQQ_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "reportQQ", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			// New local Java string for p1, created just before the call and deleted right after
			// it.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_reportQQ_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached ID for setCommonKeyValueForKVEvent(String, Properties), whose key argument has
		/// the same type as the one GetCommonKeyValueForKVEvent takes.
		/// </summary>
		static IntPtr id_setCommonKeyValueForKVEvent_Ljava_lang_String_Ljava_util_Properties_;
		[Register ("setCommonKeyValueForKVEvent", "(Ljava/lang/String;Ljava/util/Properties;)V", "")]
		public static unsafe void SetCommonKeyValueForKVEvent (string p0, global::Java.Util.Properties p1)
		{
			if (id_setCommonKeyValueForKVEvent_Ljava_lang_String_Ljava_util_Properties_ == IntPtr.Zero)
				id_setCommonKeyValueForKVEvent_Ljava_lang_String_Ljava_util_Properties_ = JNIEnv.GetStaticMethodID (class_ref, "setCommonKeyValueForKVEvent", "(Ljava/lang/String;Ljava/util/Properties;)V");
			// Only the string key is converted; the Properties argument is already a Java object.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setCommonKeyValueForKVEvent_Ljava_lang_String_Ljava_util_Properties_, new JValue (native_p0), new JValue (p1));
			// Released after the call; the Properties argument is left alone because the caller
			// still owns that wrapper.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Cached ID for setContext(Context), whose argument type matches what GetContext returns.
		/// </summary>
		static IntPtr id_setContext_Landroid_content_Context_;
		[Register ("setContext", "(Landroid/content/Context;)V", "")]
		public static unsafe void SetContext (global::Android.Content.Context p0)
		{
			if (id_setContext_Landroid_content_Context_ == IntPtr.Zero)
				id_setContext_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "setContext", "(Landroid/content/Context;)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setContext_Landroid_content_Context_, new JValue (p0));
		}

		/// <summary>
		/// Cached ID for setEnvAttributes(Context, Map).
		/// </summary>
		static IntPtr id_setEnvAttributes_Landroid_content_Context_Ljava_util_Map_;
		[Register ("setEnvAttributes", "(Landroid/content/Context;Ljava/util/Map;)V", "")]
		public static unsafe void SetEnvAttributes (global::Android.Content.Context p0, IDictionary<string, string> p1)
		{
			if (id_setEnvAttributes_Landroid_content_Context_Ljava_util_Map_ == IntPtr.Zero)
				id_setEnvAttributes_Landroid_content_Context_Ljava_util_Map_ = JNIEnv.GetStaticMethodID (class_ref, "setEnvAttributes", "(Landroid/content/Context;Ljava/util/Map;)V");
			// The managed IDictionary of string pairs is turned into a java.util.Map local
			// reference, because the Java method cannot take a .NET collection directly.
			IntPtr native_p1 = JavaDictionary<string, string>.ToLocalJniHandle (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setEnvAttributes_Landroid_content_Context_Ljava_util_Map_, new JValue (p0), new JValue (native_p1));
			// The map's local reference is deleted after the call, just like converted strings;
			// the caller's managed dictionary is not touched.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached ID for startNewSession(Context, StatSpecifyReportedInfo).
		/// </summary>
		static IntPtr id_startNewSession_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("startNewSession", "(Landroid/content/Context;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void StartNewSession (global::Android.Content.Context p0, global::Com.Tencent.Stat.StatSpecifyReportedInfo p1)
		{
			if (id_startNewSession_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_startNewSession_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "startNewSession", "(Landroid/content/Context;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_startNewSession_Landroid_content_Context_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached ID for startStatService; the trailing Z in the signature marks a Java boolean
		/// return.
		/// </summary>
		static IntPtr id_startStatService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("startStatService", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;)Z", "")]
		public static unsafe bool StartStatService (global::Android.Content.Context p0, string p1, string p2, global::Com.Tencent.Stat.StatSpecifyReportedInfo p3)
		{
			if (id_startStatService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_startStatService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "startStatService", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;)Z");
			// Two separate local strings are created, one for each string argument, and both must
			// be released.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// The result is stored before cleanup so that both references can be deleted before
			// returning; the bool comes straight from the Java boolean.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_startStatService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			// Each local reference is deleted on its own; skipping either would leave one behind
			// per call.
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Cached ID for the argument-less stopSession; the "()V" signature means no parameters and
		/// a void return.
		/// </summary>
		static IntPtr id_stopSession;
		[Register ("stopSession", "()V", "")]
		public static unsafe void StopSession ()
		{
			if (id_stopSession == IntPtr.Zero)
				id_stopSession = JNIEnv.GetStaticMethodID (class_ref, "stopSession", "()V");
			// The only arguments are the class reference and the method ID, so there is nothing to
			// convert or release.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_stopSession);
		}

		/// <summary>
		/// Cached ID for testSpeed(Context); the overload below shares the Java name but has a
		/// different signature, so it needs its own field and lookup.
		/// </summary>
		static IntPtr id_testSpeed_Landroid_content_Context_;
		[Register ("testSpeed", "(Landroid/content/Context;)V", "")]
		public static unsafe void TestSpeed (global::Android.Content.Context p0)
		{
			if (id_testSpeed_Landroid_content_Context_ == IntPtr.Zero)
				id_testSpeed_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "testSpeed", "(Landroid/content/Context;)V");
			// Plain pass-through of the Context.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_testSpeed_Landroid_content_Context_, new JValue (p0));
		}

		/// <summary>
		/// Cached ID for the three-argument testSpeed overload taking a Map of String to Integer.
		/// </summary>
		static IntPtr id_testSpeed_Landroid_content_Context_Ljava_util_Map_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("testSpeed", "(Landroid/content/Context;Ljava/util/Map;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void TestSpeed (global::Android.Content.Context p0, IDictionary<string, global::Java.Lang.Integer> p1, global::Com.Tencent.Stat.StatSpecifyReportedInfo p2)
		{
			if (id_testSpeed_Landroid_content_Context_Ljava_util_Map_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_testSpeed_Landroid_content_Context_Ljava_util_Map_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "testSpeed", "(Landroid/content/Context;Ljava/util/Map;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			// Dictionary values must be Java.Lang.Integer, so each entry becomes a
			// java.lang.Integer in the Java map; a C# int such as 200 has to be wrapped as new
			// Java.Lang.Integer(200) before it is added.
			IntPtr native_p1 = JavaDictionary<string, global::Java.Lang.Integer>.ToLocalJniHandle (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_testSpeed_Landroid_content_Context_Ljava_util_Map_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			// The converted map is released after the call, as in SetEnvAttributes.
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached ID for trackBeginPage(Context, String, StatSpecifyReportedInfo), whose signature
		/// matches trackEndPage.
		/// </summary>
		static IntPtr id_trackBeginPage_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("trackBeginPage", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void TrackBeginPage (global::Android.Content.Context p0, string p1, global::Com.Tencent.Stat.StatSpecifyReportedInfo p2)
		{
			if (id_trackBeginPage_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_trackBeginPage_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "trackBeginPage", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			// The string argument is the only one needing conversion.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_trackBeginPage_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached ID for trackCustomBeginEvent; the [Ljava/lang/String; at the end of the signature
		/// is a Java String array, bound here as a params string[] parameter.
		/// </summary>
		static IntPtr id_trackCustomBeginEvent_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_arrayLjava_lang_String_;
		[Register ("trackCustomBeginEvent", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;[Ljava/lang/String;)V", "")]
		public static unsafe void TrackCustomBeginEvent (global::Android.Content.Context p0, string p1, global::Com.Tencent.Stat.StatSpecifyReportedInfo p2, params string[] p3)
		{
			if (id_trackCustomBeginEvent_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_arrayLjava_lang_String_ == IntPtr.Zero)
				id_trackCustomBeginEvent_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_arrayLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "trackCustomBeginEvent", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;[Ljava/lang/String;)V");
			// The event string is converted first; the array is converted separately on the next
			// line.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// NewArray copies the managed strings into a new Java String array. With params, a
			// call like TrackCustomBeginEvent(ctx, "e", info, "a", "b") sends a two-element array,
			// and a call with no extra strings sends an empty, non-null one.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			// The Java method receives the array handle and may change its elements during the
			// call.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_trackCustomBeginEvent_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_arrayLjava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (native_p3));
			JNIEnv.DeleteLocalRef (native_p1);
			// The null check skips the copy-back and release when the caller passed no array at
			// all; an empty array still goes through both steps, which simply copy zero elements.
			if (p3 != null) {
				// CopyArray writes the Java array's elements back into p3, so any change the Java
				// method made to the array shows up in the caller's string[] after this returns.
				JNIEnv.CopyArray (native_p3, p3);
				// The array's local reference is deleted only after the copy-back, since CopyArray
				// reads from it.
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Cached ID for trackCustomBeginKVEvent; unlike trackCustomBeginEvent it takes Properties
		/// instead of a string array, so there is no copy-back step.
		/// </summary>
		static IntPtr id_trackCustomBeginKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("trackCustomBeginKVEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void TrackCustomBeginKVEvent (global::Android.Content.Context p0, string p1, global::Java.Util.Properties p2, global::Com.Tencent.Stat.StatSpecifyReportedInfo p3)
		{
			if (id_trackCustomBeginKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_trackCustomBeginKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "trackCustomBeginKVEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			// Only the event string is converted; the Properties and StatSpecifyReportedInfo
			// arguments are passed by handle.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_trackCustomBeginKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached ID for trackCustomEndEvent, with the same signature and array handling as
		/// trackCustomBeginEvent.
		/// </summary>
		static IntPtr id_trackCustomEndEvent_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_arrayLjava_lang_String_;
		[Register ("trackCustomEndEvent", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;[Ljava/lang/String;)V", "")]
		public static unsafe void TrackCustomEndEvent (global::Android.Content.Context p0, string p1, global::Com.Tencent.Stat.StatSpecifyReportedInfo p2, params string[] p3)
		{
			if (id_trackCustomEndEvent_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_arrayLjava_lang_String_ == IntPtr.Zero)
				id_trackCustomEndEvent_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_arrayLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "trackCustomEndEvent", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;[Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// Java copy of the params array, handled the same way as in TrackCustomBeginEvent.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_trackCustomEndEvent_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_arrayLjava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (native_p3));
			JNIEnv.DeleteLocalRef (native_p1);
			// Copy back and release the array only when one was passed.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Cached ID for trackCustomEndKVEvent, with the same signature shape as
		/// trackCustomBeginKVEvent.
		/// </summary>
		static IntPtr id_trackCustomEndKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("trackCustomEndKVEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void TrackCustomEndKVEvent (global::Android.Content.Context p0, string p1, global::Java.Util.Properties p2, global::Com.Tencent.Stat.StatSpecifyReportedInfo p3)
		{
			if (id_trackCustomEndKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_trackCustomEndKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "trackCustomEndKVEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			// The string's local reference is created here and released right after the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_trackCustomEndKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached ID for trackCustomEvent; the argument order and array handling match
		/// trackCustomBeginEvent.
		/// </summary>
		static IntPtr id_trackCustomEvent_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_arrayLjava_lang_String_;
		[Register ("trackCustomEvent", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;[Ljava/lang/String;)V", "")]
		public static unsafe void TrackCustomEvent (global::Android.Content.Context p0, string p1, global::Com.Tencent.Stat.StatSpecifyReportedInfo p2, params string[] p3)
		{
			if (id_trackCustomEvent_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_arrayLjava_lang_String_ == IntPtr.Zero)
				id_trackCustomEvent_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_arrayLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "trackCustomEvent", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;[Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The Java String array is built from p3, which may be empty when the caller passes no
			// extra strings.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_trackCustomEvent_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_arrayLjava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (native_p3));
			JNIEnv.DeleteLocalRef (native_p1);
			// After the call, Java-side changes are copied back into p3 and the array reference is
			// released, both skipped when p3 is null.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Cached ID for trackCustomKVEvent(Context, String, Properties, StatSpecifyReportedInfo).
		/// </summary>
		static IntPtr id_trackCustomKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("trackCustomKVEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void TrackCustomKVEvent (global::Android.Content.Context p0, string p1, global::Java.Util.Properties p2, global::Com.Tencent.Stat.StatSpecifyReportedInfo p3)
		{
			if (id_trackCustomKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_trackCustomKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "trackCustomKVEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			// The string argument is converted; everything else is already Java-backed.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_trackCustomKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static IntPtr id_trackCustomKVTimeIntervalEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_ILcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("trackCustomKVTimeIntervalEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;ILcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void TrackCustomKVTimeIntervalEvent (global::Android.Content.Context p0, string p1, global::Java.Util.Properties p2, int p3, global::Com.Tencent.Stat.StatSpecifyReportedInfo p4)
		{
			if (id_trackCustomKVTimeIntervalEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_ILcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_trackCustomKVTimeIntervalEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_ILcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "trackCustomKVTimeIntervalEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;ILcom/tencent/stat/StatSpecifyReportedInfo;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// The int is passed by value as a JNI int in fourth position; for example (ctx, "e",
			// props, 1500, info) reaches Java in that same order.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_trackCustomKVTimeIntervalEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_ILcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (native_p1), new JValue (p2), new JValue (p3), new JValue (p4));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Cached ID for trackCustomTimeIntervalEvent; here the int comes second, right after the
		/// Context, unlike the KV variant where it follows the Properties.
		/// </summary>
		static IntPtr id_trackCustomTimeIntervalEvent_Landroid_content_Context_ILjava_lang_String_arrayLjava_lang_String_;
		[Register ("trackCustomTimeIntervalEvent", "(Landroid/content/Context;ILjava/lang/String;[Ljava/lang/String;)V", "")]
		public static unsafe void TrackCustomTimeIntervalEvent (global::Android.Content.Context p0, int p1, string p2, params string[] p3)
		{
			if (id_trackCustomTimeIntervalEvent_Landroid_content_Context_ILjava_lang_String_arrayLjava_lang_String_ == IntPtr.Zero)
				id_trackCustomTimeIntervalEvent_Landroid_content_Context_ILjava_lang_String_arrayLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "trackCustomTimeIntervalEvent", "(Landroid/content/Context;ILjava/lang/String;[Ljava/lang/String;)V");
			// The event string is the third argument in this overload, so it is p2 that gets
			// converted, not p1.
			IntPtr native_p2 = JNIEnv.NewString (p2);
			// As with the other array wrappers, a params call such as
			// TrackCustomTimeIntervalEvent(ctx, 1500, "e", "a") produces a one-element Java array.
			IntPtr native_p3 = JNIEnv.NewArray (p3);
			// Argument order sent to Java: the Context, the int p1, the converted string and the
			// converted array, exactly as the signature requires.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_trackCustomTimeIntervalEvent_Landroid_content_Context_ILjava_lang_String_arrayLjava_lang_String_, new JValue (p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			// The string reference is released whether or not an array was passed.
			JNIEnv.DeleteLocalRef (native_p2);
			// Copy-back and release run only for a non-null p3, as in the other array wrappers.
			if (p3 != null) {
				JNIEnv.CopyArray (native_p3, p3);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Cached ID for trackEndPage, with the same signature as trackBeginPage.
		/// </summary>
		static IntPtr id_trackEndPage_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_;
		[Register ("trackEndPage", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;)V", "")]
		public static unsafe void TrackEndPage (global::Android.Content.Context p0, string p1, global::Com.Tencent.Stat.StatSpecifyReportedInfo p2)
		{
			if (id_trackEndPage_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_ == IntPtr.Zero)
				id_trackEndPage_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_ = JNIEnv.GetStaticMethodID (class_ref, "trackEndPage", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/stat/StatSpecifyReportedInfo;)V");
			// The Java string for p1 lives only for the duration of the call.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_trackEndPage_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_stat_StatSpecifyReportedInfo_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			// Released right after the call; nothing else was converted, so this is the only
			// cleanup step.
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}
}
