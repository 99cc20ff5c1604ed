using System;
using Android.Content;
using Android.Net;
using Java.IO;
using Uri = Android.Net.Uri;

namespace SELVADEX.APP.Common.Util
{
    public class OpenFileManager
    {
        /// <summary>
        /// Callers must handle a null return, which happens only when no file exists at filePath.
        /// Every other path yields an intent, because unmatched extensions fall through to
        /// GetAllIntent.
        /// </summary>
        public static Intent OpenFile(string filePath)
        {
            Java.IO.File file = new Java.IO.File(filePath);
            if (!file.Exists()) { return null; } 

            // The extension is everything after the last dot, lowercased, so "Photo.JPG" gives
            // "jpg" and takes the image branch. A name with no dot makes LastIndexOf return -1, so
            // the start index is 0 and the whole lowercased name, such as "readme", is compared
            // and ends in GetAllIntent. Matching is exact, so "docx", "xlsx" and "pptx" also get
            // the wildcard intent.
            string end = file.Name.Substring(file.Name.LastIndexOf('.') + 1).ToLower();

            if (end.Equals("m4a") || end.Equals("mp3") || end.Equals("mid") || end.Equals("xmf") ||
                         end.Equals("ogg") || end.Equals("wav"))
            {
                return GetAudioFileIntent(filePath);
            }
            else if (end.Equals("3gp") || end.Equals("mp4"))
            {
                // Only these two video extensions are recognised; other containers go to the
                // wildcard intent.
                return GetVideoFileIntent(filePath);
            }
            else if (end.Equals("jpg") || end.Equals("gif") || end.Equals("png") ||
                    end.Equals("jpeg") || end.Equals("bmp"))
            {
                return GetImageFileIntent(filePath);
            }
            else if (end.Equals("apk"))
            {
                return GetApkFileIntent(filePath);
            }
            else if (end.Equals("ppt"))
            {
                return GetPptFileIntent(filePath);
            }
            else if (end.Equals("xls"))
            {
                return GetExcelFileIntent(filePath);
            }
            else if (end.Equals("doc"))
            {
                return GetWordFileIntent(filePath);
            }
            else if (end.Equals("pdf"))
            {
                return GetPdfFileIntent(filePath);
            }
            else if (end.Equals("chm"))
            {
                return GetChmFileIntent(filePath);
            }
            else if (end.Equals("txt"))
            {
                return GetTextFileIntent(filePath);
            }
            else
            {
                return GetAllIntent(filePath);
            }
        }

        /**
         * Android获取一个用于打开 所有 文件的intent
         *
         * @param param
         * @return
         */

        public static Intent GetAllIntent(String param)
        {

            Intent intent = new Intent();
            // NewTask lets the intent be started from a non-activity Context as well as from an
            // activity.
            intent.AddFlags(ActivityFlags.NewTask);
            intent.SetAction(Intent.ActionView);
            Uri uri = Uri.FromFile(new Java.IO.File(param));
            intent.SetDataAndType(uri, "*/*");
            return intent;
        }

		public static Intent GetApkFileIntent(String param) {

        Intent intent = new Intent();
        intent.AddFlags(ActivityFlags.NewTask);
		intent.SetAction(Intent.ActionView);
        Uri uri = Uri.FromFile(new Java.IO.File(param));
        // The package-archive type routes the file to the system package installer.
        intent.SetDataAndType(uri,"application/vnd.android.package-archive");
        return intent;
    }

		/**
		 * Android获取一个用于打开VIDEO文件的intent
		 *
		 * @param param
		 * @return
		 */

		public static Intent GetVideoFileIntent(String param) {

			Intent intent = new Intent("android.intent.action.VIEW");
			// Unlike the document and image builders, the video and audio builders set ClearTop
			// instead of NewTask and add no DEFAULT category. They also attach the two integer
			// extras, each with the value 0.
			intent.AddFlags(ActivityFlags.ClearTop);
			intent.PutExtra("oneshot", 0);
			intent.PutExtra("configchange", 0);
			Uri uri = Uri.FromFile(new Java.IO.File(param));
			intent.SetDataAndType(uri, "video/*");
			return intent;
		}

		/**
		 * Android获取一个用于打开AUDIO文件的intent
		 *
		 * @param param
		 * @return
		 */

