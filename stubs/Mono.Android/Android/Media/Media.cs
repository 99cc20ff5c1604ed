// Stand-in for Android's small android.media helpers: RingtoneManager, SoundPool, ThumbnailUtils,
// ExifInterface (the orientation written in a JPEG's EXIF data) and MediaScannerConnection.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Media
{
	[Register ("android/media/RingtoneManager", DoNotGenerateAcw = true)]
	public partial class RingtoneManager : Java.Lang.Object
	{
		public static Android.Net.Uri GetDefaultUri ([GeneratedEnum] RingtoneType type)
		{
			return Android.Net.Uri.Parse ("content://settings/system/" + (type == RingtoneType.Notification ? "notification_sound" : type == RingtoneType.Alarm ? "alarm_alert" : "ringtone"));
		}
	}

	[Flags]
	public enum RingtoneType { Ringtone = 1, Notification = 2, Alarm = 4, All = 7 }

	/// <summary>Loads sounds by id; the phone has no speaker, so Play writes the sound to stderr.</summary>
	[Register ("android/media/SoundPool", DoNotGenerateAcw = true)]
	public partial class SoundPool : Java.Lang.Object
	{
		readonly System.Collections.Generic.List<int> sounds = new System.Collections.Generic.List<int> ();

		public SoundPool (int maxStreams, [GeneratedEnum] Stream streamType, int srcQuality) { }

		public int Load (Context context, int resId, int priority) { sounds.Add (resId); return sounds.Count; }

		public int Play (int soundID, float leftVolume, float rightVolume, int priority, int loop, float rate)
		{
			if (soundID < 1 || soundID > sounds.Count)
				return 0;
			Console.Error.WriteLine ("[SoundPool] play sound 0x{0:x}", sounds [soundID - 1]);
			return soundID;
		}
	}

	/// <summary>No video decoder runs on this phone and its camera sees nothing: a video file gives a black frame of the
	/// kind's size (micro 96x96, else 512x384); a missing one gives none (null, as Android answers for a video it cannot read).</summary>
	[Register ("android/media/ThumbnailUtils", DoNotGenerateAcw = true)]
	public partial class ThumbnailUtils : Java.Lang.Object
	{
		public static Android.Graphics.Bitmap CreateVideoThumbnail (string filePath, [GeneratedEnum] Android.Provider.ThumbnailKind kind)
		{
			if (!System.IO.File.Exists (filePath))
				return null;
			bool micro = kind == Android.Provider.ThumbnailKind.MicroKind;
			return Android.Graphics.Bitmap.CreateBitmap (micro ? 96 : 512, micro ? 96 : 384, Android.Graphics.Bitmap.Config.Argb8888);
		}
	}

	[Register ("android/media/ExifInterface", DoNotGenerateAcw = true)]
	public partial class ExifInterface : Java.Lang.Object
	{
		public const string TagOrientation = "Orientation";
		readonly int orientation = -1;

		/// <summary>Reads the orientation tag (0x0112) of the JPEG's EXIF block, if it has one.</summary>
		public ExifInterface (string filename)
		{
			byte [] b;
			try {
				b = System.IO.File.ReadAllBytes (filename);
			} catch (System.IO.IOException e) {
				throw new Java.IO.IOException (e.Message);
			}
			for (int i = 2; i + 10 < b.Length && b [i] == 0xFF; ) {
				int len = (b [i + 2] << 8) | b [i + 3];
				if (b [i + 1] == 0xE1 && b [i + 4] == 'E' && b [i + 5] == 'x' && b [i + 6] == 'i' && b [i + 7] == 'f') {
					int tiff = i + 10;
					bool le = b [tiff] == 'I';
					Func<int, int> u16 = o => le ? b [o] | (b [o + 1] << 8) : (b [o] << 8) | b [o + 1];
					Func<int, int> u32 = o => le ? u16 (o) | (u16 (o + 2) << 16) : (u16 (o) << 16) | u16 (o + 2);
					int ifd = tiff + u32 (tiff + 4);
					for (int n = 0, count = u16 (ifd); n < count && ifd + 14 + n * 12 <= b.Length; n++) {
						int e = ifd + 2 + n * 12;
						if (u16 (e) == 0x0112)
							orientation = u16 (e + 8);
					}
					break;
				}
				i += 2 + len;
			}
		}

		public int GetAttributeInt (string tag, int defaultValue) { return tag == TagOrientation && orientation >= 0 ? orientation : defaultValue; }
	}

	public enum Orientation { Undefined = 0, Normal = 1, FlipHorizontal = 2, Rotate180 = 3, FlipVertical = 4, Transpose = 5, Rotate90 = 6, Transverse = 7, Rotate270 = 8 }

	/// <summary>Tells the media store of new files; no media store runs on this phone, so nothing is indexed.</summary>
	[Register ("android/media/MediaScannerConnection", DoNotGenerateAcw = true)]
	public partial class MediaScannerConnection : Java.Lang.Object
	{
		public static void ScanFile (Context context, string [] paths, string [] mimeTypes, IOnScanCompletedListener callback)
		{
			if (callback != null)
				foreach (var p in paths)
					callback.OnScanCompleted (p, null);
		}

		[Register ("android/media/MediaScannerConnection$OnScanCompletedListener", "", "")]
		public partial interface IOnScanCompletedListener : IJavaObject
		{
			void OnScanCompleted (string path, Android.Net.Uri uri);
		}
	}
}
