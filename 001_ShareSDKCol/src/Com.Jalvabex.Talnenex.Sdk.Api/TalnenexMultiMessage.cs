using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Api {

	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/api/TalnenexMultiMessage", DoNotGenerateAcw=true)]
	public partial class TalnenexMultiMessage : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/TalnenexMultiMessage", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TalnenexMultiMessage); }
		}

		protected TalnenexMultiMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public TalnenexMultiMessage () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (TalnenexMultiMessage)) {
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

		static IntPtr textObject_jfieldId;
		[Register ("textObject")]
		public global::Com.Jalvabex.Talnenex.Sdk.Api.TextObject TextObject {
			get {
				if (textObject_jfieldId == IntPtr.Zero)
					textObject_jfieldId = JNIEnv.GetFieldID (class_ref, "textObject", "Lcom/jalvabex/talnenex/sdk/api/TextObject;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, textObject_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.TextObject> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (textObject_jfieldId == IntPtr.Zero)
					textObject_jfieldId = JNIEnv.GetFieldID (class_ref, "textObject", "Lcom/jalvabex/talnenex/sdk/api/TextObject;");
				JNIEnv.SetField (Handle, textObject_jfieldId, JNIEnv.ToLocalJniHandle (value));
			}
		}

		static IntPtr imageObject_jfieldId;
		[Register ("imageObject")]
		public global::Com.Jalvabex.Talnenex.Sdk.Api.ImageObject ImageObject {
			get {
				if (imageObject_jfieldId == IntPtr.Zero)
					imageObject_jfieldId = JNIEnv.GetFieldID (class_ref, "imageObject", "Lcom/jalvabex/talnenex/sdk/api/ImageObject;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, imageObject_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.ImageObject> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (imageObject_jfieldId == IntPtr.Zero)
					imageObject_jfieldId = JNIEnv.GetFieldID (class_ref, "imageObject", "Lcom/jalvabex/talnenex/sdk/api/ImageObject;");
				JNIEnv.SetField (Handle, imageObject_jfieldId, JNIEnv.ToLocalJniHandle (value));
			}
		}

		static IntPtr mediaObject_jfieldId;
		[Register ("mediaObject")]
		public global::Com.Jalvabex.Talnenex.Sdk.Api.BaseMediaObject MediaObject {
			get {
				if (mediaObject_jfieldId == IntPtr.Zero)
					mediaObject_jfieldId = JNIEnv.GetFieldID (class_ref, "mediaObject", "Lcom/jalvabex/talnenex/sdk/api/BaseMediaObject;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, mediaObject_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Jalvabex.Talnenex.Sdk.Api.BaseMediaObject> (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (mediaObject_jfieldId == IntPtr.Zero)
					mediaObject_jfieldId = JNIEnv.GetFieldID (class_ref, "mediaObject", "Lcom/jalvabex/talnenex/sdk/api/BaseMediaObject;");
				JNIEnv.SetField (Handle, mediaObject_jfieldId, JNIEnv.ToLocalJniHandle (value));
			}
		}
	}
}
