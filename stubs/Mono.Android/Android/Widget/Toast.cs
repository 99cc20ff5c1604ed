// Stand-in for Android's android.widget.Toast: a shown toast's text goes onto the phone's screen.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
	[Register ("android/widget/Toast", DoNotGenerateAcw = true)]
	public partial class Toast : Java.Lang.Object
	{
		string text;

		public Toast (Context context) { Context = context; }

		public Context Context { get; private set; }
		public View View { get; set; }
		public ToastLength Duration { get; set; }

		public static Toast MakeText (Context context, string text, ToastLength duration) { return new Toast (context) { text = text, Duration = duration }; }
		public static Toast MakeText (Context context, int resId, ToastLength duration) { return MakeText (context, context.GetString (resId), duration); }

		public void SetText (string s) { text = s; }
		public void SetGravity (GravityFlags gravity, int xOffset, int yOffset) { }

		public void Show ()
		{
			var shown = text ?? string.Join (" ", Texts (View).Where (t => t.Length > 0));
			lock (ActivityThread.Toasts)
				ActivityThread.Toasts.Add (shown);
		}

		static System.Collections.Generic.IEnumerable<string> Texts (View v)
		{
			if (v == null || v.Visibility != ViewStates.Visible)
				yield break;
			if (v is TextView)
				yield return ((TextView) v).Text;
			var g = v as ViewGroup;
			for (int i = 0; g != null && i < g.ChildCount; i++)
				foreach (var t in Texts (g.GetChildAt (i)))
					yield return t;
		}
	}

	public enum ToastLength { Short = 0, Long = 1 }
}
