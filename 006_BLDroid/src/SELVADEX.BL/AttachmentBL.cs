/*
 * Keeps a local cache of downloaded attachments, writes streams to disk, uploads attachments and
 * photos, and clears the cache folder. GetAttachmentAsync derives a cache path from the URL and
 * returns it at once if the file exists; otherwise it downloads the file and saves it through
 * AddOrUpdateFile. UploadPhotoAsync compresses a local image through the supplied
 * IFileCompressProcess and passes the stream to UploadAttachmentAsync, which reports a denied
 * access token to UserBL.
 */
using System;
using System.IO;
using System.Threading.Tasks;

using System.Net.Http;
using JG.AppCore;


namespace SELVADEX.BL
{
    public class AttachmentBL : BLBase
    {
        #region const var
        /// <summary>
        /// 头像宽度
        /// </summary>
        public const int UserAvatarWidth = 60;
        /// <summary>
        /// 图片宽度小图尺寸
        /// </summary>
        public const int SmallPicWidth = 140;
        /// <summary>
        /// GetImagePicProp uses this as MaxWidth for the big type, as it does the small and avatar
        /// widths above for theirs.
        /// </summary>
        public const int BigPicWidth = 800;
        /// <summary>
        /// Copied into every AttachmentImageProp, whatever the image type.
        /// </summary>
        public const int JpegQuality = 80;
        #endregion

        #region singleton
        private static AttachmentBL mAttachmentBL;
        public static AttachmentBL GetInstance()
        {
            if (mAttachmentBL == null)
            {
                mAttachmentBL = new AttachmentBL();
            }
            return mAttachmentBL;
        }
        #endregion

        #region Get Picture

        /// <summary>
        /// 下载文件
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public async Task<String> GetAttachmentAsync(String url, AttachmentTypeEnum attachmentType, String fileExt = "")
        {
            // A file already on disk under this name is reused, so the URL is not fetched again
            // while the cached file exists.
            String localFileName = GetLocalMD5FileName(url, attachmentType, fileExt);
            if (File.Exists(localFileName)) return localFileName;

            Stream stream = await new HttpProc().GetStreamAsync(url);
            AddOrUpdateFile(localFileName, stream);
            return localFileName;
        }

        public String GetLocalMD5FileName(String url, AttachmentTypeEnum attachmentType, String fileExt = "")
        {
            return ImageRequester.GetLocalMD5FileName(new Uri(url), attachmentType.ToString(), true);
        }
        #endregion 

        #region Attachment upload
        /// <summary>
        /// 上传附件
        /// </summary>
        /// <param name="stream">附件的数据流</param>
        /// <param name="fileName">附件的文件名，不能重复</param>
        /// <param name="attachment">附件描述</param>
        /// <returns></returns>
        public async Task<APITResult<Attachment>> UploadAttachmentAsync(Stream stream, String fileName, Attachment attachment,String auth)
        {
            // The attachment description goes as JSON in the query string, and the file content
            // goes in the request body under fileName.
            String attachmentToken = JsonHelper.GetJson<Attachment>(attachment);
            String url =  String.Format("/Attachment/UploadAttachment/?attachmentStr={0}", attachmentToken);
            String retJson = await new HttpProc().PostStreamAsync(url, stream, fileName,auth);
            APITResult<Attachment> ret = JsonHelper.ParseFromJson<APITResult<Attachment>>(retJson);
            // A denied token is reported to UserBL, and the parsed result is returned unchanged in
            // every case.
            if (ret.Ret == (int)APITResultCode.AccessTokenDenied) //如果是AccessToken问题
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            return ret;
        }
        #endregion

        #region app cached file handling
        /// <summary>
        /// 清除缓存文件
        /// </summary>
        /// <returns></returns>
        public Boolean ClearCacheFile(String subPath = "")
        {
            // This always targets the cache root, so the whole cache tree is deleted recursively.
            // It returns true whenever nothing throws, including when the folder is absent.
            String cachePath = GetAppCacheFilePath("");
            if (System.IO.Directory.Exists(cachePath))
            {
                System.IO.Directory.Delete(cachePath, true);
            }
            return true;
        }

