/*
 * Declares the managed form of the Java callback that reports removal of geofences by request ids,
 * with an int and a string array. It also provides an invoker for Java objects that implement the
 * callback, and an event-args class holding both values. Unlike the string callbacks, the array
 * crosses JNI as a copy, so each direction copies elements back after the call. That way, changes
 * the receiver makes to array entries are visible to the caller.
 */
using System;
using Android.Runtime;

namespace Com.Baidu.Location
{
	public partial class GeofenceClient {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/interface[@name='GeofenceClient.OnRemoveBDGeofencesResultListener']"
	[Register ("com/baidu/location/GeofenceClient$OnRemoveBDGeofencesResultListener", "", "Com.Baidu.Location.GeofenceClient/IOnRemoveBDGeofencesResultListenerInvoker")]
	public partial interface IOnRemoveBDGeofencesResultListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/interface[@name='GeofenceClient.OnRemoveBDGeofencesResultListener']/method[@name='onRemoveBDGeofencesByRequestIdsResult' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String[]']]"
		[Register ("onRemoveBDGeofencesByRequestIdsResult", "(I[Ljava/lang/String;)V", "GetOnRemoveBDGeofencesByRequestIdsResult_IarrayLjava_lang_String_Handler:Com.Baidu.Location.GeofenceClient/IOnRemoveBDGeofencesResultListenerInvoker, SELVADEX.BindLibBDLoc.Droid")]
		void OnRemoveBDGeofencesByRequestIdsResult (int p0, string[] p1);
		
	}

	/// <summary>
	/// Wraps a Java object that implements the removal listener so managed code can call it.
	/// </summary>
	[global::Android.Runtime.Register ("com/baidu/location/GeofenceClient$OnRemoveBDGeofencesResultListener", DoNotGenerateAcw=true)]
	internal class IOnRemoveBDGeofencesResultListenerInvoker : global::Java.Lang.Object, IOnRemoveBDGeofencesResultListener {
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/baidu/location/GeofenceClient$OnRemoveBDGeofencesResultListener"); 
		IntPtr class_ref;

		public static IOnRemoveBDGeofencesResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient.IOnRemoveBDGeofencesResultListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Refuses, with InvalidCastException, any handle whose Java object is not this
			// listener type, before the base takes it.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.baidu.location.GeofenceClient.OnRemoveBDGeofencesResultListener"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference exactly once and zeroes it before base disposal.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Promotes the object's class to a global reference for later ID lookups and drops the
		/// local reference.
		/// </summary>
		public IOnRemoveBDGeofencesResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Instance class and invoker type as threshold, so calls take the direct virtual path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return this.class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IOnRemoveBDGeofencesResultListenerInvoker); }
		}

		/// <summary>
		/// Delegate used when Java calls onRemoveBDGeofencesByRequestIdsResult on a managed
		/// listener.
		/// </summary>
		static Delegate cb_onRemoveBDGeofencesByRequestIdsResult_IarrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetOnRemoveBDGeofencesByRequestIdsResult_IarrayLjava_lang_String_Handler ()
		{
			if (cb_onRemoveBDGeofencesByRequestIdsResult_IarrayLjava_lang_String_ == null)
				cb_onRemoveBDGeofencesByRequestIdsResult_IarrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnRemoveBDGeofencesByRequestIdsResult_IarrayLjava_lang_String_);
			return cb_onRemoveBDGeofencesByRequestIdsResult_IarrayLjava_lang_String_;
		}

		/// <summary>
		/// GetArray builds a managed copy of the Java String[]. After the listener runs, CopyArray
		/// writes that copy back into the Java array, so element changes made by the managed code
		/// reach Java. A null array skips the write-back.
		/// </summary>
		static void n_OnRemoveBDGeofencesByRequestIdsResult_IarrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			Com.Baidu.Location.GeofenceClient.IOnRemoveBDGeofencesResultListener __this = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient.IOnRemoveBDGeofencesResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] p1 = (string[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.OnRemoveBDGeofencesByRequestIdsResult (p0, p1);
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance ID, taken from this object's own class.
		/// </summary>
		IntPtr id_onRemoveBDGeofencesByRequestIdsResult_IarrayLjava_lang_String_;
		public void OnRemoveBDGeofencesByRequestIdsResult (int p0, string[] p1)
		{
			if (id_onRemoveBDGeofencesByRequestIdsResult_IarrayLjava_lang_String_ == IntPtr.Zero)
				id_onRemoveBDGeofencesByRequestIdsResult_IarrayLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onRemoveBDGeofencesByRequestIdsResult", "(I[Ljava/lang/String;)V");
			// NewArray creates a Java copy of p1 for the call. Afterwards, CopyArray brings
			// element changes made on the Java side back into p1, and only then is the local
			// reference freed. When p1 is null, the copy-back and deletion are skipped.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onRemoveBDGeofencesByRequestIdsResult_IarrayLjava_lang_String_, new JValue (p0), new JValue (native_p1));
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
	}

	public partial class GeofenceClient {

		public partial class RemoveBDGeofencesResultEventArgs : global::System.EventArgs {

			/// <summary>
			/// Holds the int and the same string array reference it was given. Subscribers see the
			/// array the callback received, not a separate copy.
			/// </summary>
			public RemoveBDGeofencesResultEventArgs (int p0, string[] p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			int p0;
			public int P0 {
				get { return p0; }
			}

			string[] p1;
			public string[] P1 {
				get { return p1; }
			}
		}
	}
}
