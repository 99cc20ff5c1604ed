/*
 * Supplies the streams that an IFileCompressProcess consumer, such as PMSendQueue, reads for
 * attachments. Voice uses the named file directly. Images go through BitmapUtil's corrected
 * mid-resolution compression with the stored Context.
 */
using SELVADEX.BL;
using Android.Content;

namespace SELVADEX.APP
{
    public class AppFileCompressProcess : IFileCompressProcess
    {
        Context context;
        public AppFileCompressProcess(Context context)
        {
            this.context = context;
        }

        #region IFileCompressProcess Member

        public System.IO.Stream GetVoiceCompressStream(string fileName)
        {
            return new System.IO.FileStream(fileName, System.IO.FileMode.OpenOrCreate);
        }

        public System.IO.Stream GetImageCompressStream(string fileName,Attachment attachment)
        {
            // The attachment argument is not used; only the file name and Context decide the
            // result.
            return BitmapUtil.GetCorrectedCompressImageStream(context, fileName,AttachmentImageType.MidRes);
        }

        #endregion
    }
}
