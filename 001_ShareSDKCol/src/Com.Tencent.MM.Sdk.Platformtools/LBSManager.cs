/*
 * Lets C# code drive a Java LBSManager broadcast receiver through JNI, and lets Java calls reach
 * C# overrides. Each Java instance method follows the same pattern: a lazily cached method ID, a
 * public C# member that calls Java, a static n_ callback, and a cached delegate whose getter is
 * named in the Register attribute so the runtime can bind Java calls to a C# subclass. The
 * ThresholdClass and ThresholdType pair decides whether a call from C# goes to Java virtually or
 * straight to the LBSManager implementation. The nested listener interface carries onLocationGot
 * results. Its Invoker wraps listeners written in Java, and its Implementor turns each callback
 * into a C# EventHandler call with LocationGotEventArgs.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Platformtools
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager']"
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/LBSManager", DoNotGenerateAcw=true)]
	public class LBSManager : global::Android.Content.BroadcastReceiver {

		/// <summary>
		/// Mirrors the Java FILTER_GPS field so C# callers need no JNI lookup; as a C# const its
		/// value is copied into calling assemblies at compile time, so changing it requires
		/// rebuilding those callers.
		/// </summary>
		[Register ("FILTER_GPS")]
		public const string FilterGps = "filter_gps";

		/// <summary>
		/// All three INVALID constants equal -1000, one as an int and two as floats; -1000f is
		/// exactly representable, so an exact equality test against InvalidLat or InvalidLng is
		/// reliable.
		/// </summary>
		[Register ("INVALID_ACC")]
		public const int InvalidAcc = -1000;

		[Register ("INVALID_LAT")]
		public const float InvalidLat = -1000f;

		[Register ("INVALID_LNG")]
		public const float InvalidLng = -1000f;

		/// <summary>
		/// The MM_SOURCE constants declared here take the values 0, 1, 3 and 4; none has the value
		/// 2, so code that switches on them cannot treat them as a contiguous range.
		/// </summary>
		[Register ("MM_SOURCE_HARDWARE")]
		public const int MmSourceHardware = 0;

		[Register ("MM_SOURCE_NET")]
		public const int MmSourceNet = 1;

		/// <summary>
		/// The C# name keeps the Java field's spelling; the Register attribute holds the Java name,
		/// so renaming the C# const would break C# callers but not the Java link.
		/// </summary>
		[Register ("MM_SOURCE_REPORT_HARWARE")]
		public const int MmSourceReportHarware = 3;

		[Register ("MM_SOURCE_REPORT_NETWORK")]
		public const int MmSourceReportNetwork = 4;

		/// <summary>
		/// Holds the JNI class reference for the Java LBSManager, shared by every instance; `new`
		/// hides the base class's field of the same name so this type resolves its own Java class.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// FindClass with a ref argument looks the class up only while java_class_handle is
				// zero, stores the result there and returns the cached value on every later call.
				return JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/LBSManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// Every instance member below compares GetType() with ThresholdType and then uses
		/// ThresholdClass for a non-virtual call when they differ.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// For a plain LBSManager wrapper the types match and calls go through Java's normal
		/// virtual dispatch. For a C# subclass they differ, so the call targets the LBSManager
		/// implementation directly; otherwise Java would dispatch back to the subclass override and
		/// recurse.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (LBSManager); }
		}

		/// <summary>
		/// Used by the runtime to wrap an already existing Java object; transfer says whether the
		/// wrapper takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected LBSManager (IntPtr javaReference, JniHandleOwnership transfer) : 
				base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method ID, looked up on the first direct construction and reused by every
		/// instance after that.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Lcom_tencent_mm_sdk_platformtools_LBSManager_OnLocationGotListener_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager']/constructor[@name='LBSManager' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.tencent.mm.sdk.platformtools.LBSManager.OnLocationGotListener']]"
		[Register (".ctor", "(Landroid/content/Context;Lcom/tencent/mm/sdk/platformtools/LBSManager$OnLocationGotListener;)V", "")]
		public LBSManager (global::Android.Content.Context p0, global::Com.Tencent.MM.Sdk.Platformtools.LBSManager.IOnLocationGotListener p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means the Java object already exists, as when Java created the peer
			// and the runtime is attaching this C# instance, so creating a second one must be
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// For a C# subclass the Java object must be the subclass's own peer type, so creation
			// goes through GetType() and the JNI signature string instead of the cached LBSManager
			// constructor ID.
			if (GetType () != typeof (LBSManager)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;Lcom/tencent/mm/sdk/platformtools/LBSManager$OnLocationGotListener;)V", new JValue (p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				// Finish runs the Java constructor only after SetHandle has linked the handle to
				// this C# instance, so callbacks fired during construction can find this object.
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;Lcom/tencent/mm/sdk/platformtools/LBSManager$OnLocationGotListener;)V", new JValue (p0), new JValue (p1));
				return;
			}

			// Only an exact LBSManager reaches this point, so the cached constructor on class_ref
			// is the right one to call.
			if (id_ctor_Landroid_content_Context_Lcom_tencent_mm_sdk_platformtools_LBSManager_OnLocationGotListener_ == IntPtr.Zero)
				id_ctor_Landroid_content_Context_Lcom_tencent_mm_sdk_platformtools_LBSManager_OnLocationGotListener_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;Lcom/tencent/mm/sdk/platformtools/LBSManager$OnLocationGotListener;)V");
			// TransferLocalRef hands the new local reference to this wrapper, which keeps its own
			// reference and drops the local one.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_Lcom_tencent_mm_sdk_platformtools_LBSManager_OnLocationGotListener_, new JValue (p0), new JValue (p1)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_Lcom_tencent_mm_sdk_platformtools_LBSManager_OnLocationGotListener_, new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Delegate for the isGpsEnable callback, built on first request and then reused for the
		/// process.
		/// </summary>
		static Delegate cb_isGpsEnable;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls this getter, named in the property's Register attribute, when it
		/// registers native methods for a C# subclass, so Java calls to isGpsEnable land in
		/// n_IsGpsEnable.
		/// </summary>
		static Delegate GetIsGpsEnableHandler ()
		{
			if (cb_isGpsEnable == null)
				cb_isGpsEnable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsGpsEnable);
			return cb_isGpsEnable;
		}

		/// <summary>
		/// Java calls this static method; GetObject finds the C# instance for native__this without
		/// taking ownership, and reading the virtual property runs any C# override.
		/// </summary>
		static bool n_IsGpsEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LBSManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LBSManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsGpsEnable;
		}
#pragma warning restore 0169

		static IntPtr id_isGpsEnable;
		/// <summary>
		/// Mirrors Java isGpsEnable()Z; a subclass may override it, and calling base reaches the
		/// Java implementation through the non-virtual branch.
		/// </summary>
		public virtual unsafe bool IsGpsEnable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager']/method[@name='isGpsEnable' and count(parameter)=0]"
			[Register ("isGpsEnable", "()Z", "GetIsGpsEnableHandler")]
			get {
				// The ID is cached on first use; if two threads race, both look up and store the
				// same value.
				if (id_isGpsEnable == IntPtr.Zero)
					id_isGpsEnable = JNIEnv.GetMethodID (class_ref, "isGpsEnable", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isGpsEnable);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isGpsEnable", "()Z"));
			}
		}

		/// <summary>
		/// Delegate for the isNetworkPrividerEnable callback; the spelling matches the Java method
		/// name, so changing the string in GetMethodID would make the lookup fail.
		/// </summary>
		static Delegate cb_isNetworkPrividerEnable;
#pragma warning disable 0169
		static Delegate GetIsNetworkPrividerEnableHandler ()
		{
			if (cb_isNetworkPrividerEnable == null)
				cb_isNetworkPrividerEnable = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsNetworkPrividerEnable);
			return cb_isNetworkPrividerEnable;
		}

		/// <summary>
		/// Reads the property on the C# instance so that a subclass override supplies the boolean
		/// returned to Java.
		/// </summary>
		static bool n_IsNetworkPrividerEnable (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LBSManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LBSManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsNetworkPrividerEnable;
		}
#pragma warning restore 0169

		static IntPtr id_isNetworkPrividerEnable;
		/// <summary>
		/// Mirrors Java isNetworkPrividerEnable()Z with the same cached-ID and dispatch pattern as
		/// IsGpsEnable.
		/// </summary>
		public virtual unsafe bool IsNetworkPrividerEnable {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager']/method[@name='isNetworkPrividerEnable' and count(parameter)=0]"
			[Register ("isNetworkPrividerEnable", "()Z", "GetIsNetworkPrividerEnableHandler")]
			get {
				if (id_isNetworkPrividerEnable == IntPtr.Zero)
					id_isNetworkPrividerEnable = JNIEnv.GetMethodID (class_ref, "isNetworkPrividerEnable", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isNetworkPrividerEnable);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isNetworkPrividerEnable", "()Z"));
			}
		}

		static Delegate cb_getTelLocation;
#pragma warning disable 0169
		static Delegate GetGetTelLocationHandler ()
		{
			if (cb_getTelLocation == null)
				cb_getTelLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTelLocation);
			return cb_getTelLocation;
		}

		/// <summary>
		/// Converts the C# property value into a new Java string and returns that reference to the
		/// Java caller.
		/// </summary>
		static IntPtr n_GetTelLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LBSManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LBSManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TelLocation);
		}
#pragma warning restore 0169

		static IntPtr id_getTelLocation;
		/// <summary>
		/// Mirrors Java getTelLocation; GetString with TransferLocalRef turns the returned Java
		/// string into a C# string and releases the local reference.
		/// </summary>
		public virtual unsafe string TelLocation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager']/method[@name='getTelLocation' and count(parameter)=0]"
			[Register ("getTelLocation", "()Ljava/lang/String;", "GetGetTelLocationHandler")]
			get {
				if (id_getTelLocation == IntPtr.Zero)
					id_getTelLocation = JNIEnv.GetMethodID (class_ref, "getTelLocation", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTelLocation), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTelLocation", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getWIFILocation;
#pragma warning disable 0169
		static Delegate GetGetWIFILocationHandler ()
		{
			if (cb_getWIFILocation == null)
				cb_getWIFILocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetWIFILocation);
			return cb_getWIFILocation;
		}

		/// <summary>
		/// Same shape as n_GetTelLocation: the C# override's string is converted to a Java string
		/// for the caller.
		/// </summary>
		static IntPtr n_GetWIFILocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LBSManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LBSManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.WIFILocation);
		}
#pragma warning restore 0169

		static IntPtr id_getWIFILocation;
		/// <summary>
		/// Mirrors Java getWIFILocation with the same string conversion and reference release as
		/// TelLocation.
		/// </summary>
		public virtual unsafe string WIFILocation {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager']/method[@name='getWIFILocation' and count(parameter)=0]"
			[Register ("getWIFILocation", "()Ljava/lang/String;", "GetGetWIFILocationHandler")]
			get {
				if (id_getWIFILocation == IntPtr.Zero)
					id_getWIFILocation = JNIEnv.GetMethodID (class_ref, "getWIFILocation", "()Ljava/lang/String;");
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getWIFILocation), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWIFILocation", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
#pragma warning disable 0169
		static Delegate GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler ()
		{
			if (cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ == null)
				cb_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnReceive_Landroid_content_Context_Landroid_content_Intent_);
			return cb_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		}

		/// <summary>
		/// Both arguments are wrapped with DoNotTransfer because the Java caller still owns those
		/// references for the duration of the call.
		/// </summary>
		static void n_OnReceive_Landroid_content_Context_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LBSManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LBSManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p1 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p1, JniHandleOwnership.DoNotTransfer);
			// Calling through the C# virtual method lets a subclass's OnReceive override handle
			// the broadcast.
			__this.OnReceive (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_onReceive_Landroid_content_Context_Landroid_content_Intent_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager']/method[@name='onReceive' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
		[Register ("onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V", "GetOnReceive_Landroid_content_Context_Landroid_content_Intent_Handler")]
		public override unsafe void OnReceive (global::Android.Content.Context p0, global::Android.Content.Intent p1)
		{
			if (id_onReceive_Landroid_content_Context_Landroid_content_Intent_ == IntPtr.Zero)
				id_onReceive_Landroid_content_Context_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_onReceive_Landroid_content_Context_Landroid_content_Intent_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onReceive", "(Landroid/content/Context;Landroid/content/Intent;)V"), new JValue (p0), new JValue (p1));
		}

		static Delegate cb_removeGpsUpdate;
#pragma warning disable 0169
		static Delegate GetRemoveGpsUpdateHandler ()
		{
			if (cb_removeGpsUpdate == null)
				cb_removeGpsUpdate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveGpsUpdate);
			return cb_removeGpsUpdate;
		}

		/// <summary>
		/// Lets Java's removeGpsUpdate call reach a C# override.
		/// </summary>
		static void n_RemoveGpsUpdate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LBSManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LBSManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveGpsUpdate ();
		}
#pragma warning restore 0169

		static IntPtr id_removeGpsUpdate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager']/method[@name='removeGpsUpdate' and count(parameter)=0]"
		[Register ("removeGpsUpdate", "()V", "GetRemoveGpsUpdateHandler")]
		public virtual unsafe void RemoveGpsUpdate ()
		{
			if (id_removeGpsUpdate == IntPtr.Zero)
				id_removeGpsUpdate = JNIEnv.GetMethodID (class_ref, "removeGpsUpdate", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_removeGpsUpdate);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeGpsUpdate", "()V"));
		}

		static Delegate cb_removeListener;
#pragma warning disable 0169
		static Delegate GetRemoveListenerHandler ()
		{
			if (cb_removeListener == null)
				cb_removeListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveListener);
			return cb_removeListener;
		}

		/// <summary>
		/// Lets Java's removeListener call reach a C# override.
		/// </summary>
		static void n_RemoveListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LBSManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LBSManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveListener ();
		}
#pragma warning restore 0169

		static IntPtr id_removeListener;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager']/method[@name='removeListener' and count(parameter)=0]"
		[Register ("removeListener", "()V", "GetRemoveListenerHandler")]
		public virtual unsafe void RemoveListener ()
		{
			if (id_removeListener == IntPtr.Zero)
				id_removeListener = JNIEnv.GetMethodID (class_ref, "removeListener", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_removeListener);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "removeListener", "()V"));
		}

		static Delegate cb_requestGpsUpdate;
#pragma warning disable 0169
		static Delegate GetRequestGpsUpdateHandler ()
		{
			if (cb_requestGpsUpdate == null)
				cb_requestGpsUpdate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RequestGpsUpdate);
			return cb_requestGpsUpdate;
		}

		/// <summary>
		/// Callback for the parameterless requestGpsUpdate overload only; the int overload has its
		/// own delegate and callback.
		/// </summary>
		static void n_RequestGpsUpdate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LBSManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LBSManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequestGpsUpdate ();
		}
#pragma warning restore 0169

		static IntPtr id_requestGpsUpdate;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager']/method[@name='requestGpsUpdate' and count(parameter)=0]"
		[Register ("requestGpsUpdate", "()V", "GetRequestGpsUpdateHandler")]
		public virtual unsafe void RequestGpsUpdate ()
		{
			if (id_requestGpsUpdate == IntPtr.Zero)
				id_requestGpsUpdate = JNIEnv.GetMethodID (class_ref, "requestGpsUpdate", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_requestGpsUpdate);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestGpsUpdate", "()V"));
		}

		static Delegate cb_requestGpsUpdate_I;
#pragma warning disable 0169
		static Delegate GetRequestGpsUpdate_IHandler ()
		{
			if (cb_requestGpsUpdate_I == null)
				cb_requestGpsUpdate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_RequestGpsUpdate_I);
			return cb_requestGpsUpdate_I;
		}

		/// <summary>
		/// The int argument arrives as a plain value and needs no conversion before it is passed to
		/// the C# method.
		/// </summary>
		static void n_RequestGpsUpdate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LBSManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LBSManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequestGpsUpdate (p0);
		}
#pragma warning restore 0169

		static IntPtr id_requestGpsUpdate_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager']/method[@name='requestGpsUpdate' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("requestGpsUpdate", "(I)V", "GetRequestGpsUpdate_IHandler")]
		public virtual unsafe void RequestGpsUpdate (int p0)
		{
			if (id_requestGpsUpdate_I == IntPtr.Zero)
				id_requestGpsUpdate_I = JNIEnv.GetMethodID (class_ref, "requestGpsUpdate", "(I)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_requestGpsUpdate_I, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestGpsUpdate", "(I)V"), new JValue (p0));
		}

		static Delegate cb_resetForContinueGetLocation;
#pragma warning disable 0169
		static Delegate GetResetForContinueGetLocationHandler ()
		{
			if (cb_resetForContinueGetLocation == null)
				cb_resetForContinueGetLocation = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResetForContinueGetLocation);
			return cb_resetForContinueGetLocation;
		}

		/// <summary>
		/// Lets Java's resetForContinueGetLocation call reach a C# override.
		/// </summary>
		static void n_ResetForContinueGetLocation (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LBSManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LBSManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ResetForContinueGetLocation ();
		}
#pragma warning restore 0169

		static IntPtr id_resetForContinueGetLocation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager']/method[@name='resetForContinueGetLocation' and count(parameter)=0]"
		[Register ("resetForContinueGetLocation", "()V", "GetResetForContinueGetLocationHandler")]
		public virtual unsafe void ResetForContinueGetLocation ()
		{
			if (id_resetForContinueGetLocation == IntPtr.Zero)
				id_resetForContinueGetLocation = JNIEnv.GetMethodID (class_ref, "resetForContinueGetLocation", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_resetForContinueGetLocation);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resetForContinueGetLocation", "()V"));
		}

		/// <summary>
		/// Static method ID; a static method cannot be overridden, so there is no handler delegate
		/// and no virtual or non-virtual choice.
		/// </summary>
		static IntPtr id_setLocationCache_FFII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager']/method[@name='setLocationCache' and count(parameter)=4 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("setLocationCache", "(FFII)V", "")]
		public static unsafe void SetLocationCache (float p0, float p1, int p2, int p3)
		{
			// GetStaticMethodID is required here because JNI keeps static and instance method IDs
			// apart.
			if (id_setLocationCache_FFII == IntPtr.Zero)
				id_setLocationCache_FFII = JNIEnv.GetStaticMethodID (class_ref, "setLocationCache", "(FFII)V");
			// The JValues must follow the (FFII)V order: two floats, then two ints.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_setLocationCache_FFII, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3));
		}

		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Lets Java's start call reach a C# override.
		/// </summary>
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.MM.Sdk.Platformtools.LBSManager __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LBSManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}
#pragma warning restore 0169

		static IntPtr id_start;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler")]
		public virtual unsafe void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_start);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()V"));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager.OnLocationGotListener']"
		[Register ("com/tencent/mm/sdk/platformtools/LBSManager$OnLocationGotListener", "", "Com.Tencent.MM.Sdk.Platformtools.LBSManager/IOnLocationGotListenerInvoker")]
		public interface IOnLocationGotListener : IJavaObject {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='LBSManager.OnLocationGotListener']/method[@name='onLocationGot' and count(parameter)=7 and parameter[1][@type='float'] and parameter[2][@type='float'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='java.lang.String'] and parameter[7][@type='boolean']]"
			[Register ("onLocationGot", "(FFIILjava/lang/String;Ljava/lang/String;Z)V", "GetOnLocationGot_FFIILjava_lang_String_Ljava_lang_String_ZHandler:Com.Tencent.MM.Sdk.Platformtools.LBSManager/IOnLocationGotListenerInvoker, ShareSDKCol")]
			void OnLocationGot (float p0, float p1, int p2, int p3, string p4, string p5, bool p6);
		}

		/// <summary>
		/// Wraps a Java object that implements OnLocationGotListener but has no C# peer, so C# code
		/// can call it through the interface.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/LBSManager$OnLocationGotListener", DoNotGenerateAcw=true)]
		internal class IOnLocationGotListenerInvoker : global::Java.Lang.Object, IOnLocationGotListener {

			/// <summary>
			/// Resolved once when the type initializes and used only by Validate to check incoming
			/// handles.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/LBSManager$OnLocationGotListener");
			/// <summary>
			/// A global reference to the wrapped object's runtime class, kept per instance because
			/// different implementations may have different classes.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the C# view of a Java listener handle; transfer decides who owns the
			/// reference.
			/// </summary>
			public static IOnLocationGotListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnLocationGotListener> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor stores the handle; for example, a handle to an
			/// unrelated class throws InvalidCastException naming that class and the listener type.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.tencent.mm.sdk.platformtools.LBSManager.OnLocationGotListener"));
				return handle;
			}

			/// <summary>
			/// Deletes the global class reference before base disposal; setting the field to zero
			/// stops a second Dispose from deleting it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that would become invalid when the current
			/// JNI frame ends, so it is promoted to a global reference and the local one is
			/// deleted.
			/// </summary>
			public IOnLocationGotListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// Returns the wrapped object's actual class, where OnLocationGot looks up its method
			/// ID.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			/// <summary>
			/// The Invoker's own type; it is not referred to again within this class.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (IOnLocationGotListenerInvoker); }
			}

			/// <summary>
			/// Delegate for the listener callback, built on first request and shared by all
			/// implementors.
			/// </summary>
			static Delegate cb_onLocationGot_FFIILjava_lang_String_Ljava_lang_String_Z;
#pragma warning disable 0169
			/// <summary>
			/// Named in the interface's Register attribute; the runtime uses it when a C# type
			/// implementing the listener is exposed to Java.
			/// </summary>
			static Delegate GetOnLocationGot_FFIILjava_lang_String_Ljava_lang_String_ZHandler ()
			{
				if (cb_onLocationGot_FFIILjava_lang_String_Ljava_lang_String_Z == null)
					cb_onLocationGot_FFIILjava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float, int, int, IntPtr, IntPtr, bool>) n_OnLocationGot_FFIILjava_lang_String_Ljava_lang_String_Z);
				return cb_onLocationGot_FFIILjava_lang_String_Ljava_lang_String_Z;
			}

			/// <summary>
			/// The two Java strings are read with DoNotTransfer because Java keeps ownership; the
			/// floats, ints and bool are passed through unchanged.
			/// </summary>
			static void n_OnLocationGot_FFIILjava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, float p0, float p1, int p2, int p3, IntPtr native_p4, IntPtr native_p5, bool p6)
			{
				global::Com.Tencent.MM.Sdk.Platformtools.LBSManager.IOnLocationGotListener __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Platformtools.LBSManager.IOnLocationGotListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
				string p5 = JNIEnv.GetString (native_p5, JniHandleOwnership.DoNotTransfer);
				__this.OnLocationGot (p0, p1, p2, p3, p4, p5, p6);
			}
#pragma warning restore 0169

			/// <summary>
			/// An instance field, unlike the other method ID caches, because each object's
			/// class_ref may be a different class.
			/// </summary>
			IntPtr id_onLocationGot_FFIILjava_lang_String_Ljava_lang_String_Z;
			/// <summary>
			/// Calls the Java onLocationGot with the seven arguments in signature order: two
			/// floats, two ints, two strings, one boolean.
			/// </summary>
			public unsafe void OnLocationGot (float p0, float p1, int p2, int p3, string p4, string p5, bool p6)
			{
				if (id_onLocationGot_FFIILjava_lang_String_Ljava_lang_String_Z == IntPtr.Zero)
					id_onLocationGot_FFIILjava_lang_String_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "onLocationGot", "(FFIILjava/lang/String;Ljava/lang/String;Z)V");
				// Each C# string becomes a new local Java string that exists only for the call
				// below.
				IntPtr native_p4 = JNIEnv.NewString (p4);
				IntPtr native_p5 = JNIEnv.NewString (p5);
				JNIEnv.CallVoidMethod (Handle, id_onLocationGot_FFIILjava_lang_String_Ljava_lang_String_Z, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (native_p4), new JValue (native_p5), new JValue (p6));
				// The two local strings are released after the call so they do not pile up in the
				// current JNI frame.
				JNIEnv.DeleteLocalRef (native_p4);
				JNIEnv.DeleteLocalRef (native_p5);
			}

		}

		/// <summary>
		/// Wraps the Java nested LocationCache class; only the handle constructor is exposed, so
		/// instances come from the runtime wrapping existing Java objects.
		/// </summary>
		[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/LBSManager$LocationCache", DoNotGenerateAcw=true)]
		public class LocationCache : global::Java.Lang.Object {

			protected LocationCache (IntPtr javaReference, JniHandleOwnership transfer) : 
					base (javaReference, transfer)
			{
			}

		}

		/// <summary>
		/// Carries the seven onLocationGot arguments in their original order and names; the values
		/// are set once in the constructor and exposed only through getters.
		/// </summary>
		public class LocationGotEventArgs : EventArgs {
			public LocationGotEventArgs (float p0, float p1, int p2, int p3, string p4, string p5, bool p6)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
				this.p3 = p3;
				this.p4 = p4;
				this.p5 = p5;
				this.p6 = p6;
			}
			float p0;
			public float P0 {
				get { return p0; }
			}

			float p1;
			public float P1 {
				get { return p1; }
			}

			int p2;
			public int P2 {
				get { return p2; }
			}

			int p3;
			public int P3 {
				get { return p3; }
			}

			string p4;
			public string P4 {
				get { return p4; }
			}

			string p5;
			public string P5 {
				get { return p5; }
			}

			bool p6;
			public bool P6 {
				get { return p6; }
			}
		}

		/// <summary>
		/// A Java-visible listener registered under its own class name, so Java can hold it as an
		/// OnLocationGotListener and call back into C#.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/tencent/mm/sdk/platformtools/LBSManager_OnLocationGotListenerImplementor")]
		internal sealed class IOnLocationGotListenerImplementor : global::Java.Lang.Object, IOnLocationGotListener {
			/// <summary>
			/// Passed as the sender argument to every handler call.
			/// </summary>
			object sender;

			/// <summary>
			/// A public multicast field, so handlers are added and removed by delegate combination.
			/// </summary>
			public EventHandler<LocationGotEventArgs> Handler;

			/// <summary>
			/// StartCreateInstance builds the Java object with its no-argument constructor, and the
			/// base class takes ownership of the local reference.
			/// </summary>
			public IOnLocationGotListenerImplementor (object sender) : 
					base (
						global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/tencent/mm/sdk/platformtools/LBSManager_OnLocationGotListenerImplementor", "()V"),
						JniHandleOwnership.TransferLocalRef)
			{
				// The Java constructor runs only after the base constructor has stored the handle,
				// so the Java object can reach this C# instance.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

			/// <summary>
			/// Called from Java on each location result; the arguments are copied into a fresh
			/// LocationGotEventArgs for each call.
			/// </summary>
			public void OnLocationGot (float p0, float p1, int p2, int p3, string p4, string p5, bool p6)
			{
				// The local copy keeps the null check and the invoke on the same delegate, even if
				// another thread removes the last handler in between.
				var __h = Handler;
				if (__h != null)
					__h (sender, new LocationGotEventArgs (p0, p1, p2, p3, p4, p5, p6));
			}

			/// <summary>
			/// Returns true once every handler has been removed; value must not be null, because
			/// the field access would throw.
			/// </summary>
			internal static bool __IsEmpty (IOnLocationGotListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}
