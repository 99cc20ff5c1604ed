/*
 * Fits an in-memory Bitmap to the IFileCompressProcess contract: images come from the Bitmap held
 * since construction, and voice comes from a named file.
 */
using SELVADEX.BL;
using Android.Content;
using Android.Graphics;
using System.IO;

namespace SELVADEX.APP
{
    public class BitmapCompressProcess : IFileCompressProcess
    {
        Bitmap content;
        public BitmapCompressProcess(Bitmap content)
        {
            this.content = content;
        }

        #region IFileCompressProcess Member

        public System.IO.Stream GetVoiceCompressStream(string fileName)
        {
            return new System.IO.FileStream(fileName, System.IO.FileMode.OpenOrCreate);
        }

        public System.IO.Stream GetImageCompressStream(string fileName, Attachment attachment)
        {
            // fileName and attachment are ignored. Each call re-encodes the held Bitmap as JPEG at
            // quality 80 into a new MemoryStream, so each repeated call costs a full compression.
            MemoryStream stream = new MemoryStream();
            content.Compress(Bitmap.CompressFormat.Jpeg, 80, stream);

            return stream;
        }

        #endregion
    }
}
