// Stand-in for Android's android.util: IAttributeSet (a layout element's attributes).
using System;
using Android.Runtime;

namespace Android.Util
{
	[Register ("android/util/AttributeSet", "", "")]
	public partial interface IAttributeSet : IJavaObject
	{
	}
}
