/*
 * Wraps a Java class of static text helpers: case-insensitive comparison, equality of two
 * character sequences, and turning ASCII byte arrays into character sequences. Each Java-typed
 * method resolves its method ID once, turns its arguments into local JNI references, calls the
 * static method and releases those references afterwards. The string overloads wrap each non-null
 * argument in a Java.Lang.String, call the ICharSequence overload and then dispose the wrappers.
 * The byte overloads return either the Java CharSequence itself or its ToString text. Byte arrays
 * are copied into Java before the call and copied back after it, so the caller's array ends up
 * matching the Java array.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Platformtools {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='CharSequences']"
	[global::Android.Runtime.Register ("com/tencent/mm/sdk/platformtools/CharSequences", DoNotGenerateAcw=true)]
	public class CharSequences : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/mm/sdk/platformtools/CharSequences", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CharSequences); }
		}

		/// <summary>
		/// Wraps an existing Java object, with transfer deciding whether this wrapper takes over
		/// the reference.
		/// </summary>
		protected CharSequences (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='CharSequences']/constructor[@name='CharSequences' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public CharSequences () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, a Java peer exists and construction stops here.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (CharSequences)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static IntPtr id_compareToIgnoreCase_Ljava_lang_CharSequence_Ljava_lang_CharSequence_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='CharSequences']/method[@name='compareToIgnoreCase' and count(parameter)=2 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='java.lang.CharSequence']]"
		[Register ("compareToIgnoreCase", "(Ljava/lang/CharSequence;Ljava/lang/CharSequence;)I", "")]
		public static int CompareToIgnoreCase (global::Java.Lang.ICharSequence p0, global::Java.Lang.ICharSequence p1)
		{
			if (id_compareToIgnoreCase_Ljava_lang_CharSequence_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_compareToIgnoreCase_Ljava_lang_CharSequence_Ljava_lang_CharSequence_ = JNIEnv.GetStaticMethodID (class_ref, "compareToIgnoreCase", "(Ljava/lang/CharSequence;Ljava/lang/CharSequence;)I");
			// ToLocalJniHandle gives a local reference for each argument. Both are deleted only
			// after the call returns, because the Java method needs them alive.
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			IntPtr native_p1 = CharSequence.ToLocalJniHandle (p1);
			// The int is the Java method's result, passed back unchanged.
			int __ret = JNIEnv.CallStaticIntMethod  (class_ref, id_compareToIgnoreCase_Ljava_lang_CharSequence_Ljava_lang_CharSequence_, new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}
		public static int CompareToIgnoreCase (string p0, string p1)
		{
			// A null string stays null rather than becoming an empty Java string, so the Java
			// method alone decides how null compares.
			global::Java.Lang.String jls_p0 = p0 == null ? null : new global::Java.Lang.String (p0);
			global::Java.Lang.String jls_p1 = p1 == null ? null : new global::Java.Lang.String (p1);
			// Calls the ICharSequence overload, which handles the JNI references.
			int __ret =  CompareToIgnoreCase (jls_p0, jls_p1);
			// Dispose releases each wrapper's Java reference right after the call instead of
			// leaving it to garbage collection. A null argument had no wrapper, so there is
			// nothing to dispose.
			if (jls_p0 != null)
				jls_p0.Dispose ();
			if (jls_p1 != null)
				jls_p1.Dispose ();
			return __ret;
		}

		static IntPtr id_equals_Ljava_lang_CharSequence_Ljava_lang_CharSequence_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='CharSequences']/method[@name='equals' and count(parameter)=2 and parameter[1][@type='java.lang.CharSequence'] and parameter[2][@type='java.lang.CharSequence']]"
		[Register ("equals", "(Ljava/lang/CharSequence;Ljava/lang/CharSequence;)Z", "")]
		public static bool Equals (global::Java.Lang.ICharSequence p0, global::Java.Lang.ICharSequence p1)
		{
			if (id_equals_Ljava_lang_CharSequence_Ljava_lang_CharSequence_ == IntPtr.Zero)
				id_equals_Ljava_lang_CharSequence_Ljava_lang_CharSequence_ = JNIEnv.GetStaticMethodID (class_ref, "equals", "(Ljava/lang/CharSequence;Ljava/lang/CharSequence;)Z");
			IntPtr native_p0 = CharSequence.ToLocalJniHandle (p0);
			IntPtr native_p1 = CharSequence.ToLocalJniHandle (p1);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_equals_Ljava_lang_CharSequence_Ljava_lang_CharSequence_, new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}
		/// <summary>
		/// A call with two strings binds here rather than to object.Equals(object, object), so the
		/// comparison runs in Java.
		/// </summary>
		public static bool Equals (string p0, string p1)
		{
			global::Java.Lang.String jls_p0 = p0 == null ? null : new global::Java.Lang.String (p0);
			global::Java.Lang.String jls_p1 = p1 == null ? null : new global::Java.Lang.String (p1);
			bool __ret =  Equals (jls_p0, jls_p1);
			if (jls_p0 != null)
				jls_p0.Dispose ();
			if (jls_p1 != null)
				jls_p1.Dispose ();
			return __ret;
		}

		static IntPtr id_forAsciiBytes_arrayB;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='CharSequences']/method[@name='forAsciiBytes' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("forAsciiBytes", "([B)Ljava/lang/CharSequence;", "")]
		public static global::Java.Lang.ICharSequence ForAsciiBytesFormatted (byte[] p0)
		{
			if (id_forAsciiBytes_arrayB == IntPtr.Zero)
				id_forAsciiBytes_arrayB = JNIEnv.GetStaticMethodID (class_ref, "forAsciiBytes", "([B)Ljava/lang/CharSequence;");
			// NewArray copies the managed bytes into a new Java byte array that is passed to the
			// Java method.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// GetObject wraps the returned reference as an ICharSequence and takes over its local
			// reference.
			global::Java.Lang.ICharSequence __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallStaticObjectMethod  (class_ref, id_forAsciiBytes_arrayB, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Copies the Java array back into p0, so any change made on the Java side shows in the
			// caller's array, and then drops the local array reference. With a null p0 both steps
			// are skipped.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		public static string ForAsciiBytes (byte[] p0)
		{
			global::Java.Lang.ICharSequence cs = CharSequences.ForAsciiBytesFormatted (p0);
			// A null CharSequence gives null instead of throwing. Otherwise its text is returned
			// as a managed string.
			return cs == null ? null : cs.ToString ();
		}

		static IntPtr id_forAsciiBytes_arrayBII;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.mm.sdk.platformtools']/class[@name='CharSequences']/method[@name='forAsciiBytes' and count(parameter)=3 and parameter[1][@type='byte[]'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("forAsciiBytes", "([BII)Ljava/lang/CharSequence;", "")]
		public static global::Java.Lang.ICharSequence ForAsciiBytesFormatted (byte[] p0, int p1, int p2)
		{
			if (id_forAsciiBytes_arrayBII == IntPtr.Zero)
				id_forAsciiBytes_arrayBII = JNIEnv.GetStaticMethodID (class_ref, "forAsciiBytes", "([BII)Ljava/lang/CharSequence;");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			// p1 and p2 go to Java as plain ints and are not checked against the array length
			// here.
			global::Java.Lang.ICharSequence __ret = global::Java.Lang.Object.GetObject<global::Java.Lang.ICharSequence> (JNIEnv.CallStaticObjectMethod  (class_ref, id_forAsciiBytes_arrayBII, new JValue (native_p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		public static string ForAsciiBytes (byte[] p0, int p1, int p2)
		{
			global::Java.Lang.ICharSequence cs = CharSequences.ForAsciiBytesFormatted (p0, p1, p2);
			// Handles null the same way as the one-argument overload.
			return cs == null ? null : cs.ToString ();
		}

	}
}
