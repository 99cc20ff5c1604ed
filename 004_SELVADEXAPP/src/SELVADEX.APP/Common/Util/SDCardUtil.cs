/*
 * Asks the Android media scanner to index files and reads image entries back from the MediaStore.
 * ScanningFileBro and ScanningExternalStorage only send scan requests and do not wait for results.
 * GetAllImgPathList queries the external image rows, uses IsNeedMimeType to keep non-empty jpg,
 * jpeg, png and gif files, and returns them as ImgInfo records. No state is held between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SELVADEX.BL;
using System.IO;
using SELVADEX.APP;
using Android.OS;
using Android.Media;
using Android.App;
using Android.Database;
using Android.Content;

using Android.Provider;

namespace SELVADEX.APP
{
    public class SDCardUtil
    {
        public static void ScanningFileBro(Activity activity, string path)
        {
            // Null or empty input is ignored silently rather than raising an error.
            if (string.IsNullOrEmpty(path) || activity == null) return;
            Intent scanFileIntent = new Intent(Intent.ActionMediaScannerScanFile);
            var uri = Android.Net.Uri.FromFile(new Java.IO.File(path));
            scanFileIntent.SetData(uri);
            activity.SendBroadcast(scanFileIntent);
        }
        public static void ScanningExternalStorage(Activity activity)
        {
            if (activity == null) return;
            try
            {
                //try first
                activity.SendBroadcast(new Intent(Intent.ActionMediaMounted,
                      Android.Net.Uri.Parse("file://" + Android.OS.Environment.ExternalStorageDirectory)));
            }
            catch
            {
                MediaScannerConnection.ScanFile(activity, new String[] { Android.Net.Uri.Parse("file://"
                  + Android.OS.Environment.ExternalStorageDirectory).Path }, null, null);
            }
        }
        /// <summary>
        /// Returns an empty list when the store has no matching rows. Size is read only for
        /// filtering and is not copied into ImgInfo.
        /// </summary>
        public static List<ImgInfo> GetAllImgPathList(Activity context)
        {
            var imgPathLst = new List<ImgInfo>();
            var media = global::Android.Provider.MediaStore.Images.Media.ExternalContentUri;
            var projection = new string[] { global::Android.Provider.MediaStore.Images.Media.InterfaceConsts.Id,
                 global::Android.Provider.MediaStore.Images.Media.InterfaceConsts.Data,
                 global::Android.Provider.MediaStore.Images.Media.InterfaceConsts.BucketDisplayName,
                 global::Android.Provider.MediaStore.Images.Media.InterfaceConsts.Size
            };

            var cursor = context.ContentResolver.Query(media, projection, null, null, null);
            try
            {
                int colIndex = cursor.GetColumnIndexOrThrow(MediaStore.Images.Media.InterfaceConsts.Data);
                int bucketDispalyNameIndex = cursor.GetColumnIndexOrThrow(MediaStore.Images.Media.InterfaceConsts.BucketDisplayName);
                int idIndex = cursor.GetColumnIndexOrThrow(MediaStore.Images.Media.InterfaceConsts.Id);
                int sizeIndex = cursor.GetColumnIndexOrThrow(MediaStore.Images.Media.InterfaceConsts.Size);

                while (cursor.MoveToNext())
                {
                    long size = cursor.GetLong(sizeIndex);
                    // Rows reporting zero bytes are skipped before their path is read.
                    if (size == 0) continue;
                    //  获取图片的路径
                    string path = cursor.GetString(colIndex);
                    // The extension follows the last dot, so "/DCIM/a.PNG" gives "png" and is
                    // kept. A path with no dot gives pos 0, so the whole lowercased path is tested
                    // and rejected.
                    int pos = path.LastIndexOf('.') + 1;
                    var fileType = path.Substring(pos, path.Length - pos).ToLower();
                    if (string.IsNullOrEmpty(fileType) || !IsNeedMimeType(fileType)) continue;
                    string bucketDispalyName = cursor.GetString(bucketDispalyNameIndex);
                    int id = cursor.GetInt(idIndex);
                    imgPathLst.Add(new ImgInfo() { ImgBucketName = bucketDispalyName, ImgId = id, ImgPath = path });
                }
            }
            finally
            {
                // Closing happens in finally, so the cursor is released even when a column lookup
                // throws.
                if (cursor != null && !cursor.IsClosed)
                {
                    cursor.Close();
                }
            }
            return imgPathLst;
        }

        public static bool IsNeedMimeType(string mimeType)
        {
            // The comparison ignores case, so "JPG" passes. A null argument never matches, so the
            // method returns false.
            var types = new[] { "jpg", "jpeg", "png", "gif" };
            bool isRight = false;
            foreach (var item in types)
            {
                if (item.Equals(mimeType, StringComparison.OrdinalIgnoreCase))
                {
                    isRight = true;
                }
            }
            return isRight;
        }
    }
}
