using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Component {

	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/component/BrowserRequestParamBase", DoNotGenerateAcw=true)]
	public abstract partial class BrowserRequestParamBase : global::Java.Lang.Object {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/jalvabex/talnenex/sdk/component/BrowserRequestParamBase", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (BrowserRequestParamBase); }
		}

		protected BrowserRequestParamBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("execRequest", "(Landroid/app/Activity;I)V", "GetExecRequest_Landroid_app_Activity_IHandler")]
		public abstract void ExecRequest (global::Android.App.Activity p0, int p1);

		[Register ("onCreateRequestParamBundle", "(Landroid/os/Bundle;)V", "GetOnCreateRequestParamBundle_Landroid_os_Bundle_Handler")]
		public abstract void OnCreateRequestParamBundle (global::Android.OS.Bundle p0);

		[Register ("onSetupRequestParam", "(Landroid/os/Bundle;)V", "GetOnSetupRequestParam_Landroid_os_Bundle_Handler")]
		protected abstract void OnSetupRequestParam (global::Android.OS.Bundle p0);
	}
}
