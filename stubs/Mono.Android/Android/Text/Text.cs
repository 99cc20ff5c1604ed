// Stand-in for Android's android.text helpers: ClipboardManager, TextUtils, SpannableStringBuilder and SpanTypes.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Lang;

namespace Android.Text
{
	[Register ("android/text/ClipboardManager", DoNotGenerateAcw = true)]
	public partial class ClipboardManager : Java.Lang.Object
	{
		internal static readonly ClipboardManager Instance = new ClipboardManager ();
		public string Text { get; set; }
	}

	[Register ("android/text/TextUtils", DoNotGenerateAcw = true)]
	public partial class TextUtils : Java.Lang.Object
	{
		public static bool IsEmpty (string str) { return string.IsNullOrEmpty (str); }
	}

	[Register ("android/text/SpannableStringBuilder", DoNotGenerateAcw = true)]
	public partial class SpannableStringBuilder : Java.Lang.Object, ICharSequence
	{
		readonly System.Text.StringBuilder text;
		readonly List<Java.Lang.Object> spans = new List<Java.Lang.Object> ();

		public SpannableStringBuilder (string text) { this.text = new System.Text.StringBuilder (text ?? ""); }

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags) { spans.Add (what); }
		public char CharAt (int index) { return text [index]; }
		public int Length () { return text.Length; }
		public override string ToString () { return text.ToString (); }
	}

	[Flags]
	public enum SpanTypes { InclusiveExclusive = 17, InclusiveInclusive = 18, ExclusiveExclusive = 33, ExclusiveInclusive = 34 }
}

namespace Android.Text.Style
{
	[Register ("android/text/style/ForegroundColorSpan", DoNotGenerateAcw = true)]
	public partial class ForegroundColorSpan : Java.Lang.Object
	{
		public ForegroundColorSpan (Android.Graphics.Color color) { ForegroundColor = color; }
		public Android.Graphics.Color ForegroundColor { get; private set; }
	}
}
