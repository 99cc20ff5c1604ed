// Stand-in for Android's android.content.ContentResolver: keeps the content observers registered
// (no content provider runs on this phone, so none is ever notified).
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

		/// <summary>No content provider runs on this phone: every query answers null, as Android does for an unknown authority.</summary>
		public Android.Database.ICursor Query (Android.Net.Uri uri, string [] projection, string selection, string [] selectionArgs, string sortOrder) { return null; }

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
