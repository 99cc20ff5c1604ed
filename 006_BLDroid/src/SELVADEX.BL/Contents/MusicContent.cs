/*
 * Describes a music message with remote, local and low-band data and page URLs. It reports Music
 * as its type and gives a placeholder description when none is stored.
 */
using System;

namespace SELVADEX.BL
{
    public class MusicContent : BaseContent
    {
        public string DataUrl { get; set; }

        public string LocalDataUrl { get; set; }

        public string Url { get; set; }

        public string LowBandDataUrl { get; set; }

        public string LowBandUrl { get; set; }

        public override string Title { get { return base.Title; } set { base.Title = value; } }

        public override string Desc
        {
            // Returns the stored description trimmed. When it is null or empty, the fixed
            // placeholder is returned, so the getter never returns null.
            get
            {
                if (!String.IsNullOrEmpty(_desc))
                {
                    return _desc.Trim();
                }
                return "[音乐]";
            }
            set
            {
                base.Desc = value;
            }
        }

        public override string ThumbImg { get { return base.ThumbImg; } set { base.ThumbImg = value; } }

        public override ContentType Type
        {
            get
            {
                return ContentType.Music;
            }
            set { }
        }
    }
}