        /// <summary>
        /// 获取附件缓存文件地址
        /// </summary>
        /// <returns></returns>
        public String GetAppCacheFilePath(String subPath, Boolean createPathIfNotExists = false)
        {
            // subPath is appended by string concatenation, so any separator must come from
            // Util.CachePath or subPath. For example, "/data/cache/" plus "img" gives
            // "/data/cache/img".
            String path = System.IO.Path.Combine(Util.CachePath + subPath);
            if (createPathIfNotExists && !System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// 保存成本地文件
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="stream"></param>
        public String AddOrUpdateFile(String fileName, Stream stream)
        {
            // A null or unreadable stream returns null without touching the disk. The stream must
            // also be seekable, because it is rewound before copying.
            if (stream == null || !stream.CanRead) return null;
            //copy 到本地
            stream.Position = 0;
            using (FileStream FS = System.IO.File.OpenWrite(fileName))
            {
                // The buffer is the stream length capped at 65,536 bytes. A 200,000-byte stream
                // takes three full reads and a final read of 3,392 bytes, while a 10,000-byte
                // stream uses a single 10,000-byte buffer.
                Byte[] data = new Byte[(stream.Length > 4096*16 ? 4096*16 : stream.Length)];
                int readLength;
                while ((readLength = stream.Read(data, 0, data.Length)) > 0)
                {
                    FS.Write(data, 0, readLength);
                }
                //针对大文件特别处理，否则会丢弃文件末端的字节
                FS.Flush();
                FS.Close();
            }
            return fileName;
        }
        #endregion

        #region Images Process

        public static string GetLargeFileName(string smallPicFileName)
        {
            string smallPicName = Path.GetFileNameWithoutExtension(smallPicFileName);
            // Inserts "l" before the extension; for example, "/cache/abc.jpg" becomes
            // "/cache/abcl.jpg".
            return smallPicFileName.Replace(smallPicName + ".", smallPicName + "l.");
        }

        public static AttachmentImageProp GetImagePicProp(AttachmentImageType imageType)
        {
            AttachmentImageProp imageProp = new AttachmentImageProp() { JpegQuality = JpegQuality };
            // Any image type not listed here leaves MaxWidth at its default value.
            switch (imageType)
            {
                case AttachmentImageType.Big:
                    imageProp.MaxWidth = BigPicWidth;
                    break;
                case AttachmentImageType.Small:
                    imageProp.MaxWidth = SmallPicWidth;
                    break;
                case AttachmentImageType.Avatar:
                    imageProp.MaxWidth = UserAvatarWidth;
                    break;
            }
            return imageProp;
        }
        #endregion

        #region Photo Upload
        /// <summary>
        /// 上传文件
        /// UploadFileAsync GetImageCompressStream源文件缓存到本地文件上传
        /// </summary>
        /// <param name="localUrl">本地文件</param>
        /// <param name="fileCompressProcess">图片压缩处理</param>
        /// <returns></returns>
        public async Task<APITResult<Attachment>> UploadPhotoAsync(String localUrl, IFileCompressProcess fileCompressProcess)
        {
            Attachment queryAttachment = new Attachment();
            // This Success result with an empty Attachment is returned as is when localUrl is null
            // or empty.
            APITResult<Attachment> queryReslt = new APITResult<Attachment>((int)APITResultCode.Success, 0, "", queryAttachment);
           
            //压缩源文件
            String localFile = "";
            localFile = localUrl;
            if (String.IsNullOrEmpty(localFile)) return queryReslt;         //源文件不存在
            // The same attachment object goes first to the compressor and then is serialized for
            // the upload.
            Attachment attachment = new Attachment() { AttachmentType = AttachmentTypeEnum.Picture, ResizeMode = (int)AttachmentResizeModeEnum.FixWidth };

            using (Stream sr = fileCompressProcess.GetImageCompressStream(localFile, attachment))
            {
                if (sr == null)
                {
                    // A null stream from the compressor becomes an UploadFailed result whose
                    // message says the picture upload failed.
                    queryReslt = new APITResult<Attachment>((int)APITResultCode.UploadFailed, 0, "上传图片失败", queryAttachment);
                    return queryReslt;
                }

                APITResult<Attachment> result = await AttachmentBL.GetInstance().UploadAttachmentAsync(sr, localFile, attachment, AppData.Main.UserToken.Token);//上传图片
                if (result.Ret == (int)APITResultCode.Success)
                {
                    queryReslt = result;
                }
                else
                {
                    // On failure, the server's Ret, ErrCode and Msg are kept, but its payload is
                    // replaced by the empty Attachment.
                    queryReslt = new APITResult<Attachment>((int)result.Ret, result.ErrCode, result.Msg, queryAttachment);
                }
            }
            return queryReslt;
        }

        #endregion
    }
}
