using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Api.Share {

	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/api/share/SendMultiMessageToTalnenexRequest", DoNotGenerateAcw=true)]
	public partial class SendMultiMessageToTalnenexRequest : global::Com.Jalvabex.Talnenex.Sdk.Api.Share.BaseRequest {

		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/share/SendMultiMessageToTalnenexRequest", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SendMultiMessageToTalnenexRequest); }
		}

		protected SendMultiMessageToTalnenexRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public SendMultiMessageToTalnenexRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (SendMultiMessageToTalnenexRequest)) {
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

		static IntPtr multiMessage_jfieldId;
		[Register ("multiMessage")]
		public global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage MultiMessage {
			get {
				if (multiMessage_jfieldId == IntPtr.Zero)
					multiMessage_jfieldId = JNIEnv.GetFieldID (class_ref, "multiMessage", "Lcom/jalvabex/talnenex/sdk/api/TalnenexMultiMessage;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, multiMessage_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.TalnenexMultiMessage> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (multiMessage_jfieldId == IntPtr.Zero)
					multiMessage_jfieldId = JNIEnv.GetFieldID (class_ref, "multiMessage", "Lcom/jalvabex/talnenex/sdk/api/TalnenexMultiMessage;");
				JNIEnv.SetField (Handle, multiMessage_jfieldId, JNIEnv.ToLocalJniHandle (value));
			}
		}
	}
}
