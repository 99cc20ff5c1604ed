using System;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Api.Util {

	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/api/util/Util", DoNotGenerateAcw=true)]
	public partial class Util : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/api/util/Util", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Util); }
		}

		protected Util (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getSharePersistent_Landroid_content_Context_Ljava_lang_String_;
		[Register ("getSharePersistent", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string GetSharePersistent (global::Android.Content.Context p0, string p1)
		{
			if (id_getSharePersistent_Landroid_content_Context_Ljava_lang_String_ == IntPtr.Zero)
				id_getSharePersistent_Landroid_content_Context_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "getSharePersistent", "(Landroid/content/Context;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			string __ret = JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_getSharePersistent_Landroid_content_Context_Ljava_lang_String_, new JValue (p0), new JValue (native_p1)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p1);
			return __ret;
		}

		static IntPtr id_saveSharePersistent_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		[Register ("saveSharePersistent", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void SaveSharePersistent (global::Android.Content.Context p0, string p1, string p2)
		{
			if (id_saveSharePersistent_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_saveSharePersistent_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "saveSharePersistent", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JNIEnv.CallStaticVoidMethod (class_ref, id_saveSharePersistent_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, new JValue (p0), new JValue (native_p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		static IntPtr id_saveSharePersistent_Landroid_content_Context_Ljava_lang_String_J;
		[Register ("saveSharePersistent", "(Landroid/content/Context;Ljava/lang/String;J)V", "")]
		public static unsafe void SaveSharePersistent (global::Android.Content.Context p0, string p1, long p2)
		{
			if (id_saveSharePersistent_Landroid_content_Context_Ljava_lang_String_J == IntPtr.Zero)
				id_saveSharePersistent_Landroid_content_Context_Ljava_lang_String_J = JNIEnv.GetStaticMethodID (class_ref, "saveSharePersistent", "(Landroid/content/Context;Ljava/lang/String;J)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_saveSharePersistent_Landroid_content_Context_Ljava_lang_String_J, new JValue (p0), new JValue (native_p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p1);
		}
	}
}
