// Stand-in for Android's android.content.res.AssetManager: the app's Assets folder (beside its Resources).
using System;
using System.IO;
using Android.Runtime;

namespace Android.Content.Res
{
	[Register ("android/content/res/AssetManager", DoNotGenerateAcw = true)]
	public sealed partial class AssetManager : Java.Lang.Object
	{
		internal AssetManager () { }

		public Stream Open (string fileName)
		{
			var path = Path.Combine (ResourceTable.Dir, "..", "Assets", fileName);
			if (!File.Exists (path))
				throw new Java.IO.FileNotFoundException (fileName);
			return File.OpenRead (path);
		}
	}
}
