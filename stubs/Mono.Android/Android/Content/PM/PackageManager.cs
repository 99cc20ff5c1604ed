// Stand-in for Android's android.content.pm.PackageManager: knows the app's own package only.
using System;
using System.Reflection;
using Android.App;
using Android.Runtime;

namespace Android.Content.PM
{
	[Register ("android/content/pm/PackageManager", DoNotGenerateAcw = true)]
	public partial class PackageManager : Java.Lang.Object
	{
		/// <summary>The app's package: its version is the app assembly's version.</summary>
		public PackageInfo GetPackageInfo (string packageName, PackageInfoFlags flags)
		{
			if (packageName != ActivityThread.PackageName)
				throw new NameNotFoundException (packageName);
			var asm = ActivityThread.AppAssembly;
			var info = asm.GetCustomAttribute<AssemblyInformationalVersionAttribute> ();
			return new PackageInfo {
				PackageName = packageName,
				VersionName = info != null ? info.InformationalVersion.Split ('+') [0] : asm.GetName ().Version.ToString (),
				VersionCode = asm.GetName ().Version.Major,
				ApplicationInfo = new ApplicationInfo { PackageName = packageName },
			};
		}

		[Register ("android/content/pm/PackageManager$NameNotFoundException", DoNotGenerateAcw = true)]
		public partial class NameNotFoundException : Java.Lang.Exception
		{
			public NameNotFoundException (string name) : base (name) { }
		}
	}

	[Register ("android/content/pm/PackageInfo", DoNotGenerateAcw = true)]
	public partial class PackageInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }
		public string VersionName { get; set; }
		public int VersionCode { get; set; }
		public ApplicationInfo ApplicationInfo { get; set; }
	}

	[Register ("android/content/pm/ApplicationInfo", DoNotGenerateAcw = true)]
	public partial class ApplicationInfo : Java.Lang.Object
	{
		public string PackageName { get; set; }

		/// <summary>The app's label: the Label of its launcher activity.</summary>
		public string LoadLabel (PackageManager pm)
		{
			var asm = ActivityThread.AppAssembly;
			foreach (var t in asm == null ? new Type [0] : asm.GetTypes ()) {
				var a = t.GetCustomAttribute<ActivityAttribute> (false);
				if (a != null && a.MainLauncher)
					return Android.Content.Res.ResourceTable.Text (a.Label);
			}
			return PackageName;
		}
	}

	[Flags] public enum PackageInfoFlags { Activities = 1, MetaData = 128 }
}
