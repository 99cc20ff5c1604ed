// Stand-in for Android's android.app.ActivityGroup and LocalActivityManager: a screen that embeds other
// activities (each keeps its own lifecycle; its window's decor view goes where the host puts it).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[Register ("android/app/ActivityGroup", DoNotGenerateAcw = true)]
	public partial class ActivityGroup : Activity
	{
		LocalActivityManager manager;

		public ActivityGroup () { }
		protected ActivityGroup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public LocalActivityManager LocalActivityManager { get { return manager ?? (manager = new LocalActivityManager (this, false)); } }
		public Activity CurrentActivity { get { return LocalActivityManager.CurrentActivity; } }

		protected override void OnResume () { base.OnResume (); LocalActivityManager.DispatchResume (); }
		protected override void OnPause () { base.OnPause (); LocalActivityManager.DispatchPause (IsFinishing); }
		protected override void OnStop () { base.OnStop (); LocalActivityManager.DispatchStop (); }
		protected override void OnDestroy () { base.OnDestroy (); LocalActivityManager.DispatchDestroy (IsFinishing); }
	}

	[Register ("android/app/LocalActivityManager", DoNotGenerateAcw = true)]
	public partial class LocalActivityManager : Java.Lang.Object
	{
		readonly Activity parent;
		readonly Dictionary<string, Activity> activities = new Dictionary<string, Activity> ();

		public LocalActivityManager (Activity parent, bool singleMode) { this.parent = parent; }

		public Activity CurrentActivity { get; private set; }
		public string CurrentId { get; private set; }
		public Activity GetActivity (string id) { Activity a; return activities.TryGetValue (id, out a) ? a : null; }

		/// <summary>Makes the activity of id current (created from intent the first time, or again when the
		/// intent names another class or clears the top), pausing the one current before; returns its window.</summary>
		public Window StartActivity (string id, Intent intent)
		{
			var a = GetActivity (id);
			if (a != null && (a.GetType () != intent.Component || (intent.Flags & ActivityFlags.ClearTop) != 0)) {
				DestroyActivity (id, true);
				a = null;
			}
			if (CurrentActivity != null && CurrentActivity != a)
				CurrentActivity.PerformPause ();
			if (a == null) {
				a = (Activity) ActivityThread.Make (intent.Component);
				a.Intent = intent;
				a.Parent = parent;
				activities [id] = a;
				CurrentActivity = a;
				CurrentId = id;
				a.PerformCreate ();
			} else {
				CurrentActivity = a;
				CurrentId = id;
				a.PerformRestart ();
			}
			return a.Window;
		}

		public Window DestroyActivity (string id, bool finish)
		{
			var a = GetActivity (id);
			if (a == null)
				return null;
			activities.Remove (id);
			a.PerformPause ();
			a.PerformStop ();
			a.PerformDestroy ();
			if (a == CurrentActivity)
				CurrentActivity = null;
			return a.Window;
		}

		public void DispatchResume () { if (CurrentActivity != null) CurrentActivity.PerformRestart (); }
		public void DispatchPause (bool finishing) { if (CurrentActivity != null) CurrentActivity.PerformPause (); }
		public void DispatchStop () { foreach (var a in activities.Values) a.PerformStop (); }
		public void DispatchDestroy (bool finishing) { foreach (var id in new List<string> (activities.Keys)) DestroyActivity (id, finishing); }
	}
}