		public static Intent GetAudioFileIntent(String param) {

			Intent intent = new Intent("android.intent.action.VIEW");
            intent.AddFlags(ActivityFlags.ClearTop);
			intent.PutExtra("oneshot", 0);
			intent.PutExtra("configchange", 0);
			Uri uri = Uri.FromFile(new Java.IO.File(param));
			intent.SetDataAndType(uri, "audio/*");
			return intent;
		}

        /**
		 * Android获取一个用于打开Html文件的intent
		 *
		 * @param param
		 * @return
		 */

        public static Intent GetHtmlFileIntent(String param)
        {

            Uri uri = Uri.Parse(param).BuildUpon().EncodedAuthority("com.android.htmlfileprovider").Scheme("content").EncodedPath(param).Build();
            Intent intent = new Intent("android.intent.action.VIEW");
            intent.SetDataAndType(uri, "text/html");
            return intent;
        }

		/**
		 * Android获取一个用于打开图片文件的intent
		 *
		 * @param param
		 * @return
		 */

		public static Intent GetImageFileIntent(String param) {

			Intent intent = new Intent("android.intent.action.VIEW");
			// The image and document builders share one pattern (DEFAULT category, NewTask flag,
			// file Uri) and differ only in MIME type.
			intent.AddCategory("android.intent.category.DEFAULT");
            intent.AddFlags(ActivityFlags.NewTask);
			Uri uri = Uri.FromFile(new Java.IO.File(param));
			intent.SetDataAndType(uri, "image/*");
			return intent;
		}

		/**
		 * Android获取一个用于打开PPT文件的intent
		 *
		 * @param param
		 * @return
		 */

		public static Intent GetPptFileIntent(String param) {

			Intent intent = new Intent("android.intent.action.VIEW");
			intent.AddCategory("android.intent.category.DEFAULT");
            intent.AddFlags(ActivityFlags.NewTask);
			Uri uri = Uri.FromFile(new Java.IO.File(param));
			intent.SetDataAndType(uri, "application/vnd.ms-powerpoint");
			return intent;
		}

		/**
		 * Android获取一个用于打开Excel文件的intent
		 *
		 * @param param
		 * @return
		 */

		public static Intent GetExcelFileIntent(String param) {

			Intent intent = new Intent("android.intent.action.VIEW");
			intent.AddCategory("android.intent.category.DEFAULT");
            intent.AddFlags(ActivityFlags.NewTask);
			Uri uri = Uri.FromFile(new Java.IO.File(param));
			intent.SetDataAndType(uri, "application/vnd.ms-excel");
			return intent;
		}

		/**
		 * Android获取一个用于打开Word文件的intent
		 *
		 * @param param
		 * @return
		 */

        public static Intent GetWordFileIntent(String param)
        {

            Intent intent = new Intent("android.intent.action.VIEW");
            intent.AddCategory("android.intent.category.DEFAULT");
            intent.AddFlags(ActivityFlags.NewTask);
            Uri uri = Uri.FromFile(new Java.IO.File(param));
            intent.SetDataAndType(uri, "application/msword");
            return intent;
        }

		/**
		 * Android获取一个用于打开CHM文件的intent
		 *
		 * @param param
		 * @return
		 */

        public static Intent GetChmFileIntent(String param)
        {

            Intent intent = new Intent("android.intent.action.VIEW");
            intent.AddCategory("android.intent.category.DEFAULT");
            intent.AddFlags(ActivityFlags.NewTask);
            Uri uri = Uri.FromFile(new Java.IO.File(param));
            intent.SetDataAndType(uri, "application/x-chm");
            return intent;
        }

		/**
		 * Android获取一个用于打开文本文件的intent
		 *
		 * @param param
		 * @return
		 */

        public static Intent GetTextFileIntent(String param)
        {

            Intent intent = new Intent("android.intent.action.VIEW");
            intent.AddCategory("android.intent.category.DEFAULT");
            intent.AddFlags(ActivityFlags.NewTask);
            Uri uri = Uri.FromFile(new Java.IO.File(param));
            intent.SetDataAndType(uri, "text/plain");
            return intent;
        }

		/**
		 * Android获取一个用于打开PDF文件的intent
		 *
		 * @param param
		 * @return
		 */

        public static Intent GetPdfFileIntent(String param)
        {

            Intent intent = new Intent("android.intent.action.VIEW");
            intent.AddCategory("android.intent.category.DEFAULT");
            intent.AddFlags(ActivityFlags.NewTask);
            Uri uri = Uri.FromFile(new Java.IO.File(param));
            intent.SetDataAndType(uri, "application/pdf");
            return intent;
        }
    }
}
