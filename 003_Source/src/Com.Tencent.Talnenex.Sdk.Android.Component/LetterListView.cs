using System;
using Android.Runtime;

namespace Com.Tencent.Talnenex.Sdk.Android.Component {

	[global::Android.Runtime.Register ("com/tencent/talnenex/sdk/android/component/LetterListView", DoNotGenerateAcw=true)]
	public partial class LetterListView : global::Android.Views.View {

		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/tencent/talnenex/sdk/android/component/LetterListView", ref java_class_handle); }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LetterListView); }
		}

		protected LetterListView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.talnenex.sdk.android.component']/interface[@name='LetterListView.OnTouchingLetterChangedListener']"
		[Register ("com/tencent/talnenex/sdk/android/component/LetterListView$OnTouchingLetterChangedListener", "", "")]
		public partial interface IOnTouchingLetterChangedListener : IJavaObject {

			[Register ("onTouchingLetterChanged", "(I)V", "GetOnTouchingLetterChanged_IHandler")]
			void OnTouchingLetterChanged (int p0);
		}
	}
}
