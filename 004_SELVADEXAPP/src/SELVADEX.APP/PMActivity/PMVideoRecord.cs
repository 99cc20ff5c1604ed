/*
 * Wraps a VideoRecordDiaglog for one session. The dialog is built once in the constructor. When it
 * is dismissed with a recorded path, a video PM for PMSID is created and queued on PMSendQueue.
 */
using System;
using Android.Content;
using SELVADEX.BL;
using Android.Views;
using Android.App;

namespace SELVADEX.APP
{
    public class VideoEventArgs : EventArgs
    {
        /// <summary>
        /// Carries the recorded video file path.
        /// </summary>
        public string _path { get; set; }

        public VideoEventArgs(string path)
        {
            this._path = path;
        }
    }

    public class PMVideoRecord
    {
        VideoRecordDiaglog recordingDialog;
        Context _context;
        AppFileCompressProcess pmFileStream;
        long PMSID;

        public PMVideoRecord(Context context, long pmsid)
        {
            _context = context;
            PMSID = pmsid;
            CreateDialog();
        }

        public void CreateDialog()
        {
            if (recordingDialog == null)
            {
                recordingDialog = new VideoRecordDiaglog(_context, Resource.Style.loadingDialog);
                recordingDialog.Window.SetGravity(GravityFlags.Bottom);
                recordingDialog.DismissEvent += DismissEvent;
            }
        }

        /// <summary>
        /// A null or empty path sends nothing.
        /// </summary>
        private void DismissEvent(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(recordingDialog.path))
            {
                PM videoPM = PMBL.GetInstance().CreateNewPM(PMSID, ContentType.Video, PMEntityCreater.GetLocalVideoContent(recordingDialog.path));
                SendPM(videoPM);
            }
        }

        /// <summary>
        /// On its first send, this instance creates an AppFileCompressProcess and installs it on
        /// the shared PMSendQueue before enqueuing; later sends reuse it.
        /// </summary>
        private void SendPM(PM newPm)
        {
            if (pmFileStream == null)
            {
                pmFileStream = new AppFileCompressProcess(_context);
                PMSendQueue.GetInstance().SetCompressProcess(pmFileStream);
            }

            PMSendQueue.GetInstance().EnqueuePMTask(newPm);
        }

        public void ShowDialog()
        {
            recordingDialog.Show();
        }

        /// <summary>
        /// Dismiss also raises DismissEvent, so a recorded path is sent from here too.
        /// </summary>
        public void DissDialog()
        {
            if (recordingDialog.IsShowing)
                recordingDialog.Dismiss();
        }
    }
}
