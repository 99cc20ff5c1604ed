// Stand-in for Mono.Android's java.lang.Void: the "no value" type of AsyncTask's progress.
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Void", DoNotGenerateAcw = true)]
	public sealed partial class Void : Object
	{
		public Void (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }
	}
}
