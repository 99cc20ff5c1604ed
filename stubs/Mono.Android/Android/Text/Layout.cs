// Stand-in for Android's android.text.Layout: the lines of a text view's text, each line as high as
// the text size and each character as wide as Paint.MeasureText says.
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Runtime;

namespace Android.Text
{
	[Register ("android/text/Layout", DoNotGenerateAcw = true)]
	public abstract partial class Layout : Java.Lang.Object
	{
		readonly string text;
		readonly Paint paint;
		readonly List<int> starts = new List<int> { 0 };

		protected Layout (string text, Paint paint)
		{
			this.text = text ?? "";
			this.paint = paint;
			for (int i = 0; i < this.text.Length; i++)
				if (this.text [i] == '\n')
					starts.Add (i + 1);
		}

		internal static Layout Of (string text, Paint paint) { return new BoringLayout (text, paint); }

		int LineCount { get { return starts.Count; } }
		int LineHeight { get { return (int) Math.Ceiling (paint.TextSize * 1.2f); } }

		public int GetLineForVertical (int vertical) { return Math.Max (0, Math.Min (LineCount - 1, vertical / LineHeight)); }

		/// <summary>The offset in the text of the character nearest to horizontal on the line.</summary>
		public int GetOffsetForHorizontal (int line, float horizontal)
		{
			int start = starts [line], end = line + 1 < LineCount ? starts [line + 1] - 1 : text.Length;
			float x = 0;
			for (int i = start; i < end; i++) {
				float w = paint.MeasureText (text [i].ToString ());
				if (horizontal < x + w / 2)
					return i;
				x += w;
			}
			return end;
		}

		sealed class BoringLayout : Layout
		{
			public BoringLayout (string text, Paint paint) : base (text, paint) { }
		}
	}
}
