/*
 * Loads the large version of an image for one photo browser page in the background, and shows it
 * only if the page still belongs to this task. RunInBackground returns a Task<Bitmap> rather than
 * a bitmap, and OnPostExecute awaits that task. A page's PhotoView is tied to its task through a
 * LoadedDrawable placeholder, which GetAsyncScanBitmapTask reads back from the view. A finished
 * bitmap is also put into the shared LruCache under the requested path.
 */
using System;
using System.Threading.Tasks;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Util;
using Android.Views;
using Android.Widget;
using JG.AppCore;
using SELVADEX.BL;
using UK.CO.Senab.Photoview;

namespace SELVADEX.APP
{
	/// <summary>
	/// 描述：扫描图片异步下载器
	/// </summary>
	class AsyncScanBitmapTask : AsyncTask<string, Java.Lang.Void, Task<Bitmap>>
	{
        /// <summary>
        /// Held weakly so that a pending load does not keep a discarded view alive.
        /// </summary>
        private System.WeakReference<PhotoView> imageViewReference;
        /// <summary>
        /// Set in RunInBackground, so it is null until the work starts; the adapter compares it
        /// with a new path to decide whether to cancel this task.
        /// </summary>
        public string path;
        LruCache imageCaches;
        private ViewPageHolder pageHolder;
        public AsyncScanBitmapTask(ViewPageHolder pageHolder, LruCache imageCaches)
		{
			this.imageViewReference = new System.WeakReference<PhotoView>(pageHolder.PhotoView); ;
            this.imageCaches = imageCaches;
            this.pageHolder = pageHolder;
        }

        public static AsyncScanBitmapTask GetAsyncScanBitmapTask(PhotoView imageView) {
            if (imageView == null) return null;
            var dwable = imageView.Drawable;
            if (dwable is LoadedDrawable<AsyncScanBitmapTask>) {
                var drawable = dwable as LoadedDrawable<AsyncScanBitmapTask>;
                return drawable.GetLoadImageTask();
            }
            return null;
        }
        /// <summary>
        /// Only the first parameter is used, and it is always loaded at size 2.
        /// </summary>
        protected override async Task<Bitmap> RunInBackground(params string[] @params)
        {
            path = @params[0];
            if (!string.IsNullOrEmpty(path))
            {
                var bitmap = await GetBitMapByUrlAsync(path,2);
                return bitmap;
            }
            else
            {
                return null;
            }
        }

		private async Task<Bitmap> GetBitMapByUrlAsync(string fileName, int imageSize)
		{
            if (!string.IsNullOrEmpty(fileName))
            {
                // Size 2 means the large variant: the name is mapped through
                // AttachmentBL.GetLargeFileName before fetching.
                if (imageSize == 2)
                {
                    fileName = AttachmentBL.GetLargeFileName(fileName);
                }
                var task = new AttachmentBL().GetAttachmentAsync(fileName, AttachmentTypeEnum.SysFile);
                string filePath = await task;
                Java.IO.File webFile = new Java.IO.File(filePath);
                Bitmap bitmap = null;

                // A returned path that does not exist on disk yields a null bitmap instead of an
                // exception.
                if (webFile.Exists())
                {
                    bitmap = BitmapFactory.DecodeFile(filePath);
                }

                return bitmap;
            }
            return null;
        }

        protected override async void OnPostExecute(Task<Bitmap> result)
        {
            if (this.IsCancelled)
            {
                return;
            }

            if (imageViewReference == null)
            {
                return;
            }
            if (result == null)
            {
                return;
            }
            Bitmap bitmap;
            try
            {
                // Any failure of the load is caught here, and the page is left as it is.
                bitmap = await result;
            }
            catch (Exception)
            {
                return;
            }
            PhotoView imageView;
            imageViewReference.TryGetTarget(out imageView);
            var asyncScanBitmapTask = AsyncScanBitmapTask.GetAsyncScanBitmapTask(imageView);
            // The view may since have been bound to another task, or its weak target may have been
            // collected; GetAsyncScanBitmapTask then returns that other task or null, and this
            // result is dropped. Setting the bitmap also replaces the placeholder, so afterwards
            // the view points at no task.
            if (this == asyncScanBitmapTask)
            {
                pageHolder.PhotoView.SetImageBitmap(bitmap);
                pageHolder.Progress.Visibility = ViewStates.Gone;
                if (bitmap != null)
                {
                    // Only non-null bitmaps are cached, keyed by the unmapped path passed to
                    // Execute, not the large file name.
                    imageCaches.Put(path, bitmap);
                }
            }
        }
	}


}
