using System;
using Android.Runtime;

namespace Com.Tencent.MM.Sdk.Storage {

	[Register ("com/tencent/mm/sdk/storage/IMDBItem", "", "")]
	public partial interface IMDBItem : IJavaObject {
	}
}
