/*
 * Exposes a Java class's no-argument constructor and two static methods that each take an Android
 * AudioManager, and forwards every call through JNI. The Java class handle and each method ID are
 * looked up on first use and kept in static fields, so later calls skip the lookup. StartBluetooth
 * returns the Java method's boolean, and StopBluetooth returns nothing.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Platformtools {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='BluetoothUtil']"
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/BluetoothUtil", DoNotGenerateAcw=true)]
	public class BluetoothUtil : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass resolves the class by its JNI name and stores the handle in
				// java_class_handle, so every member here shares one lookup.
				return JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/BluetoothUtil", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BluetoothUtil); }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer tells the base class whether this wrapper
		/// takes over the given reference.
		/// </summary>
		protected BluetoothUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='BluetoothUtil']/constructor[@name='BluetoothUtil' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BluetoothUtil () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the base class already holds a handle, a Java peer is attached, so no second Java
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs a Java instance built for its own type, so it is created
			// from GetType() rather than from the cached constructor ID.
			if (GetType () != typeof (BluetoothUtil)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_startBluetooth_Landroid_media_AudioManager_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='BluetoothUtil']/method[@name='startBluetooth' and count(parameter)=1 and parameter[1][@type='android.media.AudioManager']]"
		[Register ("startBluetooth", "(Landroid/media/AudioManager;)Z", "")]
		public static bool StartBluetooth (global::Android.Media.AudioManager p0)
		{
			if (id_startBluetooth_Landroid_media_AudioManager_ == IntPtr.Zero)
				id_startBluetooth_Landroid_media_AudioManager_ = JNIEnv.GetStaticMethodID (class_ref, "startBluetooth", "(Landroid/media/AudioManager;)Z");
			// The AudioManager goes to Java as its object reference, and the Java method's boolean
			// comes back unchanged.
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_startBluetooth_Landroid_media_AudioManager_, new JValue (p0));
			return __ret;
		}

		static IntPtr id_stopBluetooth_Landroid_media_AudioManager_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='BluetoothUtil']/method[@name='stopBluetooth' and count(parameter)=1 and parameter[1][@type='android.media.AudioManager']]"
		[Register ("stopBluetooth", "(Landroid/media/AudioManager;)V", "")]
		public static void StopBluetooth (global::Android.Media.AudioManager p0)
		{
			if (id_stopBluetooth_Landroid_media_AudioManager_ == IntPtr.Zero)
				id_stopBluetooth_Landroid_media_AudioManager_ = JNIEnv.GetStaticMethodID (class_ref, "stopBluetooth", "(Landroid/media/AudioManager;)V");
			// Uses the same per-call steps as StartBluetooth, but the Java method is void, so
			// nothing comes back.
			JNIEnv.CallStaticVoidMethod  (class_ref, id_stopBluetooth_Landroid_media_AudioManager_, new JValue (p0));
		}

	}
}
