// Stand-in for Android's android.content.Intent: what to start, with its extras.
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public partial class Intent : Java.Lang.Object, IParcelable
	{
		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, Type type) { Component = type; }

		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionPick = "android.intent.action.PICK";
		public const string ActionChooser = "android.intent.action.CHOOSER";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraIntent = "android.intent.extra.INTENT";
		public const string ExtraTitle = "android.intent.extra.TITLE";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string ActionGetContent = "android.intent.action.GET_CONTENT";
		public const string ActionMediaMounted = "android.intent.action.MEDIA_MOUNTED";
		public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
		public const string ActionTimeTick = "android.intent.action.TIME_TICK";
		public const string CategoryOpenable = "android.intent.category.OPENABLE";

		readonly System.Collections.Generic.List<string> categories = new System.Collections.Generic.List<string> ();
		public Intent AddCategory (string category) { if (!categories.Contains (category)) categories.Add (category); return this; }
		/// <summary>Names the component: an activity, service or receiver of this app by its class name (another app's is not here: null).</summary>
		public Intent SetComponent (ComponentName component) { return SetClassName (component.PackageName, component.ClassName); }

		public string Type { get; set; }
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }
		public Intent SetType (string type) { Type = type; return this; }
		public Intent SetDataAndType (Android.Net.Uri data, string type) { Data = data; Type = type; return this; }
		/// <summary>Names the component by class: an activity of the app's assembly, found by its full name.</summary>
		public Intent SetClassName (string packageName, string className)
		{
			Component = Android.App.ActivityThread.AppAssembly == null ? null : Android.App.ActivityThread.AppAssembly.GetType (className);
			return this;
		}

		public static Intent CreateChooser (Intent target, string title)
		{
			var chooser = new Intent (ActionChooser);
			chooser.EnsureExtras ().PutParcelable (ExtraIntent, target);
			chooser.PutExtra (ExtraTitle, title);
			return chooser;
		}

		public ActivityFlags Flags { get; set; }
		public Android.Net.Uri Data { get; set; }
		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }
		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }
		public Intent SetAction (string action) { Action = action; return this; }
		public Intent SetClass (Context packageContext, Type type) { Component = type; return this; }
		public Intent (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public string Action { get; set; }
		/// <summary>The class of the activity, service or receiver that the intent names.</summary>
		public Type Component { get; set; }
		public Bundle Extras { get; private set; }

		Bundle EnsureExtras () { return Extras ?? (Extras = new Bundle ()); }

		public Intent PutExtra (string name, string value) { EnsureExtras ().PutString (name, value); return this; }
		public Intent PutExtra (string name, int value) { EnsureExtras ().PutInt (name, value); return this; }
		public Intent PutExtra (string name, long value) { EnsureExtras ().PutLong (name, value); return this; }
		public Intent PutExtra (string name, bool value) { EnsureExtras ().PutBoolean (name, value); return this; }
		public Intent PutExtra (string name, string [] value) { EnsureExtras ().PutStringArray (name, value); return this; }
		public Intent PutExtra (string name, Android.OS.IParcelable value) { EnsureExtras ().PutParcelable (name, value); return this; }
		public Intent PutExtra (string name, short value) { EnsureExtras ().PutShort (name, value); return this; }
		public Intent PutExtras (Bundle extras) { EnsureExtras ().PutAll (extras); return this; }

		public string GetStringExtra (string name) { return Extras == null ? null : Extras.GetString (name); }
		public int GetIntExtra (string name, int defaultValue) { return Extras == null ? defaultValue : Extras.GetInt (name, defaultValue); }
		public short GetShortExtra (string name, short defaultValue) { return Extras == null ? defaultValue : Extras.GetShort (name, defaultValue); }
		public long GetLongExtra (string name, long defaultValue) { return Extras == null ? defaultValue : Extras.GetLong (name, defaultValue); }
		public bool GetBooleanExtra (string name, bool defaultValue) { return Extras == null ? defaultValue : Extras.GetBoolean (name, defaultValue); }
		public bool HasExtra (string name) { return Extras != null && Extras.ContainsKey (name); }
	}
}
