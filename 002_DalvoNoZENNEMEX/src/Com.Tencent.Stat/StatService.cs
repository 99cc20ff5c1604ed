using System;
using Android.Runtime;

namespace Com.Tencent.Stat
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.stat']/class[@name='StatService']"
	[Register ("com/tencent/stat/StatService", DoNotGenerateAcw=true)]
	public partial class StatService : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/stat/StatService", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StatService); }
		}

		protected StatService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_reportError_Landroid_content_Context_Ljava_lang_String_;
		[Register ("reportError", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void ReportError (global::Android.Content.Context p0, string p1)
		{
			if (id_reportError_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_reportError_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "reportError", "(Landroid/content/Context;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_reportError_Landroid_content_Context_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static IntPtr id_startStatService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		[Register ("startStatService", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z", "")]
		public static unsafe bool StartStatService (global::Android.Content.Context p0, string p1, string p2)
		{
			if (id_startStatService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_startStatService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "startStatService", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)Z");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			bool __ret = JNIEnv.CallStaticBooleanMethod  (class_ref, id_startStatService_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		static IntPtr id_trackBeginPage_Landroid_content_Context_Ljava_lang_String_;
		[Register ("trackBeginPage", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void TrackBeginPage (global::Android.Content.Context p0, string p1)
		{
			if (id_trackBeginPage_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_trackBeginPage_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "trackBeginPage", "(Landroid/content/Context;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_trackBeginPage_Landroid_content_Context_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static IntPtr id_trackEndPage_Landroid_content_Context_Ljava_lang_String_;
		[Register ("trackEndPage", "(Landroid/content/Context;Ljava/lang/String;)V", "")]
		public static unsafe void TrackEndPage (global::Android.Content.Context p0, string p1)
		{
			if (id_trackEndPage_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_trackEndPage_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "trackEndPage", "(Landroid/content/Context;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_trackEndPage_Landroid_content_Context_Ljava_lang_String_, new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static IntPtr id_trackCustomEvent_Landroid_content_Context_Ljava_lang_String_arrayLjava_lang_String_;
		[Register ("trackCustomEvent", "(Landroid/content/Context;Ljava/lang/String;[Ljava/lang/String;)V", "")]
		public static unsafe void TrackCustomEvent (global::Android.Content.Context p0, string p1, params string[] p2)
		{
			if (id_trackCustomEvent_Landroid_content_Context_Ljava_lang_String_arrayLjava_lang_String_ == IntPtr.Zero)
				id_trackCustomEvent_Landroid_content_Context_Ljava_lang_String_arrayLjava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "trackCustomEvent", "(Landroid/content/Context;Ljava/lang/String;[Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewArray (p2);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_trackCustomEvent_Landroid_content_Context_Ljava_lang_String_arrayLjava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p1);
			if (p2 != null) {
				JNIEnv.CopyArray (native_p2, p2);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static IntPtr id_trackCustomKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_;
		[Register ("trackCustomKVEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;)V", "")]
		public static unsafe void TrackCustomKVEvent (global::Android.Content.Context p0, string p1, global::Java.Util.Properties p2)
		{
			if (id_trackCustomKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_ == IntPtr.Zero)
				id_trackCustomKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_ = JNIEnv.GetStaticMethodID (class_ref, "trackCustomKVEvent", "(Landroid/content/Context;Ljava/lang/String;Ljava/util/Properties;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod  (class_ref, id_trackCustomKVEvent_Landroid_content_Context_Ljava_lang_String_Ljava_util_Properties_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.stat']/class[@name='StatConfig']"
	[Register ("com/tencent/stat/StatConfig", DoNotGenerateAcw=true)]
	public partial class StatConfig : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/stat/StatConfig", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (StatConfig); }
		}

		protected StatConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_isDebugEnable;
		static IntPtr id_setDebugEnable_Z;
		public static unsafe bool DebugEnable {
			[Register ("isDebugEnable", "()Z", "")]
			get {
				if (id_isDebugEnable == IntPtr.Zero)
					id_isDebugEnable = JNIEnv.GetStaticMethodID (class_ref, "isDebugEnable", "()Z");
				return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isDebugEnable);
			}
			[Register ("setDebugEnable", "(Z)V", "")]
			set {
				if (id_setDebugEnable_Z == IntPtr.Zero)
					id_setDebugEnable_Z = JNIEnv.GetStaticMethodID (class_ref, "setDebugEnable", "(Z)V");
				JNIEnv.CallStaticVoidMethod  (class_ref, id_setDebugEnable_Z, new JValue (value));
			}
		}
	}
}
