/*
 * Exposes the public fields of a Java measurement record to managed code, reading and writing each
 * one through JNI on the Java object behind Handle. Every property keeps its JNI field ID in a
 * static that the first getter or setter call looks up and that all instances then share. The
 * lookups depend on class_ref, which resolves the Java class once and hands out the cached
 * reference afterwards; it is declared after the properties, but as a static property its position
 * has no effect. The public constructor builds the Java object in two steps so that the wrapper
 * owns it before the Java constructor runs.
 */
using System;
using System.Text;
using Java.Interop;
using Android.Runtime;


namespace Com.Tencent.Android.Tpush.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.android.tpush.data']/class[@name='SpeedReportEntity']"
	[global::Android.Runtime.Register ("com/tencent/android/tpush/data/SpeedReportEntity", DoNotGenerateAcw=true)]
	public class SpeedReportEntity : Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Cached field ID for accIp, shared by all instances; IntPtr.Zero marks it as not yet
		/// resolved.
		/// </summary>
		static IntPtr accIp_jfieldId;
		[Register ("accIp")]
		public string AccIp {
			get {
				// The signature "Ljava/lang/String;" has to match the Java field's declared type;
				// looking up the same name with "I" would fail with a NoSuchFieldError instead of
				// returning an ID.
				if (accIp_jfieldId == IntPtr.Zero)
					accIp_jfieldId = JNIEnv.GetFieldID (class_ref, "accIp", "Ljava/lang/String;");
				// The returned handle is a new local reference. Passing TransferLocalRef makes
				// GetString release it after copying the characters into a .NET string, so each
				// read yields an independent managed copy.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, accIp_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (accIp_jfieldId == IntPtr.Zero)
					accIp_jfieldId = JNIEnv.GetFieldID (class_ref, "accIp", "Ljava/lang/String;");
				// The managed string is copied into a new Java string, and the local reference to
				// that copy is owned here.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, accIp_jfieldId, native_value);
				// The Java field now holds the string, so the local reference can be dropped;
				// keeping it would use up one local-reference slot per assignment until the JNI
				// frame ends.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr acceptTime_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("acceptTime")]
		public int AcceptTime {
			get {
				// Int fields use signature "I" together with GetIntField and SetField with an int,
				// a combination that matches only a Java int field.
				if (acceptTime_jfieldId == IntPtr.Zero)
					acceptTime_jfieldId = JNIEnv.GetFieldID (class_ref, "acceptTime", "I");
				return JNIEnv.GetIntField (Handle, acceptTime_jfieldId);
			}
			set {
				if (acceptTime_jfieldId == IntPtr.Zero)
					acceptTime_jfieldId = JNIEnv.GetFieldID (class_ref, "acceptTime", "I");
				JNIEnv.SetField (Handle, acceptTime_jfieldId, value);
			}
		}

		static IntPtr apn_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("apn")]
		public int Apn {
			get {
				if (apn_jfieldId == IntPtr.Zero)
					apn_jfieldId = JNIEnv.GetFieldID (class_ref, "apn", "I");
				return JNIEnv.GetIntField (Handle, apn_jfieldId);
			}
			set {
				if (apn_jfieldId == IntPtr.Zero)
					apn_jfieldId = JNIEnv.GetFieldID (class_ref, "apn", "I");
				JNIEnv.SetField (Handle, apn_jfieldId, value);
			}
		}

		static IntPtr available_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("available")]
		public int Available {
			get {
				if (available_jfieldId == IntPtr.Zero)
					available_jfieldId = JNIEnv.GetFieldID (class_ref, "available", "I");
				return JNIEnv.GetIntField (Handle, available_jfieldId);
			}
			set {
				if (available_jfieldId == IntPtr.Zero)
					available_jfieldId = JNIEnv.GetFieldID (class_ref, "available", "I");
				JNIEnv.SetField (Handle, available_jfieldId, value);
			}
		}

		static IntPtr connTime_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("connTime")]
		public int ConnTime {
			get {
				if (connTime_jfieldId == IntPtr.Zero)
					connTime_jfieldId = JNIEnv.GetFieldID (class_ref, "connTime", "I");
				return JNIEnv.GetIntField (Handle, connTime_jfieldId);
			}
			set {
				if (connTime_jfieldId == IntPtr.Zero)
					connTime_jfieldId = JNIEnv.GetFieldID (class_ref, "connTime", "I");
				JNIEnv.SetField (Handle, connTime_jfieldId, value);
			}
		}

		static IntPtr domain_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("domain")]
		public string Domain {
			get {
				if (domain_jfieldId == IntPtr.Zero)
					domain_jfieldId = JNIEnv.GetFieldID (class_ref, "domain", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, domain_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (domain_jfieldId == IntPtr.Zero)
					domain_jfieldId = JNIEnv.GetFieldID (class_ref, "domain", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, domain_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// The ID is looked up lazily, as for the other fields; after the first successful lookup,
		/// every access is a single JNI read or write.
		/// </summary>
		static IntPtr downStreamTime_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("downStreamTime")]
		public int DownStreamTime {
			get {
				if (downStreamTime_jfieldId == IntPtr.Zero)
					downStreamTime_jfieldId = JNIEnv.GetFieldID (class_ref, "downStreamTime", "I");
				return JNIEnv.GetIntField (Handle, downStreamTime_jfieldId);
			}
			set {
				if (downStreamTime_jfieldId == IntPtr.Zero)
					downStreamTime_jfieldId = JNIEnv.GetFieldID (class_ref, "downStreamTime", "I");
				JNIEnv.SetField (Handle, downStreamTime_jfieldId, value);
			}
		}

		static IntPtr isp_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("isp")]
		public int Isp {
			get {
				if (isp_jfieldId == IntPtr.Zero)
					isp_jfieldId = JNIEnv.GetFieldID (class_ref, "isp", "I");
				return JNIEnv.GetIntField (Handle, isp_jfieldId);
			}
			set {
				if (isp_jfieldId == IntPtr.Zero)
					isp_jfieldId = JNIEnv.GetFieldID (class_ref, "isp", "I");
				JNIEnv.SetField (Handle, isp_jfieldId, value);
			}
		}

		static IntPtr lbs_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("lbs")]
		public string Lbs {
			get {
				if (lbs_jfieldId == IntPtr.Zero)
					lbs_jfieldId = JNIEnv.GetFieldID (class_ref, "lbs", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, lbs_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (lbs_jfieldId == IntPtr.Zero)
					lbs_jfieldId = JNIEnv.GetFieldID (class_ref, "lbs", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, lbs_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr pact_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("pact")]
		public int Pact {
			get {
				if (pact_jfieldId == IntPtr.Zero)
					pact_jfieldId = JNIEnv.GetFieldID (class_ref, "pact", "I");
				return JNIEnv.GetIntField (Handle, pact_jfieldId);
			}
			set {
				if (pact_jfieldId == IntPtr.Zero)
					pact_jfieldId = JNIEnv.GetFieldID (class_ref, "pact", "I");
				JNIEnv.SetField (Handle, pact_jfieldId, value);
			}
		}

		static IntPtr port_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("port")]
		public int Port {
			get {
				if (port_jfieldId == IntPtr.Zero)
					port_jfieldId = JNIEnv.GetFieldID (class_ref, "port", "I");
				return JNIEnv.GetIntField (Handle, port_jfieldId);
			}
			// Worked case: if Port is first set before it is ever read, port_jfieldId is still
			// Zero here, so this setter resolves the ID; a later read of Port on a different
			// instance then finds the cached ID and goes straight to GetIntField.
			set {
				if (port_jfieldId == IntPtr.Zero)
					port_jfieldId = JNIEnv.GetFieldID (class_ref, "port", "I");
				JNIEnv.SetField (Handle, port_jfieldId, value);
			}
		}

		static IntPtr qua_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("qua")]
		public string Qua {
			get {
				if (qua_jfieldId == IntPtr.Zero)
					qua_jfieldId = JNIEnv.GetFieldID (class_ref, "qua", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, qua_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (qua_jfieldId == IntPtr.Zero)
					qua_jfieldId = JNIEnv.GetFieldID (class_ref, "qua", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, qua_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr retCode_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("retCode")]
		public int RetCode {
			get {
				if (retCode_jfieldId == IntPtr.Zero)
					retCode_jfieldId = JNIEnv.GetFieldID (class_ref, "retCode", "I");
				return JNIEnv.GetIntField (Handle, retCode_jfieldId);
			}
			set {
				if (retCode_jfieldId == IntPtr.Zero)
					retCode_jfieldId = JNIEnv.GetFieldID (class_ref, "retCode", "I");
				JNIEnv.SetField (Handle, retCode_jfieldId, value);
			}
		}

		static IntPtr signal_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("signal")]
		public string Signal {
			get {
				if (signal_jfieldId == IntPtr.Zero)
					signal_jfieldId = JNIEnv.GetFieldID (class_ref, "signal", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, signal_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (signal_jfieldId == IntPtr.Zero)
					signal_jfieldId = JNIEnv.GetFieldID (class_ref, "signal", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, signal_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr tmcost_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("tmcost")]
		public int Tmcost {
			get {
				if (tmcost_jfieldId == IntPtr.Zero)
					tmcost_jfieldId = JNIEnv.GetFieldID (class_ref, "tmcost", "I");
				return JNIEnv.GetIntField (Handle, tmcost_jfieldId);
			}
			set {
				if (tmcost_jfieldId == IntPtr.Zero)
					tmcost_jfieldId = JNIEnv.GetFieldID (class_ref, "tmcost", "I");
				JNIEnv.SetField (Handle, tmcost_jfieldId, value);
			}
		}

		/// <summary>
		/// As with every int setter in this class, any int value is passed to the Java field
		/// unchanged; no range is checked.
		/// </summary>
		static IntPtr upStreamTime_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("upStreamTime")]
		public int UpStreamTime {
			get {
				if (upStreamTime_jfieldId == IntPtr.Zero)
					upStreamTime_jfieldId = JNIEnv.GetFieldID (class_ref, "upStreamTime", "I");
				return JNIEnv.GetIntField (Handle, upStreamTime_jfieldId);
			}
			set {
				if (upStreamTime_jfieldId == IntPtr.Zero)
					upStreamTime_jfieldId = JNIEnv.GetFieldID (class_ref, "upStreamTime", "I");
				JNIEnv.SetField (Handle, upStreamTime_jfieldId, value);
			}
		}

		/// <summary>
		/// Holds the class reference; it stays empty until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass resolves the class by name only while java_class_handle is empty and
				// returns the stored handle on every later call.
				return JNIEnv.FindClass ("com/tencent/android/tpush/data/SpeedReportEntity", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the bound Java class to the Java.Lang.Object base, using the same cached
		/// class_ref as the field lookups.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type that pairs with ThresholdClass; it stays SpeedReportEntity even for
		/// subclasses, so the base can recognize derived types.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (SpeedReportEntity); }
		}

		/// <summary>
		/// Attaches a wrapper to an existing Java object; transfer decides whether this wrapper
		/// takes ownership of javaReference.
		/// </summary>
		protected SpeedReportEntity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr ctor_0000;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.android.tpush.data']/class[@name='SpeedReportEntity']/constructor[@name='SpeedReportEntity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SpeedReportEntity ()
			 : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle starts empty because the base was given IntPtr.Zero; if a Java object was
			// already attached during construction, the constructor keeps it and returns.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets a Java object of its own generated type, built from
				// GetType() and "()V", rather than an instance of the bound class.
				if (GetType () != typeof (SpeedReportEntity)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The no-argument constructor ID for the bound class is resolved once and reused
				// by later constructions.
				if (ctor_0000 == IntPtr.Zero)
					ctor_0000 = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocation and the constructor call are separate: the new object's local
				// reference is handed to SetHandle first, and then FinishCreateInstance runs the
				// Java constructor on the object the wrapper already owns.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, ctor_0000), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, ctor_0000);
			} finally {
			}
		}
	}
}
