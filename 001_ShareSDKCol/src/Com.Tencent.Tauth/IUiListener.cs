using System;
using Android.Runtime;

namespace Com.Tencent.Tauth {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.tauth']/interface[@name='IUiListener']"
	[Register ("com/tencent/tauth/IUiListener", "", "")]
	public partial interface IUiListener : IJavaObject {

		[Register ("onCancel", "()V", "GetOnCancelHandler")]
		void OnCancel ();

		[Register ("onComplete", "(Ljava/lang/Object;)V", "GetOnComplete_Ljava_lang_Object_Handler")]
		void OnComplete (global::Java.Lang.Object p0);

		[Register ("onError", "(Lcom/tencent/tauth/UiError;)V", "GetOnError_Lcom_tencent_tauth_UiError_Handler")]
		void OnError (global::Com.Tencent.Tauth.UiError p0);
	}
}
