/*
 * Decodes a thumbnail for one grid cell on a background thread and shows it only if the cell still
 * belongs to this task. The adapter wraps the task in a LoadedDrawable and sets it on the cell's
 * ImageView. OnPostExecute reads that drawable back through GetAsyncBitmapTask and compares it
 * with itself, so a recycled cell that now points to another task is left alone. A displayed
 * result is also stored in the shared dictionary, keyed by the holder's hash code.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Runtime;

namespace SELVADEX.APP
{
    /**
 * 从获取等比例缩略图图异步任务类
 */
    class AsyncGridSelectBitmapTask : AsyncTask<string, Java.Lang.Void, Bitmap>
    {
        private Context context;
        private ImageView imageViewShow;
        private ImageView isSelectedView;
        private Boolean isSelected;
        public string path;
        /// <summary>
        /// Held weakly so that a pending task does not keep the view alive; if the view has been
        /// collected, TryGetTarget yields null and the task updates nothing.
        /// </summary>
        private WeakReference<ImageView> imageViewReference;
        private Dictionary<int, BitmapCachesItem> HolderBitmapCaches;
        private int holderHashCode;

        public AsyncGridSelectBitmapTask(Context context, Dictionary<int, BitmapCachesItem> HolderBitmapCaches, MultiImageGridViewHolder holder,
                bool isSelected)
        {
            this.HolderBitmapCaches = HolderBitmapCaches;
            // The cache key is the holder's hash code, not the position, so there is one entry for
            // each reused holder.
            holderHashCode = holder.GetHashCode();
            this.context = context;
            imageViewShow = holder.GridImagItem;
            isSelectedView = holder.GridImagIsSelect;
            this.isSelected = isSelected;
            imageViewReference= new WeakReference<ImageView>(imageViewShow);
        }

        protected override Bitmap RunInBackground(params string[] paramStrs)
        {
            // path is recorded even when it is empty, so that CancelPotentialLoad can compare it
            // with a new request.
            path = paramStrs[0];
            // An empty path produces a null bitmap, which clears the cell image when it is shown.
            if (!string.IsNullOrEmpty(paramStrs[0]))
            {
                //按等比例压缩图片
                return BitmapUtil.GetCorrectedThumbnailBitmap(context, paramStrs[0], 150, 150, 100);
            }
            return null;
        }
        protected override void OnPostExecute(Bitmap result)
        {
            // A cancelled task drops its bitmap, and nothing is drawn or cached.
            if (IsCancelled)
            {
                result = null;
            }
            else if (imageViewReference != null)
            {
                ImageView imageView;
                imageViewReference.TryGetTarget(out imageView);

                AsyncGridSelectBitmapTask bitmapWorkTask = GetAsyncBitmapTask(imageView);
                // Only the task still attached to the view may update it; an older task for a
                // recycled cell finds a different task, or none, and does nothing.
                if (this == bitmapWorkTask)
                {
                    imageViewShow.SetImageBitmap(result);
                    isSelectedView.Visibility = isSelected ? ViewStates.Visible : ViewStates.Gone;
                    // An existing entry is overwritten in place, otherwise one is added, so the
                    // dictionary holds at most one bitmap per holder.
                    if (HolderBitmapCaches.ContainsKey(holderHashCode))
                    {
                        HolderBitmapCaches[holderHashCode].BitmapCaches = result;
                        HolderBitmapCaches[holderHashCode].Pah = path;
                    }
                    else
                    {
                        BitmapCachesItem item = new BitmapCachesItem() { BitmapCaches = result, Pah = path };
                        HolderBitmapCaches.Add(holderHashCode, item);
                    }
                }
            }
            base.OnPostExecute(result);
        }
        /// <summary>
        /// Returns null for a null view or for any drawable that is not a LoadedDrawable of this
        /// task type.
        /// </summary>
        public static AsyncGridSelectBitmapTask GetAsyncBitmapTask(ImageView imageView)
        {
            if (imageView != null)
            {
                Drawable drawable = imageView.Drawable;
                if (drawable is LoadedDrawable<AsyncGridSelectBitmapTask>)
                {
                    LoadedDrawable<AsyncGridSelectBitmapTask> loadedDrawable = (LoadedDrawable<AsyncGridSelectBitmapTask>)drawable;
                    return loadedDrawable.GetLoadImageTask();
                }
            }
            return null;
        }
    }
}
