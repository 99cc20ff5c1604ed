using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk {

	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/TalnenexAppManager", DoNotGenerateAcw=true)]
	public partial class TalnenexAppManager : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/TalnenexAppManager", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (TalnenexAppManager); }
		}

		protected TalnenexAppManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/TalnenexAppManager$TalnenexInfo", DoNotGenerateAcw=true)]
		public partial class TalnenexInfo : global::Java.Lang.Object {

			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get { return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/TalnenexAppManager$TalnenexInfo", ref java_class_handle); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (TalnenexInfo); }
			}

			protected TalnenexInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}
	}
}
