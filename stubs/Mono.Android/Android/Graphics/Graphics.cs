// Stand-in for Android's android.graphics.Color and Bitmap: a bitmap keeps its ARGB pixels and writes them as a
// JPEG or PNG file (StbImageWriteSharp).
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
		public int ToArgb () { return argb; }
		public static readonly Color Transparent = new Color (0);
		public static readonly Color White = new Color (unchecked ((int) 0xffffffff));
		public static readonly Color Black = new Color (unchecked ((int) 0xff000000));
		public static readonly Color Red = new Color (unchecked ((int) 0xffff0000));
		public static readonly Color LightGray = new Color (unchecked ((int) 0xffcccccc));
	}

	[Register ("android/graphics/Bitmap", DoNotGenerateAcw = true)]
	public sealed partial class Bitmap : Java.Lang.Object, Android.OS.IParcelable
	{
		int [] pixels;

		public Bitmap (int width, int height) { Width = width; Height = height; }
		public int Width { get; private set; }
		public int Height { get; private set; }
		public Config BitmapConfig { get; private set; } = Config.Argb8888;
		int [] Pixels { get { return pixels ?? (pixels = new int [Width * Height]); } }

		public static Bitmap CreateBitmap (int width, int height, Config config)
		{
			if (width <= 0 || height <= 0)
				throw new ArgumentException ("width and height must be > 0");
			return new Bitmap (width, height) { BitmapConfig = config };
		}

		/// <summary>The part (x, y, width, height) of source, transformed by m (each pixel taken from its place in source).</summary>
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
		{
			var box = new RectF (0, 0, width, height);
			if (m != null)
				m.MapRect (box);
			var bmp = CreateBitmap (Math.Max (1, (int) Math.Round (box.Width ())), Math.Max (1, (int) Math.Round (box.Height ())), source.BitmapConfig);
			var inverse = new Matrix ();
			if (m != null && !m.Invert (inverse))
				return bmp;
			var p = new float [2];
			for (int j = 0; j < bmp.Height; j++)
				for (int i = 0; i < bmp.Width; i++) {
					p [0] = i + box.Left + 0.5f; p [1] = j + box.Top + 0.5f;
					inverse.MapPoints (p);
					int sx = x + (int) Math.Floor (p [0]), sy = y + (int) Math.Floor (p [1]);
					if (sx >= x && sy >= y && sx < x + width && sy < y + height && sx < source.Width && sy < source.Height)
						bmp.Pixels [j * bmp.Width + i] = source.GetPixel (sx, sy);
				}
			return bmp;
		}

		public static Bitmap CreateScaledBitmap (Bitmap src, int dstWidth, int dstHeight, bool filter)
		{
			var m = new Matrix ();
			m.SetScale (dstWidth / (float) src.Width, dstHeight / (float) src.Height);
			return CreateBitmap (src, 0, 0, src.Width, src.Height, m, filter);
		}

		internal int GetPixel (int x, int y) { return Pixels [y * Width + x]; }
		internal void SetPixel (int x, int y, int color) { Pixels [y * Width + x] = color; }

		public void SetPixels (int [] pixels, int offset, int stride, int x, int y, int width, int height)
		{
			for (int j = 0; j < height; j++)
				Array.Copy (pixels, offset + j * stride, Pixels, (y + j) * Width + x, width);
		}
		public bool IsRecycled { get; private set; }
		public void Recycle () { IsRecycled = true; }
		/// <summary>Writes the pixels as a JPEG or PNG image; WebP is not written here: false, as Android answers when it cannot compress.</summary>
		public bool Compress (CompressFormat format, int quality, System.IO.Stream stream)
		{
			if (format == CompressFormat.Webp)
				return false;
			var rgba = new byte [Width * Height * 4];
			for (int i = 0; i < Width * Height; i++) {
				int c = Pixels [i];
				rgba [i * 4] = (byte) (c >> 16);
				rgba [i * 4 + 1] = (byte) (c >> 8);
				rgba [i * 4 + 2] = (byte) c;
				rgba [i * 4 + 3] = (byte) (c >> 24);
			}
			var writer = new StbImageWriteSharp.ImageWriter ();
			if (format == CompressFormat.Png)
				writer.WritePng (rgba, Width, Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream);
			else
				writer.WriteJpg (rgba, Width, Height, StbImageWriteSharp.ColorComponents.RedGreenBlueAlpha, stream, quality);
			return true;
		}

		public enum CompressFormat { Jpeg = 0, Png = 1, Webp = 2 }

		[Register ("android/graphics/Bitmap$Config", DoNotGenerateAcw = true)]
		public sealed partial class Config : Java.Lang.Enum
		{
			readonly string name;
			Config (string name) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { this.name = name; SetHandle (JniHandles.Add (this), JniHandleOwnership.TransferLocalRef); }
			public static Config Alpha8 { get; } = new Config ("ALPHA_8");
			public static Config Rgb565 { get; } = new Config ("RGB_565");
			public static Config Argb4444 { get; } = new Config ("ARGB_4444");
			public static Config Argb8888 { get; } = new Config ("ARGB_8888");
			public override string ToString () { return name; }
		}
	}
}
