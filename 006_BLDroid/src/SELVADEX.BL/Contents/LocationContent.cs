/*
 * Describes a shared location with two coordinate strings and a scale, and reports Location as its
 * type.
 */
using System;

namespace SELVADEX.BL
{
    public class LocationContent : BaseContent
    {
        public string LocationX { get; set; }
        public string LocationY { get; set; }
        public float Scale { get; set; }



        public override string Title { get { return base.Title; } set { base.Title = value; } }

        public override string Desc
        {
            // A whitespace-only stored value is not empty, so it trims to "" instead of falling
            // back. Only null or "" yields the fixed placeholder.
            get { 
                if(!String.IsNullOrEmpty(_desc)){
                    return _desc.Trim();
                }
                return "[位置]";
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
                return ContentType.Location;
            }
            set { }
        }
    }
}
