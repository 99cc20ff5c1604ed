/*
 * Exposes the static Java methods of com/tencent/mm/algorithm/MD5 to managed code through JNI.
 * Each public method turns its arguments into Java values, calls the Java method by its JNI
 * signature, and converts the Java string or byte array it returns into a managed value. Every
 * call gets the Java class handle through class_ref. Each method stores its own method ID in a
 * static field on its first call. Temporary Java references made for arguments are released after
 * the call returns.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Algorithm
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.algorithm']/class[@name='MD5']"
	[global::Android.Runtime.Register ("com/tencent/mm/algorithm/MD5", DoNotGenerateAcw=true)]
	public sealed class MD5 : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI class reference, IntPtr.Zero until class_ref first resolves it; after that
		/// FindClass returns the stored handle instead of searching for the class again.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/algorithm/MD5", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base which Java class and managed type this wrapper stands
		/// for; both refer to MD5 itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MD5); }
		}

		/// <summary>
		/// Wraps an existing Java object handed over by the runtime; every member is static, so
		/// callers use the class without an instance.
		/// </summary>
		internal MD5 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// IntPtr.Zero means the method ID has not been looked up yet; the first call fills it and
		/// later calls reuse it. The descriptor selects the Java overload that takes one File and
		/// returns a String.
		/// </summary>
		static IntPtr id_getMD5_Ljava_io_File_;
		[global::Android.Runtime.Register ("getMD5", "(Ljava/io/File;)Ljava/lang/String;", "")]
		public static unsafe string GetMD5 (global::Java.IO.File p0)
		{
			if (id_getMD5_Ljava_io_File_ == IntPtr.Zero)
				id_getMD5_Ljava_io_File_ = JNIEnv.GetStaticMethodID (class_ref, "getMD5", "(Ljava/io/File;)Ljava/lang/String;");
			string __ret;
			// GetString turns the returned Java string into a managed string; TransferLocalRef
			// lets it release the local reference, so repeated calls do not build up JNI local
			// references.
			__ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMD5_Ljava_io_File_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_getMD5_Ljava_io_File_I;
		[global::Android.Runtime.Register ("getMD5", "(Ljava/io/File;I)Ljava/lang/String;", "")]
		public static unsafe string GetMD5 (global::Java.IO.File p0, int p1)
		{
			if (id_getMD5_Ljava_io_File_I == IntPtr.Zero)
				id_getMD5_Ljava_io_File_I = JNIEnv.GetStaticMethodID (class_ref, "getMD5", "(Ljava/io/File;I)Ljava/lang/String;");
			string __ret;
			// p1 is passed on unchanged as a Java int; what it means is decided by the Java
			// method.
			__ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMD5_Ljava_io_File_I, new JValue (p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_getMD5_Ljava_io_File_II;
		[global::Android.Runtime.Register ("getMD5", "(Ljava/io/File;II)Ljava/lang/String;", "")]
		public static unsafe string GetMD5 (global::Java.IO.File p0, int p1, int p2)
		{
			if (id_getMD5_Ljava_io_File_II == IntPtr.Zero)
				id_getMD5_Ljava_io_File_II = JNIEnv.GetStaticMethodID (class_ref, "getMD5", "(Ljava/io/File;II)Ljava/lang/String;");
			string __ret;
			__ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMD5_Ljava_io_File_II, new JValue (p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_getMD5_Ljava_io_FileInputStream_I;
		[global::Android.Runtime.Register ("getMD5", "(Ljava/io/FileInputStream;I)Ljava/lang/String;", "")]
		public static unsafe string GetMD5 (global::System.IO.Stream p0, int p1)
		{
			if (id_getMD5_Ljava_io_FileInputStream_I == IntPtr.Zero)
				id_getMD5_Ljava_io_FileInputStream_I = JNIEnv.GetStaticMethodID (class_ref, "getMD5", "(Ljava/io/FileInputStream;I)Ljava/lang/String;");
			// The managed Stream is wrapped as a Java input stream and passed as a local
			// reference, which this method owns and deletes once the call returns.
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			string __ret;
			__ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMD5_Ljava_io_FileInputStream_I, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_getMD5_Ljava_io_FileInputStream_III;
		[global::Android.Runtime.Register ("getMD5", "(Ljava/io/FileInputStream;III)Ljava/lang/String;", "")]
		public static unsafe string GetMD5 (global::System.IO.Stream p0, int p1, int p2, int p3)
		{
			if (id_getMD5_Ljava_io_FileInputStream_III == IntPtr.Zero)
				id_getMD5_Ljava_io_FileInputStream_III = JNIEnv.GetStaticMethodID (class_ref, "getMD5", "(Ljava/io/FileInputStream;III)Ljava/lang/String;");
			IntPtr native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			string __ret;
			__ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMD5_Ljava_io_FileInputStream_III, new JValue (native_p0), new JValue (p1), new JValue (p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_getMD5_Ljava_lang_String_;
		[global::Android.Runtime.Register ("getMD5", "(Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetMD5 (string p0)
		{
			if (id_getMD5_Ljava_lang_String_ == IntPtr.Zero)
				id_getMD5_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getMD5", "(Ljava/lang/String;)Ljava/lang/String;");
			// A new Java string is made from p0 for this call and deleted afterwards, so no JNI
			// reference outlives the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			string __ret;
			__ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMD5_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_getMD5_Ljava_lang_String_II;
		[global::Android.Runtime.Register ("getMD5", "(Ljava/lang/String;II)Ljava/lang/String;", "")]
		public static unsafe string GetMD5 (string p0, int p1, int p2)
		{
			if (id_getMD5_Ljava_lang_String_II == IntPtr.Zero)
				id_getMD5_Ljava_lang_String_II = JNIEnv.GetStaticMethodID (class_ref, "getMD5", "(Ljava/lang/String;II)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			string __ret;
			__ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMD5_Ljava_lang_String_II, new JValue (native_p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		static IntPtr id_getMessageDigest_arrayB;
		[global::Android.Runtime.Register ("getMessageDigest", "([B)Ljava/lang/String;", "")]
		public static unsafe string GetMessageDigest (byte[] p0)
		{
			if (id_getMessageDigest_arrayB == IntPtr.Zero)
				id_getMessageDigest_arrayB = JNIEnv.GetStaticMethodID (class_ref, "getMessageDigest", "([B)Ljava/lang/String;");
			// NewArray copies p0 into a new Java byte array, and the Java method works on that
			// copy, not on the managed array.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			string __ret;
			__ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getMessageDigest_arrayB, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// After the call the Java array is copied back into p0, so the caller sees any change
			// the Java side made to its argument; when p0 is null this copy-back and release are
			// skipped.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static IntPtr id_getRawDigest_arrayB;
		[global::Android.Runtime.Register ("getRawDigest", "([B)[B", "")]
		public static unsafe byte[] GetRawDigest (byte[] p0)
		{
			if (id_getRawDigest_arrayB == IntPtr.Zero)
				id_getRawDigest_arrayB = JNIEnv.GetStaticMethodID (class_ref, "getRawDigest", "([B)[B");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// GetArray builds a new managed byte array from the returned Java array and releases
			// that local reference; the result is a separate array from p0.
			byte[] __ret = (byte[]) JNIEnv.GetArray(JNIEnv.CallStaticObjectMethod  (class_ref, id_getRawDigest_arrayB, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef, typeof (byte));
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

	}
}
