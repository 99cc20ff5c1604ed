/*
 * Wraps a Java report object so managed code can read and write its public fields directly through
 * JNI, without calling any Java methods. Each property looks up a JNI field ID lazily, keeps it in
 * a static shared by all instances, and then reads or writes that field on the Java object behind
 * Handle. Every lookup goes through class_ref, which resolves and caches the Java class the first
 * time any property or the public constructor needs it. Int properties move Java int values as is,
 * while string properties copy text across the boundary on every get and set, so the wrapper
 * itself keeps no field values.
 */
using System;
using System.Text;
using Java.Interop;
using Android.Runtime;


namespace Com.Tencent.Android.Tpush.Data {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.android.tpush.data']/class[@name='PushReportEntity']"
	[global::Android.Runtime.Register ("com/tencent/android/tpush/data/PushReportEntity", DoNotGenerateAcw=true)]
	public class PushReportEntity : Java.Lang.Object, global::Java.IO.ISerializable {
		/// <summary>
		/// Field ID for accId, shared by every instance; IntPtr.Zero means it has not been looked
		/// up yet, since JNI only returns a non-zero ID for a field it actually found.
		/// </summary>
		static IntPtr accId_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.tencent.android.tpush.data']/class[@name='PushReportEntity']/field[@name='accId']"
		[Register ("accId")]
		public int AccId {
			get {
				// On first access, for example the first read of AccId, the ID is still Zero, so
				// the code asks JNI for field "accId" with signature "I" (a 32-bit Java int) and
				// stores the result; every later get or set on any instance skips the lookup. A
				// name or signature that doesn't match the Java field makes the lookup fail with a
				// NoSuchFieldError instead of returning an ID.
				if (accId_jfieldId == IntPtr.Zero)
					accId_jfieldId = JNIEnv.GetFieldID (class_ref, "accId", "I");
				// Reads from the Java object on every call, so a value changed on the Java side
				// shows up on the next read.
				return JNIEnv.GetIntField (Handle, accId_jfieldId);
			}
			set {
				// The setter repeats the lazy lookup because it may run before any getter has.
				if (accId_jfieldId == IntPtr.Zero)
					accId_jfieldId = JNIEnv.GetFieldID (class_ref, "accId", "I");
				// Writes through to the Java field; nothing is stored on the managed side.
				JNIEnv.SetField (Handle, accId_jfieldId, value);
			}
		}

		/// <summary>
		/// Holds the class reference that FindClass fills in on first use and that later calls
		/// reuse.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass resolves the class by its JNI name only while java_class_handle is
				// still empty and returns the cached handle otherwise, so all field lookups and
				// the constructor share one class reference.
				return JNIEnv.FindClass ("com/tencent/android/tpush/data/PushReportEntity", ref java_class_handle);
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

		static IntPtr commandId_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("commandId")]
		public int CommandId {
			get {
				if (commandId_jfieldId == IntPtr.Zero)
					commandId_jfieldId = JNIEnv.GetFieldID (class_ref, "commandId", "I");
				return JNIEnv.GetIntField (Handle, commandId_jfieldId);
			}
			set {
				if (commandId_jfieldId == IntPtr.Zero)
					commandId_jfieldId = JNIEnv.GetFieldID (class_ref, "commandId", "I");
				JNIEnv.SetField (Handle, commandId_jfieldId, value);
			}
		}

