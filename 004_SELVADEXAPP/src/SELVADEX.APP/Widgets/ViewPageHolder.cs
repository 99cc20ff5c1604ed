/*
 * Holds the view for one pager page: a PhotoView filling a RelativeLayout, with a centered
 * progress spinner on top. SetValue loads an item only when its DefaultPath differs from the one
 * already shown. A local path is decoded directly. A URL shows the spinner, loads DefaultPath as a
 * small picture, and then requests LargeUrl through the Universal Image Loader with this holder as
 * listener. OnLoadingComplete hides the spinner and shows the bitmap. LoadBigImg follows a
 * two-stage path driven by isSecondRequest: it shows one bitmap, requests the large image, and
 * later only replaces the image.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Com.Nostra13.Universalimageloader.Core;
using Com.Nostra13.Universalimageloader.Core.Assist;
using System;
using BasedComs.Droid.Managers;
using SELVADEX.BL;
using UK.CO.Senab.Photoview;

namespace SELVADEX.APP
{
    internal class ViewPageHolder : Java.Lang.Object, IImageLoadingListener
    {
        public string DataUrl { get; set; }

        public string LargeImgUrl { get; set; }

        public ProgressBar Progress;  

        public RelativeLayout RelativeLayout;

        public PhotoView PhotoView;

        //是否为第二次网络请求加载
        bool isSecondRequest =false;

        public ViewPageHolder(Context context)
        {
           // The RelativeLayout is the page's root view, and every child is created here in code.
           RelativeLayout = new RelativeLayout(context);

          
            PhotoView = new PhotoView(RelativeLayout.Context);
            // The photo fills the parent (-1); the spinner wraps its content (-2), is centered,
            // and stays hidden until a URL load starts.
            RelativeLayout.LayoutParams param = new RelativeLayout.LayoutParams(-1, - 1);
            PhotoView.LayoutParameters = param;
            RelativeLayout.AddView(PhotoView);


            Progress = new ProgressBar(RelativeLayout.Context);
            RelativeLayout.LayoutParams iconParams = new RelativeLayout.LayoutParams(-2, -2);
            iconParams.AddRule(LayoutRules.CenterInParent);
            Progress.LayoutParameters = iconParams;
            Progress.Visibility = ViewStates.Gone;
            RelativeLayout.AddView(Progress);
            
        }

        public void SetValue(ScanItem item)
        {
            // Items without a DefaultPath are ignored, so the holder keeps whatever it showed
            // before.
            if(string.IsNullOrEmpty(item.DefaultPath))
              return;

            // Rebinding the holder to the same path skips the reload entirely.
            if (!item.DefaultPath.Equals(DataUrl))
            {
                DataUrl = item.DefaultPath;
                if (item.DataType == PhotoBrowserType.HttpUrl)
                {
                    //此处解决异步加载时显示最后一张
                    Progress.Visibility = ViewStates.Visible;

                    //此处赋值初始化第二次 网络请求地址 此处赋值的第二次网络请求地址 主要用于用户实际体验
                    LargeImgUrl = item.LargeUrl;

                    //判断是否为第二次请求
                    if (string.IsNullOrEmpty(LargeImgUrl))
                        isSecondRequest = true;
                    else
                        isSecondRequest = false;

                    // The view's Tag records which URL this page is currently loading.
                    PhotoView.Tag = DataUrl;

                    //普通用户访问用于查看小图 DataUrl 为Small_img
                    ImageLoaderManager.Instance().LoadSmallPic(PhotoView,  DataUrl);

                    // The error drawable covers an empty URI, the loading stub and failure;
                    // results are cached in memory and on disk, and RGB_565 uses 2 bytes per pixel
                    // and no alpha channel.
                    DisplayImageOptions options = new DisplayImageOptions.Builder()
                    .ShowImageForEmptyUri(Resource.Drawable.default_error)
                    .ShowStubImage(Resource.Drawable.default_error)
                    .ShowImageOnFail(Resource.Drawable.default_error)
                    .CacheInMemory(true)
                    .CacheOnDisc(true)
                    .BitmapConfig(Bitmap.Config.Rgb565)
                    .Build();

                    //此处无网络条件下也能使用
                    ImageLoader.Instance.LoadImage(LargeImgUrl, options, this);
                }

                //如果为本地图片
                else if (item.DataType == PhotoBrowserType.LocalPath)
                {
                    // Local images are decoded at the MIDDLE size on the calling thread and set
                    // straight away, with no spinner.
                    var bitmap = BitmapUtil.GetUriBitmap(PhotoView.Context, DataUrl, AttachmentImageType.MIDDLE);
                    PhotoView.SetImageBitmap(bitmap);
                }
            }
        }


        void LoadBigImg(Bitmap bitmap)
        {
            AppUtil.RunActionOnUIThread(RelativeLayout, () =>
            {
                try
                {
                    #region 判断是否为第二次请求  如果为空则为第二请求 并且加载地址为Url 加载大图

                    //此处用于加载LargeUrl 的图
                    if (!isSecondRequest)
                    {

                        // First stage: show this bitmap, mark the next result as final, point Tag
                        // at LargeImgUrl and request it with the same options.
                        PhotoView.SetImageBitmap(bitmap);

                        //赋值第二次请求网络地址
                        isSecondRequest = true;

                        PhotoView.Tag = LargeImgUrl;

                        DisplayImageOptions options = new DisplayImageOptions.Builder()
                    .ShowImageForEmptyUri(Resource.Drawable.default_error)
                    .ShowStubImage(Resource.Drawable.default_error)
                    .ShowImageOnFail(Resource.Drawable.default_error)
                    .CacheInMemory(true)
                    .CacheOnDisc(true)
                    .BitmapConfig(Bitmap.Config.Rgb565)
                    .Build();

                        //此处无网络条件下也能使用
                        ImageLoader.Instance.LoadImage(LargeImgUrl, options, this);
                    }

                    //加载Url 的图
                    else
                    {
                        // Final stage: hide the spinner, and replace the image only when a bitmap
                        // arrived.
                        Progress.Visibility = ViewStates.Gone;
                        if (bitmap != null)
                            PhotoView.SetImageBitmap(bitmap);
                    }
                    #endregion
                }
                catch (Exception)
                {
                    // Any exception in either stage becomes a short toast instead of propagating.
                    BasedComs.Droid.ToolTips.MsgToast.ShowToast(RelativeLayout.Context, "加载图片失败", ToastLength.Short);
                }

            });
        }

        public void OnLoadingCancelled(string p0, View p1)
        {
           
        }

        public void OnLoadingComplete(string p0, View p1, Bitmap p2)
        {
            // The spinner is hidden even when no bitmap is delivered; the cancelled, failed and
            // started callbacks do nothing.
            Progress.Visibility = ViewStates.Gone;
            if (p2 != null)
                PhotoView.SetImageBitmap(p2);
        }

        public void OnLoadingFailed(string p0, View p1, FailReason p2)
        {
           
        }

        public void OnLoadingStarted(string p0, View p1)
        {
          
        }
    }
}
