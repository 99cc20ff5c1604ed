using System.IO;
using System.Text;

namespace SELVADEX.BL
{
    public static class Extensions
    {
        public static byte[] ToUtf8Bytes(this string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }

        /// <summary>
        /// 压缩图片数据(经由图片文件的压缩)
        /// </summary>
        public static byte[] Compress(this IFileCompressProcess process, byte[] data, int maxSize, int quality)
        {
            string fileName = Path.Combine(Util.CachePath, Path.GetRandomFileName() + ".jpg");
            Directory.CreateDirectory(Util.CachePath);
            File.WriteAllBytes(fileName, data);
            try
            {
                using (var stream = process.GetImageCompressStream(fileName, new Attachment() { AttachmentType = AttachmentTypeEnum.Picture }))
                using (var ms = new MemoryStream())
                {
                    stream.CopyTo(ms);
                    return ms.ToArray();
                }
            }
            finally
            {
                File.Delete(fileName);
            }
        }
    }
}
