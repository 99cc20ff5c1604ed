/*
 * Shows a MessageTip text or icon layout as a centred toast, and offers a static helper for a
 * plain system toast. Instances come only from Builder; each call builds a new layout and a new
 * Toast.
 */
using Android.Content;
using Android.Widget;
using Android.Views;

namespace BasedComs.Droid.ToolTips
{
    public class MsgToast : MessageTip
    {
        private MsgToast(Context context)
            : base(context)
        { }

        public static MsgToast Builder(Context context)
        {
            return new MsgToast(context);
        }

        public void ShowTextToast(string msg)
        {
            CreateTextLayout();
            this.text.Text = msg;
            Show(ToastLength.Short);
        }

        public void ShowIconToast(string msg, MessageType type = MessageType.Info)
        {
            CreateIconLayout();
            SetIcon(type);
            this.text.Text = msg;
            Show(ToastLength.Short);
        }

        /// <summary>
        /// Uses the built layout as the toast's custom view and centres it on screen. Both callers
        /// pass Short.
        /// </summary>
        void Show(ToastLength duration)
        {
            Toast toast = new Toast(context);
            toast.SetGravity(GravityFlags.Center, 0, 0);
            toast.View = contentView;
            toast.Duration = duration;
            toast.Show();
        }
        /// <summary>
        /// Uses the system toast view and default position, so it looks different from the centred
        /// custom toasts above.
        /// </summary>
        public static void ShowToast(Context context, string content, ToastLength length = ToastLength.Short)
        {
            Toast.MakeText(context, content, length).Show();
        }
    }
}
