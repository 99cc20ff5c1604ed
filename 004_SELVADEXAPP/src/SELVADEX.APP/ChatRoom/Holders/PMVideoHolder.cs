/*
 * Shows a video message as a thumbnail over a VideoView. SetValue loads the thumbnail and points
 * the VideoView at the video, using remote addresses and falling back to local ones when the
 * remote ones are empty. Playback starts only on a click on the video view, which hides the
 * thumbnail. When playback completes, the thumbnail is shown again and the video is hidden.
 */
using Android.Content;
using Android.Media;
using Android.Net;
using Android.Views;
using Android.Widget;
using BasedComs.Droid;
using BasedComs.Droid.Managers;
using JG.AppCore;
using System;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class PMVideoHolder : PMSubHolder
    {
        public PMHolderType holderType;
        public FrameLayout videoLayout;
        public VideoView videoView;
        public Context _context;
        public ImageView thumbImageView;

        private View _view;

        public PMVideoHolder(Context context, PMHolderType type)
        {
            this._context = context;
            var flater = LayoutInflater.From(context);
            holderType = type;
            _view = flater.Inflate(Resource.Layout.pm_listview_item_videocontent, null);
            this.FindViews(_view, type);
        }

        public override ContentType GetSubType()
        {
            return ContentType.Video;//video
        }

        public override View View
        {
            get { return _view; }
            set { _view = value; }
        }

        public override void FindViews(View parent, PMHolderType type)
        {
            videoLayout = parent.FindViewById<FrameLayout>(Resource.Id.videolayout);
            videoView = parent.FindViewById<VideoView>(Resource.Id.videoView);
            // Attached in FindViews, which the constructor calls once, so each holder has a single
            // click subscription.
            videoView.Click += videoViewClick;
            thumbImageView = parent.FindViewById<ImageView>(Resource.Id.thumbimg);
        }

        public override void SetValue(PM pm)
        {
            base.SetValue(pm);
            // Expects PMContent to be a VideoContent; any other content type makes this cast
            // throw, and nothing here catches it.
            var videoContent = (VideoContent)pm.PMContent;
            // Uses LocalThumbUrl whenever ThumbImg is null or empty.
            ImageLoaderManager.Instance().LoadSmallPic(thumbImageView, string.IsNullOrEmpty(videoContent.ThumbImg) ? videoContent.LocalThumbUrl : videoContent.ThumbImg);
            string url = "";
            // Same rule for the video itself: the remote DataUrl is used unless it is null or
            // empty, then LocalDataUrl.
            if (string.IsNullOrEmpty(videoContent.DataUrl))
                url = videoContent.LocalDataUrl;
            else
                url = videoContent.DataUrl;

            var uri = Android.Net.Uri.Parse(url);
            // Only sets the source; nothing plays until LayoutClick.
            videoView.SetVideoURI(uri);
            videoView.RequestFocus();

            videoView.Completion += completed;
        }

        void completed(object sender, System.EventArgs e)
        {
            thumbImageView.Visibility = ViewStates.Visible;
            videoView.Visibility = ViewStates.Gone;
        }

        public void videoViewClick(object sender, System.EventArgs e)
        {
            LayoutClick();
        }

        public void LayoutClick()
        {
            // A click while the video is already playing does nothing; there is no pause or
            // restart.
            if (!videoView.IsPlaying)
            {
                thumbImageView.Visibility = ViewStates.Gone;
                videoView.Visibility = ViewStates.Visible;
                videoView.Start();
                videoView.RequestFocus();
            }
        }
    }
}
