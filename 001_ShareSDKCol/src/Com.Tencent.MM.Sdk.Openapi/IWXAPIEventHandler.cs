using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Openapi {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.tencent.mm.sdk.openapi']/interface[@name='IWXAPIEventHandler']"
	[Register ("com/tencent/mm/sdk/openapi/IWXAPIEventHandler", "", "")]
	public partial interface IWXAPIEventHandler : IJavaObject {

		[Register ("onReq", "(Lcom/tencent/mm/sdk/openapi/BaseReq;)V", "GetOnReq_Lcom_tencent_mm_sdk_openapi_BaseReq_Handler")]
		void OnReq (global::Com.Tencent.MM.Sdk.Openapi.BaseReq p0);

		[Register ("onResp", "(Lcom/tencent/mm/sdk/openapi/BaseResp;)V", "GetOnResp_Lcom_tencent_mm_sdk_openapi_BaseResp_Handler")]
		void OnResp (global::Com.Tencent.MM.Sdk.Openapi.BaseResp p0);
	}
}
