// Stand-in for Android's android.provider.MediaStore: the names of its intents, extras, tables and columns.
using System;
using Android.Runtime;

namespace Android.Provider
{
	[Register ("android/provider/MediaStore", DoNotGenerateAcw = true)]
	public sealed partial class MediaStore : Java.Lang.Object
	{
		public const string ExtraOutput = "output";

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
