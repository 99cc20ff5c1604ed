/*
 * Shows an info item's image attachments as a grid of thumbnails. FindViewIds must run before
 * SetValues or ClearContent, because both use the grid it looks up. When the item has images,
 * SetValues shows the grid, feeds it the thumbnail URLs and sets a click listener for those
 * images. Otherwise it hides the grid and empties the adapter. One adapter is created and then
 * reused, so a recycled holder only swaps its data.
 */
using System;
using System.Linq;

using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace SELVADEX.APP
{
    public class InfoAttachHolder : Java.Lang.Object, IInfoHolder
    {

        private View _view;
        public UxGridView ImgAttempGrid { get; set; }

        public View View
        {
            get
            {
                return _view;
            }

            set
            {
                _view = value;
            }
        }

        public void FindViewIds(View view)
        {
            ImgAttempGrid = view.FindViewById<UxGridView>(Resource.Id.ImgAttempGrid);
        }

        /// <summary>
        /// Created on the first SetValues call that has images, then kept; later calls refill it
        /// through ChangeDatas rather than building a new adapter.
        /// </summary>
        GridViewImageAdapter adapter;
        public void SetValues(SELVADEX.BL.Info info, Android.Content.Context context)
        {

            if (info.InfoContent.ImageList != null && info.InfoContent.ImageList.Any())
            {
                ImgAttempGrid.Visibility = ViewStates.Visible;
                var imgUrlList = info.InfoContent.ImageList.Select(n => n.ThumbImg).ToList();
                if (adapter != null)
                {
                    adapter.ChangeDatas(imgUrlList);
                }
                else
                {
                    adapter = new GridViewImageAdapter(context, imgUrlList, 70);
                    ImgAttempGrid.Adapter = adapter;
                }
                // Replaced on every call so that taps open the images of the item just bound, not
                // those of an earlier item shown by this recycled holder.
                ImgAttempGrid.OnItemClickListener = new ImageAdapterItemClick(context, info.InfoContent.ImageList.SubTypeToParentType<SELVADEX.BL.ImageContent, SELVADEX.BL.BaseContent>(), ActivityValue.ImgScanActionList, PhotoBrowserType.HttpUrl);

            }
            else {
                ImgAttempGrid.Visibility = ViewStates.Gone;
                if (adapter != null)
                {
                    // Empties the old thumbnails so a later reuse that shows the grid again does
                    // not briefly show another item's images.
                    adapter.ChangeDatas(null);
                }
            }
                
           

        }

        InfoViewType IInfoHolder.GetViewType()
        {
            return InfoViewType.AttachViewType;
        }

        public void ClearContent() {
            if (adapter != null) {
                adapter.ChangeDatas(null);
            }
        }
    }
}
