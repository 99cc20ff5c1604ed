// Stand-in for Android's android.content.Context: the base of activities, services and the application.
using System;
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Content
{
	[Register ("android/content/Context", DoNotGenerateAcw = true)]
	public abstract partial class Context : Java.Lang.Object
	{
		public const string InputMethodService = "input_method";
		public const string NotificationService = "notification";
		public const string LayoutInflaterService = "layout_inflater";
		public const string ActivityService = "activity";
		public const string ClipboardService = "clipboard";
		public const string ConnectivityService = "connectivity";
		public const string PowerService = "power";
		public const string AudioService = "audio";
		public const string VibratorService = "vibrator";
		public const string LocationService = "location";
		public const string AlarmService = "alarm";

		protected Context () { }
		protected Context (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public virtual Context ApplicationContext { get { return ActivityThread.Application; } }
		public virtual string PackageName { get { return ActivityThread.PackageName; } }
		public virtual Resources Resources { get { return Resources.System; } }
		public virtual ContentResolver ContentResolver { get { return ContentResolver.Instance; } }
		public virtual Android.Content.PM.ApplicationInfo ApplicationInfo { get { return new Android.Content.PM.ApplicationInfo { PackageName = PackageName }; } }
		public virtual Android.Content.PM.PackageManager PackageManager { get { return new Android.Content.PM.PackageManager (); } }

		public string GetString (int resId) { return Resources.GetString (resId); }
		public string GetString (int resId, params Java.Lang.Object [] formatArgs) { return string.Format (GetString (resId), Array.ConvertAll (formatArgs, a => (object) a)); }

		/// <summary>The app's private files: files in the data folder.</summary>
		public virtual Java.IO.File FilesDir { get { var f = new Java.IO.File (System.IO.Path.Combine (ActivityThread.DataDir, "files")); f.Mkdirs (); return f; } }

		/// <summary>The app's cache: cache in the data folder.</summary>
		public virtual Java.IO.File CacheDir { get { var f = new Java.IO.File (System.IO.Path.Combine (ActivityThread.DataDir, "cache")); f.Mkdirs (); return f; } }
		/// <summary>Deletes the app's database name (databases in the data folder); false when there is none.</summary>
		public virtual bool DeleteDatabase (string name) { return new Java.IO.File (System.IO.Path.Combine (ActivityThread.DataDir, "databases", name)).Delete (); }

		public virtual ISharedPreferences GetSharedPreferences (string name, FileCreationMode mode) { return SharedPreferences.Open (name); }

		public virtual void StartActivity (Intent intent) { ActivityThread.StartActivity (this as Activity, intent, -1); }
		public virtual ComponentName StartService (Intent service) { return ActivityThread.StartService (intent: service); }
		public virtual bool StopService (Intent service) { return ActivityThread.StopService (service); }
		public virtual void SendBroadcast (Intent intent) { ActivityThread.SendBroadcast (this, intent); }
		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter) { ActivityThread.RegisterReceiver (receiver, filter); return null; }
		public virtual void UnregisterReceiver (BroadcastReceiver receiver) { ActivityThread.UnregisterReceiver (receiver); }

		public virtual Java.Lang.Object GetSystemService (string name)
		{
			if (name == InputMethodService)
				return new Android.Views.InputMethods.InputMethodManager ();
			switch (name) {
			case LayoutInflaterService: return LayoutInflater.From (this);
			case ActivityService: return new ActivityManager ();
			case ClipboardService: return Android.Text.ClipboardManager.Instance;
			case ConnectivityService: return new Android.Net.ConnectivityManager ();
			case PowerService: return new PowerManager ();
			case NotificationService: return new NotificationManager ();
			case AudioService: return new Android.Media.AudioManager ();
			case VibratorService: return Vibrator.Instance;
			case LocationService: return new Android.Locations.LocationManager ();
			case AlarmService: return new AlarmManager ();
			}
			return null;
		}

		public TypedArray ObtainStyledAttributes (Android.Util.IAttributeSet set, int [] attrs) { return new TypedArray (this, set, attrs); }
	}

	[Register ("android/content/ContextWrapper", DoNotGenerateAcw = true)]
	public partial class ContextWrapper : Context
	{
		public ContextWrapper () { }
		public ContextWrapper (Context context) { BaseContext = context; }
		protected ContextWrapper (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		Context baseContext;
		/// <summary>The context it wraps; a component the system makes (an activity, a service) is its own here.</summary>
		public Context BaseContext { get { return baseContext ?? this; } private set { baseContext = value; } }
	}

	public enum FileCreationMode { Private = 0, WorldReadable = 1, WorldWriteable = 2, Append = 32768, MultiProcess = 4 }
}
