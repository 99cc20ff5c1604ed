/*
 * Describes a voice message by its data URLs and a float Length, and reports Voice as its type.
 */
using System;

namespace SELVADEX.BL
{
    public class VoiceContent : BaseContent
    {
        public string DataUrl { get; set; }
        public string LocalDataUrl { get; set; }
        public float Length { get; set; }

        public override string Title { get { return base.Title; } set { base.Title = value; } }

        public override string Desc
        {
            // Always returns the fixed placeholder. A value passed to the setter goes to base.Desc
            // but is never read back through this property.
            get { return "[语音]"; }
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
                return ContentType.Voice;
            }
            set { }
        }
    }
}
