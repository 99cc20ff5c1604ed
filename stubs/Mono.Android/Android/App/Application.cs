// Stand-in for Android's android.app.Application: the app's one context, made before the first activity.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/Application", DoNotGenerateAcw = true)]
	public partial class Application : ContextWrapper
	{
		public Application () { }
		protected Application (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public static Context Context { get { return ActivityThread.Application; } }

		public virtual void OnCreate () { }
	}
}
