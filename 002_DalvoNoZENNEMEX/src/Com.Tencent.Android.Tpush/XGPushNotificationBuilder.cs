using System;
using Android.Runtime;

namespace Com.Tencent.Android.Tpush {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGPushNotificationBuilder']"
	[global::Android.Runtime.Register ("com/tencent/android/tpush/XGPushNotificationBuilder", DoNotGenerateAcw=true)]
	public abstract partial class XGPushNotificationBuilder : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/android/tpush/XGPushNotificationBuilder", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (XGPushNotificationBuilder); }
		}

		protected XGPushNotificationBuilder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public abstract string Type {
			[global::Android.Runtime.Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler")] get;
		}

		[global::Android.Runtime.Register ("a", "(Lorg/json/JSONObject;)V", "GetA_Lorg_json_JSONObject_Handler")]
		protected abstract void A (global::Org.Json.JSONObject p0);

		[global::Android.Runtime.Register ("b", "(Lorg/json/JSONObject;)V", "GetB_Lorg_json_JSONObject_Handler")]
		protected abstract void B (global::Org.Json.JSONObject p0);

		[global::Android.Runtime.Register ("buildNotification", "(Landroid/content/Context;)Landroid/app/Notification;", "GetBuildNotification_Landroid_content_Context_Handler")]
		public abstract global::Android.App.Notification BuildNotification (global::Android.Content.Context p0);
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGPushClickedResult']"
	[global::Android.Runtime.Register ("com/tencent/android/tpush/XGPushClickedResult", DoNotGenerateAcw=true)]
	public partial class XGPushClickedResult : global::Java.Lang.Object {
		protected XGPushClickedResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGPushManager']"
	[global::Android.Runtime.Register ("com/tencent/android/tpush/XGPushManager", DoNotGenerateAcw=true)]
	public partial class XGPushManager : global::Java.Lang.Object {

		internal static new IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/tencent/android/tpush/XGPushManager", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (XGPushManager); }
		}

		protected XGPushManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_onActivityStarted_Landroid_app_Activity_;
		[global::Android.Runtime.Register ("onActivityStarted", "(Landroid/app/Activity;)Lcom/tencent/android/tpush/XGPushClickedResult;", "")]
		public static unsafe global::Com.Tencent.Android.Tpush.XGPushClickedResult OnActivityStarted (global::Android.App.Activity p0)
		{
			if (id_onActivityStarted_Landroid_app_Activity_ == IntPtr.Zero)
				id_onActivityStarted_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onActivityStarted", "(Landroid/app/Activity;)Lcom/tencent/android/tpush/XGPushClickedResult;");
			return global::Java.Lang.Object.GetObject<global::Com.Tencent.Android.Tpush.XGPushClickedResult> (JNIEnv.CallStaticObjectMethod  (class_ref, id_onActivityStarted_Landroid_app_Activity_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_onActivityStoped_Landroid_app_Activity_;
		[global::Android.Runtime.Register ("onActivityStoped", "(Landroid/app/Activity;)V", "")]
		public static unsafe void OnActivityStoped (global::Android.App.Activity p0)
		{
			if (id_onActivityStoped_Landroid_app_Activity_ == IntPtr.Zero)
				id_onActivityStoped_Landroid_app_Activity_ = JNIEnv.GetStaticMethodID (class_ref, "onActivityStoped", "(Landroid/app/Activity;)V");
			JNIEnv.CallStaticVoidMethod  (class_ref, id_onActivityStoped_Landroid_app_Activity_, new JValue (p0));
		}

		static IntPtr id_registerPush_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_android_tpush_XGIOperateCallback_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGPushManager']/method[@name='registerPush' and count(parameter)=3]"
		[Register ("registerPush", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/android/tpush/XGIOperateCallback;)V", "")]
		public static unsafe void RegisterPush (global::Android.Content.Context p0, string p1, global::Com.Tencent.Android.Tpush.IXGIOperateCallback p2)
		{
			if (id_registerPush_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_android_tpush_XGIOperateCallback_ == IntPtr.Zero)
				id_registerPush_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_android_tpush_XGIOperateCallback_ = JNIEnv.GetStaticMethodID (class_ref, "registerPush", "(Landroid/content/Context;Ljava/lang/String;Lcom/tencent/android/tpush/XGIOperateCallback;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			JNIEnv.CallStaticVoidMethod (class_ref, id_registerPush_Landroid_content_Context_Ljava_lang_String_Lcom_tencent_android_tpush_XGIOperateCallback_, new JValue (p0), new JValue (native_p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		static IntPtr id_unregisterPush_Landroid_content_Context_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/class[@name='XGPushManager']/method[@name='unregisterPush' and count(parameter)=1]"
		[Register ("unregisterPush", "(Landroid/content/Context;)V", "")]
		public static unsafe void UnregisterPush (global::Android.Content.Context p0)
		{
			if (id_unregisterPush_Landroid_content_Context_ == IntPtr.Zero)
				id_unregisterPush_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "unregisterPush", "(Landroid/content/Context;)V");
			JNIEnv.CallStaticVoidMethod (class_ref, id_unregisterPush_Landroid_content_Context_, new JValue (p0));
		}
	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.android.tpush']/interface[@name='XGIOperateCallback']"
	[Register ("com/tencent/android/tpush/XGIOperateCallback", "", "Com.Tencent.Android.Tpush.IXGIOperateCallbackInvoker")]
	public partial interface IXGIOperateCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/interface[@name='XGIOperateCallback']/method[@name='onFail' and count(parameter)=3]"
		[Register ("onFail", "(Ljava/lang/Object;ILjava/lang/String;)V", "GetOnFail_Ljava_lang_Object_ILjava_lang_String_Handler:Com.Tencent.Android.Tpush.IXGIOperateCallbackInvoker, 002_DalvoNoZENNEMEX")]
		void OnFail (global::Java.Lang.Object p0, int p1, string p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.tencent.android.tpush']/interface[@name='XGIOperateCallback']/method[@name='onSuccess' and count(parameter)=2]"
		[Register ("onSuccess", "(Ljava/lang/Object;I)V", "GetOnSuccess_Ljava_lang_Object_IHandler:Com.Tencent.Android.Tpush.IXGIOperateCallbackInvoker, 002_DalvoNoZENNEMEX")]
		void OnSuccess (global::Java.Lang.Object p0, int p1);
	}
}
