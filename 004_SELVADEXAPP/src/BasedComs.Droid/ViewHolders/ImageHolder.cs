/*
 * Loads an image URL into an ImageView through Universal Image Loader, skipping the reload when
 * the same URL was last shown. Subclasses supply the ImageView; Load falls back to a placeholder
 * for blank URLs.
 */
using System;
using Android.Widget;
using Com.Nostra13.Universalimageloader.Core;
using Android.Views;
using Android.Graphics;

namespace BasedComs.Droid.ViewHolders
{
    public class ImageHolder: Java.Lang.Object
    {
        /// <summary>
        /// Not assigned here; subclasses must set it before Load is called.
        /// </summary>
        protected ImageView headImg;
        /// <summary>
        /// Holds the last URL handed to the loader. It is null before the first load and reset to
        /// "" after a blank URL.
        /// </summary>
        protected string imgUrl;
        public void Load(string url, int loadingRes, int failedRes)
        {
            // Null, empty or whitespace-only URLs show the loading image directly and clear
            // imgUrl, so the next real URL is always loaded.
            if (string.IsNullOrEmpty(url) || string.IsNullOrEmpty(url.Trim()))
            {
                headImg.SetImageResource(loadingRes);
                imgUrl = "";
                return;
            }
            // A URL equal to the last one is skipped entirely. The first call always loads,
            // because imgUrl is null or "" at that point.
            if (!url.Equals(imgUrl))
            {
                imgUrl = url;
                // Caches in memory and on disk and decodes as RGB_565, which uses 2 bytes per
                // pixel instead of 4 for ARGB_8888. The loading image stands in for empty URIs and
                // while loading, and the failure image is shown on error.
                DisplayImageOptions option = new DisplayImageOptions.Builder()
                    .ShowImageForEmptyUri(loadingRes)
                    .ShowStubImage(loadingRes)
                    .ShowImageOnFail(failedRes)
                    .CacheInMemory(true)
                    .CacheOnDisc(true)
                    .BitmapConfig(Bitmap.Config.Rgb565)
                    .Build();
                ImageLoader.Instance.DisplayImage(url, headImg, option);
            }
        }


    }
}
