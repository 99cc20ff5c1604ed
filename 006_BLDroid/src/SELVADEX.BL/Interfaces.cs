/*
 * Contract returning compressed streams for a voice file, or an image file with its Attachment.
 */
using SELVADEX.BL;
using System.Timers;
using System.IO;

namespace SELVADEX.BL
{
    public interface IFileCompressProcess
    {
        Stream GetVoiceCompressStream(string fileName);
        Stream GetImageCompressStream(string fileName, Attachment attachment);
    }
}
