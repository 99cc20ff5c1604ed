// Stand-in for Android's android.widget.PopupWindow: its content goes onto the screen, over the
// activity, like a dialog, until dismissed.
using System;
using Android.App;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/PopupWindow", DoNotGenerateAcw = true)]
	public partial class PopupWindow : Java.Lang.Object
	{
		readonly View contentView;
		Dialog shown;

		public PopupWindow (View contentView, int width, int height) : this (contentView, width, height, false) { }
		public PopupWindow (View contentView, int width, int height, bool focusable) { this.contentView = contentView; Focusable = focusable; }

		public bool Focusable { get; set; }
		public bool Touchable { get; set; } = true;
		public bool OutsideTouchable { get; set; }
		public Android.Graphics.Drawables.Drawable Background { get; private set; }
		public void SetBackgroundDrawable (Android.Graphics.Drawables.Drawable background) { Background = background; }
		public int AnimationStyle { get; set; }
		public bool IsShowing { get { return shown != null && shown.IsShowing; } }

		public void ShowAtLocation (View parent, GravityFlags gravity, int x, int y) { Show (parent); }
		public virtual void ShowAsDropDown (View anchor) { Show (anchor); }
		public virtual void ShowAsDropDown (View anchor, int xoff, int yoff) { Show (anchor); }
		public void Update () { }

		void Show (View over)
		{
			if (IsShowing)
				return;
			shown = new Dialog (over.Context);
			shown.SetContentView (contentView);
			shown.Show ();
		}

		public virtual void Dismiss ()
		{
			if (shown != null)
				shown.Dismiss ();
			shown = null;
		}
	}
}
