using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Openapi {

	[global::Android.Runtime.Register ("com/tencent/mm/sdk/openapi/WXMediaMessage", DoNotGenerateAcw=true)]
	public partial class WXMediaMessage : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/tencent/mm/sdk/openapi/WXMediaMessage", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WXMediaMessage); }
		}

		protected WXMediaMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_tencent_mm_sdk_openapi_WXMediaMessage_IMediaObject_;
		[Register (".ctor", "(Lcom/tencent/mm/sdk/openapi/WXMediaMessage$IMediaObject;)V", "")]
		public WXMediaMessage (global::Com.Tencent.MM.Sdk.Openapi.WXMediaMessage.IMediaObject p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (WXMediaMessage)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(Lcom/tencent/mm/sdk/openapi/WXMediaMessage$IMediaObject;)V", new JValue (p0)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Lcom/tencent/mm/sdk/openapi/WXMediaMessage$IMediaObject;)V", new JValue (p0));
				return;
			}

			if (id_ctor_Lcom_tencent_mm_sdk_openapi_WXMediaMessage_IMediaObject_ == IntPtr.Zero)
				id_ctor_Lcom_tencent_mm_sdk_openapi_WXMediaMessage_IMediaObject_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/tencent/mm/sdk/openapi/WXMediaMessage$IMediaObject;)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_tencent_mm_sdk_openapi_WXMediaMessage_IMediaObject_, new JValue (p0)),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_tencent_mm_sdk_openapi_WXMediaMessage_IMediaObject_, new JValue (p0));
		}

		static IntPtr title_jfieldId;
		[Register ("title")]
		public string Title {
			get {
				if (title_jfieldId == IntPtr.Zero)
					title_jfieldId = JNIEnv.GetFieldID (class_ref, "title", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, title_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (title_jfieldId == IntPtr.Zero)
					title_jfieldId = JNIEnv.GetFieldID (class_ref, "title", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, title_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr description_jfieldId;
		[Register ("description")]
		public string Description {
			get {
				if (description_jfieldId == IntPtr.Zero)
					description_jfieldId = JNIEnv.GetFieldID (class_ref, "description", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, description_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (description_jfieldId == IntPtr.Zero)
					description_jfieldId = JNIEnv.GetFieldID (class_ref, "description", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, description_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static IntPtr thumbData_jfieldId;
		[Register ("thumbData")]
		public byte[] ThumbData {
			get {
				if (thumbData_jfieldId == IntPtr.Zero)
					thumbData_jfieldId = JNIEnv.GetFieldID (class_ref, "thumbData", "[B");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, thumbData_jfieldId);
				return (byte[]) JNIEnv.GetArray (__ret, JniHandleOwnership.TransferLocalRef, typeof (byte));
			}
			set {
				if (thumbData_jfieldId == IntPtr.Zero)
					thumbData_jfieldId = JNIEnv.GetFieldID (class_ref, "thumbData", "[B");
				IntPtr native_value = JNIEnv.NewArray (value);
				JNIEnv.SetField (Handle, thumbData_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		[Register ("com/tencent/mm/sdk/openapi/WXMediaMessage$IMediaObject", "", "")]
		public partial interface IMediaObject : IJavaObject {
		}
	}
}
