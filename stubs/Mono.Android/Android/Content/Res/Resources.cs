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

		/// <summary>This phone's screen: 720 x 1280 pixels at 2 pixels a dip.</summary>
		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics { WidthPixels = 720, HeightPixels = 1280, Density = 2, DensityDpi = 320 };

		/// <summary>The platform's white, black and transparent, or the app's color id (values/*.xml &lt;color&gt;).</summary>
		public Android.Graphics.Color GetColor (int id)
		{
			if (id == Android.Resource.Color.White)
				return Android.Graphics.Color.White;
			if (id == Android.Resource.Color.Black)
				return Android.Graphics.Color.Black;
			if (id == Android.Resource.Color.Transparent)
				return Android.Graphics.Color.Transparent;
			var name = ResourceTable.Name ("Color", id);
			var value = name == null ? null : ResourceTable.Value ("color", name);
			if (value == null)
				throw new NotFoundException ("Color resource ID #0x" + id.ToString ("x") + " (" + name + ")");
			return new Android.Graphics.Color (ResourceTable.Argb (value));
		}
		/// <summary>The dimension resource id (values/*.xml &lt;dimen&gt;) in pixels of this screen.</summary>
		public float GetDimension (int id)
		{
			var name = ResourceTable.Name ("Dimension", id);
			var value = name == null ? null : ResourceTable.Dimen (name);
			if (value == null)
				throw new NotFoundException ("Dimension resource ID #0x" + id.ToString ("x") + " (" + name + ")");
			return ResourceTable.Pixels (value);
		}
		public int GetDimensionPixelOffset (int id) { return (int) GetDimension (id); }
		/// <summary>The dimension in whole pixels (rounded; at least 1 when it is not 0).</summary>
		public int GetDimensionPixelSize (int id) { return PixelSize (GetDimension (id)); }
		internal static int PixelSize (float px) { int size = (int) (px + 0.5f); return size == 0 && px != 0 ? (px > 0 ? 1 : -1) : size; }
		public AssetManager Assets { get; } = new AssetManager ();
		/// <summary>The drawable: an animation (an animation-list in drawable/NAME.xml of the resources) or what the resource draws.</summary>
		public Android.Graphics.Drawables.Drawable GetDrawable (int id)
		{
			var xml = global::System.IO.Path.Combine (ResourceTable.Dir, "drawable", ResourceTable.Name ("Drawable", id) + ".xml");
			return global::System.IO.File.Exists (xml) && global::System.Xml.Linq.XDocument.Load (xml).Root.Name.LocalName == "animation-list"
				? new Android.Graphics.Drawables.AnimationDrawable { ResourceId = id } : new Android.Graphics.Drawables.ColorDrawable { ResourceId = id };
		}
		public string [] GetStringArray (int id) { return ResourceTable.StringArray (ResourceTable.Name ("Array", id)); }

		/// <summary>The id of the resource named name of type defType ("drawable", "id", "string", ...), or 0 when there is none.</summary>
		public int GetIdentifier (string name, string defType, string defPackage)
		{
			return ResourceTable.Find (ResourceTable.Kinds.TryGetValue (defType, out var kind) ? kind : defType, name);
		}

		[Register ("android/content/res/Resources$NotFoundException", DoNotGenerateAcw = true)]
		public partial class NotFoundException : Java.Lang.RuntimeException
		{
			public NotFoundException (string name) : base (name) { }
		}
	}
}
