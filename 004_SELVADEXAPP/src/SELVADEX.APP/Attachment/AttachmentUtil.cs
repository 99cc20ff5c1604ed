/*
 * Uploads a local image or voice file as an attachment for the signed-in user. Each method opens a
 * stream over the file and builds an Attachment tagged with the matching type. It then passes the
 * stream, a file name and the token from AppData.Main.UserToken to
 * AttachmentBL.UploadAttachmentAsync and returns that result; the using block disposes the stream
 * only after the awaited upload has finished.
 */
using System;
using Android.Content;
using SELVADEX.BL;
using JG.AppCore;
using System.IO;
using System.Threading.Tasks;

namespace SELVADEX.APP
{
    public class AttachmentUtil
    {
        /// <summary>
        /// 发送图片附件
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public async static Task<APITResult<Attachment>> SendImageAttach(Context context, string url)
        {
            // The image is read through BitmapUtil's corrected, compressed stream rather than as
            // the raw file, and a null stream stops the upload with an OperationException.
            using (Stream imageStream = BitmapUtil.GetCorrectedCompressImageStream(context, url, AttachmentImageType.朋友圈))
            {
                if (imageStream == null)
                {
                    throw new OperationException("获取图片流失败");
                }
                Attachment attachment = new Attachment();
                attachment.AttachmentType = AttachmentTypeEnum.图片;
                // Every image is uploaded under the same fixed name, whatever its source path.
                var result = await new AttachmentBL().UploadAttachmentAsync(imageStream, "upload1.jpg", attachment, AppData.Main.UserToken.Token);
                return result;
            }
        }
        /// <summary>
        /// 发送声音附件
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public async static Task<APITResult<Attachment>> SendVoiceAttach(Context context, string url)
        {
            // The voice file is opened as it is on disk, and the upload is named with
            // Path.GetFileName of that path.
            using (Stream imageStream = new FileStream(url, FileMode.Open))
            {
                if (imageStream == null)
                {
                    throw new OperationException("获取图片流失败");
                }
                Attachment attachment = new Attachment();
                attachment.AttachmentType = AttachmentTypeEnum.Voice;
                var result = await new AttachmentBL().UploadAttachmentAsync(imageStream, Path.GetFileName(url), attachment, AppData.Main.UserToken.Token);
                return result;
            }
        }
    }
}
