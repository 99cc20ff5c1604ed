/*
 * Shows the MessageTip layouts in a PopupWindow centred over the window of a given view, either
 * until hidden or for a set time. Each Show… method builds its layout and text, then calls one of
 * the two Show overloads. Instances come only from Builder, and one PopupWindow is kept per
 * instance.
 */
using System;

using Android.Content;
using Android.Widget;
using Android.Views;
using Android.OS;

namespace BasedComs.Droid.ToolTips
{
    public class MsgPopup : MessageTip
    {
        PopupWindow popup;

        private MsgPopup(Context context)
            : base(context)
        {
        }

        public static MsgPopup Builder(Context context)
        {
            return new MsgPopup(context);
        }
        #region Text
        public void ShowText(View actor, string msg)
        {
            CreateTextLayout();
            text.Text = msg;
            Show(actor);
        }
        public void ShowText(View actor, string msg, long duration)
        {
            CreateTextLayout();
            text.Text = msg;
            Show(actor, duration);
        }
        #endregion

        #region Icon
        public void ShowIcon(View actor, string msg, MessageType type)
        {
            CreateIconLayout();
            SetIcon(type);
            text.Text = msg;
            Show(actor);
        }
        public void ShowIcon(View actor, string msg, MessageType type, long duration)
        {
            CreateIconLayout();
            SetIcon(type);
            text.Text = msg;
            Show(actor, duration);
        }
        #endregion

        #region Progress
        public void ShowProgress(View actor, string msg)
        {
            CreateProgressLayout();
            text.Text = msg;
            Show(actor);
        }
        public void ShowProgress(View actor, string msg, long duration)
        {
            CreateProgressLayout();
            text.Text = msg;
            Show(actor, duration);
        }
        #endregion

        /// <summary>
        /// The PopupWindow is created on the first show with the content view of that moment. Later
        /// calls dismiss it if it is showing and show it again.
        /// </summary>
        void Show(View actor)
        {
            if (popup == null)
            {
                // The popup covers the full screen and is focusable (the fourth argument). The
                // half-width box from MessageTip sits centred inside it.
                popup = new PopupWindow(contentView, context.Resources.DisplayMetrics.WidthPixels, context.Resources.DisplayMetrics.HeightPixels, true);
                popup.AnimationStyle = Resource.Style.toolTipAnimHold;
            }
            else
            {
                if (popup.IsShowing)
                {
                    popup.Dismiss();
                }
            }
            popup.Update();
            // The actor only supplies the window to attach to. Centre gravity with zero offsets
            // places the popup in the middle of the screen, not near the actor.
            popup.ShowAtLocation(actor, GravityFlags.Center, 0, 0);
        }
        /// <summary>
        /// Posts Hide after the duration in milliseconds on a Handler bound to the calling thread's
        /// Looper, so it must be called from a thread that has one.
        /// </summary>
        void Show(View actor, long duration)
        {
            Show(actor);

            Action dismiss = Hide;
            new Android.OS.Handler().PostDelayed(dismiss, duration);
        }
        /// <summary>
        /// Dismisses only when the popup exists and is showing; calling it early or twice does
        /// nothing.
        /// </summary>
        public void Hide()
        {
            if (popup != null && popup.IsShowing)
            {
                popup.Dismiss();
            }
        }
    }
}
