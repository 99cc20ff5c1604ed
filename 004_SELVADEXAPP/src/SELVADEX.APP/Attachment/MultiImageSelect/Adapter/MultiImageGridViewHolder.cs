/*
 * Holds a grid cell's thumbnail and selection-mark views and is stored in the cell's Tag.
 */
using System;
using Android.Widget;

namespace SELVADEX.APP
{
    class MultiImageGridViewHolder : Java.Lang.Object
    {
        public ImageView GridImagItem;
        public ImageView GridImagIsSelect;
    }
}
