// Stand-in for Android's android.view.View: keeps its id, visibility, enabled state and tag, and
// raises Click to its handlers and listener when tapped (PerformClick).
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	[Register ("android/view/View", DoNotGenerateAcw = true)]
	public partial class View : Java.Lang.Object
	{
		IOnClickListener clickListener;
		IOnLongClickListener longClickListener;
		bool enabled = true;

		public View (Context context) { Context = context; }
		public View (Context context, IAttributeSet attrs) : this (context) { }
		public View (Context context, IAttributeSet attrs, int defStyle) : this (context) { }
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Context Context { get; private set; }
		public virtual int Id { get; set; } = -1;
		public virtual ViewStates Visibility { get; set; }
		public virtual bool Enabled { get { return enabled; } set { enabled = value; } }
		public bool Focusable { get; set; }
		public bool FocusableInTouchMode { get; set; }
		public bool DuplicateParentStateEnabled { get; set; }
		public Java.Lang.Object Tag { get; set; }
		public IViewParent Parent { get; internal set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; }
		public int Width { get; protected set; }
		public int Height { get; protected set; }
		public IBinder WindowToken { get { return null; } }
		public View RootView { get { var v = this; while (v.Parent is View) v = (View) v.Parent; return v; } }

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;

		public void SetOnClickListener (IOnClickListener l) { clickListener = l; }
		public void SetOnLongClickListener (IOnLongClickListener l) { longClickListener = l; }

		/// <summary>A tap: Click handlers and the click listener run, if the view is enabled.</summary>
		public virtual bool PerformClick ()
		{
			if (!Enabled)
				return false;
			var w = Window.Of (this);
			if (w != null && Focusable)
				w.CurrentFocus = this;
			bool handled = false;
			if (Click != null) { Click (this, EventArgs.Empty); handled = true; }
			if (clickListener != null) { clickListener.OnClick (this); handled = true; }
			return handled;
		}

		public bool PerformLongClick ()
		{
			if (!Enabled)
				return false;
			if (LongClick != null) { var e = new LongClickEventArgs (true); LongClick (this, e); return e.Handled; }
			return longClickListener != null && longClickListener.OnLongClick (this);
		}

		public bool RequestFocus ()
		{
			var w = Window.Of (this);
			if (w == null)
				return false;
			w.CurrentFocus = this;
			return true;
		}

		public View FindViewById (int id) { return FindViewTraversal (id); }
		public T FindViewById<T> (int id) where T : View { return (T) FindViewById (id); }
		internal virtual View FindViewTraversal (int id) { return id == Id ? this : null; }

		public Android.Graphics.Drawables.Drawable Background { get; set; }
		public virtual void SetBackgroundResource (int resid) { }
		public virtual void SetBackgroundColor (Android.Graphics.Color color) { }
		public void SetPadding (int left, int top, int right, int bottom) { }
		public void GetLocationInWindow (int [] location) { location [0] = 0; location [1] = 0; }
		public void Invalidate () { }
		public void RequestLayout () { }
		public bool Post (Action action) { return new Handler ().Post (action); }
		public bool PostDelayed (Action action, long delayMillis) { return new Handler ().PostDelayed (action, delayMillis); }

		[Register ("android/view/View$OnClickListener", "", "Android.Views.View/IOnClickListenerInvoker")]
		public partial interface IOnClickListener : IJavaObject
		{
			void OnClick (View v);
		}

		[Register ("android/view/View$OnLongClickListener", "", "Android.Views.View/IOnLongClickListenerInvoker")]
		public partial interface IOnLongClickListener : IJavaObject
		{
			bool OnLongClick (View v);
		}

		public partial class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}
	}

	[Register ("android/view/ViewParent", "", "Android.Views.IViewParentInvoker")]
	public partial interface IViewParent : IJavaObject { }

	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }
}
