// Stand-in for Android's android.provider.MediaStore: the names of its intents, extras, tables and columns; and the
// phone's own apps for its intents: the gallery (pick an image on the sd card), the camera (this phone has none)
// and the crop.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Provider
{
	[Register ("android/provider/MediaStore", DoNotGenerateAcw = true)]
	public sealed partial class MediaStore : Java.Lang.Object
	{
		public const string ExtraOutput = "output";
		public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
		internal const string ActionCrop = "com.android.camera.action.CROP";

		/// <summary>The phone's app for an intent that names no component: an image pick, a photo capture or a crop; else null.</summary>
		internal static Type ActivityFor (Intent intent)
		{
			if ((intent.Action == Intent.ActionPick || intent.Action == Intent.ActionGetContent) && (intent.Type ?? "").StartsWith ("image/"))
				return typeof (GalleryActivity);
			if (intent.Action == ActionImageCapture)
				return typeof (CameraActivity);
			return intent.Action == ActionCrop ? typeof (CropActivity) : null;
		}

		/// <summary>The gallery: lists the media store's images (gallery_list, by their path on the sd card); a tapped one is
		/// handed back as a file: uri.</summary>
		sealed class GalleryActivity : Activity
		{
			readonly List<string> paths = new List<string> ();

			protected override void OnCreate (Bundle savedInstanceState)
			{
				var cursor = ContentResolver.Query (Images.Media.ExternalContentUri, new [] { Images.Media.InterfaceConsts.Data }, null, null, null);
				while (cursor.MoveToNext ())
					paths.Add (cursor.GetString (0));
				var list = new ListView (this) { Id = Android.Content.Res.ResourceTable.Id ("Id", "gallery_list"), Adapter = new PathAdapter (this, paths) };
				list.ItemClick += (sender, e) => {
					SetResult (Result.Ok, new Intent ().SetData (Android.Net.Uri.FromFile (new Java.IO.File (paths [e.Position]))));
					Finish ();
				};
				SetContentView (list);
			}
		}

		sealed class PathAdapter : BaseAdapter
		{
			readonly Context context;
			readonly List<string> paths;
			public PathAdapter (Context context, List<string> paths) { this.context = context; this.paths = paths; }
			public override int Count { get { return paths.Count; } }
			public override Java.Lang.Object GetItem (int position) { return null; }
			public override long GetItemId (int position) { return position; }
			public override View GetView (int position, View convertView, ViewGroup parent)
			{
				var root = Android.OS.Environment.ExternalStorageDirectory.Path;
				return new TextView (context) { Text = System.IO.Path.GetRelativePath (root, paths [position]) };
			}
		}

		/// <summary>This phone has no camera: the capture ends at once, cancelled.</summary>
		sealed class CameraActivity : Activity
		{
			protected override void OnCreate (Bundle savedInstanceState)
			{
				Android.Util.Log.Info ("Camera", "this phone has no camera");
				Finish ();
			}
		}

		/// <summary>The crop: cuts the image at the intent's data to aspectX:aspectY about its centre, scales it to outputX by
		/// outputY, and hands it back as the "data" extra (return-data) or writes it to the "output" uri as a JPEG.</summary>
		sealed class CropActivity : Activity
		{
			protected override void OnCreate (Bundle savedInstanceState)
			{
				var src = Intent.Data == null ? null : BitmapFactory.DecodeFile (Intent.Data.Path);
				if (src == null) {
					Finish ();
					return;
				}
				int ax = Math.Max (1, Intent.GetIntExtra ("aspectX", 1)), ay = Math.Max (1, Intent.GetIntExtra ("aspectY", 1));
				int w = Math.Min (src.Width, src.Height * ax / ay), h = Math.Min (src.Height, src.Width * ay / ax);
				var m = new Matrix ();
				m.SetScale (Intent.GetIntExtra ("outputX", w) / (float) w, Intent.GetIntExtra ("outputY", h) / (float) h);
				var cropped = Bitmap.CreateBitmap (src, (src.Width - w) / 2, (src.Height - h) / 2, w, h, m, true);
				var result = new Intent ();
				var output = Intent.Extras == null ? null : Intent.Extras.GetParcelable (ExtraOutput) as Android.Net.Uri;
				if (Intent.GetBooleanExtra ("return-data", false))
					result.PutExtra ("data", cropped);
				else if (output != null)
					using (var file = System.IO.File.Create (output.Path))
						cropped.Compress (Bitmap.CompressFormat.Jpeg, 90, file);
				SetResult (Result.Ok, result);
				Finish ();
			}
		}

		public sealed partial class Images : Java.Lang.Object
		{
			public sealed partial class Media : Java.Lang.Object
			{
				public static Android.Net.Uri ExternalContentUri { get { return Android.Net.Uri.Parse ("content://media/external/images/media"); } }

				public static class InterfaceConsts
				{
					public const string Id = "_id";
					public const string Data = "_data";
					public const string BucketDisplayName = "bucket_display_name";
					public const string Size = "_size";
				}
			}
		}

		public sealed partial class Video : Java.Lang.Object
		{
			public static class VideoColumns
			{
				public const string Id = "_id";
				public const string Data = "_data";
				public const string Description = "description";
				public const string MimeType = "mime_type";
			}

			public sealed partial class Media : Java.Lang.Object
			{
				public static Android.Net.Uri ExternalContentUri { get { return Android.Net.Uri.Parse ("content://media/external/video/media"); } }

				public static class InterfaceConsts
				{
					public const string Id = "_id";
					public const string Data = "_data";
				}
			}

			public partial class Thumbnails : Java.Lang.Object
			{
				public const string VideoId = "video_id";
				public const string Data = "_data";
				public static Android.Net.Uri ExternalContentUri { get { return Android.Net.Uri.Parse ("content://media/external/video/thumbnails"); } }

				/// <summary>No media store runs on this phone, so no video has a thumbnail: null, as Android answers for an unknown id.</summary>
				public static Android.Graphics.Bitmap GetThumbnail (Android.Content.ContentResolver cr, long origId, [GeneratedEnum] VideoThumbnailKind kind, Android.Graphics.BitmapFactory.Options options) { return null; }
			}
		}
	}

	public enum ThumbnailKind { MiniKind = 1, FullScreenKind = 2, MicroKind = 3 }
	public enum VideoThumbnailKind { MiniKind = 1, FullScreenKind = 2, MicroKind = 3 }
}
