/*
 * Shows the MessageTip layouts inside a Dialog with the toolTipDialog style, either until
 * dismissed or for a set time. Every Show… method first builds its layout and fills the text, then
 * calls one of the two ShowDialog overloads. Instances come only from Builder. One Dialog is kept
 * per instance and reused by later shows and by Hide.
 */
using System;

using Android.Content;
using Android.App;

namespace BasedComs.Droid.ToolTips
{
    public class MsgDialog : MessageTip
    {
        Dialog dialog;

        private MsgDialog(Context context)
            : base(context)
        {
        }

        /// <summary>
        /// The constructor is private, so this factory is the only way to get an instance.
        /// </summary>
        public static MsgDialog Builder(Context context)
        {
            return new MsgDialog(context);
        }

        #region Text
        /// <summary>
        /// Text and icon messages default to cancelable: back or an outside touch closes them.
        /// </summary>
        public void ShowText(string msg)
        {
            CreateTextLayout();
            text.Text = msg;
            ShowDialog(true);
        }
        public void ShowText(string msg, bool cancelable)
        {
            CreateTextLayout();
            text.Text = msg;
            ShowDialog(cancelable);
        }
        public void ShowText(string msg, long duration)
        {
            CreateTextLayout();
            text.Text = msg;
            ShowDialog(duration);
        }
        #endregion

        #region Icon
        public void ShowIcon(string msg, MessageType type)
        {
            CreateIconLayout();
            SetIcon(type);
            text.Text = msg;
            ShowDialog(true);
        }
        public void ShowIcon(string msg, MessageType type, bool canceable)
        {
            CreateIconLayout();
            SetIcon(type);
            text.Text = msg;
            ShowDialog(canceable);
        }
        public void ShowIcon(string msg, MessageType type, long duration)
        {
            CreateIconLayout();
            SetIcon(type);
            text.Text = msg;
            ShowDialog(duration);
        }
        /// <summary>
        /// Uses the error icon and puts the title and message on separate lines of the one text
        /// view.
        /// </summary>
        public void ShowIconAlert(string title, string msg)
        {
            CreateIconLayout();
            SetIcon(MessageType.Error);
            text.Text = title + "\n" + msg;
            ShowDialog(true);
        }
        #endregion

        #region Progress
        /// <summary>
        /// Progress defaults to non-cancelable, so only Hide or a timed overload closes it.
        /// </summary>
        public void ShowProgress(string msg)
        {
            CreateProgressLayout();
            text.Text = msg;
            ShowDialog(false);
        }
        public void ShowProgress(string msg, bool canceable)
        {
            CreateProgressLayout();
            text.Text = msg;
            ShowDialog(canceable);
        }
        public void ShowProgress(string msg, long duration)
        {
            CreateProgressLayout();
            text.Text = msg;
            ShowDialog(duration);
        }
        #endregion

        /// <summary>
        /// The Dialog is created on the first show and gets the content view current at that
        /// moment. Later calls dismiss it if it is showing and show it again.
        /// </summary>
        void ShowDialog(bool cancelable)
        {
            if (dialog == null)
            {
                dialog = new Dialog(context, Resource.Style.toolTipDialog);
                dialog.Window.SetContentView(contentView);
                dialog.Window.SetWindowAnimations(Resource.Style.toolTipAnimHold);
            }
            else
            {
                if (dialog.IsShowing)
                {
                    dialog.Dismiss();
                }
            }
            // The cancel flags are applied on every call, so each show uses its own cancelable
            // setting even on the reused Dialog.
            dialog.SetCancelable(cancelable);
            dialog.SetCanceledOnTouchOutside(cancelable);
            dialog.Show();
        }

        /// <summary>
        /// Shows non-cancelable, then posts Hide after the duration in milliseconds; 2000 hides it
        /// about two seconds later. The Handler is tied to the calling thread's Looper, so this
        /// must run on a thread that has one, such as the UI thread.
        /// </summary>
        void ShowDialog(long duration)
        {
            ShowDialog(false);

            Action dismiss = Hide;
            new Android.OS.Handler().PostDelayed(dismiss, duration);
        }
        /// <summary>
        /// Any exception from Dismiss is swallowed, so a delayed Hide never throws out of the
        /// Handler callback.
        /// </summary>
        public void Hide()
        {
            try
            {
                if (dialog != null && dialog.IsShowing)
                {
                    dialog.Dismiss();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
