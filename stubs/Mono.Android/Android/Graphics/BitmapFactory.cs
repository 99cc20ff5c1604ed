// Stand-in for Android's android.graphics.BitmapFactory: reads the size of a PNG, JPEG, GIF or BMP
// image from its header and makes a bitmap of that size (scaled down by InSampleSize), with the image's
// pixels (StbImageSharp decodes them; one it cannot decode stays blank). What it cannot read gives null,
// as on Android.
using System;
using System.IO;
using Android.Content.Res;
using Android.Runtime;

namespace Android.Graphics
{
	[Register ("android/graphics/BitmapFactory", DoNotGenerateAcw = true)]
	public partial class BitmapFactory : Java.Lang.Object
	{
		public static Bitmap DecodeFile (string pathName) { return DecodeFile (pathName, null); }
		public static Bitmap DecodeFile (string pathName, Options opts)
		{
			if (!File.Exists (pathName))
				return null;
			using (var s = File.OpenRead (pathName))
				return DecodeStream (s, null, opts);
		}

		public static Bitmap DecodeByteArray (byte [] data, int offset, int length, Options opts)
		{
			using (var s = new MemoryStream (data, offset, length))
				return DecodeStream (s, null, opts);
		}

		public static Bitmap DecodeStream (Stream stream) { return DecodeStream (stream, null, null); }

		public static Bitmap DecodeStream (Stream stream, Rect outPadding, Options opts)
		{
			if (stream == null)
				return null;
			var all = new MemoryStream ();
			stream.CopyTo (all);
			var head = all.GetBuffer ();
			int n = (int) all.Length;
			int w, h;
			if (!Size (head, n, out w, out h))
				return null;
			int sample = opts == null || opts.InSampleSize < 1 ? 1 : opts.InSampleSize;
			w = (w + sample - 1) / sample;
			h = (h + sample - 1) / sample;
			if (opts != null) {
				opts.OutWidth = w;
				opts.OutHeight = h;
				if (opts.InJustDecodeBounds)
					return null;
			}
			var bmp = Bitmap.CreateBitmap (w, h, opts == null || opts.InPreferredConfig == null ? Bitmap.Config.Argb8888 : opts.InPreferredConfig);
			StbImageSharp.ImageResult image;
			try {
				image = StbImageSharp.ImageResult.FromMemory (all.ToArray (), StbImageSharp.ColorComponents.RedGreenBlueAlpha);
			} catch (Exception) {
				return bmp;
			}
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++) {
					int i = (Math.Min (y * sample, image.Height - 1) * image.Width + Math.Min (x * sample, image.Width - 1)) * 4;
					var d = image.Data;
					bmp.SetPixel (x, y, (d [i + 3] << 24) | (d [i] << 16) | (d [i + 1] << 8) | d [i + 2]);
				}
			return bmp;
		}

		/// <summary>The drawable's image file in the app's resources (drawable*/NAME.png, .jpg, ...).</summary>
		public static Bitmap DecodeResource (Resources res, int id)
		{
			var name = ResourceTable.Name ("Drawable", id);
			if (name == null || !Directory.Exists (ResourceTable.Dir))
				return null;
			foreach (var dir in Directory.GetDirectories (ResourceTable.Dir, "drawable*"))
				foreach (var file in Directory.GetFiles (dir, name + ".*"))
					return DecodeFile (file);
			return null;
		}

		static bool Size (byte [] b, int n, out int w, out int h)
		{
			w = h = 0;
			if (n >= 24 && b [0] == 0x89 && b [1] == 'P' && b [2] == 'N' && b [3] == 'G') {
				w = (b [16] << 24) | (b [17] << 16) | (b [18] << 8) | b [19];
				h = (b [20] << 24) | (b [21] << 16) | (b [22] << 8) | b [23];
			} else if (n >= 10 && b [0] == 'G' && b [1] == 'I' && b [2] == 'F') {
				w = b [6] | (b [7] << 8);
				h = b [8] | (b [9] << 8);
			} else if (n >= 26 && b [0] == 'B' && b [1] == 'M') {
				w = BitConverter.ToInt32 (b, 18);
				h = Math.Abs (BitConverter.ToInt32 (b, 22));
			} else if (n >= 4 && b [0] == 0xff && b [1] == 0xd8) {
				// JPEG: walk the segments to the frame header (SOF0..SOF15, not DHT/JPG/DAC)
				int i = 2;
				while (i + 9 < n && b [i] == 0xff) {
					int marker = b [i + 1], len = (b [i + 2] << 8) | b [i + 3];
					if (marker >= 0xc0 && marker <= 0xcf && marker != 0xc4 && marker != 0xc8 && marker != 0xcc) {
						h = (b [i + 5] << 8) | b [i + 6];
						w = (b [i + 7] << 8) | b [i + 8];
						break;
					}
					i += 2 + len;
				}
			}
			return w > 0 && h > 0;
		}

		[Register ("android/graphics/BitmapFactory$Options", DoNotGenerateAcw = true)]
		public partial class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds { get; set; }
			public int InSampleSize { get; set; }
			public Bitmap.Config InPreferredConfig { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}
	}
}
