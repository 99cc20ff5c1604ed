using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using SELVADEX.BL;
using Com.Nostra13.Universalimageloader.Core;
using BasedComs.Droid.Managers;
using Com.Nostra13.Universalimageloader.Core.Display;

namespace SELVADEX.APP
{
    public class MisGridFragmentAdapter : BaseAdapter
    {
        private readonly Android.Content.Context _context;
        private readonly LayoutInflater _inflater;
        private int _width;
        /// <summary>
        /// Shared with every AsyncGridSelectBitmapTask this adapter creates and keyed by the
        /// holder's hash code.
        /// </summary>
        Dictionary<int, BitmapCachesItem> HolderBitmapCaches;

        private DisplayImageOptions options;
        public List<ImageItem> ImgPathList { get; set; }
        public MisGridFragmentAdapter(Android.Content.Context context, List<ImageItem> imgPathList)
        {
            _context = context;
            _inflater = LayoutInflater.From(context);
            InitAttr();
            ImgPathList = imgPathList;
            HolderBitmapCaches = new Dictionary<int, BitmapCachesItem>();

            // These options apply to an item's first display. They show a placeholder while
            // loading or for an empty URI and a different image on failure. They cache in memory
            // and on disc, decode as RGB565 (two bytes per pixel instead of four) and fade the
            // image in over 500 ms.
            options = new DisplayImageOptions.Builder()
                .ShowImageForEmptyUri(Resource.Drawable.default_loadimg)
                .ShowStubImage(Resource.Drawable.default_loadimg)
                .ShowImageOnFail(Resource.Drawable.photo_default)
                .CacheInMemory(true)
                .CacheOnDisc(true)
                .BitmapConfig(Bitmap.Config.Rgb565)
                .Displayer(new FadeInBitmapDisplayer(500))
                .Build();
        }

        private void InitAttr()
        {

            // Gives the cell side for four columns separated by five gaps. For example, a 1080 px
            // wide screen with 10 px gaps gives (1080 - 50) / 4 = 257 px, and the integer division
            // drops the remainder.
            _width = (_context.Resources.DisplayMetrics.WidthPixels - _context.Resources.GetDimensionPixelSize(Resource.Dimension.mis_item_distance) * 5) / 4;
        }

        public override int Count
        {
            get { return ImgPathList.Count; }
        }
        /// <summary>
        /// No item object is exposed; callers read ImgPathList by position instead.
        /// </summary>
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }
        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                MultiImageGridViewHolder holder;
                ImageItem item = ImgPathList[position];
                // A new cell gets its image view forced to a _width square with center crop, so
                // photos of any shape fill the grid evenly.
                if (convertView == null)
                {
                    holder = new MultiImageGridViewHolder();
                    convertView = _inflater.Inflate(Resource.Layout.mis_gridview_item, null);
                    holder.GridImagItem = (ImageView)convertView.FindViewById(Resource.Id.GridImagItem);
                    ViewGroup.LayoutParams layoutParams = holder.GridImagItem.LayoutParameters;
                    layoutParams.Width = _width;
                    layoutParams.Height = _width;
                    holder.GridImagItem.LayoutParameters = layoutParams;
                    holder.GridImagItem.SetScaleType(ImageView.ScaleType.CenterCrop);
                    holder.GridImagIsSelect = (ImageView)convertView.FindViewById(Resource.Id.GridImagIsSelect);
                    convertView.Tag = holder;
                }
                else
                {
                    holder = (MultiImageGridViewHolder)convertView.Tag;
                    // A recycled cell first hides the previous item's selection mark; the mark is
                    // set again below for the current item.
                    holder.GridImagIsSelect.Visibility = ViewStates.Gone;
                }
                // Once an item has been shown, the plain LoadSmallPic call is used, so the options
                // above, including the fade, apply only on the first display.
                if (item.IsShowed)
                {
                    ImageLoaderManager.Instance().LoadSmallPic(holder.GridImagItem, string.Format("file://{0}", item.Path));
                }
                else
                {
                    ImageLoaderManager.Instance().LoadImage(holder.GridImagItem,  string.Format("file://{0}", item.Path), options);
                    item.IsShowed = true;
                }
                holder.GridImagIsSelect.Visibility = item.IsSelect ? ViewStates.Visible : ViewStates.Gone;
            }
            catch (Exception)
            {
            }
            // Any exception above is caught without action, and convertView is returned in
            // whatever state it had reached.
            return convertView;
        }

        private void GetBitmapAsyncTask(MultiImageGridViewHolder holder, ImageItem item)
        {
            // The drawable is set before Execute so that the finished task can find itself on the
            // view and know the cell is still its own.
            AsyncGridSelectBitmapTask task = new AsyncGridSelectBitmapTask(_context, HolderBitmapCaches, holder, item.IsSelect);
            LoadedDrawable<AsyncGridSelectBitmapTask> asyncBitmap = new LoadedDrawable<AsyncGridSelectBitmapTask>(task);
            holder.GridImagItem.SetImageDrawable(asyncBitmap);
            task.Execute(new Java.Lang.String(item.Path));
        }
        /// <summary>
        /// Returns false only when a task for the same path is already running on this view. A task
        /// for a different or null path is cancelled and true is returned, and true is also
        /// returned when no task is attached.
        /// </summary>
        bool CancelPotentialLoad(string path, ImageView imageView)
        {
            AsyncGridSelectBitmapTask loadBitmapTask = AsyncGridSelectBitmapTask.GetAsyncBitmapTask(imageView);
            if (loadBitmapTask != null)
            {
                string bitmapData = loadBitmapTask.path;
                if ((bitmapData == null) || (!bitmapData.Equals(path)))
                {
                    loadBitmapTask.Cancel(true);
                }
                else
                {
                    // The same work is already in progress
                    return false;
                }
            }
            // No task associated with the ImageView, or an existing task was
            // cancelled
            return true;
        }
    }
    /// <summary>
    /// Stores one cached thumbnail and its source path for each grid holder.
    /// </summary>
    class BitmapCachesItem
    {
        public Bitmap BitmapCaches;
        public string Pah;
    }
}
