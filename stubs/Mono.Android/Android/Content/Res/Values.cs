// Stand-in for Android's value resources: values/*.xml <dimen> entries, turned into pixels of this phone's
// screen, and <color> entries. The app's values files hold only what its screens need: a dimension they
// lack reads as 0, a color as black.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content.Res
{
	static partial class ResourceTable
	{
		/// <summary>A dimension ("12dp", "14sp", "3px", "@dimen/name") in pixels.</summary>
		internal static float Pixels (string value)
		{
			if (value.StartsWith ("@dimen/"))
				return Pixels (Dimen (value.Substring (7)) ?? "0px");
			int i = value.Length;
			while (i > 0 && char.IsLetter (value [i - 1]))
				i--;
			var unit = value.Substring (i);
			var units = new [] { "px", "dp", "sp", "pt", "in", "mm" };
			if (unit == "dip")
				unit = "dp";
			int kind = Array.IndexOf (units, unit);
			if (kind < 0)
				throw new Resources.NotFoundException ("Dimension " + value);
			return Android.Util.TypedValue.ApplyDimension ((Android.Util.ComplexUnitType) kind, float.Parse (value.Substring (0, i), CultureInfo.InvariantCulture), Resources.System.DisplayMetrics);
		}

		internal static string Dimen (string name) { return Value ("dimen", name); }

		/// <summary>A color ("#RGB", "#ARGB", "#RRGGBB", "#AARRGGBB" or "@color/name") as ARGB.</summary>
		internal static int Argb (string value)
		{
			if (value.StartsWith ("@color/"))
				return Argb (Value ("color", value.Substring (7)) ?? "#000000");
			var hex = value.TrimStart ('#');
			if (hex.Length <= 4)
				hex = string.Concat (hex.Select (c => new string (c, 2)));
			uint argb = Convert.ToUInt32 (hex, 16);
			return unchecked ((int) (hex.Length == 6 ? 0xff000000 | argb : argb));
		}

		/// <summary>The text of the values entry &lt;element name="name"&gt;, or null when the values files lack it.</summary>
		internal static string Value (string element, string name)
		{
			var values = Path.Combine (Dir, "values");
			var e = Directory.Exists (values)
				? Directory.GetFiles (values, "*.xml").SelectMany (f => XDocument.Load (f).Root.Elements (element)).FirstOrDefault (x => (string) x.Attribute ("name") == name)
				: null;
			return e == null ? null : e.Value.Trim ();
		}
	}
}
