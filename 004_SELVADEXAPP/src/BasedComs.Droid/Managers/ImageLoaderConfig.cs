/*
 * Holds image sizing constants as compile-time values: edge lengths for avatars (60), small
 * pictures (120) and big pictures (600), plus a JPEG quality of 80.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace BasedComs.Droid.Managers
{
    public class ImageLoaderConfig
    {
        /// <summary>
        /// 60*60
        /// </summary>
        public const int AvatarsWidth = 60;

        /// <summary>
        /// 120*120
        /// </summary>
        public const int SmallPicWidth = 120;

        /// <summary>
        /// 600x600
        /// </summary>
        public const int BigPicWidth = 600;

        /// <summary>
        /// 图片加载质量
        /// </summary>
        public const int JpegQuality = 80;
    }

}
