// Stand-in for Android's android.os.Process: the app's process id.
using System;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Process", DoNotGenerateAcw = true)]
	public partial class Process : Java.Lang.Object
	{
		public static int MyPid () { return System.Environment.ProcessId; }
	}
}
