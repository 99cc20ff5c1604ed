// Stand-in for Android's android.view.View.
using System;
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object
	{
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("android/view/View$OnClickListener", "", "")]
		public partial interface IOnClickListener : IJavaObject
		{
			void OnClick (View v);
		}
	}
}
