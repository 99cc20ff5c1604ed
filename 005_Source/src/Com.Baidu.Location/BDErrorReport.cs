/*
 * Binds an abstract Java error-report class to .NET through JNI: managed calls reach Java through
 * method IDs cached in static fields, and Java calls into managed overrides come back through
 * static n_ callbacks. Each n_ callback is wrapped in a delegate that a handler method, named in a
 * Register attribute, builds on first request. Constructors create the Java peer, taking one path
 * for the exact type and another for managed subclasses. The invoker class stands in for
 * Java-created instances and gives the abstract OnReportResult a body that calls straight into
 * Java. The class handle, method IDs and delegates are all static and shared by every instance.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Com.Baidu.Location {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.baidu.location']/class[@name='BDErrorReport']"
	[global::Android.Runtime.Register ("com/baidu/location/BDErrorReport", DoNotGenerateAcw=true)]
	public abstract class BDErrorReport : Java.Lang.Object {



		/// <summary>
		/// Passed by ref to FindClass so the class lookup is stored here and reused on later reads
		/// of class_ref.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/baidu/location/BDErrorReport", ref java_class_handle);
			}
		}

		/// <summary>
		/// The wrappers below compare GetType() with ThresholdType to choose between a virtual and
		/// a nonvirtual Java call, and use ThresholdClass as the class for the nonvirtual one.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BDErrorReport); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base class whether this wrapper now
		/// owns the given reference.
		/// </summary>
		protected BDErrorReport (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}
		static IntPtr id_ctor_Lcom_baidu_location_BDErrorReport_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.baidu.location']/class[@name='BDErrorReport']/constructor[@name='BDErrorReport' and count(parameter)=1 and parameter[1][@type='com.baidu.location.BDErrorReport']]"
		[Register (".ctor", "(Lcom/baidu/location/BDErrorReport;)V", "")]
		public unsafe BDErrorReport (global::Com.Baidu.Location.BDErrorReport p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java peer already exists, so a second Java object must
			// not be created.
			if (Handle != IntPtr.Zero)
				return;

			// For a managed subclass the instance is created from the runtime type and the
			// signature string, so the Java class behind that subclass is built rather than the
			// base class.
			if (GetType () != typeof (BDErrorReport)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/baidu/location/BDErrorReport;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				// Allocation and constructor run happen in two calls, with SetHandle between them,
				// so the handle is registered before the Java constructor runs.
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/baidu/location/BDErrorReport;)V", new JValue (p0));
				return;
			}

			// The exact-type path resolves the one-argument constructor ID once and then reuses
			// it.
			if (id_ctor_Lcom_baidu_location_BDErrorReport_ == IntPtr.Zero)
				id_ctor_Lcom_baidu_location_BDErrorReport_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/baidu/location/BDErrorReport;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_baidu_location_BDErrorReport_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_baidu_location_BDErrorReport_, new JValue (p0));
		}
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.baidu.location']/class[@name='BDErrorReport']/constructor[@name='BDErrorReport' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BDErrorReport ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the one-argument constructor: an already-bound handle ends
			// construction here.
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (BDErrorReport)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The no-argument constructor ID is cached separately from the one-argument ID.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		static Delegate cb_getErrorInfo;
		#pragma warning disable 0169
		/// <summary>
		/// Returns the delegate that Java uses to reach n_GetErrorInfo, built on the first request
		/// and reused after that.
		/// </summary>
		static Delegate GetGetErrorInfoHandler ()
		{
			if (cb_getErrorInfo == null)
				cb_getErrorInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetErrorInfo);
			return cb_getErrorInfo;
		}

		/// <summary>
		/// Finds the managed peer without taking ownership of Java's reference, reads ErrorInfo
		/// (which may be a managed override), and returns a new local reference for Java to
		/// consume.
		/// </summary>
		static IntPtr n_GetErrorInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Baidu.Location.BDErrorReport __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Location.BDErrorReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ErrorInfo);
		}
		#pragma warning restore 0169

		static Delegate cb_onReportResult_Z;
		#pragma warning disable 0169
		static Delegate GetOnReportResult_ZHandler ()
		{
			if (cb_onReportResult_Z == null)
				cb_onReportResult_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_OnReportResult_Z);
			return cb_onReportResult_Z;
		}

		/// <summary>
		/// Forwards Java's boolean straight to whichever managed OnReportResult override the peer
		/// has.
		/// </summary>
		static void n_OnReportResult_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Baidu.Location.BDErrorReport __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Location.BDErrorReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnReportResult (p0);
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='BDErrorReport']/method[@name='onReportResult' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onReportResult", "(Z)V", "GetOnReportResult_ZHandler")]
		public abstract void OnReportResult (bool p0);

		static IntPtr id_getErrorInfo;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='BDErrorReport']/method[@name='getErrorInfo' and count(parameter)=0]"
		public unsafe virtual global::Android.OS.Bundle ErrorInfo {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='BDErrorReport']/method[@name='getErrorInfo' and count(parameter)=0]"
			[Register ("getErrorInfo", "()Landroid/os/Bundle;", "GetGetErrorInfoHandler")]
			get {
				// The method ID is looked up once against the base class and reused for every
				// instance.
				if (id_getErrorInfo == IntPtr.Zero)
					id_getErrorInfo = JNIEnv.GetMethodID (class_ref, "getErrorInfo", "()Landroid/os/Bundle;");
				// When the runtime type is exactly ThresholdType a normal virtual call is made.
				// For a managed subclass the nonvirtual call runs the Java class's own method,
				// which prevents dispatch back into a managed override and endless recursion. In
				// both cases the returned local reference is handed over to the Bundle wrapper.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallObjectMethod  (Handle, id_getErrorInfo), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getErrorInfo", "()Landroid/os/Bundle;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_setErrorInfo_ZDDZLjava_lang_String_DDLjava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='BDErrorReport']/method[@name='setErrorInfo' and count(parameter)=9 and parameter[1][@type='boolean'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='boolean'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='double'] and parameter[7][@type='double'] and parameter[8][@type='java.lang.String'] and parameter[9][@type='java.lang.String']]"
		[Register ("setErrorInfo", "(ZDDZLjava/lang/String;DDLjava/lang/String;Ljava/lang/String;)I", "GetSetErrorInfo_ZDDZLjava_lang_String_DDLjava_lang_String_Ljava_lang_String_Handler")]
		public unsafe virtual int SetErrorInfo (bool p0, double p1, double p2, bool p3, string p4, double p5, double p6, string p7, string p8)
		{
			// Same once-only lookup; the nonvirtual branch below instead looks the ID up again on
			// every call.
			if (id_setErrorInfo_ZDDZLjava_lang_String_DDLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_setErrorInfo_ZDDZLjava_lang_String_DDLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setErrorInfo", "(ZDDZLjava/lang/String;DDLjava/lang/String;Ljava/lang/String;)I");
			// The three strings are turned into Java local references before the call and deleted
			// after it, so repeated calls do not pile up local references.
			IntPtr native_p4 = JNIEnv.NewString (p4);
			IntPtr native_p7 = JNIEnv.NewString (p7);
			IntPtr native_p8 = JNIEnv.NewString (p8);
			int __ret;
			// Same virtual or nonvirtual choice as ErrorInfo; the nine arguments are passed in the
			// order of the JNI signature: boolean, two doubles, boolean, string, two doubles,
			// string, string.
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod  (Handle, id_setErrorInfo_ZDDZLjava_lang_String_DDLjava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (native_p4), new JValue (p5), new JValue (p6), new JValue (native_p7), new JValue (native_p8));
			else
				__ret = JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setErrorInfo", "(ZDDZLjava/lang/String;DDLjava/lang/String;Ljava/lang/String;)I"), new JValue (p0), new JValue (p1), new JValue (p2), new JValue (p3), new JValue (native_p4), new JValue (p5), new JValue (p6), new JValue (native_p7), new JValue (native_p8));
			JNIEnv.DeleteLocalRef (native_p4);
			JNIEnv.DeleteLocalRef (native_p7);
			JNIEnv.DeleteLocalRef (native_p8);
			return __ret;
		}

		static Delegate cb_setErrorInfo_ZDDZLjava_lang_String_DDLjava_lang_String_Ljava_lang_String_;
		#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the delegate through which Java calls n_SetErrorInfo… when a managed
		/// subclass overrides SetErrorInfo.
		/// </summary>
		static Delegate GetSetErrorInfo_ZDDZLjava_lang_String_DDLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_setErrorInfo_ZDDZLjava_lang_String_DDLjava_lang_String_Ljava_lang_String_ == null)
				cb_setErrorInfo_ZDDZLjava_lang_String_DDLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, double, double, bool, IntPtr, double, double, IntPtr, IntPtr, int>) n_SetErrorInfo_ZDDZLjava_lang_String_DDLjava_lang_String_Ljava_lang_String_);
			return cb_setErrorInfo_ZDDZLjava_lang_String_DDLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java owns the incoming string references, so they are read with DoNotTransfer and not
		/// deleted here. The int result of the managed SetErrorInfo goes back to Java unchanged.
		/// </summary>
		static int n_SetErrorInfo_ZDDZLjava_lang_String_DDLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, bool p0, double p1, double p2, bool p3, IntPtr native_p4, double p5, double p6, IntPtr native_p7, IntPtr native_p8)
		{
			global::Com.Baidu.Location.BDErrorReport __this = global::Java.Lang.Object.GetObject<global::Com.Baidu.Location.BDErrorReport> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p4 = JNIEnv.GetString (native_p4, JniHandleOwnership.DoNotTransfer);
			string p7 = JNIEnv.GetString (native_p7, JniHandleOwnership.DoNotTransfer);
			string p8 = JNIEnv.GetString (native_p8, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.SetErrorInfo (p0, p1, p2, p3, p4, p5, p6, p7, p8);
			return __ret;
		}
		#pragma warning restore 0169

	}

	/// <summary>
	/// Concrete type used to wrap Java instances of the abstract class that have no managed
	/// subclass.
	/// </summary>
	[global::Android.Runtime.Register ("com/baidu/location/BDErrorReport", DoNotGenerateAcw=true)]
	internal class BDErrorReportInvoker : BDErrorReport {

		/// <summary>
		/// Only wraps an existing handle; it never creates a Java object.
		/// </summary>
		public BDErrorReportInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
		}

		/// <summary>
		/// Returning its own type makes GetType() equal ThresholdType for invoker instances, so
		/// inherited members such as ErrorInfo and SetErrorInfo take the plain virtual-call path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BDErrorReportInvoker); }
		}

		static IntPtr id_onReportResult_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='BDErrorReport']/method[@name='onReportResult' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("onReportResult", "(Z)V", "GetOnReportResult_ZHandler")]
		public override unsafe void OnReportResult (bool p0)
		{
			// Resolves the Java method once and then calls it virtually, so the Java object's own
			// onReportResult runs.
			if (id_onReportResult_Z == IntPtr.Zero)
				id_onReportResult_Z = JNIEnv.GetMethodID (class_ref, "onReportResult", "(Z)V");
			JNIEnv.CallVoidMethod (Handle, id_onReportResult_Z, new JValue (p0));
		}

	}
}
