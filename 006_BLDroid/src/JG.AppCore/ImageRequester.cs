using System;
using System.IO;

namespace JG.AppCore
{
    /// <summary>
    /// 图片的本地缓存
    /// </summary>
    public class ImageRequester
    {
        public static readonly ImageRequester DefaultInstance = new ImageRequester();

        private static string ImageCachePath
        {
            get { return Path.Combine(Util.CachePath, "Image"); }
        }

        /// <summary>
        /// 地址对应的本地缓存文件名：缓存目录/类型/地址的MD5+扩展名
        /// </summary>
        public static string GetLocalMD5FileName(Uri uri, string type, bool createPath)
        {
            string path = Path.Combine(ImageCachePath, type);
            if (createPath)
                Directory.CreateDirectory(path);
            return Path.Combine(path, EncryptionUtility.MD5(uri.ToString()) + Path.GetExtension(uri.AbsolutePath));
        }

        /// <summary>
        /// 清除图片缓存
        /// </summary>
        public void PurgeCache()
        {
            if (Directory.Exists(ImageCachePath))
                Directory.Delete(ImageCachePath, true);
        }
    }
}
