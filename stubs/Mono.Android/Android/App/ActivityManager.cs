// Stand-in for Android's android.app.ActivityManager: tells the app's own running task and services.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.App
{
	[Register ("android/app/ActivityManager", DoNotGenerateAcw = true)]
	public partial class ActivityManager : Java.Lang.Object
	{
		public IList<RunningTaskInfo> GetRunningTasks (int maxNum)
		{
			var top = ActivityThread.Top;
			// With none of the app's activities open, the phone's home screen is on top.
			return new List<RunningTaskInfo> { new RunningTaskInfo { TopActivity = top == null ? new ComponentName ("com.android.launcher", "com.android.launcher.Launcher") : top.ComponentName } };
		}

		public IList<RunningServiceInfo> GetRunningServices (int maxNum)
		{
			return ActivityThread.RunningServices.Take (maxNum).Select (t => new RunningServiceInfo { Service = new ComponentName (ActivityThread.PackageName, t.FullName) }).ToList ();
		}

		[Register ("android/app/ActivityManager$RunningTaskInfo", DoNotGenerateAcw = true)]
		public partial class RunningTaskInfo : Java.Lang.Object
		{
			public ComponentName TopActivity { get; set; }
		}

		[Register ("android/app/ActivityManager$RunningServiceInfo", DoNotGenerateAcw = true)]
		public partial class RunningServiceInfo : Java.Lang.Object
		{
			public ComponentName Service { get; set; }
		}
	}
}
