// Stand-in for Android's android.content.res.Resources: the app's strings and resource names.
using System;
using Android.Runtime;

namespace Android.Content.Res
{
	[Register ("android/content/res/Resources", DoNotGenerateAcw = true)]
	public partial class Resources : Java.Lang.Object
	{
		public static Resources System { get; } = new Resources ();

		public string GetString (int id)
		{
			var name = ResourceTable.Name ("String", id);
			if (name == null)
				throw new NotFoundException ("String resource ID #0x" + id.ToString ("x"));
			return ResourceTable.String (name);
		}

		public string GetResourceEntryName (int resid)
		{
			var name = ResourceTable.Name (resid);
			if (name == null)
				throw new NotFoundException ("Unable to find resource ID #0x" + resid.ToString ("x"));
			return name;
		}

		public Android.Graphics.Color GetColor (int id) { return Android.Graphics.Color.Black; }
		public float GetDimension (int id) { return 0; }

		[Register ("android/content/res/Resources$NotFoundException", DoNotGenerateAcw = true)]
		public partial class NotFoundException : Java.Lang.RuntimeException
		{
			public NotFoundException (string name) : base (name) { }
		}
	}
}
