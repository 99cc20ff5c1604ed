using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Api {

	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/api/BaseMediaObject", DoNotGenerateAcw=true)]
	public abstract partial class BaseMediaObject : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/api/BaseMediaObject", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BaseMediaObject); }
		}

		protected BaseMediaObject (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr identify_jfieldId;
		[Register ("identify")]
		public string Identify {
			get {
				if (identify_jfieldId == IntPtr.Zero)
					identify_jfieldId = JNIEnv.GetFieldID (class_ref, "identify", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, identify_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (identify_jfieldId == IntPtr.Zero)
					identify_jfieldId = JNIEnv.GetFieldID (class_ref, "identify", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, identify_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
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

		static IntPtr actionUrl_jfieldId;
		[Register ("actionUrl")]
		public string ActionUrl {
			get {
				if (actionUrl_jfieldId == IntPtr.Zero)
					actionUrl_jfieldId = JNIEnv.GetFieldID (class_ref, "actionUrl", "Ljava/lang/String;");
				IntPtr __ret = JNIEnv.GetObjectField (Handle, actionUrl_jfieldId);
				return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (actionUrl_jfieldId == IntPtr.Zero)
					actionUrl_jfieldId = JNIEnv.GetFieldID (class_ref, "actionUrl", "Ljava/lang/String;");
				IntPtr native_value = JNIEnv.NewString (value);
				JNIEnv.SetField (Handle, actionUrl_jfieldId, native_value);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
}
