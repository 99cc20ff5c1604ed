/*
 * Pager adapter for the photo browser. It creates one ViewPageHolder per ScanItem up front and
 * keeps that list index-aligned with scanEntity.DataList. InstantiateItem adds a holder's layout
 * to the pager, fills it from the matching ScanItem and registers the adapter for taps, and a tap
 * closes the activity. DeleteItem removes an image through MISBL and then from both lists.
 * GetItemPosition answering PositionNone makes the pager rebuild every page after
 * NotifyDataSetChanged. SaveImgToLocal writes a page's loaded bitmap to storage.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using BasedComs.Droid.ToolTips;
using JG.AppCore;
using SELVADEX.BL;
using UK.CO.Senab.Photoview;
using System.Threading.Tasks;

namespace SELVADEX.APP
{
    public class PhotoBrowserAdapter : PagerAdapter, PhotoViewAttacher.IOnPhotoTapListener
    {
        private readonly Activity _activity;
        private List<ViewPageHolder> _viewPageHolders;
        ScanEntity scanEntity;
        public PhotoBrowserAdapter(Activity activity, ScanEntity data)
        {
            this._activity = activity;
            this.scanEntity = data;
            // Holders are built eagerly to match DataList's count, so later removals must go
            // through DeleteItem to keep both lists aligned.
            InitViews(scanEntity.DataList.Count);
        }

        private void InitViews(int count)
        {
            _viewPageHolders = new List<ViewPageHolder>();

            for (int i = 0; i < count; i++)
            {
                _viewPageHolders.Add(new ViewPageHolder(_activity));
            }
        }

        /// <summary>
        /// 删除项
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public bool DeleteItem(int position)
        {
            if (position >= 0 && position < scanEntity.DataList.Count)
            {
                // Deletion is tried by the thumbnail path first and, if that fails, by the large
                // URL.
                bool delSucc = MISBL.GetInstance().DeleImgItem(scanEntity.DataList[position].DefaultPath);
                if (!delSucc)
                {
                    delSucc = MISBL.GetInstance().DeleImgItem(scanEntity.DataList[position].LargeUrl);
                }

                if (delSucc)
                {
                    //从数据源中移除
                    scanEntity.DataList.RemoveAt(position);
                    // Both lists drop the same index, so holder i still belongs to item i.
                    _viewPageHolders.RemoveAt(position);
                }
                else
                {
                    // A failed delete throws and nothing is removed from either list.
                    throw new OperationException("删除图片失败!");
                }
            }

            // The result tells whether pages remain. With 3 items, deleting position 1 leaves 2
            // and returns true, while deleting the last remaining item returns false without
            // notifying. An out-of-range position deletes nothing but still returns true when the
            // list is non-empty.
            if (scanEntity.DataList.Count > 0)
            {
                NotifyDataSetChanged();
                return true;
            }
            return false;
        }

        public override int GetItemPosition(Java.Lang.Object @object)
        {
            // Reporting every page as gone forces the pager to destroy and re-instantiate its
            // pages, which is how a deletion becomes visible.
            return PositionNone;
        }
        public override int Count
        {
            get
            {
                return scanEntity.DataList.Count;
            }
        }

        /// <summary>
        /// Returns false when the view's current task already loads the same path, so no new load
        /// is needed. A task whose path differs or is still null is cancelled and true is returned;
        /// true is also returned when no task is attached.
        /// </summary>
        private bool IsCancelPotentialLoad(string path, PhotoView imageView)
        {
            if (AsyncScanBitmapTask.GetAsyncScanBitmapTask(imageView) is AsyncScanBitmapTask asyncImageLoadTask)
            {
                string loadPath = asyncImageLoadTask.path;
                if (loadPath == null || !loadPath.Equals(path))
                {
                    asyncImageLoadTask.Cancel(true);
                }
                else
                {
                    return false;
                }
            }
            return true;
        }


        public override Java.Lang.Object InstantiateItem(View container, int position)
        {
            ((ViewPager)container).AddView(_viewPageHolders[position].RelativeLayout, 0);
            // The holder's layout is the page key returned below, which IsViewFromObject compares
            // by reference.
            _viewPageHolders[position].SetValue(scanEntity.DataList[position]);
            _viewPageHolders[position].PhotoView.SetOnPhotoTapListener(this);
            return _viewPageHolders[position].RelativeLayout;
        }

        public string SaveImgToLocal(int position)
        {
            // Only a BitmapDrawable means the image has loaded; a placeholder or an empty view
            // gives null, and the method throws instead of saving.
            var drawable = _viewPageHolders[position].PhotoView.Drawable as Android.Graphics.Drawables.BitmapDrawable;
            if (drawable == null)
            {
                throw new OperationException("图片尚未加载完成!");
            }
            var bitmap = drawable.Bitmap;
            return FileUtil.SaveToSdCard(bitmap, _activity);
        }

        private async void DisplayImageAsync(ProgressBar progress, Context context, string fileName, PhotoView photoView, PhotoBrowserType imageType)
        {
            try
            {
                // For remote images, a local copy found by GetLocalMD5FileName is decoded
                // directly; otherwise both sizes are fetched.
                if (imageType == PhotoBrowserType.HttpUrl)
                {
                    AttachmentBL bl = new AttachmentBL();
                    string filePath = bl.GetLocalMD5FileName(fileName, AttachmentTypeEnum.SysFile, "");
                    if (string.IsNullOrEmpty(filePath))
                    {
                        progress.Visibility = ViewStates.Visible;
                        //先显示小图再显示大图
                        ShowPathBitmapAsync(context, fileName, photoView, 1);
                        // The size-1 call is not awaited, so it runs alongside the size-2 call;
                        // only the large load is awaited before the finally block hides the
                        // progress bar.
                        var task = ShowPathBitmapAsync(context, fileName, photoView,2);
                        await task;
                    }
                    else
                    {
                        var bitmap = Android.Graphics.BitmapFactory.DecodeFile(filePath);
                        if (bitmap != null)
                        {
                            photoView.SetImageBitmap(bitmap);
                        }
                    }
                }
                if (imageType == PhotoBrowserType.LocalPath)
                {
                    // Local paths are decoded through BitmapUtil without any download.
                    var bitmap = BitmapUtil.GetUriBitmap(context, fileName, AttachmentImageType.Android);
                    if (bitmap != null)
                    {
                        photoView.SetImageBitmap(bitmap);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from either branch become an info toast; the progress bar is hidden in
                // every case.
                MsgToast.Builder(photoView.Context).ShowIconToast(ex.GetExceptionMsg(), BasedComs.Droid.ToolTips.MessageType.Info);
            }
            finally
            {
                progress.Visibility = ViewStates.Gone;
            }

        }

        private async Task ShowPathBitmapAsync(Context context, string fileName, PhotoView photoView, int imageSize = 1)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                if (imageSize == 2)
                {
                    fileName = AttachmentBL.GetLargeFileName(fileName);
                }
                var task = new AttachmentBL().GetAttachmentAsync(fileName, AttachmentTypeEnum.SysFile);
                string filePath = await task;
                Java.IO.File webFile = new Java.IO.File(filePath);
                Android.Graphics.Bitmap bitmap = null;
                if (webFile.Exists())
                {
                    bitmap = Android.Graphics.BitmapFactory.DecodeFile(filePath);
                }

                if (bitmap != null)
                {
                    // The view is updated through RunOnUiThread, which requires context to be an
                    // Activity; the cast throws otherwise.
                    lock (photoView)
                    {
                        ((Activity)context).RunOnUiThread(() => {
                            photoView.SetImageBitmap(bitmap);
                        });
                    }
                }
            }
        }

        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            return view == @object;
        }

        public override void DestroyItem(View container, int position, Java.Lang.Object @object)
        {
            ((ViewPager)container).RemoveView((View)@object);
        }


        private void RecycleImageBitmap(PhotoView photoView)
        {
        }

        public void DestoryImageBitmaps()
        {
        }

        public void OnPhotoTap(View p0, float p1, float p2)
        {
            // A tap on any page closes the browser.
            _activity.Finish();
        }
    }
}
