// Stand-in for Android's android.content.res.TypedArray: the values of a view's styleable attributes,
// read from the attributes the layout file gave it.
using System;
using System.Globalization;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
	[Register ("android/content/res/TypedArray", DoNotGenerateAcw = true)]
	public sealed partial class TypedArray : Java.Lang.Object
	{
		readonly IAttributeSet set;
		readonly int [] attrs;

		internal TypedArray (Context context, IAttributeSet set, int [] attrs) { this.set = set; this.attrs = attrs; }

		string Raw (int index)
		{
			if (set == null || index < 0 || index >= attrs.Length)
				return null;
			var name = ResourceTable.Name ("Attribute", attrs [index]);
			for (int i = 0; name != null && i < set.AttributeCount; i++)
				if (set.GetAttributeName (i) == name)
					return set.GetAttributeValue (i);
			return null;
		}

		public string GetString (int index) { return ResourceTable.Text (Raw (index)); }
		public bool GetBoolean (int index, bool defValue) { var v = Raw (index); return v == null ? defValue : bool.Parse (v); }
		public int GetInt (int index, int defValue) { var v = Raw (index); return v == null ? defValue : int.Parse (v, CultureInfo.InvariantCulture); }
		/// <summary>The attribute's dimension ("14sp", "@dimen/name", ...) in pixels of this screen.</summary>
		public float GetDimension (int index, float defValue) { var v = Raw (index); return v == null ? defValue : ResourceTable.Pixels (v); }
		public Android.Graphics.Color GetColor (int index, int defValue) { var v = Raw (index); return v == null || !v.StartsWith ("#") ? new Android.Graphics.Color (defValue) : Android.Graphics.Color.ParseColor (v); }
		public int GetDimensionPixelSize (int index, int defValue) { var v = Raw (index); return v == null ? defValue : Resources.PixelSize (ResourceTable.Pixels (v)); }
		public void Recycle () { }
	}
}
