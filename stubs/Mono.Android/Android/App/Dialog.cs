// Stand-in for Android's android.app.Dialog: a window shown over its activity until dismissed.
using System;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
	[Register ("android/app/Dialog", DoNotGenerateAcw = true)]
	public partial class Dialog : Java.Lang.Object, IDialogInterface
	{
		Window window;

		public Dialog (Context context) { Context = context; }
		public Dialog (Context context, int theme) : this (context) { }

		public Context Context { get; private set; }
		public Window Window { get { return window ?? (window = Window.New (Context)); } }
		public LayoutInflater LayoutInflater { get { return LayoutInflater.From (Context); } }
		public bool IsShowing { get { return ActivityThread.Dialogs.Contains (this); } }
		public bool Cancelable { get; private set; } = true;
		public string Title { get; private set; }

		public event EventHandler DismissEvent;

		public void SetContentView (int layoutResID) { Window.SetContentView (layoutResID); }
		public void SetContentView (View view) { Window.SetContentView (view); }
		public View FindViewById (int id) { return Window.FindViewById (id); }
		public T FindViewById<T> (int id) where T : View { return (T) FindViewById (id); }
		public void SetTitle (string title) { Title = title; }
		public void SetCancelable (bool flag) { Cancelable = flag; }
		public void SetCanceledOnTouchOutside (bool cancel) { }

		public virtual void Show ()
		{
			if (!IsShowing)
				ActivityThread.Dialogs.Add (this);
		}

		public void Hide () { ActivityThread.Dialogs.Remove (this); }

		public virtual void Dismiss ()
		{
			if (ActivityThread.Dialogs.Remove (this) && DismissEvent != null)
				DismissEvent (this, EventArgs.Empty);
		}

		public virtual void Cancel ()
		{
			Dismiss ();
		}

		/// <summary>The back key on a shown dialog: cancels it if it may be cancelled.</summary>
		public virtual void OnBackPressed () { if (Cancelable) Cancel (); }
	}
}

namespace Android.Content
{
	[Register ("android/content/DialogInterface", "", "Android.Content.IDialogInterfaceInvoker")]
	public partial interface IDialogInterface : Android.Runtime.IJavaObject
	{
		void Cancel ();
		void Dismiss ();
	}
}
