// Stand-in for Android's android.os.Build, Environment and PowerManager: what this phone says of itself.
using System;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/Build", DoNotGenerateAcw = true)]
	public partial class Build : Java.Lang.Object
	{
		public const string Id = "SELVADEX";
		public const string Brand = "generic";
		public const string Model = "Device";

		[Register ("android/os/Build$VERSION", DoNotGenerateAcw = true)]
		public partial class VERSION : Java.Lang.Object
		{
			public const string Release = "4.4";
			public const string Sdk = "19";
		}
	}

	[Register ("android/os/Environment", DoNotGenerateAcw = true)]
	public partial class Environment : Java.Lang.Object
	{
		public const string MediaMounted = "mounted";
		public static string DirectoryDcim { get { return "DCIM"; } }
		public static string ExternalStorageState { get { return MediaMounted; } }
		/// <summary>The phone's sd card: sdcard in the data folder.</summary>
		public static Java.IO.File ExternalStorageDirectory { get { return new Java.IO.File (System.IO.Path.Combine (Android.App.ActivityThread.DataDir, "sdcard")); } }
	}

	[Register ("android/os/PowerManager", DoNotGenerateAcw = true)]
	public sealed partial class PowerManager : Java.Lang.Object
	{
		public bool IsScreenOn { get { return true; } }
	}
}
