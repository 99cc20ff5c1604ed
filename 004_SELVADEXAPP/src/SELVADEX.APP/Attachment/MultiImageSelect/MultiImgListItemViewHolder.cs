/*
 * Keeps a group row's cover image, title and count views in the row's Tag so they are looked up
 * only once.
 */
using System;
using Android.Widget;

namespace SELVADEX.APP
{
    class MultiImgListItemViewHolder : Java.Lang.Object
    {
        public ImageView MultiListImageView { get; set; }
        public TextView MultiListTitleText { get; set; }
        public TextView MultiListCount { get; set; }
    }
}
