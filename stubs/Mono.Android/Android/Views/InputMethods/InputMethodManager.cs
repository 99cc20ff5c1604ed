// Stand-in for Android's android.view.inputmethod.InputMethodManager: this phone has no soft keyboard
// on screen, so showing and hiding it does nothing.
using System;
using Android.OS;
using Android.Runtime;

namespace Android.Views.InputMethods
{
	[Register ("android/view/inputmethod/InputMethodManager", DoNotGenerateAcw = true)]
	public sealed partial class InputMethodManager : Java.Lang.Object
	{
		public bool IsActive { get { return false; } }
		public bool HideSoftInputFromWindow (IBinder windowToken, HideSoftInputFlags flags) { return false; }
		public bool ShowSoftInput (View view, ShowFlags flags) { return false; }
		public void ToggleSoftInputFromWindow (IBinder windowToken, ShowSoftInputFlags showFlags, HideSoftInputFlags hideFlags) { }
	}

	[Flags] public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }
	[Flags] public enum ShowFlags { Implicit = 1, Forced = 2 }
	[Flags] public enum ShowSoftInputFlags { None = 0, Implicit = 1, Forced = 2 }
}
