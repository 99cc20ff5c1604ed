/*
 * Binds an info-type message to a list item: a description text, a grid of image thumbnails and an
 * optional forwarded-content card. The constructor inflates the layout and caches its views
 * through FindViews. SetValue then runs for each message bound to this view and keeps one grid
 * adapter, replacing its data only when the thumbnail list changes. The forwarded card comes from
 * a ViewStub that is inflated the first time a message carries forwarded content and is only shown
 * or hidden after that. thumTitle being non-null marks that inflation has happened, and tapping
 * the card opens the forwarded target of the message held at tap time.
 */
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.Managers;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;

namespace SELVADEX.APP
{
    public class PMInfoContentHolder : PMSubHolder
    {
        public TextView Content { get; set; }

        public UxGridView ImgAttempGrid { get; set; }

        public RelativeLayout InfoAttachContainer { get; set; }

        private View _view;
        /// <summary>
        /// Null until the first message with images arrives, then reused for every later message;
        /// the null-conditional calls below cover the time before it exists.
        /// </summary>
        private GridViewImageAdapter adapter;

        public override View View
        {
            get { return _view; }
            set { _view = value; }
        }

        public PMInfoContentHolder(Context context, PMHolderType type)
        {
            var flater = LayoutInflater.From(context);
            _view = flater.Inflate(Resource.Layout.pm_listview_item_infocontent, null);
            this.FindViews(_view, type);
        }

        public override void FindViews(View parent, PMHolderType type)
        {
            Content = parent.FindViewById<TextView>(Resource.Id.infocontent_Content);
            ImgAttempGrid = parent.FindViewById<UxGridView>(Resource.Id.att_grid);
            InfoAttachContainer = parent.FindViewById<RelativeLayout>(Resource.Id.att_container);
        }

        public override void SetValue(PM pm)
        {
            base.SetValue(pm);
            if (pm.PMContent != null && pm.PMContent is InfoContent)
            {
                var infoContent = (InfoContent)pm.PMContent;
                Content.Text = infoContent.Desc;
                // Runs before the image handling so a card left from an earlier message is hidden
                // or refilled for this one.
                SetForwordContent(pm.PMContent);
                // A null list and an empty list are treated the same: the grid is hidden and the
                // adapter is emptied so images from an earlier message cannot reappear.
                if (infoContent.ImageList == null || !infoContent.ImageList.Any())
                {
                    ImgAttempGrid.Visibility = ViewStates.Gone;
                    adapter?.ChangeDatas(null);
                }
                else
                {
                    ImgAttempGrid.Visibility = ViewStates.Visible;

                    // Only the ThumbImg of each image reaches the adapter, not the full image
                    // entries.
                    var imageList = infoContent.ImageList
                        .Select(n => n.ThumbImg).ToList();
                    if (adapter != null)
                    {
                        // Skips resetting the adapter when the same thumbnails are bound again,
                        // for example when this message's row is rebound during scrolling.
                        if (!adapter.IsDataSame(imageList))
                            adapter.ChangeDatas(imageList);
                    }
                    else
                    {
                        adapter = new GridViewImageAdapter(ImgAttempGrid.Context, imageList,70);
                        ImgAttempGrid.Adapter = adapter;
                    }
                }
            }
            else
            {
                // Content that is null or not an InfoContent clears the text and empties the grid
                // adapter.
                Content.Text = "";
                adapter?.ChangeDatas(null);
            }
        }

        /// <summary>
        /// These four fields stay null until the forwarded-content stub has been inflated.
        /// </summary>
        RelativeLayout thumbRoot;
        TextView thumTitle;
        TextView thumDesc;
        ImageView thumImg;

        private void SetForwordContent(BaseContent baseContent)
        {
            var infoContent = (InfoContent)baseContent;
            if (infoContent.ForwordContent != null)
            {
                // A ViewStub can be inflated only once and then leaves the hierarchy, so this
                // block must run a single time, guarded by thumTitle.
                if (thumTitle == null)
                {
                    var stub = _view.FindViewById<ViewStub>(SELVADEX.APP.Resource.Id.forword_content);
                    // Two thirds of the screen width, e.g. 1080 px gives 720 px; it is set on the
                    // stub before Inflate because the inflated view takes over the stub's layout
                    // parameters.
                    int width = _view.Context.Resources.DisplayMetrics.WidthPixels * 2 / 3;
                    var lp = (RelativeLayout.LayoutParams)stub.LayoutParameters;
                    lp.Width = width;
                    stub.LayoutParameters = lp;

                    stub.Inflate();
                    thumbRoot = _view.FindViewById<RelativeLayout>(Resource.Id.t_root);
                    thumbRoot.SetBackgroundResource(Resource.Drawable.bg_gray);
                    // Padding values are raw pixels, not density-scaled.
                    thumbRoot.SetPadding(8, 0, 4, 10);
                    // Subscribed inside the one-time block, so the handler is attached only once
                    // however many messages are bound.
                    thumbRoot.Click += thumbRoot_Click;

                    thumTitle = _view.FindViewById<TextView>(Resource.Id.t_title);
                    thumDesc = _view.FindViewById<TextView>(Resource.Id.t_desc);
                    thumImg = _view.FindViewById<ImageView>(Resource.Id.t_thumimg);
                    var imgLp = (RelativeLayout.LayoutParams)thumImg.LayoutParameters;
                    // The thumbnail is square with a side of one seventh of the screen width, e.g.
                    // 1080 / 7 = 154 px after integer division.
                    imgLp.Width = _view.Context.Resources.DisplayMetrics.WidthPixels / 7;
                    imgLp.Height = _view.Context.Resources.DisplayMetrics.WidthPixels / 7;
                    thumImg.LayoutParameters = imgLp;
                }

                // Made visible again because an earlier message without forwarded content may have
                // hidden it.
                thumbRoot.Visibility = ViewStates.Visible;
                thumTitle.Text = infoContent.ForwordContent.Title;
                thumDesc.Text = infoContent.ForwordContent.Desc;
                ImageLoaderManager.Instance().LoadSmallPic(thumImg, infoContent.ForwordContent.ThumbImg);
            }
            else
            {
                // If the stub was never inflated there is no card to hide.
                if (thumTitle != null)
                {
                    thumbRoot.Visibility = ViewStates.Gone;
                    thumTitle.Text = "";
                    thumDesc.Text = "";
                    // Resource id 0 clears the previous thumbnail from the ImageView.
                    thumImg.SetImageResource(0);
                }
            }
        }

        void thumbRoot_Click(object sender, System.EventArgs e)
        {
            try
            {
                // CurPM is read when the tap happens, so the message bound at that moment decides
                // the target; a content that is not InfoContent throws here and is caught below.
                var infoContent = (InfoContent)CurPM.PMContent;
                var forword = infoContent.ForwordContent;
                if (forword == null) return;

                DoridForwordBL.RunToForwordUrl(_view.Context, forword);
            }
            catch (System.Exception ex)
            {
                // Any failure is shown as an info toast with the exception message instead of
                // propagating out of the click handler.
                MsgToast.Builder(_view.Context).ShowIconToast(ExceptionUtil.GetExceptionMsg(ex), MessageType.Info);
            }
        }

        public override ContentType GetSubType()
        {
            return ContentType.Think;//info
        }
    }
}
