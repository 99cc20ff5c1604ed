// Stand-in for Android's android.graphics.Canvas, Paint, Shader and BitmapShader: a canvas over a
// bitmap writes its pixels (bitmaps copied or scaled, shapes filled with the paint's color or shader).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/Canvas", DoNotGenerateAcw = true)]
	public partial class Canvas : Java.Lang.Object
	{
		readonly Bitmap bitmap;
		readonly Stack<Tuple<float, float>> saved = new Stack<Tuple<float, float>> ();
		float tx, ty;

		public Canvas () { }
		public Canvas (Bitmap bitmap) { this.bitmap = bitmap; }

		public int Width { get { return bitmap == null ? 0 : bitmap.Width; } }
		public int Height { get { return bitmap == null ? 0 : bitmap.Height; } }

		/// <summary>Keeps the translation, for Restore to bring back; the count of saves before this one.</summary>
		public int Save (SaveFlags saveFlags) { saved.Push (Tuple.Create (tx, ty)); return saved.Count; }
		public void Restore ()
		{
			if (saved.Count == 0)
				throw new InvalidOperationException ("Underflow in restore");
			var t = saved.Pop ();
			tx = t.Item1; ty = t.Item2;
		}

		/// <summary>Moves the origin of what is drawn next by dx, dy.</summary>
		public void Translate (float dx, float dy) { tx += dx; ty += dy; }

		public void DrawBitmap (Bitmap src, float left, float top, Paint paint)
		{
			DrawBitmap (src, new Rect (0, 0, src.Width, src.Height), new Rect ((int) left, (int) top, (int) left + src.Width, (int) top + src.Height), paint);
		}

		/// <summary>Copies the part src of the bitmap onto dst, scaled to fit.</summary>
		public void DrawBitmap (Bitmap src, Rect from, Rect dst, Paint paint)
		{
			if (from == null)
				from = new Rect (0, 0, src.Width, src.Height);
			Fill (dst.Left, dst.Top, dst.Right, dst.Bottom, (x, y) => {
				int sx = from.Left + (int) ((x - dst.Left + 0.5f) * from.Width () / dst.Width ());
				int sy = from.Top + (int) ((y - dst.Top + 0.5f) * from.Height () / dst.Height ());
				return sx >= 0 && sy >= 0 && sx < src.Width && sy < src.Height ? src.GetPixel (sx, sy) : (int?) null;
			});
		}

		public void DrawCircle (float cx, float cy, float radius, Paint paint)
		{
			Fill ((int) (cx - radius), (int) (cy - radius), (int) Math.Ceiling (cx + radius), (int) Math.Ceiling (cy + radius), (x, y) => {
				float dx = x + 0.5f - cx, dy = y + 0.5f - cy;
				return dx * dx + dy * dy <= radius * radius ? paint.ColorAt (x, y) : null;
			});
		}

		public void DrawRoundRect (RectF rect, float rx, float ry, Paint paint)
		{
			Fill ((int) rect.Left, (int) rect.Top, (int) Math.Ceiling (rect.Right), (int) Math.Ceiling (rect.Bottom), (x, y) => {
				float px = x + 0.5f, py = y + 0.5f;
				float cx = Math.Max (rect.Left + rx, Math.Min (rect.Right - rx, px)), cy = Math.Max (rect.Top + ry, Math.Min (rect.Bottom - ry, py));
				float dx = rx == 0 ? 0 : (px - cx) / rx, dy = ry == 0 ? 0 : (py - cy) / ry;
				return dx * dx + dy * dy <= 1 ? paint.ColorAt (x, y) : null;
			});
		}

		void Fill (int left, int top, int right, int bottom, Func<int, int, int?> color)
		{
			if (bitmap == null)
				return;
			int ox = (int) tx, oy = (int) ty;
			for (int y = Math.Max (0, top + oy); y < Math.Min (bitmap.Height, bottom + oy); y++)
				for (int x = Math.Max (0, left + ox); x < Math.Min (bitmap.Width, right + ox); x++) {
					var c = color (x - ox, y - oy);
					if (c.HasValue)
						bitmap.SetPixel (x, y, c.Value);
				}
		}
	}

	[Register ("android/graphics/Paint", DoNotGenerateAcw = true)]
	public partial class Paint : Java.Lang.Object
	{
		Shader shader;

		public Paint () { }
		public bool AntiAlias { get; set; }
		public Color Color { get; set; } = Color.Black;
		public float TextSize { get; set; } = 12;

		public Shader SetShader (Shader shader) { this.shader = shader; return shader; }

		/// <summary>The width of text: a full em for a wide (CJK) character, half an em for others.</summary>
		public float MeasureText (string text)
		{
			float w = 0;
			foreach (var ch in text ?? "")
				w += ch >= 0x1100 ? TextSize : TextSize / 2;
			return w;
		}

		internal int? ColorAt (int x, int y) { return shader == null ? (int) Color : shader.ColorAt (x, y); }
	}

	[Register ("android/graphics/Shader", DoNotGenerateAcw = true)]
	public partial class Shader : Java.Lang.Object
	{
		protected readonly Matrix local = new Matrix ();

		public void SetLocalMatrix (Matrix matrix)
		{
			var inv = new Matrix ();
			local.SetScale (1, 1);
			if (matrix != null && matrix.Invert (inv))
				local.PostConcatInverse (inv);
		}

		internal virtual int? ColorAt (int x, int y) { return null; }

		[Register ("android/graphics/Shader$TileMode", DoNotGenerateAcw = true)]
		public sealed partial class TileMode : Java.Lang.Enum
		{
			TileMode () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { SetHandle (JniHandles.Add (this), JniHandleOwnership.TransferLocalRef); }
			public static TileMode Clamp { get; } = new TileMode ();
			public static TileMode Repeat { get; } = new TileMode ();
			public static TileMode Mirror { get; } = new TileMode ();
		}
	}

	[Register ("android/graphics/BitmapShader", DoNotGenerateAcw = true)]
	public partial class BitmapShader : Shader
	{
		readonly Bitmap bitmap;
		readonly TileMode tileX, tileY;

		public BitmapShader (Bitmap bitmap, TileMode tileX, TileMode tileY) { this.bitmap = bitmap; this.tileX = tileX; this.tileY = tileY; }

		/// <summary>The bitmap's pixel under (x, y), through the local matrix; past its edges per the tile modes.</summary>
		internal override int? ColorAt (int x, int y)
		{
			var p = new float [] { x + 0.5f, y + 0.5f };
			local.MapPoints (p);
			return bitmap.GetPixel (Tile ((int) Math.Floor (p [0]), bitmap.Width, tileX), Tile ((int) Math.Floor (p [1]), bitmap.Height, tileY));
		}

		static int Tile (int v, int size, TileMode mode)
		{
			if (mode == TileMode.Repeat)
				return ((v % size) + size) % size;
			if (mode == TileMode.Mirror) {
				int m = ((v % (2 * size)) + 2 * size) % (2 * size);
				return m < size ? m : 2 * size - 1 - m;
			}
			return Math.Max (0, Math.Min (size - 1, v));
		}
	}

	[Flags] public enum SaveFlags { Matrix = 1, Clip = 2, All = 31 }
	public enum Format { Opaque = -1, Transparent = -2, Translucent = -3, Unknown = 0, Rgba8888 = 1, Rgbx8888 = 2, Rgb888 = 3, Rgb565 = 4 }
}
