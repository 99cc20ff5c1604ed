/*
 * Turns taps on link spans into link actions: a down touch over a ClickableSpan selects that
 * span's range, and an up touch runs it. Web URLs go to IntentUtil.RunToInnerBrowser instead of
 * the span's own click. A touch that lands on no span clears the selection and is not consumed.
 * Other actions, null text or any exception fall back to the base TextView handling.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
	/// <summary>
	/// 解决link方式短信等文本显示不正常的问题
	/// </summary>
	public class LinkFixedTextView:TextView
	{
		public LinkFixedTextView (Context context) : base(context)
		{
		}

		public LinkFixedTextView (Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected LinkFixedTextView (IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public LinkFixedTextView (Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
		}
		public override bool OnTouchEvent (MotionEvent e)
		{
			try
			{
				if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Down)
				{
					if (TextFormatted == null)
						return base.OnTouchEvent (e);
					ISpannable buffer = SpannableFactory.Instance.NewSpannable (TextFormatted);
					int x = (int)e.GetX ();
					int y = (int)e.GetY ();
					// Maps the touch point into text-layout coordinates: a touch at x 100 with 10
					// px of left padding and no scroll gives x 90 in the layout.
					x -= this.TotalPaddingLeft;
					y -= this.TotalPaddingTop;
					x += this.ScrollX;
					y += this.ScrollY;
					Android.Text.Layout layout = Layout;
					var line = layout.GetLineForVertical (y);
					int off = layout.GetOffsetForHorizontal (line, x);

					// Querying the range off..off returns the spans that cover the touched
					// character offset.
					var link = buffer.GetSpans (off, off, Java.Lang.Class.FromType (typeof(ClickableSpan)));

					if (link.Length != 0)
					{
						if (e.Action == MotionEventActions.Up)
						{
							if (link [0] is URLSpan)
							{
								var url = ((URLSpan)link [0]).URL;	
								if (CommonUtils.IsWebUrl (url)) {
									IntentUtil.RunToInnerBrowser (Context, url, "1", "0");
								} else {
									((ClickableSpan)link [0]).OnClick (this);
								}
							} else {
								((ClickableSpan)link [0]).OnClick (this);
							}
						}
						else if (e.Action == MotionEventActions.Down)
						{
							Selection.SetSelection (buffer, buffer.GetSpanStart (link [0]), buffer.GetSpanEnd (link [0]));
						}
						return true;
					}
					else
					{
						Android.Text.Selection.RemoveSelection (buffer);
						return false;
					}                

				} 
			} catch (Exception ex) {
				return base.OnTouchEvent (e);
			}
			return base.OnTouchEvent (e);
		}
	}
}
