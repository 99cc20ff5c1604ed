/*
 * Forwards three static Java calls keyed by a string: IsLocked and Lock return a boolean, and
 * Unlock returns nothing. Each call turns the key into a Java string, caches its method ID on
 * first use, and frees the string's local reference in a finally block, so the reference is
 * released even if the Java call throws.
 */
using Android.Runtime;
using System;

namespace Com.Tencent.MM.Sdk.Platformtools
{
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/MMEntryLock", DoNotGenerateAcw=true)]
	public sealed class MMEntryLock : global::Java.Lang.Object {
		/// <summary>
		/// Filled by FindClass on the first use of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/MMEntryLock", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MMEntryLock); }
		}

		/// <summary>
		/// Internal, so instances come only from existing handles; all useful members are static.
		/// </summary>
		internal MMEntryLock (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_isLocked_Ljava_lang_String_;
		[Register ("isLocked", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool IsLocked (string p0)
		{
			if (id_isLocked_Ljava_lang_String_ == IntPtr.Zero)
				id_isLocked_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "isLocked", "(Ljava/lang/String;)Z");
			// A new Java string local reference is made on every call; the finally below deletes
			// it once the call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (native_p0);
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isLocked_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_lock_Ljava_lang_String_;
		[Register ("lock", "(Ljava/lang/String;)Z", "")]
		public static unsafe bool Lock (string p0)
		{
			if (id_lock_Ljava_lang_String_ == IntPtr.Zero)
				id_lock_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "lock", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (native_p0);
				// The Java boolean from lock is returned as is; its meaning is decided on the Java
				// side.
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_lock_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_unlock_Ljava_lang_String_;
		[Register ("unlock", "(Ljava/lang/String;)V", "")]
		public static unsafe void Unlock (string p0)
		{
			if (id_unlock_Ljava_lang_String_ == IntPtr.Zero)
				id_unlock_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "unlock", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue[] __args = new JValue [1];
				__args [0] = new JValue (native_p0);
				// Same string handling as Lock, but no result comes back.
				JNIEnv.CallStaticVoidMethod  (class_ref, id_unlock_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
