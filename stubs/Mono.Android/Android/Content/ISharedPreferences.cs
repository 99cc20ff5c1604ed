// Stand-in for Android's android.content.SharedPreferences: named key/value files, kept as JSON
// under the data folder (ActivityThread.DataDir: $SELVADEX_DATA_DIR or ~/.selvadex) in shared_prefs/NAME.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/SharedPreferences", "", "Android.Content.ISharedPreferencesInvoker")]
	public partial interface ISharedPreferences : IJavaObject
	{
		bool Contains (string key);
		bool GetBoolean (string key, bool defValue);
		int GetInt (string key, int defValue);
		long GetLong (string key, long defValue);
		float GetFloat (string key, float defValue);
		string GetString (string key, string defValue);
		ISharedPreferencesEditor Edit ();
	}

	[Register ("android/content/SharedPreferences$Editor", "", "Android.Content.ISharedPreferencesEditorInvoker")]
	public partial interface ISharedPreferencesEditor : IJavaObject
	{
		ISharedPreferencesEditor PutBoolean (string key, bool value);
		ISharedPreferencesEditor PutInt (string key, int value);
		ISharedPreferencesEditor PutLong (string key, long value);
		ISharedPreferencesEditor PutFloat (string key, float value);
		ISharedPreferencesEditor PutString (string key, string value);
		ISharedPreferencesEditor Remove (string key);
		ISharedPreferencesEditor Clear ();
		bool Commit ();
		void Apply ();
	}

	sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
	{
		static readonly Dictionary<string, SharedPreferences> open = new Dictionary<string, SharedPreferences> ();
		readonly string path;
		readonly Dictionary<string, JsonElement> values;

		SharedPreferences (string path)
		{
			this.path = path;
			values = File.Exists (path)
				? JsonSerializer.Deserialize<Dictionary<string, JsonElement>> (File.ReadAllText (path))
				: new Dictionary<string, JsonElement> ();
		}

		internal static ISharedPreferences Open (string name)
		{
			var path = Path.Combine (Android.App.ActivityThread.DataDir, "shared_prefs", name + ".json");
			lock (open) {
				SharedPreferences p;
				if (!open.TryGetValue (path, out p))
					open [path] = p = new SharedPreferences (path);
				return p;
			}
		}

		T Get<T> (string key, T defValue, Func<JsonElement, T> read)
		{
			lock (values) {
				JsonElement e;
				return values.TryGetValue (key, out e) && e.ValueKind != JsonValueKind.Null ? read (e) : defValue;
			}
		}

		public bool Contains (string key) { lock (values) return values.ContainsKey (key); }
		public bool GetBoolean (string key, bool defValue) { return Get (key, defValue, e => e.GetBoolean ()); }
		public int GetInt (string key, int defValue) { return Get (key, defValue, e => e.GetInt32 ()); }
		public long GetLong (string key, long defValue) { return Get (key, defValue, e => e.GetInt64 ()); }
		public float GetFloat (string key, float defValue) { return Get (key, defValue, e => e.GetSingle ()); }
		public string GetString (string key, string defValue) { return Get (key, defValue, e => e.GetString ()); }
		public ISharedPreferencesEditor Edit () { return new Editor (this); }

		sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
		{
			readonly SharedPreferences prefs;
			readonly Dictionary<string, object> changes = new Dictionary<string, object> ();
			readonly List<string> removed = new List<string> ();
			bool clear;

			public Editor (SharedPreferences prefs) { this.prefs = prefs; }

			ISharedPreferencesEditor Put (string key, object value) { changes [key] = value; return this; }
			public ISharedPreferencesEditor PutBoolean (string key, bool value) { return Put (key, value); }
			public ISharedPreferencesEditor PutInt (string key, int value) { return Put (key, value); }
			public ISharedPreferencesEditor PutLong (string key, long value) { return Put (key, value); }
			public ISharedPreferencesEditor PutFloat (string key, float value) { return Put (key, value); }
			public ISharedPreferencesEditor PutString (string key, string value) { return Put (key, value); }
			public ISharedPreferencesEditor Remove (string key) { removed.Add (key); return this; }
			public ISharedPreferencesEditor Clear () { clear = true; return this; }
			public void Apply () { Commit (); }

			public bool Commit ()
			{
				lock (prefs.values) {
					if (clear)
						prefs.values.Clear ();
					foreach (var key in removed)
						prefs.values.Remove (key);
					foreach (var kv in changes)
						prefs.values [kv.Key] = JsonSerializer.SerializeToElement (kv.Value);
					Directory.CreateDirectory (Path.GetDirectoryName (prefs.path));
					File.WriteAllText (prefs.path, JsonSerializer.Serialize (prefs.values));
				}
				return true;
			}
		}
	}
}
