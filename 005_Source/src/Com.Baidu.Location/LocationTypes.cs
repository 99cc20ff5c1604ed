using System;
using Android.Runtime;

namespace Com.Baidu.Location {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.baidu.location']/class[@name='BDLocation']"
	[global::Android.Runtime.Register ("com/baidu/location/BDLocation", DoNotGenerateAcw=true)]
	public partial class BDLocation : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/baidu/location/BDLocation", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BDLocation); }
		}

		protected BDLocation (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getLatitude;
		public virtual unsafe double Latitude {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='BDLocation']/method[@name='getLatitude' and count(parameter)=0]"
			[Register ("getLatitude", "()D", "GetGetLatitudeHandler")]
			get {
				if (id_getLatitude == IntPtr.Zero)
					id_getLatitude = JNIEnv.GetMethodID (class_ref, "getLatitude", "()D");
				double __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallDoubleMethod (Handle, id_getLatitude);
				else
					__ret = JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLatitude", "()D"));
				return __ret;
			}
		}

		static IntPtr id_getLongitude;
		public virtual unsafe double Longitude {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='BDLocation']/method[@name='getLongitude' and count(parameter)=0]"
			[Register ("getLongitude", "()D", "GetGetLongitudeHandler")]
			get {
				if (id_getLongitude == IntPtr.Zero)
					id_getLongitude = JNIEnv.GetMethodID (class_ref, "getLongitude", "()D");
				double __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallDoubleMethod (Handle, id_getLongitude);
				else
					__ret = JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLongitude", "()D"));
				return __ret;
			}
		}

		static IntPtr id_getAddrStr;
		public virtual unsafe string AddrStr {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='BDLocation']/method[@name='getAddrStr' and count(parameter)=0]"
			[Register ("getAddrStr", "()Ljava/lang/String;", "GetGetAddrStrHandler")]
			get {
				if (id_getAddrStr == IntPtr.Zero)
					id_getAddrStr = JNIEnv.GetMethodID (class_ref, "getAddrStr", "()Ljava/lang/String;");
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAddrStr), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAddrStr", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.baidu.location']/class[@name='LocationClientOption']"
	[global::Android.Runtime.Register ("com/baidu/location/LocationClientOption", DoNotGenerateAcw=true)]
	public partial class LocationClientOption : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/baidu/location/LocationClientOption", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LocationClientOption); }
		}

		protected LocationClientOption (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public unsafe LocationClientOption () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (LocationClientOption)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
			} else {
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}
		}

		static IntPtr id_isOpenGps;
		static IntPtr id_setOpenGps_Z;
		public virtual unsafe bool OpenGps {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='LocationClientOption']/method[@name='isOpenGps' and count(parameter)=0]"
			[Register ("isOpenGps", "()Z", "GetIsOpenGpsHandler")]
			get {
				if (id_isOpenGps == IntPtr.Zero)
					id_isOpenGps = JNIEnv.GetMethodID (class_ref, "isOpenGps", "()Z");
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_isOpenGps);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isOpenGps", "()Z"));
				return __ret;
			}
			[Register ("setOpenGps", "(Z)V", "GetSetOpenGps_ZHandler")]
			set {
				if (id_setOpenGps_Z == IntPtr.Zero)
					id_setOpenGps_Z = JNIEnv.GetMethodID (class_ref, "setOpenGps", "(Z)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setOpenGps_Z, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOpenGps", "(Z)V"), new JValue (value));
			}
		}

		static IntPtr id_getCoorType;
		static IntPtr id_setCoorType_Ljava_lang_String_;
		public virtual unsafe string CoorType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='LocationClientOption']/method[@name='getCoorType' and count(parameter)=0]"
			[Register ("getCoorType", "()Ljava/lang/String;", "GetGetCoorTypeHandler")]
			get {
				if (id_getCoorType == IntPtr.Zero)
					id_getCoorType = JNIEnv.GetMethodID (class_ref, "getCoorType", "()Ljava/lang/String;");
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getCoorType), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCoorType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
			[Register ("setCoorType", "(Ljava/lang/String;)V", "GetSetCoorType_Ljava_lang_String_Handler")]
			set {
				if (id_setCoorType_Ljava_lang_String_ == IntPtr.Zero)
					id_setCoorType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCoorType", "(Ljava/lang/String;)V");
				IntPtr native_value = JNIEnv.NewString (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setCoorType_Ljava_lang_String_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCoorType", "(Ljava/lang/String;)V"), new JValue (native_value));
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr id_getScanSpan;
		static IntPtr id_setScanSpan_I;
		public virtual unsafe int ScanSpan {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='LocationClientOption']/method[@name='getScanSpan' and count(parameter)=0]"
			[Register ("getScanSpan", "()I", "GetGetScanSpanHandler")]
			get {
				if (id_getScanSpan == IntPtr.Zero)
					id_getScanSpan = JNIEnv.GetMethodID (class_ref, "getScanSpan", "()I");
				int __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_getScanSpan);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getScanSpan", "()I"));
				return __ret;
			}
			[Register ("setScanSpan", "(I)V", "GetSetScanSpan_IHandler")]
			set {
				if (id_setScanSpan_I == IntPtr.Zero)
					id_setScanSpan_I = JNIEnv.GetMethodID (class_ref, "setScanSpan", "(I)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setScanSpan_I, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScanSpan", "(I)V"), new JValue (value));
			}
		}

		static IntPtr id_setIsNeedAddress_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='LocationClientOption']/method[@name='setIsNeedAddress' and count(parameter)=1]"
		[Register ("setIsNeedAddress", "(Z)V", "GetSetIsNeedAddress_ZHandler")]
		public virtual unsafe void SetIsNeedAddress (bool p0)
		{
			if (id_setIsNeedAddress_Z == IntPtr.Zero)
				id_setIsNeedAddress_Z = JNIEnv.GetMethodID (class_ref, "setIsNeedAddress", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setIsNeedAddress_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setIsNeedAddress", "(Z)V"), new JValue (p0));
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.baidu.location']/class[@name='LocationClient']"
	[global::Android.Runtime.Register ("com/baidu/location/LocationClient", DoNotGenerateAcw=true)]
	public partial class LocationClient : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/baidu/location/LocationClient", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LocationClient); }
		}

		protected LocationClient (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_;
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe LocationClient (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (LocationClient)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Landroid/content/Context;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/content/Context;)V", new JValue (p0));
			} else {
				if (id_ctor_Landroid_content_Context_ == IntPtr.Zero)
					id_ctor_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/content/Context;)V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_content_Context_, new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_content_Context_, new JValue (p0));
			}
		}

		static IntPtr id_isStarted;
		public virtual unsafe bool IsStarted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='LocationClient']/method[@name='isStarted' and count(parameter)=0]"
			[Register ("isStarted", "()Z", "GetIsStartedHandler")]
			get {
				if (id_isStarted == IntPtr.Zero)
					id_isStarted = JNIEnv.GetMethodID (class_ref, "isStarted", "()Z");
				bool __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_isStarted);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isStarted", "()Z"));
				return __ret;
			}
		}

		static IntPtr id_getLocOption;
		static IntPtr id_setLocOption_Lcom_baidu_location_LocationClientOption_;
		public virtual unsafe global::Com.Baidu.Location.LocationClientOption LocOption {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='LocationClient']/method[@name='getLocOption' and count(parameter)=0]"
			[Register ("getLocOption", "()Lcom/baidu/location/LocationClientOption;", "GetGetLocOptionHandler")]
			get {
				if (id_getLocOption == IntPtr.Zero)
					id_getLocOption = JNIEnv.GetMethodID (class_ref, "getLocOption", "()Lcom/baidu/location/LocationClientOption;");
				global::Com.Baidu.Location.LocationClientOption __ret;
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Baidu.Location.LocationClientOption> (JNIEnv.CallObjectMethod (Handle, id_getLocOption), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Baidu.Location.LocationClientOption> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLocOption", "()Lcom/baidu/location/LocationClientOption;")), JniHandleOwnership.TransferLocalRef);
				return __ret;
			}
			[Register ("setLocOption", "(Lcom/baidu/location/LocationClientOption;)V", "GetSetLocOption_Lcom_baidu_location_LocationClientOption_Handler")]
			set {
				if (id_setLocOption_Lcom_baidu_location_LocationClientOption_ == IntPtr.Zero)
					id_setLocOption_Lcom_baidu_location_LocationClientOption_ = JNIEnv.GetMethodID (class_ref, "setLocOption", "(Lcom/baidu/location/LocationClientOption;)V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setLocOption_Lcom_baidu_location_LocationClientOption_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLocOption", "(Lcom/baidu/location/LocationClientOption;)V"), new JValue (value));
			}
		}

		static IntPtr id_start;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='LocationClient']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler")]
		public virtual unsafe void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_start);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()V"));
		}

		static IntPtr id_stop;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='LocationClient']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler")]
		public virtual unsafe void Stop ()
		{
			if (id_stop == IntPtr.Zero)
				id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_stop);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stop", "()V"));
		}

		static IntPtr id_requestLocation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='LocationClient']/method[@name='requestLocation' and count(parameter)=0]"
		[Register ("requestLocation", "()I", "GetRequestLocationHandler")]
		public virtual unsafe int RequestLocation ()
		{
			if (id_requestLocation == IntPtr.Zero)
				id_requestLocation = JNIEnv.GetMethodID (class_ref, "requestLocation", "()I");
			int __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.CallIntMethod (Handle, id_requestLocation);
			else
				__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestLocation", "()I"));
			return __ret;
		}

		static IntPtr id_registerLocationListener_Lcom_baidu_location_BDLocationListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.baidu.location']/class[@name='LocationClient']/method[@name='registerLocationListener' and count(parameter)=1]"
		[Register ("registerLocationListener", "(Lcom/baidu/location/BDLocationListener;)V", "GetRegisterLocationListener_Lcom_baidu_location_BDLocationListener_Handler")]
		public virtual unsafe void RegisterLocationListener (global::Com.Baidu.Location.IBDLocationListener p0)
		{
			if (id_registerLocationListener_Lcom_baidu_location_BDLocationListener_ == IntPtr.Zero)
				id_registerLocationListener_Lcom_baidu_location_BDLocationListener_ = JNIEnv.GetMethodID (class_ref, "registerLocationListener", "(Lcom/baidu/location/BDLocationListener;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_registerLocationListener_Lcom_baidu_location_BDLocationListener_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "registerLocationListener", "(Lcom/baidu/location/BDLocationListener;)V"), new JValue (p0));
		}
	}
}
