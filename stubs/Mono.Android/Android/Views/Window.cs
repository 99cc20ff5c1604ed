// Stand-in for Android's android.view.Window: the content of an activity or dialog, under its decor view;
// and its WindowManager, whose Display is the phone's screen.
using System;
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace Android.Views
{
	[Register ("android/view/Window", DoNotGenerateAcw = true)]
	public abstract partial class Window : Java.Lang.Object
	{
		readonly PhoneDecorView decor;

		protected Window (Context context) { Context = context; decor = new PhoneDecorView (context, this); }
		internal static Window New (Context context) { return new PhoneWindow (context); }

		public Context Context { get; private set; }
		public IWindowManager WindowManager { get { return new PhoneWindowManager (Context); } }
		public View DecorView { get { return decor; } }
		View focus;
		/// <summary>The focused view; the one losing and the one gaining focus are told (OnFocusChanged).</summary>
		public View CurrentFocus
		{
			get { return focus; }
			internal set {
				var old = focus;
				if (old == value)
					return;
				focus = value;
				if (old != null)
					old.FocusChanged (false);
				if (value != null)
					value.FocusChanged (true);
			}
		}
		public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams ();

		public View PeekDecorView () { return decor; }
		public void SetContentView (int layoutResID) { decor.RemoveAllViews (); LayoutInflater.From (Context).Inflate (layoutResID, decor, true); }
		public void SetContentView (View view) { decor.RemoveAllViews (); decor.AddView (view); }
		public View FindViewById (int id) { return decor.FindViewById (id); }
		public void SetWindowAnimations (int resId) { }
		public void SetGravity (GravityFlags gravity) { }

		/// <summary>The window whose decor view holds v, if v is on one.</summary>
		internal static Window Of (View v)
		{
			var root = v.RootView as PhoneDecorView;
			return root == null ? null : root.Window;
		}

		sealed class PhoneDecorView : FrameLayout
		{
			public readonly Window Window;
			public PhoneDecorView (Context context, Window window) : base (context) { Window = window; }
		}

		sealed class PhoneWindow : Window
		{
			public PhoneWindow (Context context) : base (context) { }
		}

		sealed class PhoneWindowManager : Java.Lang.Object, IWindowManager
		{
			public PhoneWindowManager (Context context) { DefaultDisplay = new Display (context.Resources.DisplayMetrics); }
			public Display DefaultDisplay { get; private set; }
		}
	}

	[Register ("android/view/WindowManager", "", "Android.Views.IWindowManagerInvoker")]
	public partial interface IWindowManager : IJavaObject
	{
		Display DefaultDisplay { get; }
	}

	/// <summary>The phone's screen, as big as its display metrics say.</summary>
	[Register ("android/view/Display", DoNotGenerateAcw = true)]
	public sealed partial class Display : Java.Lang.Object
	{
		readonly Android.Util.DisplayMetrics metrics;
		internal Display (Android.Util.DisplayMetrics metrics) { this.metrics = metrics; }
		public int Width { get { return metrics.WidthPixels; } }
		public int Height { get { return metrics.HeightPixels; } }
	}

	[Register ("android/view/WindowManager$LayoutParams", DoNotGenerateAcw = true)]
	public partial class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams () : base (MatchParent, MatchParent) { }
		public GravityFlags Gravity { get; set; }
		public float Alpha { get; set; } = 1;
	}

	[Flags] public enum SoftInput { StateUnspecified = 0, StateHidden = 2, StateAlwaysHidden = 3, StateVisible = 4, AdjustResize = 16, AdjustPan = 32 }
	[Flags] public enum GravityFlags { NoGravity = 0, Left = 3, Right = 5, Top = 48, Bottom = 80, CenterHorizontal = 1, CenterVertical = 16, Center = 17 }
}
