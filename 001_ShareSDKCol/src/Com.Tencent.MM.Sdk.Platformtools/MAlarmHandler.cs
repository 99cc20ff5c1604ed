/*
 * Exposes the Java class MAlarmHandler to managed code by forwarding each member through JNI. Fire
 * and InitAlarmBumper go to static Java methods; StartTimer, StopTimer and Stopped go to instance
 * methods; the constructor creates the Java peer from an ICallBack and a flag. Each forwarder
 * caches its JNI method ID in a static field on first use, resolved against the lazily found
 * class_ref. The virtual members also have n_* entry points, so Java can reach a managed
 * subclass's override, and a ThresholdType check picks virtual or nonvirtual dispatch. The nested
 * invokers wrap Java objects that implement CallBack or IBumper but have no managed peer.
 */
using Android.Runtime;
using System;

namespace Com.Tencent.MM.Sdk.Platformtools
{
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/MAlarmHandler", DoNotGenerateAcw=true)]
	public class MAlarmHandler : global::Java.Lang.Object {
		/// <summary>
		/// Cache for the JNI class handle. FindClass fills it through the ref parameter on the
		/// first read of class_ref and reuses it afterwards.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/MAlarmHandler", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the virtual members below which Java class and
		/// managed type this wrapper binds, so calls on a subclass instance can be routed to this
		/// class's own Java code.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MAlarmHandler); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		/// JNI reference. The runtime uses this when it needs a managed peer for a handle it
		/// already holds.
		/// </summary>
		protected MAlarmHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Constructor method ID, looked up once and shared by every instance built through the
		/// exact MAlarmHandler type.
		/// </summary>
		static IntPtr id_ctor_Lcom_tencent_mm_sdk_platformtools_MAlarmHandler_CallBack_Z;
		[Register (".ctor", "(Lcom/tencent/mm/sdk/platformtools/MAlarmHandler$CallBack;Z)V", "")]
		public unsafe MAlarmHandler (global::Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler.ICallBack p0, bool p1)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java peer already exists, for example when Java created
			// the object and the runtime is building its managed side, so a second peer must not
			// be created.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments are packed as JNI values; p0 crosses as a reference to the callback's
			// Java object.
			JValue[] __args = new JValue [2];
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1);
			// For a managed subclass, the instance is created from GetType(), so the Java class
			// registered for that subclass is built instead of plain MAlarmHandler; the
			// constructor is found by signature rather than through the cached ID.
			if (GetType () != typeof (MAlarmHandler)) {
				// TransferLocalRef hands the new local reference to this wrapper, which then owns
				// it.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/tencent/mm/sdk/platformtools/MAlarmHandler$CallBack;Z)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/tencent/mm/sdk/platformtools/MAlarmHandler$CallBack;Z)V", __args);
				return;
			}

			// Exact-type path: the constructor ID is looked up on the first construction and
			// reused after that.
			if (id_ctor_Lcom_tencent_mm_sdk_platformtools_MAlarmHandler_CallBack_Z == IntPtr.Zero)
				id_ctor_Lcom_tencent_mm_sdk_platformtools_MAlarmHandler_CallBack_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/tencent/mm/sdk/platformtools/MAlarmHandler$CallBack;Z)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_tencent_mm_sdk_platformtools_MAlarmHandler_CallBack_Z, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_tencent_mm_sdk_platformtools_MAlarmHandler_CallBack_Z, __args);
		}

		static IntPtr id_fire;
		[Register ("fire", "()J", "")]
		public static unsafe long Fire ()
		{
			// Calls the static Java fire() and returns its long result unchanged.
			if (id_fire == IntPtr.Zero)
				id_fire = JNIEnv.GetStaticMethodID (class_ref, "fire", "()J");
			try {
				return JNIEnv.CallStaticLongMethod (class_ref, id_fire);
			} finally {
			}
		}

		static IntPtr id_initAlarmBumper_Lcom_tencent_mm_sdk_platformtools_MAlarmHandler_IBumper_;
		[Register ("initAlarmBumper", "(Lcom/tencent/mm/sdk/platformtools/MAlarmHandler$IBumper;)V", "")]
		public static unsafe void InitAlarmBumper (global::Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler.IBumper p0)
		{
			// Passes the bumper's Java object to the static initAlarmBumper; the method ID is
			// cached after the first call.
			if (id_initAlarmBumper_Lcom_tencent_mm_sdk_platformtools_MAlarmHandler_IBumper_ == IntPtr.Zero)
				id_initAlarmBumper_Lcom_tencent_mm_sdk_platformtools_MAlarmHandler_IBumper_ = JNIEnv.GetStaticMethodID (class_ref, "initAlarmBumper", "(Lcom/tencent/mm/sdk/platformtools/MAlarmHandler$IBumper;)V");
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallStaticVoidMethod  (class_ref, id_initAlarmBumper_Lcom_tencent_mm_sdk_platformtools_MAlarmHandler_IBumper_, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached so the same native entry point is handed out each time Java binds startTimer to a
		/// managed override.
		/// </summary>
		static Delegate cb_startTimer_J;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on StartTimer; the runtime calls it to get the delegate
		/// it registers as the native startTimer for managed subclasses.
		/// </summary>
		static Delegate GetStartTimer_JHandler ()
		{
			if (cb_startTimer_J == null)
				cb_startTimer_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_StartTimer_J);
			return cb_startTimer_J;
		}

		/// <summary>
		/// Entry from Java: finds the managed object behind native__this without taking ownership
		/// of the reference, then calls its StartTimer, which may be an override.
		/// </summary>
		static void n_StartTimer_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartTimer (p0);
		}
