// Stand-in for the SELVADEX backend: the attachments (pictures, voice, video) that chats and notices upload, kept and served back.
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Net.Http.Headers;
using Newtonsoft.Json;

namespace SELVADEX.ApiServer
{
    /// <summary>
    /// SELVADEX.BL.Attachment: what the app says of the file it uploads, and the address it is served at.
    /// </summary>
    public class Attachment
    {
        public int AttachmentType { get; set; }
        public string AttachmentFileName { get; set; }
        public string AttachmentUrl { get; set; }
        public int AttachmentHeight { get; set; }
        public int AttachmentWidth { get; set; }
        public int ResizeMode { get; set; }
    }

    public static partial class Endpoints
    {
        private static void MapAttachments(WebApplication app, Store store)
        {
            // HttpProc.PostStreamAsync: the file is the one part of a multipart form, the attachment's JSON in attachmentStr;
            // a voice recording may be empty (a phone with no microphone).
            app.Map("/Attachment/UploadAttachment", Authed(store, (req, acc) =>
            {
                var attachment = JsonConvert.DeserializeObject<Attachment>(Q(req, "attachmentStr")) ?? new Attachment();
                var boundary = HeaderUtilities.RemoveQuotes(MediaTypeHeaderValue.Parse(req.ContentType).Boundary).Value;
                var section = new MultipartReader(boundary, req.Body).ReadNextSectionAsync().Result;
                var data = new MemoryStream();
                section.Body.CopyTo(data);
                var fileName = ContentDispositionHeaderValue.Parse(section.ContentDisposition).FileName.Value ?? "";
                attachment.AttachmentUrl = FileUrl(req, store.AddFile(Path.GetExtension(HeaderUtilities.RemoveQuotes(fileName).Value), data.ToArray()));
                return Ok(attachment);
            }));
        }
    }
}
