/*
 * Describes a shared contact card by user ID, name and code, and reports VCard as its type.
 */
using System;

namespace SELVADEX.BL
{
    public class VCardContent : BaseContent
    {
        public long UserID { get; set; }

        public string UserName { get; set; }

        public string UserCode { get; set; }

        public override string Title { get { return base.Title; } set { base.Title = value; } }

        public override string Desc
        {
            // Falls back to the fixed placeholder only for null or empty text. A whitespace-only
            // description trims to "" and is returned as is.
            get
            {
                if (!String.IsNullOrEmpty(_desc))
                {
                    return _desc.Trim();
                }
                return "[名片]";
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
                return ContentType.VCard;
            }
            set
            {
            }
        }
    }
}
