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
                return process.CompressFile(fileName, AttachmentTypeEnum.Picture);
            }
            finally
            {
                File.Delete(fileName);
            }
        }

        /// <summary>
        /// 图片文件压缩后的数据(压缩流从头读起)
        /// </summary>
        public static byte[] CompressFile(this IFileCompressProcess process, string fileName, AttachmentTypeEnum attachmentType)
        {
            using (var stream = process.GetImageCompressStream(fileName, new Attachment() { AttachmentType = attachmentType }))
            using (var ms = new MemoryStream())
            {
                stream.Position = 0;
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}
