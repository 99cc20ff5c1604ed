/*
 * Declares the managed form of the Java geofence trigger listener: two callbacks, exit and
 * trigger, each with a single string. An invoker lets a Java object implementing that listener be
 * called from managed code. In the Java-to-managed direction, the static n_ bridges find the
 * managed listener and pass the string on. In the managed-to-Java direction, the invoker's methods
 * look up IDs on the wrapped object's class and pass a temporary Java string. Two event-args
 * classes carry the string to .NET handlers.
 */
using System;
using Android.Runtime;

namespace Com.Baidu.Location
{
	public partial class GeofenceClient {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/interface[@name='GeofenceClient.OnGeofenceTriggerListener']"
	[Register ("com/baidu/location/GeofenceClient$OnGeofenceTriggerListener", "", "Com.Baidu.Location.GeofenceClient/IOnGeofenceTriggerListenerInvoker")]
	public partial interface IOnGeofenceTriggerListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/interface[@name='GeofenceClient.OnGeofenceTriggerListener']/method[@name='onGeofenceExit' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onGeofenceExit", "(Ljava/lang/String;)V", "GetOnGeofenceExit_Ljava_lang_String_Handler:Com.Baidu.Location.GeofenceClient/IOnGeofenceTriggerListenerInvoker, SELVADEX.BindLibBDLoc.Droid")]
		void OnGeofenceExit (string p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/interface[@name='GeofenceClient.OnGeofenceTriggerListener']/method[@name='onGeofenceTrigger' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onGeofenceTrigger", "(Ljava/lang/String;)V", "GetOnGeofenceTrigger_Ljava_lang_String_Handler:Com.Baidu.Location.GeofenceClient/IOnGeofenceTriggerListenerInvoker, SELVADEX.BindLibBDLoc.Droid")]
		void OnGeofenceTrigger (string p0);
		
	}

	/// <summary>
	/// Wraps a Java object that implements the trigger listener so managed code can call
	/// OnGeofenceExit and OnGeofenceTrigger on it.
	/// </summary>
	[global::Android.Runtime.Register ("com/baidu/location/GeofenceClient$OnGeofenceTriggerListener", DoNotGenerateAcw=true)]
	internal class IOnGeofenceTriggerListenerInvoker : global::Java.Lang.Object, IOnGeofenceTriggerListener {
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/baidu/location/GeofenceClient$OnGeofenceTriggerListener"); 
		IntPtr class_ref;

		public static IOnGeofenceTriggerListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient.IOnGeofenceTriggerListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base stores the handle, so a Java object that is not a trigger listener
		/// fails with InvalidCastException before it is wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.baidu.location.GeofenceClient.OnGeofenceTriggerListener"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference once, zeroes the field so a repeated Dispose is
		/// harmless, then hands off to the base.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Keeps a global reference to the object's own class, so both callback IDs can be looked
		/// up on it later; the temporary local reference is deleted immediately.
		/// </summary>
		public IOnGeofenceTriggerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Reporting the instance's class and the invoker type as the threshold keeps dispatch on
		/// the direct virtual path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOnGeofenceTriggerListenerInvoker); }
		}

		/// <summary>
		/// Delegate used when Java calls onGeofenceExit on a managed listener implementation.
		/// </summary>
		static Delegate cb_onGeofenceExit_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnGeofenceExit_Ljava_lang_String_Handler ()
		{
			if (cb_onGeofenceExit_Ljava_lang_String_ == null)
				cb_onGeofenceExit_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnGeofenceExit_Ljava_lang_String_);
			return cb_onGeofenceExit_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the Java string without taking ownership, so the caller's reference stays valid,
		/// then forwards it to the managed OnGeofenceExit.
		/// </summary>
		static void n_OnGeofenceExit_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Baidu.Location.GeofenceClient.IOnGeofenceTriggerListener __this = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient.IOnGeofenceTriggerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnGeofenceExit (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached per instance because the ID comes from this object's class_ref rather than a
		/// shared class.
		/// </summary>
		IntPtr id_onGeofenceExit_Ljava_lang_String_;
		public void OnGeofenceExit (string p0)
		{
			if (id_onGeofenceExit_Ljava_lang_String_ == IntPtr.Zero)
				id_onGeofenceExit_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onGeofenceExit", "(Ljava/lang/String;)V");
			// A temporary Java string is created for p0 and its local reference is freed after the
			// call, so repeated callbacks do not pile up references.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onGeofenceExit_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate used when Java calls onGeofenceTrigger on a managed listener implementation.
		/// </summary>
		static Delegate cb_onGeofenceTrigger_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnGeofenceTrigger_Ljava_lang_String_Handler ()
		{
			if (cb_onGeofenceTrigger_Ljava_lang_String_ == null)
				cb_onGeofenceTrigger_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnGeofenceTrigger_Ljava_lang_String_);
			return cb_onGeofenceTrigger_Ljava_lang_String_;
		}

		/// <summary>
		/// Same as the exit bridge, but calls OnGeofenceTrigger.
		/// </summary>
		static void n_OnGeofenceTrigger_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Baidu.Location.GeofenceClient.IOnGeofenceTriggerListener __this = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient.IOnGeofenceTriggerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnGeofenceTrigger (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance cached ID, for the same reason as the exit callback's ID.
		/// </summary>
		IntPtr id_onGeofenceTrigger_Ljava_lang_String_;
		public void OnGeofenceTrigger (string p0)
		{
			if (id_onGeofenceTrigger_Ljava_lang_String_ == IntPtr.Zero)
				id_onGeofenceTrigger_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onGeofenceTrigger", "(Ljava/lang/String;)V");
			// Same temporary-string handling as OnGeofenceExit.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onGeofenceTrigger_Ljava_lang_String_, new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
	}

	public partial class GeofenceClient {

		public partial class GeofenceExitEventArgs : global::System.EventArgs {

			/// <summary>
			/// Carries the string from an exit callback to event subscribers, read-only once built.
			/// </summary>
			public GeofenceExitEventArgs (string p0)
			{
				this.p0 = p0;
			}

			string p0;
			public string P0 {
				get { return p0; }
			}
		}

		public partial class GeofenceTriggerEventArgs : global::System.EventArgs {

			/// <summary>
			/// Carries the string from a trigger callback to event subscribers, read-only once
			/// built.
			/// </summary>
			public GeofenceTriggerEventArgs (string p0)
			{
				this.p0 = p0;
			}

			string p0;
			public string P0 {
				get { return p0; }
			}
		}
	}
}
