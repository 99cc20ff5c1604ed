// Stand-in for Android's android.app.ActivityThread: the app's process on the phone. It keeps the
// activity stack, the dialogs and toasts on screen, the services and the broadcast receivers,
// and runs each activity through its lifecycle on the UI loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
	public static partial class ActivityThread
	{
		/// <summary>The app's assembly: the one holding the MainLauncher activity.</summary>
		public static Assembly AppAssembly { get; private set; }
		public static Application Application { get; private set; }
		public static string PackageName { get { return AppAssembly == null ? "app" : AppAssembly.GetName ().Name; } }

		public static readonly List<Activity> Activities = new List<Activity> ();
		public static readonly List<Dialog> Dialogs = new List<Dialog> ();
		public static readonly List<string> Toasts = new List<string> ();

		static readonly List<KeyValuePair<BroadcastReceiver, IntentFilter>> receivers = new List<KeyValuePair<BroadcastReceiver, IntentFilter>> ();
		static readonly Dictionary<Type, Service> services = new Dictionary<Type, Service> ();

		/// <summary>The phone's storage for the app, the data folder the business layer keeps too:
		/// $SELVADEX_DATA_DIR, or ~/.selvadex.</summary>
		public static string DataDir {
			get {
				var path = System.Environment.GetEnvironmentVariable ("SELVADEX_DATA_DIR");
				return Path.GetFullPath (string.IsNullOrEmpty (path) ? Path.Combine (System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal), ".selvadex") : path);
			}
		}

		internal static IEnumerable<Type> RunningServices { get { return services.Keys.ToList (); } }

		public static Activity Top { get { return Activities.LastOrDefault (); } }

		/// <summary>Starts the app as the launcher does: its Application, then the launcher activity.</summary>
		public static void Launch (Type launcher)
		{
			AppAssembly = launcher.Assembly;
			Android.Content.Res.ResourceTable.Reset ();
			var appType = AppAssembly.GetTypes ().FirstOrDefault (t => typeof (Application).IsAssignableFrom (t) && !t.IsAbstract);
			Application = appType != null ? (Application) Make (appType) : new Application ();
			Application.OnCreate ();
			StartActivity (null, new Intent (Intent.ActionMain) { Component = launcher }, -1);
		}

		/// <summary>The app's process is killed: its activities, dialogs, toasts, services, receivers and
		/// queued work are dropped, without callbacks (the app's own static state stays, as in one process).</summary>
		public static void Reset ()
		{
			Activities.Clear ();
			services.Clear ();
			receivers.Clear ();
			Dialogs.Clear ();
			Toasts.Clear ();
			Looper.MainLooper.Remove (m => true);
			Looper.MainLooper.ForgetOperations ();
		}

		/// <summary>A component made as Android makes it: by its default constructor, or else by the
		/// (IntPtr, JniHandleOwnership) one that Xamarin components declare, around a new handle.</summary>
		internal static object Make (Type type)
		{
			const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
			if (type.GetConstructor (any, null, Type.EmptyTypes, null) != null)
				return Activator.CreateInstance (type, true);
			return Activator.CreateInstance (type, any, null, new object [] { JniHandles.Add (null), JniHandleOwnership.DoNotTransfer }, null);
		}

		internal static void StartActivity (Activity caller, Intent intent, int requestCode)
		{
			Looper.MainLooper.Enqueue (Message.FromAction (() => PerformLaunch (caller, intent, requestCode)), Looper.Now);
		}

		static void PerformLaunch (Activity caller, Intent intent, int requestCode)
		{
			var type = intent.Component ?? Android.Provider.MediaStore.ActivityFor (intent);
			if (type == null || !typeof (Activity).IsAssignableFrom (type)) {
				Android.Util.Log.Info ("ActivityThread", "no activity handles " + (intent.Action ?? "the intent"));
				return;
			}
			int idx = Activities.FindLastIndex (a => a.GetType () == type);
			if (idx >= 0 && (intent.Flags & ActivityFlags.ClearTop) != 0)
				for (int i = Activities.Count - 1; i >= idx; i--)
					Destroy (Activities [i], false);
			var prev = Top;
			if (prev != null)
				prev.PerformPause ();
			var a = (Activity) Make (type);
			a.Intent = intent;
			a.Caller = caller;
			a.RequestCode = requestCode;
			Activities.Add (a);
			a.PerformCreate ();
			if (prev != null && Activities.Contains (prev))
				prev.PerformStop ();
		}

		internal static void Finish (Activity a)
		{
			Looper.MainLooper.Enqueue (Message.FromAction (() => Destroy (a, true)), Looper.Now);
		}

		static void Destroy (Activity a, bool resumeNext)
		{
			if (!Activities.Contains (a))
				return;
			bool wasTop = a == Top;
			a.PerformPause ();
			Activities.Remove (a);
			Dialogs.RemoveAll (d => d.Context == a);
			if (a.Caller != null && a.RequestCode >= 0 && (Activities.Contains (a.Caller) || Activities.Contains (a.Caller.Parent)))
				a.Caller.PerformActivityResult (a.RequestCode, a.ResultCode, a.ResultData);
			if (resumeNext && wasTop && Top != null)
				Top.PerformRestart ();
			a.PerformStop ();
			a.PerformDestroy ();
		}

		internal static ComponentName StartService (Intent intent)
		{
			var type = intent.Component;
			if (type == null)
				return null;
			Service s;
			if (!services.TryGetValue (type, out s)) {
				services [type] = s = (Service) Make (type);
				s.OnCreate ();
			}
			s.OnStartCommand (intent, 0, 1);
			return new ComponentName (PackageName, type.FullName);
		}

		internal static bool StopService (Intent intent)
		{
			Service s;
			if (intent.Component == null || !services.TryGetValue (intent.Component, out s))
				return false;
			services.Remove (intent.Component);
			s.OnDestroy ();
			return true;
		}

		internal static void RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter)
		{
			receivers.Add (new KeyValuePair<BroadcastReceiver, IntentFilter> (receiver, filter));
		}

		internal static void UnregisterReceiver (BroadcastReceiver receiver)
		{
			receivers.RemoveAll (r => r.Key == receiver);
		}

		/// <summary>Delivers the broadcast, on the UI loop, to each registered receiver whose filter
		/// takes its action, and to the app's [BroadcastReceiver] classes whose [IntentFilter] does.</summary>
		internal static void SendBroadcast (Context context, Intent intent)
		{
			var targets = receivers.Where (r => r.Value != null && r.Value.HasAction (intent.Action)).Select (r => r.Key).ToList ();
			if (AppAssembly != null)
				foreach (var t in AppAssembly.GetTypes ())
					if (typeof (BroadcastReceiver).IsAssignableFrom (t) && !t.IsAbstract
					    && t.GetCustomAttributes<IntentFilterAttribute> ().Any (f => f.Actions.Contains (intent.Action)))
						targets.Add ((BroadcastReceiver) Make (t));
			foreach (var r in targets) {
				var receiver = r;
				Looper.MainLooper.Enqueue (Message.FromAction (() => receiver.OnReceive (context, intent)), Looper.Now);
			}
		}
	}
}
