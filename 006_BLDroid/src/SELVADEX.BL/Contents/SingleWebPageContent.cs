/*
 * Describes one web page message with an author, a page URL and a source URL, and converts itself
 * to the general WebPageContent type.
 */
using System;

namespace SELVADEX.BL
{
    public class SingleWebPageContent : BaseContent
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
                return ContentType.SingleWebPage;
            }
            set { }
        }
        /// <summary>
        /// Copies all six fields one to one, so the result carries the same text and links but
        /// reports Webpage instead of SingleWebPage as its type. The content argument must not be
        /// null.
        /// </summary>
        public static WebPageContent ToWebPageContent(SingleWebPageContent content)
        {

            return new WebPageContent()
            {
                Author = content.Author,
                Url = content.Url,
                SourceUrl = content.SourceUrl,
                Title = content.Title,
                Desc = content.Desc,
                ThumbImg = content.ThumbImg
            };
        }
    }
}
