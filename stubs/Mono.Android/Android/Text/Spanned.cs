// Stand-in for Android's android.text spanned text: ISpanned, ISpannable, SpannableString,
// Spannable.Factory and Selection. A span is any object marked on a range of the text.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Java.Lang;

namespace Android.Text
{
	[Register ("android/text/Spanned", "", "Android.Text.ISpannedInvoker")]
	public partial interface ISpanned : ICharSequence
	{
		Java.Lang.Object [] GetSpans (int start, int end, Class type);
		int GetSpanStart (Java.Lang.Object tag);
		int GetSpanEnd (Java.Lang.Object tag);
	}

	[Register ("android/text/Spannable", "", "Android.Text.ISpannableInvoker")]
	public partial interface ISpannable : ISpanned
	{
		void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags);
		void RemoveSpan (Java.Lang.Object what);
	}

	/// <summary>The spans of a text: each with its range, in the order they were set.</summary>
	sealed class SpanSet
	{
		readonly List<Tuple<Java.Lang.Object, int, int>> spans = new List<Tuple<Java.Lang.Object, int, int>> ();

		public void Set (Java.Lang.Object what, int start, int end)
		{
			Remove (what);
			spans.Add (Tuple.Create (what, start, end));
		}

		public void Remove (Java.Lang.Object what) { spans.RemoveAll (s => s.Item1 == what); }

		/// <summary>The spans of the kind (a class or its subclasses; null: all) that touch start..end.</summary>
		public Java.Lang.Object [] Get (int start, int end, Class kind)
		{
			return spans.Where (s => s.Item2 <= end && s.Item3 >= start && (kind == null || IsKind (s.Item1.GetType (), kind)))
				.Select (s => s.Item1).ToArray ();
		}

		static bool IsKind (Type t, Class kind)
		{
			for (; t != null && t != typeof (Java.Lang.Object); t = t.BaseType)
				if (Class.FromType (t).Name == kind.Name)
					return true;
			return false;
		}

		public int Start (Java.Lang.Object tag) { var s = spans.FirstOrDefault (x => x.Item1 == tag); return s == null ? -1 : s.Item2; }
		public int End (Java.Lang.Object tag) { var s = spans.FirstOrDefault (x => x.Item1 == tag); return s == null ? -1 : s.Item3; }

		public void CopyFrom (ICharSequence source)
		{
			var spanned = source as ISpanned;
			if (spanned != null)
				foreach (var s in spanned.GetSpans (0, source.Length (), null))
					Set (s, spanned.GetSpanStart (s), spanned.GetSpanEnd (s));
		}
	}

	[Register ("android/text/SpannableString", DoNotGenerateAcw = true)]
	public partial class SpannableString : Java.Lang.Object, ISpannable
	{
		readonly string text;
		internal readonly SpanSet spans = new SpanSet ();

		public SpannableString (string source) { text = source ?? ""; }
		public SpannableString (ICharSequence source) { text = source == null ? "" : source.ToString (); spans.CopyFrom (source); }

		public char CharAt (int index) { return text [index]; }
		public int Length () { return text.Length; }
		public override string ToString () { return text; }

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags)
		{
			if (start < 0 || end > text.Length || start > end)
				throw new IndexOutOfRangeException (string.Format ("setSpan ({0} ... {1}) ends beyond length {2}", start, end, text.Length));
			spans.Set (what, start, end);
		}
		public void RemoveSpan (Java.Lang.Object what) { spans.Remove (what); }
		public Java.Lang.Object [] GetSpans (int start, int end, Class type) { return spans.Get (start, end, type); }
		public int GetSpanStart (Java.Lang.Object tag) { return spans.Start (tag); }
		public int GetSpanEnd (Java.Lang.Object tag) { return spans.End (tag); }
	}

	[Register ("android/text/Spannable$Factory", DoNotGenerateAcw = true)]
	public partial class SpannableFactory : Java.Lang.Object
	{
		public static SpannableFactory Instance { get; } = new SpannableFactory ();
		public virtual ISpannable NewSpannable (ICharSequence source) { return new SpannableString (source); }
	}

	/// <summary>The selection of a spannable text: two spans, as on Android.</summary>
	[Register ("android/text/Selection", DoNotGenerateAcw = true)]
	public sealed partial class Selection : Java.Lang.Object
	{
		static readonly Java.Lang.Object SelectionStart = new Java.Lang.Object (), SelectionEnd = new Java.Lang.Object ();

		public static void SetSelection (ISpannable text, int start, int stop)
		{
			text.SetSpan (SelectionStart, start, start, SpanTypes.PointPoint);
			text.SetSpan (SelectionEnd, stop, stop, SpanTypes.PointPoint);
		}

		public static void RemoveSelection (ISpannable text)
		{
			text.RemoveSpan (SelectionStart);
			text.RemoveSpan (SelectionEnd);
		}
	}

	[Register ("android/text/TextWatcher", "", "Android.Text.ITextWatcherInvoker")]
	public partial interface ITextWatcher : IJavaObject
	{
		void BeforeTextChanged (ICharSequence s, int start, int count, int after);
		void OnTextChanged (ICharSequence s, int start, int before, int count);
		void AfterTextChanged (IEditable s);
	}

	[Register ("android/text/InputFilter", "", "Android.Text.IInputFilterInvoker")]
	public partial interface IInputFilter : IJavaObject
	{
		ICharSequence FilterFormatted (ICharSequence source, int start, int end, ISpanned dest, int dstart, int dend);
	}
}
