/*
 * Shows a voice message bubble on the left or right of the chat. The constructor inflates the
 * layout for the given side, and FindViews sets the matching bubble background. SetValue shows the
 * duration, sizes the bubble through PMUtil.GetVoiceLengthPx, shows the unread marker for
 * left-side messages, and stores the audio path in amrPath. VoiceLayoutClick marks a left message
 * read and then calls StartPlayVoiceActivity without awaiting it. For a message with PMID > 0,
 * that method plays a cached local copy, downloading it first with a spinner if the file is
 * missing. amrPath is shared by SetValue, UpdateVoiceDataUrl and the click path, and the latest
 * write wins.
 */
using System;
using Android.Content;
using Android.Media;
using Android.Net;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class PMVoiceHolder : PMSubHolder
    {
        public FrameLayout VoiceLayout { get; set; }

        public ImageView VoiceAni { get; set; }

        public TextView VoiceLengthText { get; set; }

        public ImageView ReadFlagImage { get; set; }

        public ProgressBar LoadingProgress { get; set; }

        private View _view;

        /// <summary>
        /// The audio location handed to the player on click: a remote URL or a local path,
        /// depending on the message.
        /// </summary>
        private string amrPath;
        private PMHolderType holderType;

        public PMVoiceHolder(Context context, PMHolderType type)
        {
            var flater = LayoutInflater.From(context);
            holderType = type;
            // Only LeftHolder and RightHolder have a layout here.
            if (holderType == PMHolderType.LeftHolder)
            {
                _view = flater.Inflate(Resource.Layout.pm_listview_item_voicecontent_left, null);
            }
            if (holderType == PMHolderType.RightHolder)
            {
                _view = flater.Inflate(Resource.Layout.pm_listview_item_voicecontent_right, null);
            }
            this.FindViews(_view, type);
        }

        public void UpdateVoiceDataUrl(string url)
        {
            amrPath = url;
        }

        public override View View
        {
            get { return _view; }
            set { _view = value; }
        }

        public override void SetValue(PM pm)
        {
            try
            {
                base.SetValue(pm);
                var length = VoiceLayout.Height;
                var voiceContent = (VoiceContent)pm.PMContent;
                // Shows the length followed by two apostrophes, e.g. a Length of 5 gives 5''.
                VoiceLengthText.Text = string.Format("{0}''", voiceContent.Length);
                var p = VoiceLayout.LayoutParameters;
                p.Width = PMUtil.GetVoiceLengthPx((int)voiceContent.Length, VoiceLengthText.Context);
                VoiceLayout.LayoutParameters = p;
                // Right-side bubbles never show the read marker; left-side ones show it until the
                // message is read.
                if (holderType == PMHolderType.RightHolder)
                    ReadFlagImage.Visibility = ViewStates.Gone;
                else
                    ReadFlagImage.Visibility = pm.IsReaded ? ViewStates.Gone : ViewStates.Visible;
                // A positive PMID selects the remote DataUrl, otherwise the local file path, e.g.
                // PMID 0 uses LocalDataUrl.
                amrPath = pm.PMID > 0 ? voiceContent.DataUrl : voiceContent.LocalDataUrl;
            }
            catch (Exception ex)
            {
                // Any binding error is shown as a toast rather than thrown to the caller.
                MsgToast.Builder(VoiceAni.Context).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        /// <summary>
        /// async void, so the caller cannot await it; every failure must be handled by the catch
        /// below.
        /// </summary>
        async void StartPlayVoiceActivity(string amrPath)
        {
            try
            {
                string localPath = null;
                // An empty or null path does nothing.
                if (!string.IsNullOrEmpty(amrPath))
                {
                    // Checks CurPM at play time, matching the PMID rule SetValue used to choose
                    // amrPath.
                    if (CurPM.PMID > 0)
                    {
                        // GetLocalMD5FileName maps the URL to its expected cache file; if that
                        // file already exists no download happens.
                        localPath = new AttachmentBL().GetLocalMD5FileName(amrPath, AttachmentTypeEnum.Audio);
                        if (!System.IO.File.Exists(localPath))
                        {
                            // The spinner replaces the voice icon during the download and is
                            // swapped back after the await completes, or in the catch on failure.
                            this.LoadingProgress.Visibility = ViewStates.Visible;
                            this.VoiceAni.Visibility = ViewStates.Gone;
                            localPath = await new AttachmentBL().GetAttachmentAsync(amrPath, AttachmentTypeEnum.Audio);
                            this.LoadingProgress.Visibility = ViewStates.Gone;
                            this.VoiceAni.Visibility = ViewStates.Visible;
                        }
                        var leftOrRight = holderType == PMHolderType.LeftHolder;
                        // For a left bubble the left drawables are passed, otherwise the right
                        // ones; the same path goes to both Instance and PlayRecFile.
                        AudioPlay.Instance(VoiceAni.Context, VoiceAni, leftOrRight ? Resource.Drawable.voice_left1 : Resource.Drawable.voice_right1, leftOrRight ? Resource.Drawable.play_left : Resource.Drawable.play_right, false, localPath).PlayRecFile(localPath);
                    }
                    else
                    {
                        // A message with no positive PMID plays its local path directly, without a
                        // cache lookup or download.
                        var leftOrRight = holderType == PMHolderType.LeftHolder;
                        AudioPlay.Instance(VoiceAni.Context, VoiceAni, leftOrRight ? Resource.Drawable.voice_left1 : Resource.Drawable.voice_right1, leftOrRight ? Resource.Drawable.play_left : Resource.Drawable.play_right, false, amrPath).PlayRecFile(amrPath);
                    }
                }
            }
            catch (Exception)
            {
                // Shows a fixed message, drops the exception details, and restores the icon state
                // in case the failure happened mid-download.
                MsgToast.ShowToast(VoiceAni.Context, "语音加载失败");
                this.LoadingProgress.Visibility = ViewStates.Gone;
                this.VoiceAni.Visibility = ViewStates.Visible;
            }
        }

        public PMHolderType GetHolderType()
        {
            return holderType;
        }

        /// <summary>
        /// Changes only the field; the layout and background chosen in the constructor stay as they
        /// are.
        /// </summary>
        public void SetHolderType(PMHolderType type)
        {
            holderType = type;
        }

        public override void FindViews(View parent, PMHolderType type)
        {
            VoiceLayout = parent.FindViewById<FrameLayout>(Resource.Id.frameLayout_Voice);
            // LeftHolder gets the left bubble background and any other type gets the right one.
            VoiceLayout.SetBackgroundResource(type == PMHolderType.LeftHolder ? Resource.Drawable.dilog_bg_left : Resource.Drawable.dilog_bg_right);
            VoiceAni = parent.FindViewById<ImageView>(Resource.Id.imageView_Voice);
            VoiceLengthText = parent.FindViewById<TextView>(Resource.Id.textView_Volume);
            ReadFlagImage = parent.FindViewById<ImageView>(Resource.Id.image_read_flag);
            LoadingProgress = parent.FindViewById<ProgressBar>(Resource.Id.voice_loading);
        }

        public void VoiceLayoutClick()
        {
            // Marks the message read, in memory and through PMBL, before playback starts, so a
            // failed playback still leaves it marked read.
            if (holderType == PMHolderType.LeftHolder && ReadFlagImage.Visibility == ViewStates.Visible)
            {
                ReadFlagImage.Visibility = ViewStates.Gone;
                CurPM.IsReaded = true;
                PMBL.GetInstance().SetIsReaded(CurPM);
            }
            // Not awaited, so this method returns before any download or playback finishes.
            StartPlayVoiceActivity(amrPath);
        }

        public override ContentType GetSubType()
        {
            return ContentType.Voice;//voice
        }
    }
}