#pragma warning restore 0169

		static IntPtr id_startTimer_J;
		[Register ("startTimer", "(J)V", "GetStartTimer_JHandler")]
		public virtual unsafe void StartTimer (long p0)
		{
			if (id_startTimer_J == IntPtr.Zero)
				id_startTimer_J = JNIEnv.GetMethodID (class_ref, "startTimer", "(J)V");
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (p0);
				// An exact MAlarmHandler gets a normal virtual Java call. For a subclass, a
				// virtual call would reach the Java stub that calls the managed override again, so
				// a base call from that override would loop; the nonvirtual call runs
				// MAlarmHandler's own startTimer instead. That branch looks up the method ID on
				// every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startTimer_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startTimer", "(J)V"), __args);
			} finally {
			}
		}

		static Delegate cb_stopTimer;
#pragma warning disable 0169
		static Delegate GetStopTimerHandler ()
		{
			if (cb_stopTimer == null)
				cb_stopTimer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopTimer);
			return cb_stopTimer;
		}

		/// <summary>
		/// Java-to-managed entry for stopTimer, dispatching to the possibly overridden StopTimer.
		/// </summary>
		static void n_StopTimer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopTimer ();
		}
#pragma warning restore 0169

		static IntPtr id_stopTimer;
		[Register ("stopTimer", "()V", "GetStopTimerHandler")]
		public virtual unsafe void StopTimer ()
		{
			if (id_stopTimer == IntPtr.Zero)
				id_stopTimer = JNIEnv.GetMethodID (class_ref, "stopTimer", "()V");
			try {
				// Same dispatch choice as StartTimer, with no arguments.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stopTimer);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopTimer", "()V"));
			} finally {
			}
		}

		static Delegate cb_stopped;
#pragma warning disable 0169
		static Delegate GetStoppedHandler ()
		{
			if (cb_stopped == null)
				cb_stopped = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Stopped);
			return cb_stopped;
		}

		/// <summary>
		/// Returns the managed Stopped() result to Java as its boolean.
		/// </summary>
		static bool n_Stopped (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Stopped ();
		}
#pragma warning restore 0169

		static IntPtr id_stopped;
		[Register ("stopped", "()Z", "GetStoppedHandler")]
		public virtual unsafe bool Stopped ()
		{
			if (id_stopped == IntPtr.Zero)
				id_stopped = JNIEnv.GetMethodID (class_ref, "stopped", "()Z");
			try {
				// Either path returns the Java boolean; for subclasses the nonvirtual call runs
				// MAlarmHandler's own stopped.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_stopped);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopped", "()Z"));
			} finally {
			}
		}

		/// <summary>
		/// Mirrors the Java constant NEXT_FIRE_INTERVAL; the value equals long.MaxValue.
		/// </summary>
		[global::Android.Runtime.RegisterAttribute ("NEXT_FIRE_INTERVAL")]
		public const long NextFireInterval = (long) 9223372036854775807;


		/// <summary>
		/// Wraps a Java object that implements CallBack but has no managed peer, so managed code
		/// can call onTimerExpired on it through ICallBack.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/MAlarmHandler$CallBack", DoNotGenerateAcw=true)]
		internal class ICallBackInvoker : global::Java.Lang.Object, ICallBack {
			/// <summary>
			/// Looked up once when the type is initialised; Validate checks incoming handles
			/// against it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/MAlarmHandler$CallBack");

			/// <summary>
			/// Global reference to the wrapped object's runtime class, owned by this invoker and
			/// released in Dispose.
			/// </summary>
			IntPtr class_ref;

			public static ICallBack GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<ICallBack> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor takes the handle. A handle whose object does not
			/// implement CallBack fails with InvalidCastException naming its actual class instead
			/// of being wrapped.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.platformtools.MAlarmHandler.CallBack"));
				return handle;
			}

			/// <summary>
			/// Deletes the class global reference and clears the field, so a repeated Dispose does
			/// not delete it twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public ICallBackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// The class is read from the object itself because the implementation may be any
				// class. The local reference is promoted to a global one so it stays valid after
				// this call, and then the local one is freed.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (ICallBackInvoker); }
			}

			static Delegate cb_onTimerExpired;
