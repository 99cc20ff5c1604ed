/*
 * Exposes a Java serializable class to .NET through JNI, so .NET code can create instances and
 * read or write its sixteen instance fields directly instead of calling methods. Each property
 * looks up the JNI field ID for its Java field by name and type signature on first use, keeps it
 * in a static, and then reads or writes through the wrapped object's Handle. The class reference
 * from class_ref is shared by every property and by the constructor. String fields cross the
 * boundary as JNI local references that each accessor frees, while int and long values are copied
 * directly.
 */
using System;
using Android.Runtime;

namespace Com.Tencent.Android.Tpush.Data
{
	/// <summary>Java class com.tencent.android.tpush.data.ClientReportEntity.</summary>
	[global::Android.Runtime.Register ("com/tencent/android/tpush/data/ClientReportEntity", DoNotGenerateAcw=true)]
	public class ClientReportEntity : Java.Lang.Object, Java.IO.ISerializable {
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.COMMANDID_CONNECT.</summary>
		[Register ("COMMANDID_CONNECT")]
		public const int CommandidConnect = (int) 1;
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.COMMANDID_HEARTBEAT.</summary>
		[Register ("COMMANDID_HEARTBEAT")]
		public const int CommandidHeartbeat = (int) 3;
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.COMMANDID_LOAD_CONFIGURATION.</summary>
		[Register ("COMMANDID_LOAD_CONFIGURATION")]
		public const int CommandidLoadConfiguration = (int) 3;
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.COMMANDID_REGISGER.</summary>
		[Register ("COMMANDID_REGISGER")]
		public const int CommandidRegisger = (int) 0;
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.COMMANDID_UNREGISTER.</summary>
		[Register ("COMMANDID_UNREGISTER")]
		public const int CommandidUnregister = (int) 2;
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.accId.</summary>
		[Register ("accId")]
		public int AccId {
			// Reads the Java int field. The first call on either the getter or the setter resolves
			// the field ID with signature "I" (JNI int), and all later calls reuse the cached ID.
			get {
				if (accId_jfieldId == IntPtr.Zero)
					accId_jfieldId = JNIEnv.GetFieldID (class_ref, "accId", "I");
				return JNIEnv.GetIntField (Handle, accId_jfieldId);
			}
			// Repeats the lazy ID lookup because the setter may run before any getter. This keeps
			// the cache valid whichever accessor is used first.
			set {
				if (accId_jfieldId == IntPtr.Zero)
					accId_jfieldId = JNIEnv.GetFieldID (class_ref, "accId", "I");
				JNIEnv.SetField (Handle, accId_jfieldId, value);
			}
		}
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.apn.</summary>
		[Register ("apn")]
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
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.appId.</summary>
		[Register ("appId")]
		public int AppId {
			get {
				if (appId_jfieldId == IntPtr.Zero)
					appId_jfieldId = JNIEnv.GetFieldID (class_ref, "appId", "I");
				return JNIEnv.GetIntField (Handle, appId_jfieldId);
			}
			set {
				if (appId_jfieldId == IntPtr.Zero)
					appId_jfieldId = JNIEnv.GetFieldID (class_ref, "appId", "I");
				JNIEnv.SetField (Handle, appId_jfieldId, value);
			}
		}
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.commandId.</summary>
		[Register ("commandId")]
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
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.detail.</summary>
		[Register ("detail")]
		public string Detail {
			// Reads the object field with the JNI signature "Ljava/lang/String;". A field looked
			// up with a mismatched signature would not resolve.
			get {
				if (detail_jfieldId == IntPtr.Zero)
					detail_jfieldId = JNIEnv.GetFieldID (class_ref, "detail", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, detail_jfieldId);
				// TransferLocalRef makes GetString take over the local reference returned by
				// GetObjectField and release it after building the .NET string. A null Java field
				// comes back as a null string.
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (detail_jfieldId == IntPtr.Zero)
					detail_jfieldId = JNIEnv.GetFieldID (class_ref, "detail", "Ljava/lang/String;");
				// Creates a new Java string as a local reference. A null value yields a zero
				// handle, which stores Java null in the field.
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, detail_jfieldId, native_value);
				// Once SetField has run, the Java field holds its own reference to the string, so
				// the local reference can be deleted. Without this step, repeated sets would pile
				// up local references until control returns to Java.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.deviceInfo.</summary>
		[Register ("deviceInfo")]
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
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.isp.</summary>
		[Register ("isp")]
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
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.locIp.</summary>
		[Register ("locIp")]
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
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.pact.</summary>
		[Register ("pact")]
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
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.qua.</summary>
		[Register ("qua")]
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
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.result.</summary>
		[Register ("result")]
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
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.resultCode.</summary>
		[Register ("resultCode")]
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
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.sdkVersion.</summary>
		[Register ("sdkVersion")]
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
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.serviceHost.</summary>
		[Register ("serviceHost")]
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
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.stime.</summary>
		[Register ("stime")]
		public long Stime {
			// The signature "J" is the JNI code for a 64-bit long. It must match the Stime
			// property's long type so that GetLongField and the long overload of SetField are
			// used.
			get {
				if (stime_jfieldId == IntPtr.Zero)
					stime_jfieldId = JNIEnv.GetFieldID (class_ref, "stime", "J");
				return JNIEnv.GetLongField (Handle, stime_jfieldId);
			}
			set {
				if (stime_jfieldId == IntPtr.Zero)
					stime_jfieldId = JNIEnv.GetFieldID (class_ref, "stime", "J");
				JNIEnv.SetField (Handle, stime_jfieldId, value);
			}
		}
		/// <summary>Java field com.tencent.android.tpush.data.ClientReportEntity.tmcost.</summary>
		[Register ("tmcost")]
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
		/// Holds the Java class handle once FindClass has resolved it. Every read of class_ref
		/// passes this field by ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Supplies the jclass that GetFieldID, GetMethodID and StartCreateInstance need. Only the
		/// first read performs the name lookup, because the result is stored in java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/android/tpush/data/ClientReportEntity", ref java_class_handle);
			}
		}
		/// <summary>
		/// Cached JNI field IDs, one per bound Java field. Each stays IntPtr.Zero until its
		/// property is first accessed, and that zero value is the signal that triggers the lookup.
		/// </summary>
		private static IntPtr accId_jfieldId;
		private static IntPtr apn_jfieldId;
		private static IntPtr appId_jfieldId;
		private static IntPtr commandId_jfieldId;
		private static IntPtr detail_jfieldId;
		private static IntPtr deviceInfo_jfieldId;
		private static IntPtr isp_jfieldId;
		private static IntPtr locIp_jfieldId;
		private static IntPtr pact_jfieldId;
		private static IntPtr qua_jfieldId;
		private static IntPtr result_jfieldId;
		private static IntPtr resultCode_jfieldId;
		private static IntPtr sdkVersion_jfieldId;
		private static IntPtr serviceHost_jfieldId;
		private static IntPtr stime_jfieldId;
		private static IntPtr tmcost_jfieldId;

