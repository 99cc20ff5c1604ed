/*
 * Lets managed code drive a Java geofence client through JNI. Each wrapper member looks up its
 * Java method ID on first use, caches it in a static field, and then calls the Java method on the
 * wrapped handle. When the object is exactly GeofenceClient, the call is virtual. When it is a
 * managed subclass, the call is nonvirtual against ThresholdClass, so a subclass override that
 * calls base reaches the Java code instead of its own override. The static n_ methods and their
 * Get...Handler factories run the other way: Java calls an overridden method, the delegate finds
 * the managed peer and invokes its virtual member. A nested invoker and an event-args class serve
 * the add-result listener.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Com.Baidu.Location
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']"
	[global::Android.Runtime.RegisterAttribute ("com/baidu/location/GeofenceClient", DoNotGenerateAcw=true)]
	public partial class GeofenceClient : global::Java.Lang.Object {
		/// <summary>
		/// Filled by FindClass the first time class_ref is read and reused after that; every
		/// instance and every method ID lookup shares this one class handle.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/baidu/location/GeofenceClient", ref java_class_handle);
			}
		}

		/// <summary>
		/// The base object compares GetType() with ThresholdType to choose between virtual and
		/// nonvirtual dispatch, and uses ThresholdClass as the class for nonvirtual calls.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (GeofenceClient); }
		}

		/// <summary>
		/// Wraps a Java reference that already exists instead of creating a new Java object.
		/// transfer decides whether this object takes over the reference; the n_ bridges use
		/// DoNotTransfer when they look up peers.
		/// </summary>
		protected GeofenceClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/constructor[@name='GeofenceClient' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public GeofenceClient (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so a second Java instance
			// must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass, the Java object is created from the subclass's own
			// registered Java type by name, not from the base class. This lets Java calls on
			// overridden methods route back into managed code. StartCreateInstance allocates the
			// object and FinishCreateInstance runs the context constructor.
			if (GetType () != typeof (GeofenceClient)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
				return;
			}

			// Base-type path: the constructor ID is looked up only on the first construction.
			// SetHandle takes ownership of the local reference before FinishCreateInstance runs
			// the Java constructor with the context.
			if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
		}

		/// <summary>
		/// Delegate that Java calls for isStarted when a managed subclass overrides it. It is built
		/// once and reused, and the Register attribute on IsStarted names GetIsStartedHandler as
		/// its factory.
		/// </summary>
		static Delegate cb_isStarted;
#pragma warning disable 0169
		static Delegate GetIsStartedHandler ()
		{
			if (cb_isStarted == null)
				cb_isStarted = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsStarted);
			return cb_isStarted;
		}

		/// <summary>
		/// Finds the managed peer for the Java this reference without taking ownership of it, then
		/// reads the virtual IsStarted, so a subclass override supplies the value Java receives.
		/// </summary>
		static bool n_IsStarted (IntPtr jnienv, IntPtr native__this)
		{
			GeofenceClient __this = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsStarted;
		}
#pragma warning restore 0169

		static IntPtr id_isStarted;
		public virtual bool IsStarted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/method[@name='isStarted' and count(parameter)=0]"
			[Register ("isStarted", "()Z", "GetIsStartedHandler")]
			get {
				// The base-type ID is cached once. In the subclass branch, the ID is looked up on
				// ThresholdClass on every read and called nonvirtually, which stops a subclass's
				// base call from dispatching back into its own override.
				if (id_isStarted == IntPtr.Zero)
					id_isStarted = JNIEnv.GetMethodID (class_ref, "isStarted", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isStarted);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isStarted", "()Z"));
			}
		}

		/// <summary>
		/// Delegate Java uses to reach an overriding managed AddBDGeofence; it is created on first
		/// request and kept.
		/// </summary>
		static Delegate cb_addBDGeofence_Lcom_baidu_location_BDGeofence_Lcom_baidu_location_GeofenceClient_OnAddBDGeofencesResultListener_;
#pragma warning disable 0169
		static Delegate GetAddBDGeofence_Lcom_baidu_location_BDGeofence_Lcom_baidu_location_GeofenceClient_OnAddBDGeofencesResultListener_Handler ()
		{
			if (cb_addBDGeofence_Lcom_baidu_location_BDGeofence_Lcom_baidu_location_GeofenceClient_OnAddBDGeofencesResultListener_ == null)
				cb_addBDGeofence_Lcom_baidu_location_BDGeofence_Lcom_baidu_location_GeofenceClient_OnAddBDGeofencesResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_AddBDGeofence_Lcom_baidu_location_BDGeofence_Lcom_baidu_location_GeofenceClient_OnAddBDGeofencesResultListener_);
			return cb_addBDGeofence_Lcom_baidu_location_BDGeofence_Lcom_baidu_location_GeofenceClient_OnAddBDGeofencesResultListener_;
		}

		/// <summary>
		/// Wraps the Java this, fence and listener references as managed objects without owning
		/// them, then calls the virtual AddBDGeofence with the fence and listener.
		/// </summary>
		static void n_AddBDGeofence_Lcom_baidu_location_BDGeofence_Lcom_baidu_location_GeofenceClient_OnAddBDGeofencesResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			GeofenceClient __this = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Baidu.Location.IBDGeofence p0 = global::Java.Lang.Object.GetObject<Com.Baidu.Location.IBDGeofence> (native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Baidu.Location.GeofenceClient.IOnAddBDGeofencesResultListener p1 = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient.IOnAddBDGeofencesResultListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.AddBDGeofence (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_addBDGeofence_Lcom_baidu_location_BDGeofence_Lcom_baidu_location_GeofenceClient_OnAddBDGeofencesResultListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/method[@name='addBDGeofence' and count(parameter)=2 and parameter[1][@type='com.baidu.location.BDGeofence'] and parameter[2][@type='com.baidu.location.GeofenceClient.OnAddBDGeofencesResultListener']]"
		[Register ("addBDGeofence", "(Lcom/baidu/location/BDGeofence;Lcom/baidu/location/GeofenceClient$OnAddBDGeofencesResultListener;)V", "GetAddBDGeofence_Lcom_baidu_location_BDGeofence_Lcom_baidu_location_GeofenceClient_OnAddBDGeofencesResultListener_Handler")]
		public virtual void AddBDGeofence (Com.Baidu.Location.IBDGeofence p0, Com.Baidu.Location.GeofenceClient.IOnAddBDGeofencesResultListener p1)
		{
			// The fence and listener are passed to Java as object references. The Java method
			// returns void, so any result is reported through the listener in p1.
			if (id_addBDGeofence_Lcom_baidu_location_BDGeofence_Lcom_baidu_location_GeofenceClient_OnAddBDGeofencesResultListener_ == IntPtr.Zero)
				id_addBDGeofence_Lcom_baidu_location_BDGeofence_Lcom_baidu_location_GeofenceClient_OnAddBDGeofencesResultListener_ = JNIEnv.GetMethodID (class_ref, "addBDGeofence", "(Lcom/baidu/location/BDGeofence;Lcom/baidu/location/GeofenceClient$OnAddBDGeofencesResultListener;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_addBDGeofence_Lcom_baidu_location_BDGeofence_Lcom_baidu_location_GeofenceClient_OnAddBDGeofencesResultListener_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addBDGeofence", "(Lcom/baidu/location/BDGeofence;Lcom/baidu/location/GeofenceClient$OnAddBDGeofencesResultListener;)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Cached static method ID for the Java static method e.
		/// </summary>
		static IntPtr id_e;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/method[@name='e' and count(parameter)=0]"
		[Register ("e", "()J", "")]
		protected static unsafe long E ()
		{
			// Static call, so there is no subclass dispatch choice. The method ID is fetched once
			// with the ()J signature, and the Java long is returned unchanged.
			if (id_e == IntPtr.Zero)
				id_e = JNIEnv.GetStaticMethodID (class_ref, "e", "()J");
			return JNIEnv.CallStaticLongMethod (class_ref, id_e);
		}

		/// <summary>
		/// Delegate used when Java calls registerGeofenceTriggerListener on a managed subclass.
		/// </summary>
		static Delegate cb_registerGeofenceTriggerListener_Lcom_baidu_location_GeofenceClient_OnGeofenceTriggerListener_;
#pragma warning disable 0169
		static Delegate GetRegisterGeofenceTriggerListener_Lcom_baidu_location_GeofenceClient_OnGeofenceTriggerListener_Handler ()
		{
			if (cb_registerGeofenceTriggerListener_Lcom_baidu_location_GeofenceClient_OnGeofenceTriggerListener_ == null)
				cb_registerGeofenceTriggerListener_Lcom_baidu_location_GeofenceClient_OnGeofenceTriggerListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterGeofenceTriggerListener_Lcom_baidu_location_GeofenceClient_OnGeofenceTriggerListener_);
			return cb_registerGeofenceTriggerListener_Lcom_baidu_location_GeofenceClient_OnGeofenceTriggerListener_;
		}

		/// <summary>
		/// Wraps the listener reference without owning it and forwards it to the virtual
		/// RegisterGeofenceTriggerListener.
		/// </summary>
		static void n_RegisterGeofenceTriggerListener_Lcom_baidu_location_GeofenceClient_OnGeofenceTriggerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GeofenceClient __this = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.Baidu.Location.GeofenceClient.IOnGeofenceTriggerListener p0 = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient.IOnGeofenceTriggerListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterGeofenceTriggerListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_registerGeofenceTriggerListener_Lcom_baidu_location_GeofenceClient_OnGeofenceTriggerListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/method[@name='registerGeofenceTriggerListener' and count(parameter)=1 and parameter[1][@type='com.baidu.location.GeofenceClient.OnGeofenceTriggerListener']]"
		[Register ("registerGeofenceTriggerListener", "(Lcom/baidu/location/GeofenceClient$OnGeofenceTriggerListener;)V", "GetRegisterGeofenceTriggerListener_Lcom_baidu_location_GeofenceClient_OnGeofenceTriggerListener_Handler")]
		public virtual void RegisterGeofenceTriggerListener (Com.Baidu.Location.GeofenceClient.IOnGeofenceTriggerListener p0)
		{
			// Uses the same cached-ID and dispatch choice as IsStarted; the listener is passed to
			// Java as an object reference.
			if (id_registerGeofenceTriggerListener_Lcom_baidu_location_GeofenceClient_OnGeofenceTriggerListener_ == IntPtr.Zero)
				id_registerGeofenceTriggerListener_Lcom_baidu_location_GeofenceClient_OnGeofenceTriggerListener_ = JNIEnv.GetMethodID (class_ref, "registerGeofenceTriggerListener", "(Lcom/baidu/location/GeofenceClient$OnGeofenceTriggerListener;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_registerGeofenceTriggerListener_Lcom_baidu_location_GeofenceClient_OnGeofenceTriggerListener_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerGeofenceTriggerListener", "(Lcom/baidu/location/GeofenceClient$OnGeofenceTriggerListener;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate used when Java calls removeBDGeofences on a managed override.
		/// </summary>
		static Delegate cb_removeBDGeofences_Ljava_util_List_Lcom_baidu_location_GeofenceClient_OnRemoveBDGeofencesResultListener_;
#pragma warning disable 0169
		static Delegate GetRemoveBDGeofences_Ljava_util_List_Lcom_baidu_location_GeofenceClient_OnRemoveBDGeofencesResultListener_Handler ()
		{
			if (cb_removeBDGeofences_Ljava_util_List_Lcom_baidu_location_GeofenceClient_OnRemoveBDGeofencesResultListener_ == null)
				cb_removeBDGeofences_Ljava_util_List_Lcom_baidu_location_GeofenceClient_OnRemoveBDGeofencesResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_RemoveBDGeofences_Ljava_util_List_Lcom_baidu_location_GeofenceClient_OnRemoveBDGeofencesResultListener_);
			return cb_removeBDGeofences_Ljava_util_List_Lcom_baidu_location_GeofenceClient_OnRemoveBDGeofencesResultListener_;
		}

		/// <summary>
		/// JavaList.FromJniHandle wraps the incoming Java list as an IList without taking its
		/// reference; it is then passed with the listener to the virtual RemoveBDGeofences.
		/// </summary>
		static void n_RemoveBDGeofences_Ljava_util_List_Lcom_baidu_location_GeofenceClient_OnRemoveBDGeofencesResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			GeofenceClient __this = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.IList p0 = global::Android.Runtime.JavaList.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			Com.Baidu.Location.GeofenceClient.IOnRemoveBDGeofencesResultListener p1 = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient.IOnRemoveBDGeofencesResultListener> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.RemoveBDGeofences (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_removeBDGeofences_Ljava_util_List_Lcom_baidu_location_GeofenceClient_OnRemoveBDGeofencesResultListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/method[@name='removeBDGeofences' and count(parameter)=2 and parameter[1][@type='java.util.List'] and parameter[2][@type='com.baidu.location.GeofenceClient.OnRemoveBDGeofencesResultListener']]"
		[Register ("removeBDGeofences", "(Ljava/util/List;Lcom/baidu/location/GeofenceClient$OnRemoveBDGeofencesResultListener;)V", "GetRemoveBDGeofences_Ljava_util_List_Lcom_baidu_location_GeofenceClient_OnRemoveBDGeofencesResultListener_Handler")]
		public virtual void RemoveBDGeofences (global::System.Collections.IList p0, Com.Baidu.Location.GeofenceClient.IOnRemoveBDGeofencesResultListener p1)
		{
			// The managed list has to be turned into a Java list before either dispatch branch,
			// because JNI only accepts object references.
			if (id_removeBDGeofences_Ljava_util_List_Lcom_baidu_location_GeofenceClient_OnRemoveBDGeofencesResultListener_ == IntPtr.Zero)
				id_removeBDGeofences_Ljava_util_List_Lcom_baidu_location_GeofenceClient_OnRemoveBDGeofencesResultListener_ = JNIEnv.GetMethodID (class_ref, "removeBDGeofences", "(Ljava/util/List;Lcom/baidu/location/GeofenceClient$OnRemoveBDGeofencesResultListener;)V");
			// ToLocalJniHandle creates a local Java reference for the list, which this method owns
			// until the delete below.
			IntPtr native_p0 = global::Android.Runtime.JavaList.ToLocalJniHandle (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_removeBDGeofences_Ljava_util_List_Lcom_baidu_location_GeofenceClient_OnRemoveBDGeofencesResultListener_, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeBDGeofences", "(Ljava/util/List;Lcom/baidu/location/GeofenceClient$OnRemoveBDGeofencesResultListener;)V"), new JValue (native_p0), new JValue (p1));
			// Frees the local reference after the call. Without this, local references would pile
			// up while the thread stays in managed code.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate used when Java calls setInterval on a managed override.
		/// </summary>
		static Delegate cb_setInterval_J;
#pragma warning disable 0169
		static Delegate GetSetInterval_JHandler ()
		{
			if (cb_setInterval_J == null)
				cb_setInterval_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SetInterval_J);
			return cb_setInterval_J;
		}

		/// <summary>
		/// The Java long arrives as a plain long and is passed unchanged to the virtual
		/// SetInterval.
		/// </summary>
		static void n_SetInterval_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			GeofenceClient __this = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetInterval (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setInterval_J;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/method[@name='setInterval' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("setInterval", "(J)V", "GetSetInterval_JHandler")]
		public virtual void SetInterval (long p0)
		{
			// There is no range check here; the value goes straight to Java as a long, so any
			// limit is whatever the Java method enforces.
			if (id_setInterval_J == IntPtr.Zero)
				id_setInterval_J = JNIEnv.GetMethodID (class_ref, "setInterval", "(J)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setInterval_J, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setInterval", "(J)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate used when Java calls start on a managed override.
		/// </summary>
		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Finds the managed peer and calls its virtual Start.
		/// </summary>
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			GeofenceClient __this = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}
#pragma warning restore 0169

		static IntPtr id_start;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler")]
		public virtual void Start ()
		{
			// Uses the cached-ID and dispatch choice shared by every instance method here.
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_start);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()V"));
		}

		/// <summary>
		/// Delegate used when Java calls startGeofenceScann on a managed override.
		/// </summary>
		static Delegate cb_startGeofenceScann;
#pragma warning disable 0169
		static Delegate GetStartGeofenceScannHandler ()
		{
			if (cb_startGeofenceScann == null)
				cb_startGeofenceScann = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StartGeofenceScann);
			return cb_startGeofenceScann;
		}

		/// <summary>
		/// Finds the managed peer and calls its virtual StartGeofenceScann.
		/// </summary>
		static void n_StartGeofenceScann (IntPtr jnienv, IntPtr native__this)
		{
			GeofenceClient __this = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StartGeofenceScann ();
		}
#pragma warning restore 0169

		static IntPtr id_startGeofenceScann;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/method[@name='startGeofenceScann' and count(parameter)=0]"
		[Register ("startGeofenceScann", "()V", "GetStartGeofenceScannHandler")]
		public virtual void StartGeofenceScann ()
		{
			// Same cached-ID lookup and virtual versus nonvirtual choice as the other void
			// methods.
			if (id_startGeofenceScann == IntPtr.Zero)
				id_startGeofenceScann = JNIEnv.GetMethodID (class_ref, "startGeofenceScann", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_startGeofenceScann);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "startGeofenceScann", "()V"));
		}

		/// <summary>
		/// Delegate used when Java calls stop on a managed override.
		/// </summary>
		static Delegate cb_stop;
#pragma warning disable 0169
		static Delegate GetStopHandler ()
		{
			if (cb_stop == null)
				cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
			return cb_stop;
		}

		/// <summary>
		/// Finds the managed peer and calls its virtual Stop.
		/// </summary>
		static void n_Stop (IntPtr jnienv, IntPtr native__this)
		{
			GeofenceClient __this = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
#pragma warning restore 0169

		static IntPtr id_stop;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler")]
		public virtual void Stop ()
		{
			// Same cached-ID lookup and dispatch choice as Start.
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_stop);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stop", "()V"));
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.baidu.location']/class[@name='GeofenceClient']/field[@name='BUNDLE_FOR_GEOFENCE_ID']"
		[Register ("BUNDLE_FOR_GEOFENCE_ID")]
		public const string BundleForGeofenceId = (string) "geofence_id";

		/// <summary>
		/// Invoker that lets a Java object implementing OnAddBDGeofencesResultListener be used as
		/// IOnAddBDGeofencesResultListener. The interface's Register attribute names this type for
		/// that purpose.
		/// </summary>
		[global::Android.Runtime.Register ("com/baidu/location/GeofenceClient$OnAddBDGeofencesResultListener", DoNotGenerateAcw=true)]
		internal class IOnAddBDGeofencesResultListenerInvoker : global::Java.Lang.Object, IOnAddBDGeofencesResultListener {
			/// <summary>
			/// Interface class handle, used in this type only by Validate's instance-of check.
			/// </summary>
			static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/baidu/location/GeofenceClient$OnAddBDGeofencesResultListener"); 
			/// <summary>
			/// Global reference to the wrapped object's concrete Java class; method IDs are looked
			/// up on it, and Dispose frees it.
			/// </summary>
			IntPtr class_ref;

			public static IOnAddBDGeofencesResultListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnAddBDGeofencesResultListener> (handle, transfer);
			}

			/// <summary>
			/// Runs inside the base constructor call, so a handle whose Java object does not
			/// implement the listener is rejected with InvalidCastException before any peer is set
			/// up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.baidu.location.GeofenceClient.OnAddBDGeofencesResultListener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference and zeroes the field, so a second Dispose does not
			/// delete it twice. The base then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference. It is promoted to a global reference so it
			/// stays valid across calls, and the local one is deleted straight away.
			/// </summary>
			public IOnAddBDGeofencesResultListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Returning the instance's own class and the invoker type makes every call on the
			/// invoker take the direct virtual path.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (IOnAddBDGeofencesResultListenerInvoker); }
			}

			/// <summary>
			/// Delegate used when Java calls onAddBDGeofencesResult on a managed listener
			/// implementation.
			/// </summary>
			static Delegate cb_onAddBDGeofencesResult_ILjava_lang_String_;
#pragma warning disable 0169
			static Delegate GetOnAddBDGeofencesResult_ILjava_lang_String_Handler ()
			{
				if (cb_onAddBDGeofencesResult_ILjava_lang_String_ == null)
					cb_onAddBDGeofencesResult_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, IntPtr>) n_OnAddBDGeofencesResult_ILjava_lang_String_);
				return cb_onAddBDGeofencesResult_ILjava_lang_String_;
			}

			/// <summary>
			/// Reads the Java string without taking ownership, then calls the managed listener with
			/// the int code and that string.
			/// </summary>
			static void n_OnAddBDGeofencesResult_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
			{
				Com.Baidu.Location.GeofenceClient.IOnAddBDGeofencesResultListener __this = global::Java.Lang.Object.GetObject<Com.Baidu.Location.GeofenceClient.IOnAddBDGeofencesResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.OnAddBDGeofencesResult (p0, p1);
			}
#pragma warning restore 0169

			/// <summary>
			/// This is an instance field rather than a static because the ID is looked up on this
			/// object's concrete class in class_ref, which can differ between wrapped objects.
			/// </summary>
			IntPtr id_onAddBDGeofencesResult_ILjava_lang_String_;
			public void OnAddBDGeofencesResult (int p0, string p1)
			{
				if (id_onAddBDGeofencesResult_ILjava_lang_String_ == IntPtr.Zero)
					id_onAddBDGeofencesResult_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onAddBDGeofencesResult", "(ILjava/lang/String;)V");
				// The managed string becomes a temporary Java string, is passed together with the
				// int, and its local reference is freed once the Java call returns.
				IntPtr native_p1 = JNIEnv.NewString (p1);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_onAddBDGeofencesResult_ILjava_lang_String_, new JValue (p0), new JValue (native_p1));
				JNIEnv.DeleteLocalRef (native_p1);
			}

		}

		public partial class AddBDGeofencesResultEventArgs : global::System.EventArgs {

			/// <summary>
			/// Holds both OnAddBDGeofencesResult arguments unchanged for event subscribers; P0 is
			/// the int and P1 the string, and neither can be changed after construction.
			/// </summary>
			public AddBDGeofencesResultEventArgs (int p0, string p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			int p0;
			public int P0 {
				get { return p0; }
			}

			string p1;
			public string P1 {
				get { return p1; }
			}
		}
	}
}
