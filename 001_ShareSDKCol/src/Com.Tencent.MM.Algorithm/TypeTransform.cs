/*
 * Connects the static Java methods of com/tencent/mm/algorithm/TypeTransform to managed code
 * through JNI, converting byte arrays to int or long values and back. Methods that take a byte
 * array copy it into a temporary Java array and call the Java method. They then copy that array
 * back into the caller's array and release it. Methods that return an array convert the Java
 * result into a new managed byte array. All calls share the class handle from class_ref, and each
 * method looks up and caches its own method ID on its first call.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Algorithm
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.algorithm']/class[@name='TypeTransform']"
	[global::Android.Runtime.Register ("com/tencent/mm/algorithm/TypeTransform", DoNotGenerateAcw=true)]
	public sealed class TypeTransform : global::Java.Lang.Object {
		/// <summary>
		/// Holds the class reference once FindClass has resolved it; every method reaches the class
		/// through class_ref, which fills this field on first access.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/algorithm/TypeTransform", ref java_class_handle);
			}
		}

		/// <summary>
		/// Both threshold members tell the Java.Lang.Object base that this wrapper stands for the
		/// TypeTransform Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TypeTransform); }
		}

		/// <summary>
		/// Wraps an existing Java instance; every member is static, so callers use the class
		/// without one.
		/// </summary>
		internal TypeTransform (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached method ID for byteArrayHLToInt with descriptor ([B)I, filled on the first call
		/// and reused after that; IntPtr.Zero marks it as not yet looked up.
		/// </summary>
		static IntPtr id_byteArrayHLToInt_arrayB;
		[global::Android.Runtime.Register ("byteArrayHLToInt", "([B)I", "")]
		public static unsafe int ByteArrayHLToInt (byte[] p0)
		{
			if (id_byteArrayHLToInt_arrayB == IntPtr.Zero)
				id_byteArrayHLToInt_arrayB = JNIEnv.GetStaticMethodID (class_ref, "byteArrayHLToInt", "([B)I");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// CallStaticIntMethod hands the Java int straight back as a managed int, so unlike the
			// array-returning methods there is no result handle to convert or release.
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_byteArrayHLToInt_arrayB, new JValue (native_p0));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static IntPtr id_byteArrayHLToInt_arrayBI;
		[global::Android.Runtime.Register ("byteArrayHLToInt", "([BI)I", "")]
		public static unsafe int ByteArrayHLToInt (byte[] p0, int p1)
		{
			if (id_byteArrayHLToInt_arrayBI == IntPtr.Zero)
				id_byteArrayHLToInt_arrayBI = JNIEnv.GetStaticMethodID (class_ref, "byteArrayHLToInt", "([BI)I");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// p1 goes to the Java method as a Java int next to the array; this wrapper passes it
			// on without checking it against the array length.
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_byteArrayHLToInt_arrayBI, new JValue (native_p0), new JValue (p1));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static IntPtr id_byteArrayHLToLong_arrayB;
		[global::Android.Runtime.Register ("byteArrayHLToLong", "([B)J", "")]
		public static unsafe long ByteArrayHLToLong (byte[] p0)
		{
			if (id_byteArrayHLToLong_arrayB == IntPtr.Zero)
				id_byteArrayHLToLong_arrayB = JNIEnv.GetStaticMethodID (class_ref, "byteArrayHLToLong", "([B)J");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// The Java long comes back as a managed long; both are 64-bit signed, so the value is
			// not changed by the conversion.
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_byteArrayHLToLong_arrayB, new JValue (native_p0));
			// The copy-back comes before the delete because deleting the local reference first
			// would leave no Java array to copy from.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static IntPtr id_byteArrayHLToLong_arrayBI;
		[global::Android.Runtime.Register ("byteArrayHLToLong", "([BI)J", "")]
		public static unsafe long ByteArrayHLToLong (byte[] p0, int p1)
		{
			if (id_byteArrayHLToLong_arrayBI == IntPtr.Zero)
				id_byteArrayHLToLong_arrayBI = JNIEnv.GetStaticMethodID (class_ref, "byteArrayHLToLong", "([BI)J");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_byteArrayHLToLong_arrayBI, new JValue (native_p0), new JValue (p1));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static IntPtr id_byteArrayLHToInt_arrayB;
		[global::Android.Runtime.Register ("byteArrayLHToInt", "([B)I", "")]
		public static unsafe int ByteArrayLHToInt (byte[] p0)
		{
			if (id_byteArrayLHToInt_arrayB == IntPtr.Zero)
				id_byteArrayLHToInt_arrayB = JNIEnv.GetStaticMethodID (class_ref, "byteArrayLHToInt", "([B)I");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// Uses the same marshaling as ByteArrayHLToInt; only the called Java method differs,
			// so any difference in the result comes from byteArrayLHToInt itself.
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_byteArrayLHToInt_arrayB, new JValue (native_p0));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static IntPtr id_byteArrayLHToInt_arrayBI;
		[global::Android.Runtime.Register ("byteArrayLHToInt", "([BI)I", "")]
		public static unsafe int ByteArrayLHToInt (byte[] p0, int p1)
		{
			if (id_byteArrayLHToInt_arrayBI == IntPtr.Zero)
				id_byteArrayLHToInt_arrayBI = JNIEnv.GetStaticMethodID (class_ref, "byteArrayLHToInt", "([BI)I");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_byteArrayLHToInt_arrayBI, new JValue (native_p0), new JValue (p1));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static IntPtr id_byteArrayLHToLong_arrayB;
		[global::Android.Runtime.Register ("byteArrayLHToLong", "([B)J", "")]
		public static unsafe long ByteArrayLHToLong (byte[] p0)
		{
			if (id_byteArrayLHToLong_arrayB == IntPtr.Zero)
				id_byteArrayLHToLong_arrayB = JNIEnv.GetStaticMethodID (class_ref, "byteArrayLHToLong", "([B)J");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// The array passed here is a copy of p0, so the Java method never holds the managed
			// array directly.
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_byteArrayLHToLong_arrayB, new JValue (native_p0));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static IntPtr id_byteArrayLHToLong_arrayBI;
		[global::Android.Runtime.Register ("byteArrayLHToLong", "([BI)J", "")]
		public static unsafe long ByteArrayLHToLong (byte[] p0, int p1)
		{
			if (id_byteArrayLHToLong_arrayBI == IntPtr.Zero)
				id_byteArrayLHToLong_arrayBI = JNIEnv.GetStaticMethodID (class_ref, "byteArrayLHToLong", "([BI)J");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			long __ret = JNIEnv.CallStaticLongMethod  (class_ref, id_byteArrayLHToLong_arrayBI, new JValue (native_p0), new JValue (p1));
			// When p0 is null the copy-back and DeleteLocalRef are skipped, since there is no
			// managed array to receive data.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static IntPtr id_intToByteArrayHL_I;
		[global::Android.Runtime.Register ("intToByteArrayHL", "(I)[B", "")]
		public static unsafe byte[] IntToByteArrayHL (int p0)
		{
			if (id_intToByteArrayHL_I == IntPtr.Zero)
				id_intToByteArrayHL_I = JNIEnv.GetStaticMethodID (class_ref, "intToByteArrayHL", "(I)[B");
			// The int goes across as a JValue; GetArray copies the returned Java byte array into a
			// new managed byte array and frees the returned local reference.
			byte[] __ret = (byte[]) JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod  (class_ref, id_intToByteArrayHL_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		static IntPtr id_intToByteArrayLH_I;
		[global::Android.Runtime.Register ("intToByteArrayLH", "(I)[B", "")]
		public static unsafe byte[] IntToByteArrayLH (int p0)
		{
			if (id_intToByteArrayLH_I == IntPtr.Zero)
				id_intToByteArrayLH_I = JNIEnv.GetStaticMethodID (class_ref, "intToByteArrayLH", "(I)[B");
			// Marshaled the same way as IntToByteArrayHL, but with its own cached method ID, so
			// the two Java methods are looked up separately.
			byte[] __ret = (byte[]) JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod  (class_ref, id_intToByteArrayLH_I, new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		static IntPtr id_longToByteArrayHL_J;
		[global::Android.Runtime.Register ("longToByteArrayHL", "(J)[B", "")]
		public static unsafe byte[] LongToByteArrayHL (long p0)
		{
			if (id_longToByteArrayHL_J == IntPtr.Zero)
				id_longToByteArrayHL_J = JNIEnv.GetStaticMethodID (class_ref, "longToByteArrayHL", "(J)[B");
			// The long goes across as a 64-bit Java long (descriptor J); the length of the
			// returned managed array is whatever the Java method returns.
			byte[] __ret = (byte[]) JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod  (class_ref, id_longToByteArrayHL_J, new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

		static IntPtr id_longToByteArrayLH_J;
		[global::Android.Runtime.Register ("longToByteArrayLH", "(J)[B", "")]
		public static unsafe byte[] LongToByteArrayLH (long p0)
		{
			if (id_longToByteArrayLH_J == IntPtr.Zero)
				id_longToByteArrayLH_J = JNIEnv.GetStaticMethodID (class_ref, "longToByteArrayLH", "(J)[B");
			// Differs from LongToByteArrayHL only in the Java method named; the result is again a
			// fresh managed array that the caller owns.
			byte[] __ret = (byte[]) JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod  (class_ref, id_longToByteArrayLH_J, new JValue (p0)), JniHandleOwnership.TransferLocalRef, typeof (byte));
			return __ret;
		}

	}
}
