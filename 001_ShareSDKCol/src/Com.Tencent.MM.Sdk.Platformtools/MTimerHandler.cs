/*
 * Exposes a Java Android Handler subclass and its nested callback interface to C# through JNI. The
 * constructors create the Java peer and bind its handle. StartTimer, StopTimer and Stopped look up
 * Java method IDs on first use, cache them, and then call those Java methods on the peer. Each
 * static n_ method, reached through its Get...Handler factory, lets Java call into a C# override
 * by finding the managed wrapper from the native this pointer. ICallBackInvoker wraps a Java
 * object implementing the callback interface so C# can call OnTimerExpired on it.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

	namespace Com.Tencent.MM.Sdk.Platformtools {
		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MTimerHandler']"
		[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/MTimerHandler", DoNotGenerateAcw=true)]
		public class MTimerHandler : global::Android.OS.Handler {
			/// <summary>
			/// Cached Java class reference. It stays zero until class_ref is first read and is then
			/// reused by every later read.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					// The field is passed by ref so the lookup result is stored in
					// java_class_handle rather than repeated on each access.
					return JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/MTimerHandler", ref java_class_handle);
				}
			}

			/// <summary>
			/// The methods below compare ThresholdType with GetType() to choose between a virtual
			/// and a non-virtual Java call.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (MTimerHandler); }
			}


			/// <summary>
			/// Used by the runtime to wrap an existing Java object. The transfer value says whether
			/// the wrapper takes over the given reference.
			/// </summary>
			protected MTimerHandler (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{}

			/// <summary>
			/// Constructor method ID, filled on the first construction of an exact MTimerHandler
			/// and shared by later ones.
			/// </summary>
			static IntPtr id_ctor_Landroid_os_Looper_Lcom_tencent_mm_sdk_platformtools_MTimerHandler_CallBack_Z;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MTimerHandler']/constructor[@name='MTimerHandler' and count(parameter)=3 and parameter[1][@type='android.os.Looper'] and parameter[2][@type='com.tencent.mm.sdk.platformtools.MTimerHandler.CallBack'] and parameter[3][@type='boolean']]"
			[Register (".ctor", "(Landroid/os/Looper;Lcom/tencent/mm/sdk/platformtools/MTimerHandler$CallBack;Z)V", "")]
			public MTimerHandler (global::Android.OS.Looper p0, global::Com.Tencent.MM.Sdk.Platformtools.MTimerHandler.ICallBack p1, bool p2)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A non-zero Handle means a Java peer already exists, for example when Java
				// created the object, so no second Java instance is made.
				if (Handle != IntPtr.Zero)
					return;
				// For a C# subclass, the instance is created from the managed type so the
				// subclass's own Java peer class is used. The signature string is passed instead
				// of the cached ID, which belongs to the base class.
				if (GetType () != typeof (MTimerHandler)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/os/Looper;Lcom/tencent/mm/sdk/platformtools/MTimerHandler$CallBack;Z)V", new JValue (p0), new JValue (p1), new JValue (p2)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/os/Looper;Lcom/tencent/mm/sdk/platformtools/MTimerHandler$CallBack;Z)V", new JValue (p0), new JValue (p1), new JValue (p2));
					return;
				}

				// Lazy lookup, so the JNI method ID is resolved once per process for this
				// overload.
				if (id_ctor_Landroid_os_Looper_Lcom_tencent_mm_sdk_platformtools_MTimerHandler_CallBack_Z == IntPtr.Zero)
					id_ctor_Landroid_os_Looper_Lcom_tencent_mm_sdk_platformtools_MTimerHandler_CallBack_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/os/Looper;Lcom/tencent/mm/sdk/platformtools/MTimerHandler$CallBack;Z)V");
				// SetHandle runs before FinishCreateInstance invokes the Java constructor, so
				// Handle is already set during that constructor. TransferLocalRef hands the new
				// local reference to this wrapper.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_os_Looper_Lcom_tencent_mm_sdk_platformtools_MTimerHandler_CallBack_Z, new JValue (p0), new JValue (p1), new JValue (p2)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_os_Looper_Lcom_tencent_mm_sdk_platformtools_MTimerHandler_CallBack_Z, new JValue (p0), new JValue (p1), new JValue (p2));
			}

			static IntPtr id_ctor_Lcom_tencent_mm_sdk_platformtools_MTimerHandler_CallBack_Z;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MTimerHandler']/constructor[@name='MTimerHandler' and count(parameter)=2 and parameter[1][@type='com.tencent.mm.sdk.platformtools.MTimerHandler.CallBack'] and parameter[2][@type='boolean']]"
			[Register (".ctor", "(Lcom/tencent/mm/sdk/platformtools/MTimerHandler$CallBack;Z)V", "")]
			public MTimerHandler (global::Com.Tencent.MM.Sdk.Platformtools.MTimerHandler.ICallBack p0, bool p1)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same steps as the three-argument constructor, with the bool passed as the second
				// JValue.
				if (Handle != IntPtr.Zero)
					return;
				if (GetType () != typeof (MTimerHandler)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Lcom/tencent/mm/sdk/platformtools/MTimerHandler$CallBack;Z)V", new JValue (p0), new JValue (p1)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/tencent/mm/sdk/platformtools/MTimerHandler$CallBack;Z)V", new JValue (p0), new JValue (p1));
					return;
				}

				if (id_ctor_Lcom_tencent_mm_sdk_platformtools_MTimerHandler_CallBack_Z == IntPtr.Zero)
					id_ctor_Lcom_tencent_mm_sdk_platformtools_MTimerHandler_CallBack_Z = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/tencent/mm/sdk/platformtools/MTimerHandler$CallBack;Z)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_tencent_mm_sdk_platformtools_MTimerHandler_CallBack_Z, new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_tencent_mm_sdk_platformtools_MTimerHandler_CallBack_Z, new JValue (p0), new JValue (p1));
			}

			/// <summary>
			/// Cached method ID for startTimer(J)V, shared by all instances.
			/// </summary>
			static IntPtr id_startTimer_J;
			/// <summary>
			/// Delegate created once by GetStartTimer_JHandler and then reused, so JNI registration
			/// always receives the same instance.
			/// </summary>
			static Delegate cb_startTimer_J;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute on StartTimer, which lets the runtime find the
			/// native entry point for overrides.
			/// </summary>
			static Delegate GetStartTimer_JHandler ()
			{
				if (cb_startTimer_J == null)
					cb_startTimer_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_StartTimer_J);
				return cb_startTimer_J;
			}

			/// <summary>
			/// Java reaches this when a C# subclass overrides StartTimer. DoNotTransfer finds the
			/// wrapper without taking over Java's reference, and the virtual call then runs the
			/// override.
			/// </summary>
			static void n_StartTimer_J (IntPtr jnienv, IntPtr native__this, long p0)
			{
				global::Com.Tencent.MM.Sdk.Platformtools.MTimerHandler __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MTimerHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.StartTimer (p0);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MTimerHandler']/method[@name='startTimer' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("startTimer", "(J)V", "GetStartTimer_JHandler")]
			public virtual void StartTimer (long p0)
			{
				// Lazy ID lookup, which is only used on the exact-type path below.
				if (id_startTimer_J == IntPtr.Zero)
					id_startTimer_J = JNIEnv.GetMethodID (class_ref, "startTimer", "(J)V");
				// For an exact MTimerHandler, a normal virtual call is made. For a subclass, a
				// non-virtual call on ThresholdClass runs the Java implementation, so
				// base.StartTimer from an override does not re-enter that override. That path
				// looks up its method ID on every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_startTimer_J, new JValue (p0));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startTimer", "(J)V"), new JValue (p0));
			}

			/// <summary>
			/// Cached method ID for stopTimer()V.
			/// </summary>
			static IntPtr id_stopTimer;
			static Delegate cb_stopTimer;
#pragma warning disable 0169
			static Delegate GetStopTimerHandler ()
			{
				// Built on first request and kept for all later registrations.
				if (cb_stopTimer == null)
					cb_stopTimer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopTimer);
				return cb_stopTimer;
			}

			static void n_StopTimer (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.MM.Sdk.Platformtools.MTimerHandler __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MTimerHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Dispatches virtually, so a C# override of StopTimer is the code that runs.
				__this.StopTimer ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MTimerHandler']/method[@name='stopTimer' and count(parameter)=0]"
			[Register ("stopTimer", "()V", "GetStopTimerHandler")]
			public virtual void StopTimer ()
			{
				if (id_stopTimer == IntPtr.Zero)
					id_stopTimer = JNIEnv.GetMethodID (class_ref, "stopTimer", "()V");
				// Same virtual versus non-virtual choice as StartTimer.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_stopTimer);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopTimer", "()V"));
			}

			/// <summary>
			/// Cached method ID for the boolean query stopped()Z.
			/// </summary>
			static IntPtr id_stopped;
			static Delegate cb_stopped;
#pragma warning disable 0169
			static Delegate GetStoppedHandler ()
			{
				if (cb_stopped == null)
					cb_stopped = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_Stopped);
				return cb_stopped;
			}

			static bool n_Stopped (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Tencent.MM.Sdk.Platformtools.MTimerHandler __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MTimerHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The bool from the C# method is returned to Java as the JNI boolean result.
				return __this.Stopped ();
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MTimerHandler']/method[@name='stopped' and count(parameter)=0]"
			[Register ("stopped", "()Z", "GetStoppedHandler")]
			public virtual bool Stopped ()
			{
				if (id_stopped == IntPtr.Zero)
					id_stopped = JNIEnv.GetMethodID (class_ref, "stopped", "()Z");
				// Same dispatch rule as the other methods. The Java boolean result is returned
				// unchanged.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_stopped);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopped", "()Z"));
			}

			/// <summary>
			/// Named in the Register attribute on ICallBack, so the runtime uses this class to wrap
			/// Java CallBack objects that have no C# implementation.
			/// </summary>
			[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/MTimerHandler$CallBack", DoNotGenerateAcw=true)]
			internal class ICallBackInvoker : global::Java.Lang.Object, global::Com.Tencent.MM.Sdk.Platformtools.MTimerHandler.ICallBack {
				/// <summary>
				/// Resolved once when the type is initialised. Only Validate uses it.
				/// </summary>
				static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/MTimerHandler$CallBack");
				/// <summary>
				/// Global reference to the wrapped object's actual Java class. It is used for
				/// method lookups and as ThresholdClass, and is released in Dispose.
				/// </summary>
				IntPtr class_ref;

				public static global::Com.Tencent.MM.Sdk.Platformtools.MTimerHandler.ICallBack GetObject (IntPtr handle, JniHandleOwnership transfer)
				{
					// Returns an existing or new managed wrapper for the handle, with ownership
					// following transfer.
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MTimerHandler.ICallBack> (handle, transfer);
				}

				/// <summary>
				/// Runs inside the base constructor call, so a handle of the wrong Java type throws
				/// InvalidCastException before any wrapper state is set.
				/// </summary>
				static IntPtr Validate (IntPtr handle)
				{
					if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
						throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
									JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.platformtools.MTimerHandler.CallBack"));
					return handle;
				}

				/// <summary>
				/// The global class reference is deleted at most once. Zeroing it keeps a repeated
				/// Dispose from deleting it again.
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
					// GetObjectClass returns a local reference, which is made global so it stays
					// valid after the current JNI frame, and the local one is then freed.
					IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
					this.class_ref = JNIEnv.NewGlobalRef (local_ref);
					JNIEnv.DeleteLocalRef (local_ref);
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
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
				/// Java calls this when it invokes onTimerExpired on a C# ICallBack implementation.
				/// The managed bool becomes the Java return value.
				/// </summary>
				static bool n_OnTimerExpired (IntPtr jnienv, IntPtr native__this)
				{
					global::Com.Tencent.MM.Sdk.Platformtools.MTimerHandler.ICallBack __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.MTimerHandler.ICallBack> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
					return __this.OnTimerExpired ();
				}
#pragma warning restore 0169

				/// <summary>
				/// Kept per instance because it is looked up against this object's own class_ref
				/// rather than a shared class.
				/// </summary>
				IntPtr id_onTimerExpired;
				public bool OnTimerExpired ()
				{
					if (id_onTimerExpired == IntPtr.Zero)
						id_onTimerExpired = JNIEnv.GetMethodID (class_ref, "onTimerExpired", "()Z");
					// This is always a virtual call, so the Java object's own onTimerExpired runs.
					return JNIEnv.CallBooleanMethod  (Handle, id_onTimerExpired);
				}

			}

			// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MTimerHandler']/interface[@name='MTimerHandler.CallBack']"
			[Register ("com/tencent/mm/sdk/platformtools/MTimerHandler$CallBack", "", "Com.Tencent.MM.Sdk.Platformtools.MTimerHandler/ICallBackInvoker")]
			public interface ICallBack : IJavaObject {

				// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='MTimerHandler']/interface[@name='MTimerHandler.CallBack']/method[@name='onTimerExpired' and count(parameter)=0]"
				[Register ("onTimerExpired", "()Z", "GetOnTimerExpiredHandler:Com.Tencent.MM.Sdk.Platformtools.MTimerHandler/ICallBackInvoker, ShareSDKCol")]
				bool OnTimerExpired ();

			}
		}
	}
