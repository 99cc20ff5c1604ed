/*
 * TextView that handles taps on clickable spans in its own touch handler. On Down it selects the
 * span under the finger; on Up it runs that span. A URLSpan whose URL passes
 * Commons.Utils.IsWebUrl goes to the registered OnUrlClickListener, else to the OnUrlClick event,
 * else to the span's own OnClick; any other span runs its OnClick. Down or Up away from a span
 * returns false, while other actions and any exception fall back to the TextView handling.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using BasedComs.Droid;

namespace BasedComs.Droid.Views
{
    public class LinkFixedTextView : TextView
    {
        public interface OnUrlClickListener
        {
            void OnUrlClicked(string url);
        }
        /// <summary>
        /// Checked before the OnUrlClick event, so when both are set only this listener receives
        /// web URLs.
        /// </summary>
        private OnUrlClickListener _onUrlClickListener;
        public void SetOnUrlClickListener(OnUrlClickListener onUrlClickListener)
        {
            this._onUrlClickListener = onUrlClickListener;
        }

        /// <summary>
        /// A quick custom event for when a span is clicked.
        /// </summary>
        public event EventHandler<string> OnUrlClick;

        public LinkFixedTextView(Context context) : base(context) { }
        public LinkFixedTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected LinkFixedTextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public LinkFixedTextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public override bool OnTouchEvent(MotionEvent e)
        {
            try
            {
                if (e.Action == MotionEventActions.Up || e.Action == MotionEventActions.Down)
                {
                    // Plain text without spans goes straight to the TextView handling.
                    if (TextFormatted == null) return base.OnTouchEvent(e);

                    var buffer = SpannableFactory.Instance.NewSpannable(TextFormatted);

                    var x = (int)e.GetX();
                    var y = (int)e.GetY();
                    // Turns view coordinates into layout coordinates by removing padding and
                    // adding scroll; for example, a tap at x 40 with left padding 10 and ScrollX 0
                    // gives 30.
                    x -= TotalPaddingLeft;
                    y -= TotalPaddingTop;
                    x += ScrollX;
                    y += ScrollY;

                    var layout = Layout;
                    // Finds the text line at that height, then the character offset nearest x on
                    // that line.
                    var line = layout.GetLineForVertical(y);
                    var off = layout.GetOffsetForHorizontal(line, (float)x);

                    // Spans covering that single offset; only the first one found is used.
                    var links = buffer.GetSpans(off, off, Java.Lang.Class.FromType((typeof(ClickableSpan))));
                    if (links.Length != 0)
                    {
                        if (e.Action == MotionEventActions.Up)
                        {
                            if (links[0] is URLSpan)
                            {
                                URLSpan link = (URLSpan)(links[0]);
                                // URLs that IsWebUrl rejects skip both custom handlers and run the
                                // span's own OnClick.
                                if (Commons.Utils.IsWebUrl(link.URL))
                                {
                                    if (_onUrlClickListener != null)
                                        _onUrlClickListener.OnUrlClicked(link.URL);
                                    else if (OnUrlClick != null)
                                    //Handle a click in our helper class      
                                    OnUrlClick(this, link.URL);
                                    else
                                        link.OnClick(this);
                                }
                                else
                                    link.OnClick(this);
                            }
                            else
                            {
                                var span = (ClickableSpan)links[0];
                                span.OnClick(this);
                                // Handle a click directly here
                            }
                        }


                        else if (e.Action == MotionEventActions.Down)
                            Selection.SetSelection(buffer,
                                buffer.GetSpanStart(links[0]),
                                buffer.GetSpanEnd(links[0]));
                        // Consuming Down is what keeps the matching Up coming to this view.
                        return true;
                    }
                    else
                    {
                        Selection.RemoveSelection(buffer);
                        // Returning false on Down means the rest of that gesture is not delivered
                        // to this view.
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                
                // Any failure while locating or running a span falls back to the TextView handling
                // of the event.
                return base.OnTouchEvent(e);
            }
            return base.OnTouchEvent(e);

        }
    }
}
