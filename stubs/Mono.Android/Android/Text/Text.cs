// Stand-in for Android's android.text helpers: ClipboardManager, TextUtils, SpannableStringBuilder and SpanTypes;
// and android.text.style's spans: ClickableSpan, URLSpan, ImageSpan, ForegroundColorSpan.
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
	public partial class SpannableStringBuilder : Java.Lang.Object, ISpannable
	{
		readonly System.Text.StringBuilder text;
		readonly SpanSet spans = new SpanSet ();

		public SpannableStringBuilder (string text) { this.text = new System.Text.StringBuilder (text ?? ""); }

		public void SetSpan (Java.Lang.Object what, int start, int end, SpanTypes flags) { spans.Set (what, start, end); }
		public void RemoveSpan (Java.Lang.Object what) { spans.Remove (what); }
		public Java.Lang.Object [] GetSpans (int start, int end, Class type) { return spans.Get (start, end, type); }
		public int GetSpanStart (Java.Lang.Object tag) { return spans.Start (tag); }
		public int GetSpanEnd (Java.Lang.Object tag) { return spans.End (tag); }
		public char CharAt (int index) { return text [index]; }
		public int Length () { return text.Length; }
		public override string ToString () { return text.ToString (); }
	}

	[Flags]
	public enum SpanTypes { InclusiveExclusive = 17, InclusiveInclusive = 18, ExclusiveExclusive = 33, ExclusiveInclusive = 34, PointPoint = 34 }
}

namespace Android.Text.Style
{
	[Register ("android/text/style/ClickableSpan", DoNotGenerateAcw = true)]
	public abstract partial class ClickableSpan : Java.Lang.Object
	{
		protected ClickableSpan () { }
		public abstract void OnClick (Android.Views.View widget);
	}

	/// <summary>A link: a click opens its URL (an ACTION_VIEW intent), as on Android.</summary>
	[Register ("android/text/style/URLSpan", DoNotGenerateAcw = true)]
	public partial class URLSpan : ClickableSpan
	{
		public URLSpan (string url) { URL = url; }
		public string URL { get; private set; }
		public override void OnClick (Android.Views.View widget)
		{
			var intent = new Android.Content.Intent (Android.Content.Intent.ActionView, Android.Net.Uri.Parse (URL));
			widget.Context.StartActivity (intent);
		}
	}

	[Register ("android/text/style/ImageSpan", DoNotGenerateAcw = true)]
	public partial class ImageSpan : Java.Lang.Object
	{
		public ImageSpan (Android.Content.Context context, int resourceId) { ResourceId = resourceId; }
		public int ResourceId { get; private set; }
	}

	[Register ("android/text/style/ForegroundColorSpan", DoNotGenerateAcw = true)]
	public partial class ForegroundColorSpan : Java.Lang.Object
	{
		public ForegroundColorSpan (Android.Graphics.Color color) { ForegroundColor = color; }
		public Android.Graphics.Color ForegroundColor { get; private set; }
	}
}
