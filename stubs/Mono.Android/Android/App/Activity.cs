// Stand-in for Android's android.app.Activity: one screen, run through its lifecycle by ActivityThread.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[Register ("android/app/Activity", DoNotGenerateAcw = true)]
	public partial class Activity : ContextThemeWrapper
	{
		Window window;
		bool resumed, started;

		public Activity () { }
		protected Activity (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) { }

		public virtual Intent Intent { get; set; }
		public bool IsFinishing { get; private set; }
		public bool IsDestroyed { get; private set; }
		public Window Window { get { return window ?? (window = Window.New (this)); } }
		public IWindowManager WindowManager { get { return Window.WindowManager; } }
		public ComponentName ComponentName { get { return new ComponentName (PackageName, GetType ().FullName); } }
		public virtual LayoutInflater LayoutInflater { get { return LayoutInflater.From (this); } }
		public Application Application { get { return ActivityThread.Application; } }
		public View CurrentFocus { get { return Window.CurrentFocus; } }
		public string Title { get; set; }
		/// <summary>The activity that embeds this one (an ActivityGroup), or null.</summary>
		public Activity Parent { get; internal set; }
		public string LocalClassName { get { return GetType ().FullName; } }

		internal Activity Caller;
		internal int RequestCode = -1;
		internal Result ResultCode = Result.Canceled;
		internal Intent ResultData;

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnStart () { }
		protected virtual void OnRestart () { }
		protected virtual void OnResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnStop () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnNewIntent (Intent intent) { }
		protected virtual void OnSaveInstanceState (Bundle outState) { }
		protected virtual void OnActivityResult (int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }
		public virtual void OnBackPressed () { Finish (); }
		/// <summary>Takes the back key and tracks it, so that its release calls OnBackPressed; an override that returns false
		/// without calling this gets no OnBackPressed, as on Android.</summary>
		public virtual bool OnKeyDown ([GeneratedEnum] Keycode keyCode, KeyEvent e)
		{
			if (keyCode != Keycode.Back)
				return false;
			e.StartTracking ();
			return true;
		}
		public virtual bool DispatchTouchEvent (MotionEvent ev) { return false; }
		/// <summary>The window gains focus once the activity is resumed and loses it when paused.</summary>
		public virtual void OnWindowFocusChanged (bool hasFocus) { }

		public virtual void Finish ()
		{
			if (IsFinishing)
				return;
			if (Parent != null) {
				Parent.Finish ();
				return;
			}
			IsFinishing = true;
			ActivityThread.Finish (this);
		}

		public virtual void StartActivityForResult (Intent intent, int requestCode) { ActivityThread.StartActivity (this, intent, requestCode); }
		public void SetResult ([GeneratedEnum] Result resultCode) { ResultCode = resultCode; }
		public void SetResult ([GeneratedEnum] Result resultCode, Intent data) { ResultCode = resultCode; ResultData = data; }
		public void OverridePendingTransition (int enterAnim, int exitAnim) { }
		public Android.Database.ICursor ManagedQuery (Android.Net.Uri uri, string [] projection, string selection, string [] selectionArgs, string sortOrder) { return ContentResolver.Query (uri, projection, selection, selectionArgs, sortOrder); }

		public virtual void SetContentView (int layoutResID) { Window.SetContentView (layoutResID); }
		public virtual void SetContentView (View view) { Window.SetContentView (view); }
		public virtual View FindViewById (int id) { return Window.FindViewById (id); }
		public T FindViewById<T> (int id) where T : View { return (T) FindViewById (id); }
		public void RunOnUiThread (Action action)
		{
			if (Looper.MyLooper () == Looper.MainLooper)
				action ();
			else
				new Handler ().Post (action);
		}

		internal void PerformCreate ()
		{
			OnCreate (null);
			if (IsFinishing)
				return;
			started = true;
			OnStart ();
			resumed = true;
			OnResume ();
			OnWindowFocusChanged (true);
		}

		internal void PerformRestart ()
		{
			if (resumed)
				return;
			if (!started) {
				OnRestart ();
				started = true;
				OnStart ();
			}
			resumed = true;
			OnResume ();
			OnWindowFocusChanged (true);
		}

		internal void PerformPause () { if (resumed) { resumed = false; OnWindowFocusChanged (false); OnPause (); } }
		internal void PerformStop () { if (started) { started = false; OnSaveInstanceState (new Bundle ()); OnStop (); } }
		internal void PerformDestroy () { IsDestroyed = true; OnDestroy (); }
		internal void PerformActivityResult (int requestCode, Result resultCode, Intent data) { OnActivityResult (requestCode, resultCode, data); }
	}

	public enum Result { Canceled = 0, FirstUser = 1, Ok = -1 }
}
