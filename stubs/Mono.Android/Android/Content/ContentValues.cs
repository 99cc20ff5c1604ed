// Stand-in for Android's android.content.ContentValues: column values of a row, by column name.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/ContentValues", DoNotGenerateAcw = true)]
	public sealed partial class ContentValues : Java.Lang.Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public ContentValues () { }
		public ContentValues (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public void Put (string key, string value) { values [key] = value; }
	}
}
