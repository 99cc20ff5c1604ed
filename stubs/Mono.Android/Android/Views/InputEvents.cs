// Stand-in for Android's input events: android.view.KeyEvent, Keycode and MotionEvent.
using System;
using Android.Runtime;

namespace Android.Views
{
	[Register ("android/view/InputEvent", DoNotGenerateAcw = true)]
	public abstract partial class InputEvent : Java.Lang.Object { }

	[Register ("android/view/KeyEvent", DoNotGenerateAcw = true)]
	public partial class KeyEvent : InputEvent
	{
		public KeyEvent (KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
		public KeyEventActions Action { get; private set; }
		public Keycode KeyCode { get; private set; }
		public int RepeatCount { get { return 0; } }
		/// <summary>Whether the key's press is tracked: its release then reaches the activity (Back: OnBackPressed).</summary>
		public bool IsTracking { get; private set; }
		public void StartTracking () { IsTracking = true; }
	}

	[Register ("android/view/MotionEvent", DoNotGenerateAcw = true)]
	public sealed partial class MotionEvent : InputEvent
	{
		float x, y;
		public MotionEvent (MotionEventActions action, float x, float y) { Action = action; this.x = x; this.y = y; }
		public MotionEventActions Action { get; private set; }
		public float GetX () { return x; }
		public float GetY () { return y; }
	}

	public enum KeyEventActions { Down = 0, Up = 1 }
	public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }
	public enum Keycode { Back = 4, Menu = 82, Search = 84, Enter = 66, Home = 3 }
}
