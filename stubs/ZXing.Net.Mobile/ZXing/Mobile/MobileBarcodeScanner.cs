// Stand-in for ZXing.Net.Mobile's camera scanner (ZXing.Mobile.MobileBarcodeScanner): the scan screen
// shows the overlay as a dialog; the camera is the greyscale PGM image named by $SELVADEX_CAMERA, and
// what it sees is decoded by ZXing.Net. With no camera the scan waits until it is cancelled.
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Views;

namespace ZXing.Mobile
{
	public partial class MobileBarcodeScanner
	{
		readonly Context context;
		TaskCompletionSource<Result> scanning;
		Dialog screen;

		public MobileBarcodeScanner (Context context) { this.context = context; }

		public bool UseCustomOverlay { get; set; }
		public View CustomOverlay { get; set; }

		public Task<Result> Scan ()
		{
			scanning = new TaskCompletionSource<Result> ();
			screen = new Dialog (context);
			if (UseCustomOverlay && CustomOverlay != null)
				screen.SetContentView (CustomOverlay);
			screen.Show ();
			var camera = Environment.GetEnvironmentVariable ("SELVADEX_CAMERA");
			if (!string.IsNullOrEmpty (camera) && File.Exists (camera)) {
				var frame = ReadFrame (File.ReadAllBytes (camera));
				var result = new BarcodeReaderGeneric ().Decode (frame);
				if (result != null)
					Finish (result);
			}
			return scanning.Task;
		}

		public void Cancel () { Finish (null); }

		void Finish (Result result)
		{
			screen?.Dismiss ();
			scanning?.TrySetResult (result);
		}

		/// <summary>A binary PGM image (P5, 8-bit grey): what the camera sees.</summary>
		static LuminanceSource ReadFrame (byte [] pgm)
		{
			int pos = 0;
			string Next ()
			{
				while (pos < pgm.Length && (char.IsWhiteSpace ((char) pgm [pos]) || pgm [pos] == '#')) {
					if (pgm [pos] == '#')
						pos = Array.IndexOf (pgm, (byte) '\n', pos);
					pos = pos < 0 ? pgm.Length : pos + 1;
				}
				int start = pos;
				while (pos < pgm.Length && !char.IsWhiteSpace ((char) pgm [pos])) pos++;
				return Encoding.ASCII.GetString (pgm, start, pos - start);
			}
			if (Next () != "P5")
				throw new InvalidDataException ("the camera image is not a binary PGM");
			int width = int.Parse (Next ()), height = int.Parse (Next ());
			Next ();
			pos++;
			var grey = new byte [width * height];
			Array.Copy (pgm, pos, grey, 0, grey.Length);
			return new RGBLuminanceSource (grey, width, height, RGBLuminanceSource.BitmapFormat.Gray8);
		}
	}
}
