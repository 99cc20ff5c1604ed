/*
 * Wraps the Universal Image Loader singleton so views load images with preset display options. One
 * lazily created instance caches the option sets for avatars and small pictures, each built on
 * first request through a shared builder method; the overloads that take a resource id build fresh
 * options on every call instead. Every load ends in ImageLoader.Instance.DisplayImage with the
 * URL, the target view and the chosen options.
 */
using Android.Graphics;

using Com.Nostra13.Universalimageloader.Core;

namespace BasedComs.Droid.Managers
{
    public class ImageLoaderManager
    {
        /// <summary>
        /// Created on the first Instance() call and returned unchanged on every later call.
        /// </summary>
        static ImageLoaderManager _instance;
        DisplayImageOptions avatarOptions;
        DisplayImageOptions smallOptions;
        DisplayImageOptions bigOptions;
        public static ImageLoaderManager Instance()
        {
            if (_instance == null)
            {
                _instance = new ImageLoaderManager();
            }
            return _instance;
        }
        /// <summary>
        /// Read only when an option set is built, so changing it later does not affect avatar or
        /// small options already cached.
        /// </summary>
        public Bitmap.Config DefaultBitmapConfig = Bitmap.Config.Rgb565;

        DisplayImageOptions GetDetaultOptions(int defaultId, int failId, Bitmap.Config confg)
        {
            // The default image shows both for an empty or null URI and as the placeholder while
            // loading, the fail image shows when loading fails, and results are kept in memory and
            // disk caches.
            var options = new DisplayImageOptions.Builder()
                        .ShowImageForEmptyUri(defaultId)
                        .ShowStubImage(defaultId)
                        .ShowImageOnFail(failId)
                        .CacheInMemory(true)
                        .CacheOnDisc(true)
                        .BitmapConfig(confg)
                        .Build();
            return options;
        }

        public DisplayImageOptions DefaultAvatarOptions()
        {
            if (avatarOptions == null)
            {
                // Avatars use the same drawable as placeholder and as failure image.
                avatarOptions = GetDetaultOptions(Resource.Drawable.AvatarD, Resource.Drawable.AvatarD, DefaultBitmapConfig);
            }
            return avatarOptions;
        }

        public DisplayImageOptions DefaultSmallPicOptions()
        {
            if (smallOptions == null)
            {
                smallOptions = GetDetaultOptions(Resource.Drawable.PhotoD, Resource.Drawable.PhotoD_FAIL, DefaultBitmapConfig);
            }
            return smallOptions;
        }

        public void LoadAvatar(Android.Widget.ImageView imgView, string imgUrl)
        {
            ImageLoader.Instance.DisplayImage(imgUrl, imgView, DefaultAvatarOptions());
        }
        public void LoadAvatar(Android.Widget.ImageView imgView, string imgUrl,int defaultId)
        {
            // Builds a new options object on each call rather than caching one per defaultId.
            ImageLoader.Instance.DisplayImage(imgUrl, imgView, GetDetaultOptions(defaultId,defaultId,DefaultBitmapConfig));
        }
        public void LoadImage(Android.Widget.ImageView imgView, string imgUrl, int defaultId)
        {
            ImageLoader.Instance.DisplayImage(imgUrl, imgView, GetDetaultOptions(defaultId, defaultId, DefaultBitmapConfig));
        }
        public void LoadImage(Android.Widget.ImageView imgView, string imgUrl, DisplayImageOptions options)
        {
            ImageLoader.Instance.DisplayImage(imgUrl, imgView, options);
        }
        public void LoadSmallPic(Android.Widget.ImageView imgView, string imgUrl)
        {
            ImageLoader.Instance.DisplayImage(imgUrl, imgView, DefaultSmallPicOptions());
        }
    }
}
