using System;
using Android.Runtime;

namespace Com.Jalvabex.Talnenex.Sdk.Component {

	[Register ("com/jalvabex/talnenex/sdk/component/BrowserRequestCallBack", "", "")]
	public partial interface IBrowserRequestCallBack : IJavaObject {
	}
}
