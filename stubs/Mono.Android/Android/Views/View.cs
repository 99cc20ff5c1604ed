// Stand-in for Android's android.view.View: keeps its id, visibility, enabled state and tag, and
// raises Click to its handlers and listener when tapped (PerformClick); touches go to the touch
// listener, Touch handlers and OnTouchEvent; measure, size, scroll, focus and animation are kept.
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
		IOnTouchListener touchListener;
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

		public virtual void SetOnClickListener (IOnClickListener l) { clickListener = l; }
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

		public event EventHandler<FocusChangeEventArgs> FocusChange;
		protected virtual void OnFocusChanged (bool gainFocus, FocusSearchDirection direction, Android.Graphics.Rect previouslyFocusedRect)
		{
			if (FocusChange != null)
				FocusChange (this, new FocusChangeEventArgs (gainFocus));
		}
		internal void FocusChanged (bool gainFocus) { OnFocusChanged (gainFocus, FocusSearchDirection.Forward, null); }

		public void ClearFocus ()
		{
			var w = Window.Of (this);
			if (w != null && w.CurrentFocus == this)
				w.CurrentFocus = null;
		}

		public event EventHandler<TouchEventArgs> Touch;
		public void SetOnTouchListener (IOnTouchListener l) { touchListener = l; }

		/// <summary>A touch reaches the view: its touch listener, then Touch handlers, then OnTouchEvent.</summary>
		public virtual bool DispatchTouchEvent (MotionEvent e)
		{
			if (Enabled && touchListener != null && touchListener.OnTouch (this, e))
				return true;
			if (Enabled && Touch != null) {
				var args = new TouchEventArgs (true, e);
				Touch (this, args);
				if (args.Handled)
					return true;
			}
			return OnTouchEvent (e);
		}

		/// <summary>A finger lifted on a clickable view is a tap.</summary>
		public virtual bool OnTouchEvent (MotionEvent e)
		{
			bool clickable = Click != null || clickListener != null;
			if (clickable && Enabled && e.Action == MotionEventActions.Up)
				PerformClick ();
			return clickable;
		}

		public int MeasuredWidth { get; private set; }
		public int MeasuredHeight { get; private set; }
		public int Left { get; private set; }
		public int Top { get; private set; }
		public int Right { get { return Left + Width; } }
		public int Bottom { get { return Top + Height; } }
		public int PaddingLeft { get; private set; }
		public int PaddingTop { get; private set; }

		public void Measure (int widthMeasureSpec, int heightMeasureSpec) { OnMeasure (widthMeasureSpec, heightMeasureSpec); }
		protected virtual void OnMeasure (int widthMeasureSpec, int heightMeasureSpec)
		{
			SetMeasuredDimension (GetDefaultSize (0, widthMeasureSpec), GetDefaultSize (0, heightMeasureSpec));
		}
		protected void SetMeasuredDimension (int measuredWidth, int measuredHeight) { MeasuredWidth = measuredWidth; MeasuredHeight = measuredHeight; }
		static int GetDefaultSize (int size, int measureSpec)
		{
			return MeasureSpec.GetMode (measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize (measureSpec);
		}

		protected virtual void OnSizeChanged (int w, int h, int oldw, int oldh) { }
		protected virtual void OnDraw (Android.Graphics.Canvas canvas) { }
		/// <summary>Called by LayoutInflater once the view's children from the layout are added.</summary>
		protected internal virtual void OnFinishInflate () { }

		public int ScrollX { get; private set; }
		public int ScrollY { get; private set; }
		public virtual void ScrollTo (int x, int y)
		{
			int oldX = ScrollX, oldY = ScrollY;
			ScrollX = x; ScrollY = y;
			if (x != oldX || y != oldY)
				OnScrollChanged (x, y, oldX, oldY);
		}
		public void ScrollBy (int x, int y) { ScrollTo (ScrollX + x, ScrollY + y); }
		protected virtual void OnScrollChanged (int l, int t, int oldl, int oldt) { }
		public OverScrollMode OverScrollMode { get; set; }

		/// <summary>Scrolls by delta within the range (plus the overscroll allowed); true when clamped.</summary>
		protected virtual bool OverScrollBy (int deltaX, int deltaY, int scrollX, int scrollY, int scrollRangeX, int scrollRangeY, int maxOverScrollX, int maxOverScrollY, bool isTouchEvent)
		{
			if (OverScrollMode == OverScrollMode.Never) { maxOverScrollX = 0; maxOverScrollY = 0; }
			int x = scrollX + deltaX, y = scrollY + deltaY;
			int left = -maxOverScrollX, right = maxOverScrollX + scrollRangeX, top = -maxOverScrollY, bottom = maxOverScrollY + scrollRangeY;
			bool clampedX = x < left || x > right, clampedY = y < top || y > bottom;
			x = Math.Max (left, Math.Min (right, x));
			y = Math.Max (top, Math.Min (bottom, y));
			OnOverScrolled (x, y, clampedX, clampedY);
			return clampedX || clampedY;
		}
		void OnOverScrolled (int scrollX, int scrollY, bool clampedX, bool clampedY) { ScrollTo (scrollX, scrollY); }

		/// <summary>The animation running on the view: it starts now and ends after its duration, on the UI loop.</summary>
		public Android.Views.Animations.Animation Animation { get; set; }
		public void StartAnimation (Android.Views.Animations.Animation animation)
		{
			Animation = animation;
			animation.Start ();
		}
		public void ClearAnimation ()
		{
			if (Animation != null)
				Animation.Cancel ();
			Animation = null;
		}

		public Android.Content.Res.Resources Resources { get { return Context.Resources; } }

		public bool RequestFocusFromTouch () { return RequestFocus (); }

		public View FindViewById (int id) { return FindViewTraversal (id); }
		public T FindViewById<T> (int id) where T : View { return (T) FindViewById (id); }
		internal virtual View FindViewTraversal (int id) { return id == Id ? this : null; }

		public Android.Graphics.Drawables.Drawable Background { get; set; }
		public virtual void SetBackgroundResource (int resid) { Background = resid == 0 ? null : Context.Resources.GetDrawable (resid); }
		public virtual void SetBackgroundColor (Android.Graphics.Color color) { }
		public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable d) { Background = d; }
		public void SetPadding (int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; }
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

		[Register ("android/view/View$OnTouchListener", "", "Android.Views.View/IOnTouchListenerInvoker")]
		public partial interface IOnTouchListener : IJavaObject
		{
			bool OnTouch (View v, MotionEvent e);
		}

		public partial class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled, MotionEvent e) { Handled = handled; Event = e; }
			public bool Handled { get; set; }
			public MotionEvent Event { get; private set; }
		}

		public partial class FocusChangeEventArgs : EventArgs
		{
			public FocusChangeEventArgs (bool hasFocus) { HasFocus = hasFocus; }
			public bool HasFocus { get; private set; }
		}

		/// <summary>A measure spec: a size in the low 30 bits, the mode in the top two.</summary>
		public static partial class MeasureSpec
		{
			const int ModeMask = unchecked ((int) 0xC0000000);
			public static int MakeMeasureSpec (int size, MeasureSpecMode mode) { return (size & ~ModeMask) | ((int) mode & ModeMask); }
			public static int GetSize (int measureSpec) { return measureSpec & ~ModeMask; }
			public static MeasureSpecMode GetMode (int measureSpec) { return (MeasureSpecMode) (measureSpec & ModeMask); }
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
	public enum MeasureSpecMode { Unspecified = 0, Exactly = 0x40000000, AtMost = unchecked ((int) 0x80000000) }
	public enum OverScrollMode { Always = 0, IfContentScrolls = 1, Never = 2 }
	public enum FocusSearchDirection { Backward = 1, Forward = 2, Left = 17, Up = 33, Right = 66, Down = 130 }
}