#pragma warning disable 0169
			static Delegate GetOnTimerExpiredHandler ()
			{
				if (cb_onTimerExpired == null)
					cb_onTimerExpired = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_OnTimerExpired);
				return cb_onTimerExpired;
			}

			/// <summary>
			/// Java entry for onTimerExpired on a managed ICallBack implementation; its boolean
			/// result goes back to Java.
			/// </summary>
			static bool n_OnTimerExpired (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler.ICallBack __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler.ICallBack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.OnTimerExpired ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Per-instance cache, because the ID is resolved against this object's own runtime
			/// class.
			/// </summary>
			IntPtr id_onTimerExpired;
			public unsafe bool OnTimerExpired ()
			{
				if (id_onTimerExpired == IntPtr.Zero)
					id_onTimerExpired = JNIEnv.GetMethodID (class_ref, "onTimerExpired", "()Z");
				try {
					return JNIEnv.CallBooleanMethod (Handle, id_onTimerExpired);
				} finally {
				}
			}

		}
		
		/// <summary>
		/// The third Register value names ICallBackInvoker as the type used to wrap a Java CallBack
		/// that has no managed peer.
		/// </summary>
		[Register ("com/tencent/mm/sdk/platformtools/MAlarmHandler$CallBack", "", "Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler/ICallBackInvoker")]
		public interface ICallBack : IJavaObject {

			/// <summary>
			/// The handler string tells the runtime where to find the delegate factory when a
			/// managed class implements this interface.
			/// </summary>
			[Register ("onTimerExpired", "()Z", "GetOnTimerExpiredHandler:Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler/ICallBackInvoker, ShareSDKCol")]
			bool OnTimerExpired ();

		}
				
		/// <summary>
		/// Same role as ICallBackInvoker, for Java objects implementing IBumper; it forwards cancel
		/// and prepare.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/MAlarmHandler$IBumper", DoNotGenerateAcw=true)]
		internal class IBumperInvoker : global::Java.Lang.Object, IBumper {
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/MAlarmHandler$IBumper");

			IntPtr class_ref;

			public static IBumper GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IBumper> (handle, transfer);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// Rejects handles whose object is not an IBumper before the base constructor
				// stores them.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
							JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.platformtools.MAlarmHandler.IBumper"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IBumperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// Same class lookup and global-reference promotion as in ICallBackInvoker.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IBumperInvoker); }
			}

			static Delegate cb_cancel;
#pragma warning disable 0169
			static Delegate GetCancelHandler ()
			{
				if (cb_cancel == null)
					cb_cancel = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Cancel);
				return cb_cancel;
			}

			/// <summary>
			/// Java entry for cancel on a managed IBumper implementation.
			/// </summary>
			static void n_Cancel (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler.IBumper __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler.IBumper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Cancel ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached per invoker, since class_ref is this object's runtime class.
			/// </summary>
			IntPtr id_cancel;
			public unsafe void Cancel ()
			{
				if (id_cancel == IntPtr.Zero)
					id_cancel = JNIEnv.GetMethodID (class_ref, "cancel", "()V");
				try {
					JNIEnv.CallVoidMethod (Handle, id_cancel);
				} finally {
				}
			}

			static Delegate cb_prepare;
#pragma warning disable 0169
			static Delegate GetPrepareHandler ()
			{
				if (cb_prepare == null)
					cb_prepare = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Prepare);
				return cb_prepare;
			}

			/// <summary>
			/// Java entry for prepare on a managed IBumper implementation.
			/// </summary>
			static void n_Prepare (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler.IBumper __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler.IBumper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.Prepare ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Cached per invoker, like id_cancel.
			/// </summary>
			IntPtr id_prepare;
			public unsafe void Prepare ()
			{
				if (id_prepare == IntPtr.Zero)
					id_prepare = JNIEnv.GetMethodID (class_ref, "prepare", "()V");
				try {
					JNIEnv.CallVoidMethod (Handle, id_prepare);
				} finally {
				}
			}

		}
		
		/// <summary>
		/// Names IBumperInvoker as the wrapper for Java IBumper objects that have no managed peer.
		/// </summary>
		[Register ("com/tencent/mm/sdk/platformtools/MAlarmHandler$IBumper", "", "Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler/IBumperInvoker")]
		public interface IBumper : IJavaObject {

			[Register ("cancel", "()V", "GetCancelHandler:Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler/IBumperInvoker, ShareSDKCol")]
			void Cancel ();

			[Register ("prepare", "()V", "GetPrepareHandler:Com.Tencent.MM.Sdk.Platformtools.MAlarmHandler/IBumperInvoker, ShareSDKCol")]
			void Prepare ();

		}
	}
}
