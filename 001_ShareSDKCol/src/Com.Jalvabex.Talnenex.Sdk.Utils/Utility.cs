using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Utils {

	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/utils/Utility", DoNotGenerateAcw=true)]
	public partial class Utility : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/utils/Utility", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Utility); }
		}

		protected Utility (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_generateGUID;
		[Register ("generateGUID", "()Ljava/lang/String;", "")]
		public static unsafe string GenerateGUID ()
		{
			if (id_generateGUID == IntPtr.Zero)
				id_generateGUID = JNIEnv.GetStaticMethodID (class_ref, "generateGUID", "()Ljava/lang/String;");
			return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod (class_ref, id_generateGUID), JniHandleOwnership.TransferLocalRef);
		}
	}
}
