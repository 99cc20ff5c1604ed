/*
 * Manages a dialog shown during voice recording, which has a tip text and a frame animation.
 * CreateTipDialog builds the dialog once and keeps its views. ShowTipDialog, DissTipDialog and
 * SetTipText all use those kept fields, so CreateTipDialog must run first or they throw on null.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views.Animations;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    public class PMVoiceRecordUtil
    {
          Context context;
          Android.App.Dialog recordingDialog;
          TextView recordingTip;
          ImageView voiceAni;
          AnimationDrawable recordingAni;

          public PMVoiceRecordUtil(Context context)
        {
            this.context = context;
        }
        /// <summary>
        /// Builds the dialog only on the first call, and later calls reuse it. The cast needs the
        /// voiceAni image in the recordvoice layout to hold an AnimationDrawable.
        /// </summary>
        public void CreateTipDialog()
        {

            if (this.recordingDialog == null)
            {
                recordingDialog = new Android.App.Dialog(context, Resource.Style.RecordVoiceDialog);
                recordingDialog.SetContentView(Resource.Layout.recordvoice);
                recordingDialog.SetCanceledOnTouchOutside(true);
                recordingTip = recordingDialog.FindViewById<TextView>(Resource.Id.recording_tip);
                voiceAni = recordingDialog.FindViewById<ImageView>(Resource.Id.voiceAni);
                recordingAni = (AnimationDrawable)voiceAni.Drawable;
            }
        }

        public void ShowTipDialog()
        {
            recordingAni.Start();
            recordingDialog.Show();
        }

        /// <summary>
        /// Dismisses only when the dialog is visible, so calling it again is harmless.
        /// </summary>
        public void DissTipDialog()
        {
            if (recordingDialog.IsShowing)
                recordingDialog.Dismiss();        
        }

        public void SetTipText(string content, Color color)
        {
            recordingTip.Text = content;
            recordingTip.SetTextColor(color);
        }
    }
}
