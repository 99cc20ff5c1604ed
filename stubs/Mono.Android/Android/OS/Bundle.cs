// Stand-in for Android's android.os.Bundle: keeps the values put into it, by key.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android.OS
{
	[Register ("android/os/IBinder", "", "")]
	public partial interface IBinder : IJavaObject { }

	[Register ("android/os/Parcelable", "", "Android.OS.IParcelableInvoker")]
	public partial interface IParcelable : IJavaObject { }

	[Register ("android/os/Bundle", DoNotGenerateAcw = true)]
	public sealed partial class Bundle : Java.Lang.Object, IParcelable
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object> ();

		public Bundle () { }
		public Bundle (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		T Get<T> (string key, T defaultValue)
		{
			object v;
			return values.TryGetValue (key, out v) && v is T ? (T) v : defaultValue;
		}

		public bool ContainsKey (string key) { return values.ContainsKey (key); }
		public ICollection<string> KeySet () { return values.Keys; }
		public void Remove (string key) { values.Remove (key); }
		public void PutAll (Bundle bundle) { if (bundle != null) foreach (var kv in bundle.values) values [kv.Key] = kv.Value; }
		public object Get (string key) { return Get<object> (key, null); }

		public void PutString (string key, string value) { values [key] = value; }
		public void PutInt (string key, int value) { values [key] = value; }
		public void PutLong (string key, long value) { values [key] = value; }
		public void PutShort (string key, short value) { values [key] = value; }
		public void PutStringArray (string key, string [] value) { values [key] = value; }
		public void PutParcelable (string key, IParcelable value) { values [key] = value; }
		public void PutBoolean (string key, bool value) { values [key] = value; }
		public Java.Lang.Object GetParcelable (string key) { return Get<IParcelable> (key, null) as Java.Lang.Object; }
		public string GetString (string key) { return Get<string> (key, null); }
		public string GetString (string key, string defaultValue) { return Get (key, defaultValue); }
		public int GetInt (string key) { return Get (key, 0); }
		public int GetInt (string key, int defaultValue) { return Get (key, defaultValue); }
		public short GetShort (string key, short defaultValue) { return Get (key, defaultValue); }
		public long GetLong (string key) { return Get (key, 0L); }
		public long GetLong (string key, long defaultValue) { return Get (key, defaultValue); }
		public bool GetBoolean (string key) { return Get (key, false); }
		public bool GetBoolean (string key, bool defaultValue) { return Get (key, defaultValue); }
	}
}
