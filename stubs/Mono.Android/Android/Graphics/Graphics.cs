// Stand-in for Android's android.graphics.Color and Bitmap.
using System;
using Android.Runtime;

namespace Android.Graphics
{
	public partial struct Color
	{
		readonly int argb;
		public Color (int argb) { this.argb = argb; }
		public static Color ParseColor (string colorString) { return new Color (Convert.ToInt32 (colorString.TrimStart ('#'), 16)); }
		public static implicit operator int (Color c) { return c.argb; }
		public static readonly Color Transparent = new Color (0);
		public static readonly Color White = new Color (unchecked ((int) 0xffffffff));
		public static readonly Color Black = new Color (unchecked ((int) 0xff000000));
		public static readonly Color Red = new Color (unchecked ((int) 0xffff0000));
	}

	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed partial class Bitmap : Java.Lang.Object
	{
		public Bitmap (int width, int height) { Width = width; Height = height; }
		public int Width { get; private set; }
		public int Height { get; private set; }
		public bool IsRecycled { get; private set; }
		public void Recycle () { IsRecycled = true; }
		/// <summary>This phone keeps no pixels, so nothing can be written: false, as Android answers when it cannot compress.</summary>
		public bool Compress (CompressFormat format, int quality, System.IO.Stream stream) { return false; }

		public enum CompressFormat { Jpeg = 0, Png = 1, Webp = 2 }
	}
}
