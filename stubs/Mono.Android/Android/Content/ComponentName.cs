// Stand-in for Android's android.content.ComponentName: the package and class of a component.
using System;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/ComponentName", DoNotGenerateAcw = true)]
	public sealed partial class ComponentName : Java.Lang.Object
	{
		public ComponentName (string pkg, string cls) { PackageName = pkg; ClassName = cls; }

		public string PackageName { get; private set; }
		public string ClassName { get; private set; }
	}
}
