using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Openapi {

	[global::Android.Runtime.Register ("com/tencent/mm/sdk/openapi/SendMessageToWX", DoNotGenerateAcw=true)]
	public partial class SendMessageToWX : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/tencent/mm/sdk/openapi/SendMessageToWX", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SendMessageToWX); }
		}

		protected SendMessageToWX (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("com/tencent/mm/sdk/openapi/SendMessageToWX$Req", DoNotGenerateAcw=true)]
		public partial class Req : global::Com.Tencent.MM.Sdk.Openapi.BaseReq {

			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get { return JNIEnv.FindClass ("com/tencent/mm/sdk/openapi/SendMessageToWX$Req", ref java_class_handle); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Req); }
			}

			protected Req (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register ("WXSceneSession")]
			public const int WXSceneSession = (int) 0;

			[Register ("WXSceneTimeline")]
			public const int WXSceneTimeline = (int) 1;

			static IntPtr id_ctor;
			[Register (".ctor", "()V", "")]
			public Req () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				if (GetType () != typeof (Req)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			}

			static IntPtr message_jfieldId;
			[Register ("message")]
			public global::Com.Tencent.MM.Sdk.Openapi.WXMediaMessage Message {
				get {
					if (message_jfieldId == IntPtr.Zero)
						message_jfieldId = JNIEnv.GetFieldID (class_ref, "message", "Lcom/tencent/mm/sdk/openapi/WXMediaMessage;");
					IntPtr __ret = JNIEnv.GetObjectField (Handle, message_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Tencent.MM.Sdk.Openapi.WXMediaMessage> (__ret, JniHandleOwnership.TransferLocalRef);
				}
				set {
					if (message_jfieldId == IntPtr.Zero)
						message_jfieldId = JNIEnv.GetFieldID (class_ref, "message", "Lcom/tencent/mm/sdk/openapi/WXMediaMessage;");
					JNIEnv.SetField (Handle, message_jfieldId, JNIEnv.ToLocalJniHandle (value));
				}
			}

			static IntPtr scene_jfieldId;
			[Register ("scene")]
			public int Scene {
				get {
					if (scene_jfieldId == IntPtr.Zero)
						scene_jfieldId = JNIEnv.GetFieldID (class_ref, "scene", "I");
					return JNIEnv.GetIntField (Handle, scene_jfieldId);
				}
				set {
					if (scene_jfieldId == IntPtr.Zero)
						scene_jfieldId = JNIEnv.GetFieldID (class_ref, "scene", "I");
					JNIEnv.SetField (Handle, scene_jfieldId, value);
				}
			}
		}
	}
}
