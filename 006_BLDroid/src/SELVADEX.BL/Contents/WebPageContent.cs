/*
 * General web page content that SingleWebPageContent and MultiWebPageContent convert into. It adds
 * an author, a page URL and a source URL, and always reports Webpage as its type.
 */
using System;

namespace SELVADEX.BL
{
    public class WebPageContent : BaseContent
    {
        public string Author { get; set; }

        public string Url { get; set; }

        public string SourceUrl { get; set; }

        public override string Title { get { return base.Title; } set { base.Title = value; } }

        public override string Desc { get { return base.Desc; } set { base.Desc = value; } }

        public override string ThumbImg { get { return base.ThumbImg; } set { base.ThumbImg = value; } }

        public override ContentType Type
        {
            get
            {
                return ContentType.Webpage;
            }
            set { }
        }

    }
}
