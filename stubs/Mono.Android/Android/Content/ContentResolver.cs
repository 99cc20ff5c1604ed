// Stand-in for Android's android.content.ContentResolver: keeps the content observers registered (nothing
// changes the phone's content, so none is ever notified) and answers queries from the phone's providers.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/ContentResolver", DoNotGenerateAcw = true)]
	public abstract partial class ContentResolver : Java.Lang.Object
	{
		internal static readonly ContentResolver Instance = new Resolver ();
		readonly List<Android.Database.ContentObserver> observers = new List<Android.Database.ContentObserver> ();

		public void RegisterContentObserver (Android.Net.Uri uri, bool notifyForDescendents, Android.Database.ContentObserver observer) { observers.Add (observer); }
		public void UnregisterContentObserver (Android.Database.ContentObserver observer) { observers.Remove (observer); }

		/// <summary>The phone's providers: its media store (the image and video files on the sd card) and its address
		/// book (contacts.txt of the data folder); any other authority answers null, as Android does for an unknown one.
		/// Selections are not applied.</summary>
		public Android.Database.ICursor Query (Android.Net.Uri uri, string [] projection, string selection, string [] selectionArgs, string sortOrder)
		{
			var u = uri.ToString ();
			if (u == Android.Provider.MediaStore.Images.Media.ExternalContentUri.ToString ())
				return MediaFiles (projection, ".jpg", ".jpeg", ".png", ".gif", ".bmp");
			if (u == Android.Provider.MediaStore.Video.Media.ExternalContentUri.ToString ())
				return MediaFiles (projection, ".mp4", ".3gp");
			if (u == Android.Provider.MediaStore.Video.Thumbnails.ExternalContentUri.ToString ())
				return new Android.Database.MatrixCursor (projection ?? new [] { "_id", "video_id", "_data" });
			if (u == Android.Provider.ContactsContract.CommonDataKinds.Phone.ContentUri.ToString ())
				return AddressBook (projection);
			return null;
		}

		/// <summary>A row for each file of these extensions under the sd card: _id, _data (its path), title, bucket_display_name (its folder), _size.</summary>
		static Android.Database.ICursor MediaFiles (string [] projection, params string [] extensions)
		{
			var columns = projection ?? new [] { "_id", "_data", "title", "bucket_display_name", "_size" };
			var cursor = new Android.Database.MatrixCursor (columns);
			var root = Android.OS.Environment.ExternalStorageDirectory.Path;
			if (!System.IO.Directory.Exists (root))
				return cursor;
			int id = 0;
			foreach (var path in System.IO.Directory.EnumerateFiles (root, "*", System.IO.SearchOption.AllDirectories)) {
				if (Array.IndexOf (extensions, System.IO.Path.GetExtension (path).ToLowerInvariant ()) < 0)
					continue;
				id++;
				var values = new Dictionary<string, object> {
					{ "_id", id }, { "_data", path }, { "title", System.IO.Path.GetFileNameWithoutExtension (path) },
					{ "bucket_display_name", System.IO.Path.GetFileName (System.IO.Path.GetDirectoryName (path)) }, { "_size", new System.IO.FileInfo (path).Length },
				};
				cursor.AddRow (Array.ConvertAll (columns, c => values.TryGetValue (c, out var v) ? v : null));
			}
			return cursor;
		}

		/// <summary>A row (_id, data1: the number, display_name) for each line "name,number" of contacts.txt in the data folder.</summary>
		static Android.Database.ICursor AddressBook (string [] projection)
		{
			var columns = projection ?? new [] { "_id", "data1", "display_name" };
			var cursor = new Android.Database.MatrixCursor (columns);
			var path = System.IO.Path.Combine (Android.App.ActivityThread.DataDir, "contacts.txt");
			int id = 0;
			foreach (var line in System.IO.File.Exists (path) ? System.IO.File.ReadAllLines (path) : new string [0]) {
				int comma = line.IndexOf (',');
				if (comma < 0)
					continue;
				var values = new Dictionary<string, object> { { "_id", ++id }, { "display_name", line.Substring (0, comma).Trim () }, { "data1", line.Substring (comma + 1).Trim () } };
				cursor.AddRow (Array.ConvertAll (columns, c => values.TryGetValue (c, out var v) ? v : null));
			}
			return cursor;
		}

		/// <summary>No content provider runs on this phone: Android's answer for an unknown authority.</summary>
		public Android.Net.Uri Insert (Android.Net.Uri url, ContentValues values) { throw new Java.Lang.IllegalArgumentException ("Unknown URL " + url); }

		/// <summary>A file: uri opens the file; a content: uri has no provider here.</summary>
		public System.IO.Stream OpenInputStream (Android.Net.Uri uri)
		{
			if (uri.Scheme == "file" && System.IO.File.Exists (uri.Path))
				return System.IO.File.OpenRead (uri.Path);
			throw new Java.IO.FileNotFoundException ("No content provider: " + uri);
		}

		sealed class Resolver : ContentResolver { }
	}
}
