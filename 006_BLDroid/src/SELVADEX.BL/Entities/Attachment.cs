/*
 * One file attached to a message: its kind, file name, URL, pixel height and width, and a resize
 * mode, with column length limits on the two strings.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    public class Attachment
    {

        public AttachmentTypeEnum AttachmentType { get; set; }
        [JG.AppCore.SQLite.MaxLength(100)]
        public string AttachmentFileName { get; set; }
        [JG.AppCore.SQLite.MaxLength(200)]
        public string AttachmentUrl { get; set; }
        public int AttachmentHeight { get; set; }
        public int AttachmentWidth { get; set; }
        public int ResizeMode { get; set; }
    }
}
