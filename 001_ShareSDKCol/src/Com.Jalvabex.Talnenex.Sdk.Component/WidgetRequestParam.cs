using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Component {

	[global::Android.Runtime.Register ("com/jalvabex/talnenex/sdk/component/WidgetRequestParam", DoNotGenerateAcw=true)]
	public partial class WidgetRequestParam : global::Java.Lang.Object {

		protected WidgetRequestParam (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("com/jalvabex/talnenex/sdk/component/WidgetRequestParam$WidgetRequestCallback", "", "")]
		public partial interface IWidgetRequestCallback : IJavaObject {
		}
	}
}
