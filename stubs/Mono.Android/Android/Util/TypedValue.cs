// Stand-in for Android's android.util.TypedValue: converts a dimension in a unit to pixels.
using System;
using Android.Runtime;

namespace Android.Util
{
	[Register ("android/util/TypedValue", DoNotGenerateAcw = true)]
	public partial class TypedValue : Java.Lang.Object
	{
		/// <summary>value in unit as pixels of a screen with these metrics (font scale 1, so sp as dip).</summary>
		public static float ApplyDimension ([GeneratedEnum] ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			switch (unit) {
			case ComplexUnitType.Px: return value;
			case ComplexUnitType.Dip:
			case ComplexUnitType.Sp: return value * metrics.Density;
			case ComplexUnitType.Pt: return value * metrics.DensityDpi / 72f;
			case ComplexUnitType.In: return value * metrics.DensityDpi;
			case ComplexUnitType.Mm: return value * metrics.DensityDpi / 25.4f;
			}
			return 0;
		}
	}
}
