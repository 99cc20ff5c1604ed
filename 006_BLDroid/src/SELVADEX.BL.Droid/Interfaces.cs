using JWLib.Consts;
using SELVADEX.BL;
using JWLib.Conditions;
using UCLib.Web;
using System.Timers;
using JWLib.Data;
using JWLib.Log;
using System.IO;

namespace SELVADEX.BL
{
    public interface IFileCompressProcess
    {
        Stream GetVoiceCompressStream(string fileName);
        Stream GetImageCompressStream(string fileName, Attachment attachment);
    }
}
