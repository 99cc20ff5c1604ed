// Stand-in for the support library's android.support.v4.app.FragmentActivity: an activity with a FragmentManager.
using System;
using Android.Runtime;

namespace Android.Support.V4.App
{
	[Register ("android/support/v4/app/FragmentActivity", DoNotGenerateAcw = true)]
	public partial class FragmentActivity : Android.App.Activity
	{
		FragmentManager manager;

		public FragmentActivity () { }
		protected FragmentActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public FragmentManager SupportFragmentManager { get { return manager ?? (manager = new FragmentManager.Impl (this)); } }
	}
}