		static IntPtr detail_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("detail")]
		public string Detail {
			get {
				if (detail_jfieldId == IntPtr.Zero)
					detail_jfieldId = JNIEnv.GetFieldID (class_ref, "detail", "Ljava/lang/String;");
				// GetObjectField hands back a fresh local reference to the Java string;
				// TransferLocalRef lets GetString copy the text into a .NET string and then
				// release that reference, so repeated reads don't accumulate local references.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, detail_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (detail_jfieldId == IntPtr.Zero)
					detail_jfieldId = JNIEnv.GetFieldID (class_ref, "detail", "Ljava/lang/String;");
				// NewString copies the managed text into a new Java string that is held by a local
				// reference.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, detail_jfieldId, native_value);
				// Once SetField has made the Java field refer to the string, the local reference
				// is no longer needed; without this delete, each assignment would leave one local
				// reference alive until the current JNI frame ends.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr deviceInfo_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("deviceInfo")]
		public string DeviceInfo {
			get {
				if (deviceInfo_jfieldId == IntPtr.Zero)
					deviceInfo_jfieldId = JNIEnv.GetFieldID (class_ref, "deviceInfo", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, deviceInfo_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (deviceInfo_jfieldId == IntPtr.Zero)
					deviceInfo_jfieldId = JNIEnv.GetFieldID (class_ref, "deviceInfo", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, deviceInfo_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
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

		static IntPtr locIp_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("locIp")]
		public string LocIp {
			get {
				if (locIp_jfieldId == IntPtr.Zero)
					locIp_jfieldId = JNIEnv.GetFieldID (class_ref, "locIp", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, locIp_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (locIp_jfieldId == IntPtr.Zero)
					locIp_jfieldId = JNIEnv.GetFieldID (class_ref, "locIp", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, locIp_jfieldId, native_value);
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

		static IntPtr result_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("result")]
		public int Result {
			get {
				if (result_jfieldId == IntPtr.Zero)
					result_jfieldId = JNIEnv.GetFieldID (class_ref, "result", "I");
				return JNIEnv.GetIntField (Handle, result_jfieldId);
			}
			set {
				if (result_jfieldId == IntPtr.Zero)
					result_jfieldId = JNIEnv.GetFieldID (class_ref, "result", "I");
				JNIEnv.SetField (Handle, result_jfieldId, value);
			}
		}

		static IntPtr resultCode_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("resultCode")]
		public int ResultCode {
			get {
				if (resultCode_jfieldId == IntPtr.Zero)
					resultCode_jfieldId = JNIEnv.GetFieldID (class_ref, "resultCode", "I");
				return JNIEnv.GetIntField (Handle, resultCode_jfieldId);
			}
			set {
				if (resultCode_jfieldId == IntPtr.Zero)
					resultCode_jfieldId = JNIEnv.GetFieldID (class_ref, "resultCode", "I");
				JNIEnv.SetField (Handle, resultCode_jfieldId, value);
			}
		}

		static IntPtr sdkVersion_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("sdkVersion")]
		public int SdkVersion {
			get {
				if (sdkVersion_jfieldId == IntPtr.Zero)
					sdkVersion_jfieldId = JNIEnv.GetFieldID (class_ref, "sdkVersion", "I");
				return JNIEnv.GetIntField (Handle, sdkVersion_jfieldId);
			}
			set {
				if (sdkVersion_jfieldId == IntPtr.Zero)
					sdkVersion_jfieldId = JNIEnv.GetFieldID (class_ref, "sdkVersion", "I");
				JNIEnv.SetField (Handle, sdkVersion_jfieldId, value);
			}
		}

		static IntPtr seq_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("seq")]
		public string Seq {
			get {
				if (seq_jfieldId == IntPtr.Zero)
					seq_jfieldId = JNIEnv.GetFieldID (class_ref, "seq", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, seq_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (seq_jfieldId == IntPtr.Zero)
					seq_jfieldId = JNIEnv.GetFieldID (class_ref, "seq", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, seq_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr serviceHost_jfieldId;
		[global::Android.Runtime.RegisterAttribute ("serviceHost")]
		public string ServiceHost {
			get {
				if (serviceHost_jfieldId == IntPtr.Zero)
					serviceHost_jfieldId = JNIEnv.GetFieldID (class_ref, "serviceHost", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, serviceHost_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (serviceHost_jfieldId == IntPtr.Zero)
					serviceHost_jfieldId = JNIEnv.GetFieldID (class_ref, "serviceHost", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, serviceHost_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Follows the same int pattern as the properties above: lazy ID lookup with signature "I",
		/// then a direct get or set on the Java object.
		/// </summary>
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
		/// Tells the Java.Lang.Object base which Java class this binding stands for, using the same
		/// cached class_ref that the field lookups use.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type paired with ThresholdClass; a subclass still reports PushReportEntity
		/// here, which lets the base tell the bound type apart from derived types.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PushReportEntity); }
		}

		/// <summary>
		/// Wraps a Java object that already exists: javaReference is that object's handle, and
		/// transfer says whether this wrapper takes over the reference or leaves it with the
		/// caller.
		/// </summary>
		protected PushReportEntity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr ctor_0000;

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.tencent.android.tpush.data']/class[@name='PushReportEntity']/constructor[@name='PushReportEntity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PushReportEntity ()
			 : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so Handle is normally still empty here;
			// a non-zero Handle means a Java object was already attached during construction, and
			// creating another one would replace it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own generated Java type rather
				// than of the bound class, so it is created from GetType() with the no-argument
				// signature "()V" instead of the cached constructor ID.
				if (GetType () != typeof (PushReportEntity)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// For the bound type itself, the ID of the Java no-argument constructor is looked
				// up once and cached in the same way as the field IDs.
				if (ctor_0000 == IntPtr.Zero)
					ctor_0000 = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Creation is split in two steps: StartCreateInstance allocates the Java object
				// and SetHandle takes over its local reference, then FinishCreateInstance runs the
				// constructor. This way the wrapper is already tied to the object while the Java
				// constructor runs.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, ctor_0000), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, ctor_0000);
			} finally {
			}
		}
	}
}
