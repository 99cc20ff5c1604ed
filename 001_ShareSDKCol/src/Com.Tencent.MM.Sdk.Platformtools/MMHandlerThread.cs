/*
 * Wraps a Java class over JNI so managed code can read and write one of its static long fields,
 * call its static and instance methods, and subclass it with overrides that Java can reach. Each
 * managed-to-Java call looks up a field or method ID once against the class from class_ref, caches
 * it in a static field, then passes arguments as JValue and wraps any returned Java object. For
 * each virtual instance member, a static connector builds a delegate to an n_ callback; Java
 * invokes that callback, which recovers the managed instance and calls the virtual member, so a
 * managed override runs. Instance calls choose virtual or nonvirtual dispatch by comparing
 * GetType() with ThresholdType, which stops a subclass's call to a base member from looping back
 * into its own override. Two nested interfaces, each with an invoker class, let Java objects
 * passed through this API act as managed interface instances.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Platformtools {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']"
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/MMHandlerThread", DoNotGenerateAcw=true)]
	public partial class MMHandlerThread : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/field[@name='mainThreadID' and @type='long']"
		[Register ("mainThreadID")]
		public static long MainThreadID {
			// Reads the Java static field; the field ID is resolved with signature J (a Java long)
			// on the first access from either accessor and reused after that.
			get {
				if (id_mainThreadID_jfieldId == IntPtr.Zero)
					id_mainThreadID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "mainThreadID", "J");
				return JNIEnv.GetStaticLongField  (class_ref, id_mainThreadID_jfieldId);
			}
			// Shares the cached field ID with the getter, so whichever accessor runs first pays
			// for the lookup. The value is written straight into the Java field and no Java method
			// runs.
			set {
				if (id_mainThreadID_jfieldId == IntPtr.Zero)
					id_mainThreadID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "mainThreadID", "J");
				try {
					JNIEnv.SetStaticField (class_ref, id_mainThreadID_jfieldId, value);
				} finally {
				}
			}
		}
		/// <summary>
		/// Stays zero until MainThreadID is first read or written; a JNI field ID remains valid
		/// while its class stays loaded, so one lookup serves the whole process.
		/// </summary>
		static IntPtr id_mainThreadID_jfieldId;


		/// <summary>
		/// Filled in by FindClass on the first class_ref read; later reads reuse this reference
		/// instead of searching for the class again.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every static call and every ID lookup in this class goes through here, so the first use
		/// of any member triggers the class lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/MMHandlerThread", ref java_class_handle);
			}
		}

		/// <summary>
		/// Used as the target class for nonvirtual calls when a managed subclass calls a base
		/// member; pinning the call to this Java class runs the base implementation instead of the
		/// subclass's override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each instance member compares this with GetType(). Equal means the object is exactly
		/// this wrapper and a plain virtual call is right; unequal means a managed subclass, so the
		/// nonvirtual path is taken.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (MMHandlerThread); }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object. transfer decides whether the
		/// wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected MMHandlerThread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Method ID of the Java no-argument constructor, resolved on the first direct construction
		/// of this exact type.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/constructor[@name='MMHandlerThread' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe MMHandlerThread () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base constructor left a handle attached, this managed object is already bound
			// to a Java instance, so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java instance of the peer class registered for that
				// subclass, not of the base class. Otherwise Java calls to overridden methods
				// would never reach the managed overrides. StartCreateInstance(GetType(), ...)
				// picks that class from the managed type.
				if (GetType () != typeof (MMHandlerThread)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// Allocation and construction are split, so SetHandle stores the new reference
					// before the Java constructor runs. Any callback that constructor makes into
					// managed code then finds a valid handle.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For the exact type, the constructor ID is cached once and the base Java class is
				// instantiated directly.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// TransferLocalRef lets the wrapper take over the local reference from
				// StartCreateInstance. The wrapper keeps its own reference and frees the local
				// one.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Static method ID for isMainThread; the getter calls that Java static method and returns
		/// its boolean unchanged.
		/// </summary>
		static IntPtr id_isMainThread;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/method[@name='isMainThread' and count(parameter)=0]"
		public static unsafe bool IsMainThread {
			// Static, so there is no virtual-or-nonvirtual choice: the call always goes to the
			// Java class from class_ref.
			[Register ("isMainThread", "()Z", "GetIsMainThreadHandler")]
			get {
				if (id_isMainThread == IntPtr.Zero)
					id_isMainThread = JNIEnv.GetStaticMethodID (class_ref, "isMainThread", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod (class_ref, id_isMainThread);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		static Delegate cb_getLooper;
#pragma warning restore 0169

		/// <summary>
		/// Named by the Register attribute on the Looper getter. It builds the delegate to
		/// n_GetLooper on the first request and returns the same delegate afterwards.
		/// </summary>
		static Delegate GetGetLooperHandler ()
		{
			if (cb_getLooper == null)
				cb_getLooper = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLooper);
			return cb_getLooper;
		}

		/// <summary>
		/// Entry point when Java calls getLooper on the peer of a managed subclass. It finds the
		/// managed object for native__this, reads its virtual Looper so any override runs, and
		/// returns a new local JNI reference to the result for Java to receive.
		/// </summary>
		static IntPtr n_GetLooper (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the Java caller, and the wrapper must
			// not release it.
			global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Looper);
		}

		/// <summary>
		/// Instance method ID for getLooper, resolved against the class from class_ref on first
		/// use.
		/// </summary>
		static IntPtr id_getLooper;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/method[@name='getLooper' and count(parameter)=0]"
		public virtual unsafe global::Android.OS.Looper Looper {
			[Register ("getLooper", "()Landroid/os/Looper;", "GetGetLooperHandler")]
			get {
				if (id_getLooper == IntPtr.Zero)
					id_getLooper = JNIEnv.GetMethodID (class_ref, "getLooper", "()Landroid/os/Looper;");
				try {
					// For the exact type this is a virtual call, so any Java override applies. For
					// a subclass, a nonvirtual call on ThresholdClass runs the base getLooper.
					// Without it, a managed override calling base.Looper would re-enter Java,
					// dispatch to the subclass peer and return to the same override without end.
					// That branch looks up its method ID on every call instead of using the cache.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.OS.Looper> (JNIEnv.CallObjectMethod  (Handle, id_getLooper), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.OS.Looper> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLooper", "()Landroid/os/Looper;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector cache for WorkerHandler; it keeps the delegate built from n_GetWorkerHandler
		/// alive the same way cb_getLooper does.
		/// </summary>
		static Delegate cb_getWorkerHandler;
#pragma warning restore 0169

		static Delegate GetGetWorkerHandlerHandler ()
		{
			if (cb_getWorkerHandler == null)
				cb_getWorkerHandler = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWorkerHandler);
			return cb_getWorkerHandler;
		}

		/// <summary>
		/// Mirrors n_GetLooper: it resolves the managed instance, reads the virtual WorkerHandler
		/// and hands Java a new local reference to the Handler.
		/// </summary>
		static IntPtr n_GetWorkerHandler (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.WorkerHandler);
		}

		static IntPtr id_getWorkerHandler;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/method[@name='getWorkerHandler' and count(parameter)=0]"
		public virtual unsafe global::Android.OS.Handler WorkerHandler {
			[Register ("getWorkerHandler", "()Landroid/os/Handler;", "GetGetWorkerHandlerHandler")]
			get {
				if (id_getWorkerHandler == IntPtr.Zero)
					id_getWorkerHandler = JNIEnv.GetMethodID (class_ref, "getWorkerHandler", "()Landroid/os/Handler;");
				try {
					// Same virtual-or-nonvirtual choice as Looper. TransferLocalRef lets the
					// Handler wrapper take over the local reference the call returns.
					if (GetType () == ThresholdType)
						return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.CallObjectMethod  (Handle, id_getWorkerHandler), JniHandleOwnership.TransferLocalRef);
					else
						return global::Java.Lang.Object.GetObject<global::Android.OS.Handler> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWorkerHandler", "()Landroid/os/Handler;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector cache for PostAtFrontOfWorker, built once from the n_ callback below.
		/// </summary>
		static Delegate cb_postAtFrontOfWorker_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_;
#pragma warning restore 0169

		static Delegate GetPostAtFrontOfWorker_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_Handler ()
		{
			if (cb_postAtFrontOfWorker_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_ == null)
				cb_postAtFrontOfWorker_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_PostAtFrontOfWorker_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_);
			return cb_postAtFrontOfWorker_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_;
		}

		/// <summary>
		/// Called by Java on a subclass peer. The receiver and the IWaitWorkThread argument are
		/// wrapped with DoNotTransfer because Java still owns those references. A Java-implemented
		/// argument is wrapped through IWaitWorkThreadInvoker. The int from the managed
		/// PostAtFrontOfWorker goes back to Java unchanged.
		/// </summary>
		static Int32 n_PostAtFrontOfWorker_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IWaitWorkThread p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IWaitWorkThread> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.PostAtFrontOfWorker (p0);
			return __ret;
		}

		static IntPtr id_postAtFrontOfWorker_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/method[@name='postAtFrontOfWorker' and count(parameter)=1 and parameter[1][@type='com.tencent.mm.sdk.platformtools.MMHandlerThread.IWaitWorkThread']]"
		[Register ("postAtFrontOfWorker", "(Lcom/tencent/mm/sdk/platformtools/MMHandlerThread$IWaitWorkThread;)I", "GetPostAtFrontOfWorker_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_Handler")]
		public virtual unsafe int PostAtFrontOfWorker (global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IWaitWorkThread p0)
		{
			// Sends p0 as a single JValue object argument and returns the Java int as is. The
			// method ID is cached on the first call, and the nonvirtual branch serves managed
			// subclasses as in Looper.
			if (id_postAtFrontOfWorker_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_ == IntPtr.Zero)
				id_postAtFrontOfWorker_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_ = JNIEnv.GetMethodID (class_ref, "postAtFrontOfWorker", "(Lcom/tencent/mm/sdk/platformtools/MMHandlerThread$IWaitWorkThread;)I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_postAtFrontOfWorker_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "postAtFrontOfWorker", "(Lcom/tencent/mm/sdk/platformtools/MMHandlerThread$IWaitWorkThread;)I"), new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Static method ID for postToMainThread. Its Register attribute has no connector, so
		/// managed code cannot override it.
		/// </summary>
		static IntPtr id_postToMainThread_Ljava_lang_Runnable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/method[@name='postToMainThread' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("postToMainThread", "(Ljava/lang/Runnable;)V", "")]
		public static unsafe void PostToMainThread (global::Java.Lang.IRunnable p0)
		{
			if (id_postToMainThread_Ljava_lang_Runnable_ == IntPtr.Zero)
				id_postToMainThread_Ljava_lang_Runnable_ = JNIEnv.GetStaticMethodID (class_ref, "postToMainThread", "(Ljava/lang/Runnable;)V");
			try {

				// A single JValue carries p0 as the Java Runnable; no result comes back to managed
				// code.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_postToMainThread_Ljava_lang_Runnable_, new JValue (p0));
			} finally {
			}
		}

		static IntPtr id_postToMainThreadDelayed_Ljava_lang_Runnable_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/method[@name='postToMainThreadDelayed' and count(parameter)=2 and parameter[1][@type='java.lang.Runnable'] and parameter[2][@type='long']]"
		[Register ("postToMainThreadDelayed", "(Ljava/lang/Runnable;J)V", "")]
		public static unsafe void PostToMainThreadDelayed (global::Java.Lang.IRunnable p0, long p1)
		{
			if (id_postToMainThreadDelayed_Ljava_lang_Runnable_J == IntPtr.Zero)
				id_postToMainThreadDelayed_Ljava_lang_Runnable_J = JNIEnv.GetStaticMethodID (class_ref, "postToMainThreadDelayed", "(Ljava/lang/Runnable;J)V");
			try {
				// Two arguments need a JValue array in Java parameter order: index 0 holds the
				// Runnable and index 1 the long p1. That order matches the
				// (Ljava/lang/Runnable;J)V signature used to find the method ID.
				JValue[] __args = new JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_postToMainThreadDelayed_Ljava_lang_Runnable_J, __args);
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector cache for PostToWorker, same role as the other cb_ fields.
		/// </summary>
		static Delegate cb_postToWorker_Ljava_lang_Runnable_;
#pragma warning restore 0169

		static Delegate GetPostToWorker_Ljava_lang_Runnable_Handler ()
		{
			if (cb_postToWorker_Ljava_lang_Runnable_ == null)
				cb_postToWorker_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_PostToWorker_Ljava_lang_Runnable_);
			return cb_postToWorker_Ljava_lang_Runnable_;
		}

		/// <summary>
		/// Java-to-managed path for postToWorker. It wraps the receiver and the Runnable without
		/// taking their references, calls the virtual PostToWorker and returns its int.
		/// </summary>
		static Int32 n_PostToWorker_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.IRunnable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.PostToWorker (p0);
			return __ret;
		}

		static IntPtr id_postToWorker_Ljava_lang_Runnable_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/method[@name='postToWorker' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
		[Register ("postToWorker", "(Ljava/lang/Runnable;)I", "GetPostToWorker_Ljava_lang_Runnable_Handler")]
		public virtual unsafe int PostToWorker (global::Java.Lang.IRunnable p0)
		{
			// Same shape as PostAtFrontOfWorker but with a Runnable argument. A managed subclass
			// takes the nonvirtual call on ThresholdClass.
			if (id_postToWorker_Ljava_lang_Runnable_ == IntPtr.Zero)
				id_postToWorker_Ljava_lang_Runnable_ = JNIEnv.GetMethodID (class_ref, "postToWorker", "(Ljava/lang/Runnable;)I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_postToWorker_Ljava_lang_Runnable_, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "postToWorker", "(Ljava/lang/Runnable;)I"), new JValue (p0));
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector cache for Reset.
		/// </summary>
		static Delegate cb_reset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_;
#pragma warning restore 0169

		static Delegate GetReset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_Handler ()
		{
			if (cb_reset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_ == null)
				cb_reset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_Reset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_);
			return cb_reset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_;
		}

		/// <summary>
		/// Java-to-managed path for reset, mirroring the PostAtFrontOfWorker callback with the same
		/// IWaitWorkThread argument type.
		/// </summary>
		static Int32 n_Reset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IWaitWorkThread p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IWaitWorkThread> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.Reset (p0);
			return __ret;
		}

		static IntPtr id_reset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/method[@name='reset' and count(parameter)=1 and parameter[1][@type='com.tencent.mm.sdk.platformtools.MMHandlerThread.IWaitWorkThread']]"
		[Register ("reset", "(Lcom/tencent/mm/sdk/platformtools/MMHandlerThread$IWaitWorkThread;)I", "GetReset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_Handler")]
		public virtual unsafe int Reset (global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IWaitWorkThread p0)
		{
			// The reset method ID is cached on the first call, and the int result passes through
			// unchanged.
			if (id_reset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_ == IntPtr.Zero)
				id_reset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_ = JNIEnv.GetMethodID (class_ref, "reset", "(Lcom/tencent/mm/sdk/platformtools/MMHandlerThread$IWaitWorkThread;)I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_reset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_IWaitWorkThread_, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "reset", "(Lcom/tencent/mm/sdk/platformtools/MMHandlerThread$IWaitWorkThread;)I"), new JValue (p0));
			} finally {
			}
		}

		/// <summary>
		/// Static method ID for setMainThreadID.
		/// </summary>
		static IntPtr id_setMainThreadID_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/method[@name='setMainThreadID' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setMainThreadID", "(J)V", "")]
		public static unsafe void SetMainThreadID (long p0)
		{
			// Calls the Java method setMainThreadID, whereas the MainThreadID setter writes the
			// Java field directly without calling any Java method.
			if (id_setMainThreadID_J == IntPtr.Zero)
				id_setMainThreadID_J = JNIEnv.GetStaticMethodID (class_ref, "setMainThreadID", "(J)V");
			try {

				JNIEnv.CallStaticVoidMethod  (class_ref, id_setMainThreadID_J, new JValue (p0));
			} finally {
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Connector cache for SyncReset.
		/// </summary>
		static Delegate cb_syncReset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_ResetCallback_;
#pragma warning restore 0169

		static Delegate GetSyncReset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_ResetCallback_Handler ()
		{
			if (cb_syncReset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_ResetCallback_ == null)
				cb_syncReset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_ResetCallback_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_SyncReset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_ResetCallback_);
			return cb_syncReset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_ResetCallback_;
		}

		/// <summary>
		/// Java-to-managed path for syncReset. A Java-implemented IResetCallback argument is
		/// wrapped through IResetCallbackInvoker, and the managed SyncReset result returns to Java.
		/// </summary>
		static Int32 n_SyncReset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_ResetCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IResetCallback p0 = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IResetCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SyncReset (p0);
			return __ret;
		}

		static IntPtr id_syncReset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_ResetCallback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/method[@name='syncReset' and count(parameter)=1 and parameter[1][@type='com.tencent.mm.sdk.platformtools.MMHandlerThread.ResetCallback']]"
		[Register ("syncReset", "(Lcom/tencent/mm/sdk/platformtools/MMHandlerThread$ResetCallback;)I", "GetSyncReset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_ResetCallback_Handler")]
		public virtual unsafe int SyncReset (global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IResetCallback p0)
		{
			// Caches the syncReset method ID and sends the callback as one JValue object argument.
			// Dispatch is virtual or nonvirtual by the usual ThresholdType check.
			if (id_syncReset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_ResetCallback_ == IntPtr.Zero)
				id_syncReset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_ResetCallback_ = JNIEnv.GetMethodID (class_ref, "syncReset", "(Lcom/tencent/mm/sdk/platformtools/MMHandlerThread$ResetCallback;)I");
			try {
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_syncReset_Lcom_tencent_mm_sdk_platformtools_MMHandlerThread_ResetCallback_, new JValue (p0));
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "syncReset", "(Lcom/tencent/mm/sdk/platformtools/MMHandlerThread$ResetCallback;)I"), new JValue (p0));
			} finally {
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/interface[@name='MMHandlerThread.IWaitWorkThread']"
		[Register ("com/tencent/mm/sdk/platformtools/MMHandlerThread$IWaitWorkThread", "", "Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread/IWaitWorkThreadInvoker")]
		public partial interface IWaitWorkThread : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/interface[@name='MMHandlerThread.IWaitWorkThread']/method[@name='doInBackground' and count(parameter)=0]"
			[Register ("doInBackground", "()Z", "GetDoInBackgroundHandler:Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread/IWaitWorkThreadInvoker, ShareSDKCol")]
			bool DoInBackground ();
		
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/interface[@name='MMHandlerThread.IWaitWorkThread']/method[@name='onPostExecute' and count(parameter)=0]"
			[Register ("onPostExecute", "()Z", "GetOnPostExecuteHandler:Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread/IWaitWorkThreadInvoker, ShareSDKCol")]
			bool OnPostExecute ();
		
		}

		/// <summary>
		/// Lets a Java object that implements the Java IWaitWorkThread interface be used as the
		/// managed interface. The interface's Register attribute names this class, so wrapping such
		/// a handle builds an invoker whose methods call into that Java object.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/MMHandlerThread$IWaitWorkThread", DoNotGenerateAcw=true)]
		internal class IWaitWorkThreadInvoker : global::Java.Lang.Object, global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IWaitWorkThread {

			/// <summary>
			/// Interface class reference, found once when the type is initialized; only Validate
			/// uses it, for the instance check.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/MMHandlerThread$IWaitWorkThread");
			/// <summary>
			/// Per-instance global reference to the wrapped object's own class. Method lookups and
			/// ThresholdClass use it, and Dispose releases it.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Wraps a handle as IWaitWorkThread; an existing managed peer is reused, otherwise the
			/// runtime builds an invoker.
			/// </summary>
			public static global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IWaitWorkThread GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IWaitWorkThread> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, before the handle is taken. An object that
			/// does not implement the interface is rejected with InvalidCastException naming its
			/// Java class, and no wrapper is built around it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.platformtools.MMHandlerThread.IWaitWorkThread"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference before base disposal. Zeroing it makes a second
			/// Dispose skip the delete instead of freeing the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IWaitWorkThreadInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, valid only in the current native
				// frame. It is promoted to a global reference for the invoker's lifetime, and the
				// local one is deleted so it does not pile up in the local reference table.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Returns the wrapped object's own class rather than the interface.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IWaitWorkThreadInvoker); }
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector cache used when a managed class implements IWaitWorkThread and Java calls
			/// doInBackground on its peer.
			/// </summary>
			static Delegate cb_doInBackground;
#pragma warning restore 0169

			static Delegate GetDoInBackgroundHandler ()
			{
				if (cb_doInBackground == null)
					cb_doInBackground = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_DoInBackground);
				return cb_doInBackground;
			}

			/// <summary>
			/// Recovers the managed implementation behind native__this without taking its reference
			/// and returns its boolean to Java.
			/// </summary>
			static bool n_DoInBackground (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IWaitWorkThread __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IWaitWorkThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.DoInBackground ();
			}

			/// <summary>
			/// Instance field rather than static, because each invoker may wrap a different Java
			/// class and the ID is looked up on that instance's class_ref.
			/// </summary>
			IntPtr id_doInBackground;
			public unsafe bool DoInBackground ()
			{
				if (id_doInBackground == IntPtr.Zero)
					id_doInBackground = JNIEnv.GetMethodID (class_ref, "doInBackground", "()Z");
				try {

					// Plain virtual call: the wrapped Java object is the implementation, so there
					// is no nonvirtual branch.
					return JNIEnv.CallBooleanMethod (Handle, id_doInBackground);
				} finally {
				}
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector cache for onPostExecute, same role as cb_doInBackground.
			/// </summary>
			static Delegate cb_onPostExecute;
#pragma warning restore 0169

			static Delegate GetOnPostExecuteHandler ()
			{
				if (cb_onPostExecute == null)
					cb_onPostExecute = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnPostExecute);
				return cb_onPostExecute;
			}

			/// <summary>
			/// Returns the managed implementation's OnPostExecute result to Java unchanged.
			/// </summary>
			static bool n_OnPostExecute (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IWaitWorkThread __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IWaitWorkThread> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnPostExecute ();
			}

			/// <summary>
			/// Per-instance method ID, looked up on the wrapped object's class on first call.
			/// </summary>
			IntPtr id_onPostExecute;
			public unsafe bool OnPostExecute ()
			{
				if (id_onPostExecute == IntPtr.Zero)
					id_onPostExecute = JNIEnv.GetMethodID (class_ref, "onPostExecute", "()Z");
				try {

					return JNIEnv.CallBooleanMethod (Handle, id_onPostExecute);
				} finally {
				}
			}

		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/interface[@name='MMHandlerThread.ResetCallback']"
		[Register ("com/tencent/mm/sdk/platformtools/MMHandlerThread$ResetCallback", "", "Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread/IResetCallbackInvoker")]
		public partial interface IResetCallback : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MMHandlerThread']/interface[@name='MMHandlerThread.ResetCallback']/method[@name='callback' and count(parameter)=0]"
			[Register ("callback", "()V", "GetCallbackHandler:Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread/IResetCallbackInvoker, ShareSDKCol")]
			void Callback ();
		
		}

		/// <summary>
		/// Same pattern as IWaitWorkThreadInvoker, for the ResetCallback interface with one void
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/MMHandlerThread$ResetCallback", DoNotGenerateAcw=true)]
		internal class IResetCallbackInvoker : global::Java.Lang.Object, global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IResetCallback {

			/// <summary>
			/// Interface class reference, used only by Validate.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/MMHandlerThread$ResetCallback");
			/// <summary>
			/// Global reference to the wrapped object's class, owned by this invoker until Dispose.
			/// </summary>
			IntPtr class_ref;

			public static global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IResetCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IResetCallback> (handle, transfer);
			}

			/// <summary>
			/// Rejects any handle whose object does not implement ResetCallback, before the base
			/// constructor takes it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.platformtools.MMHandlerThread.ResetCallback"));
				return handle;
			}

			/// <summary>
			/// Frees the class global reference once; the zeroed field guards against a repeat
			/// delete.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Promotes the object's class to a global reference and drops the short-lived local
			/// one.
			/// </summary>
			public IResetCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IResetCallbackInvoker); }
			}

#pragma warning disable 0169
			/// <summary>
			/// Connector cache for callback, used when a managed class implements IResetCallback.
			/// </summary>
			static Delegate cb_callback;
#pragma warning restore 0169

			static Delegate GetCallbackHandler ()
			{
				if (cb_callback == null)
					cb_callback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Callback);
				return cb_callback;
			}

			/// <summary>
			/// Java-to-managed path: it finds the managed implementation and runs its Callback; no
			/// value returns.
			/// </summary>
			static void n_Callback (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IResetCallback __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MMHandlerThread.IResetCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Callback ();
			}

			/// <summary>
			/// Resolved lazily on this instance's class_ref.
			/// </summary>
			IntPtr id_callback;
			public unsafe void Callback ()
			{
				if (id_callback == IntPtr.Zero)
					id_callback = JNIEnv.GetMethodID (class_ref, "callback", "()V");
				try {
					// Virtual void call into the wrapped Java object.
					JNIEnv.CallVoidMethod (Handle, id_callback);
				} finally {
				}
			}

		}
	}
}
