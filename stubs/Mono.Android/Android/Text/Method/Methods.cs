// Stand-in for Android's android.text.method: the movement method (LinkMovementMethod: a tap on a
// link clicks its span) and the transformation method (PasswordTransformationMethod: shown as dots).
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace Android.Text.Method
{
	[Register ("android/text/method/MovementMethod", "", "Android.Text.Method.IMovementMethodInvoker")]
	public partial interface IMovementMethod : IJavaObject
	{
		bool OnTouchEvent (TextView widget, ISpannable text, MotionEvent e);
	}

	[Register ("android/text/method/LinkMovementMethod", DoNotGenerateAcw = true)]
	public partial class LinkMovementMethod : Java.Lang.Object, IMovementMethod
	{
		public static IMovementMethod Instance { get; } = new LinkMovementMethod ();

		public bool OnTouchEvent (TextView widget, ISpannable text, MotionEvent e)
		{
			if (e.Action != MotionEventActions.Up)
				return false;
			int x = (int) e.GetX () - widget.TotalPaddingLeft + widget.ScrollX, y = (int) e.GetY () - widget.TotalPaddingTop + widget.ScrollY;
			var layout = widget.Layout;
			int off = layout.GetOffsetForHorizontal (layout.GetLineForVertical (y), x);
			var links = text.GetSpans (off, off, Class.FromType (typeof (Android.Text.Style.ClickableSpan)));
			if (links.Length == 0)
				return false;
			((Android.Text.Style.ClickableSpan) links [0]).OnClick (widget);
			return true;
		}
	}

	[Register ("android/text/method/TransformationMethod", "", "Android.Text.Method.ITransformationMethodInvoker")]
	public partial interface ITransformationMethod : IJavaObject
	{
		ICharSequence GetTransformationFormatted (ICharSequence source, View view);
	}

	[Register ("android/text/method/PasswordTransformationMethod", DoNotGenerateAcw = true)]
	public partial class PasswordTransformationMethod : Java.Lang.Object, ITransformationMethod
	{
		public static PasswordTransformationMethod Instance { get; } = new PasswordTransformationMethod ();

		public ICharSequence GetTransformationFormatted (ICharSequence source, View view)
		{
			return new Java.Lang.String (new string ('\u2022', source == null ? 0 : source.Length ()));
		}
	}
}