		/// <summary>
		/// Reports the Java class this binding wraps to the Java.Lang.Object base class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the .NET type that pairs with ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (ClientReportEntity); }
		}

		/// <summary>
		/// Wraps an existing Java object rather than creating one. The transfer argument tells the
		/// base class whether it takes over the passed reference or leaves it to the caller.
		/// </summary>
		protected ClientReportEntity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached method ID of the no-argument Java constructor. It is resolved lazily, like the
		/// field IDs.
		/// </summary>
		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public ClientReportEntity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor may already have attached a Java object, in which case there is
			// nothing left to create.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass must be backed by the Java type registered for that subclass, not
			// by this class. The Java instance is therefore created from GetType() using the "()V"
			// signature instead of the cached id_ctor.
			if (GetType () != typeof (ClientReportEntity)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs the Java constructor only after SetHandle has attached
				// the new object. This means the managed peer already exists while the Java
				// constructor runs.
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// For an exact ClientReportEntity, "<init>" with "()V" names the no-argument Java
			// constructor. Its ID is looked up only once.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// StartCreateInstance allocates the Java object. TransferLocalRef lets SetHandle take
			// over that local reference in place of the zero handle from the base constructor.
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			// Invokes the constructor on the already-allocated object, completing the two-phase
			// creation. After this call Handle refers to a fully constructed Java instance that
			// every property accessor uses.
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}
	}
}
