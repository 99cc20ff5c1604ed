/*
 * Exposes a Java Activity class to .NET through JNI: constants copy Java compile-time constants, a
 * static property reads and writes a Java static int field, and two virtual methods call Java
 * instance methods. Every method and field ID is looked up on first use and cached in a static
 * field, resolved against the class handle that class_ref finds and keeps. When Java calls
 * initLayout or jumpResultParser on an object whose .NET type overrides them, the call comes back
 * through the matching n_ method, whose delegate the Register attribute names.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Component {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component']/class[@name='Authorize']"
	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/component/Authorize", DoNotGenerateAcw=true)]
	public class Authorize : global::Android.App.Activity {

		/// <summary>
		/// Values mirror the Java constants named in Register; they are not contiguous (2 is
		/// absent), so they are not indexes.
		/// </summary>
		[Register ("ALERT_DOWNLOAD")]
		public const int AlertDownload = 0;

		[Register ("ALERT_FAV")]
		public const int AlertFav = 1;

		[Register ("ALERT_NETWORK")]
		public const int AlertNetwork = 4;

		[Register ("PROGRESS_H")]
		public const int ProgressH = 3;

		/// <summary>
		/// Filled by FindClass on first access and returned from then on; new hides the base field
		/// so this class keeps its own handle.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/component/Authorize", ref java_class_handle);
			}
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected Authorize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public Authorize () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached, so creating another here
			// would be wrong.
			if (Handle != IntPtr.Zero)
				return;

			// A .NET subclass is created from its own Java type so Java-side calls reach its
			// overrides; the cached id_ctor is only for this exact class.
			if (GetType () != typeof (Authorize)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static Delegate cb_initLayout;
		/// <summary>
		/// Lazily builds the delegate named in InitLayout's Register attribute and holds it in a
		/// static field for reuse.
		/// </summary>
		static Delegate GetInitLayoutHandler ()
		{
			if (cb_initLayout == null)
				cb_initLayout = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_InitLayout);
			return cb_initLayout;
		}

		/// <summary>
		/// Finds the wrapper for native__this without taking ownership and dispatches to the
		/// virtual, possibly overridden, InitLayout.
		/// </summary>
		static void n_InitLayout (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Component.Authorize __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Component.Authorize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitLayout ();
		}

		static IntPtr WEBVIEWSTATE_1_jfieldId;

		[global::Android.Runtime.Register ("WEBVIEWSTATE_1")]
		public static int Webviewstate1 {
			get {
				if (WEBVIEWSTATE_1_jfieldId == IntPtr.Zero)
					WEBVIEWSTATE_1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WEBVIEWSTATE_1", "I");
				// Each read goes to the Java static field, so changes made from Java are seen at
				// once.
				return JNIEnv.GetStaticIntField  (class_ref, WEBVIEWSTATE_1_jfieldId);
			}
			set {
				if (WEBVIEWSTATE_1_jfieldId == IntPtr.Zero)
					WEBVIEWSTATE_1_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "WEBVIEWSTATE_1", "I");
				JNIEnv.SetStaticField (class_ref, WEBVIEWSTATE_1_jfieldId, value);
			}
		}
		static Delegate cb_jumpResultParser_Ljava_lang_String_;
		static Delegate GetJumpResultParser_Ljava_lang_String_Handler ()
		{
			if (cb_jumpResultParser_Ljava_lang_String_ == null)
				cb_jumpResultParser_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_JumpResultParser_Ljava_lang_String_);
			return cb_jumpResultParser_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string reference stays owned by the caller; only a .NET copy is passed on.
		/// </summary>
		static void n_JumpResultParser_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Tencent.Talnenex.Sdk.Android.Component.Authorize __this = global::Java.Lang.Object.GetObject<global::Com.Tencent.Talnenex.Sdk.Android.Component.Authorize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.JumpResultParser (p0);
		}

		static IntPtr id_ctor;
		static IntPtr id_initLayout;
		static IntPtr id_jumpResultParser_Ljava_lang_String_;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Authorize); }
		}

		[Register ("initLayout", "()V", "GetInitLayoutHandler")]
		public virtual void InitLayout ()
		{
			if (id_initLayout == IntPtr.Zero)
				id_initLayout = JNIEnv.GetMethodID (class_ref, "initLayout", "()V");
			// An exact Authorize calls virtually; a subclass calls the Java base method
			// nonvirtually, since a virtual call would reach the Java override and come back into
			// the .NET override, looping. The nonvirtual ID is looked up on every such call.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_initLayout);
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initLayout", "()V"));
		}

		[Register ("jumpResultParser", "(Ljava/lang/String;)V", "GetJumpResultParser_Ljava_lang_String_Handler")]
		public virtual void JumpResultParser (string p0)
		{
			if (id_jumpResultParser_Ljava_lang_String_ == IntPtr.Zero)
				id_jumpResultParser_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "jumpResultParser", "(Ljava/lang/String;)V");
			// Creates a Java local reference that must be freed before returning.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_jumpResultParser_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "jumpResultParser", "(Ljava/lang/String;)V"), new JValue (native_p0));
			// Frees the local reference from NewString; without it each call leaves one more local
			// reference until the JNI frame ends.
			JNIEnv.DeleteLocalRef (native_p0);
		}

	}
}
