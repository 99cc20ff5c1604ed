/*
 * Holds a multi-item web page message with a Url and a list of WebPageContent items, and can
 * reduce itself to a single WebPageContent.
 */
using System;
using System.Collections.Generic;

namespace SELVADEX.BL
{
    public class MultiWebPageContent : BaseContent
    {
        public string Url { get; set;}

        public List<WebPageContent> MsgList { get; set; }

        public override string Title { get { return base.Title; } set { base.Title = value; } }

        public override string Desc { get { return base.Desc; } set { base.Desc = value; } }

        public override string ThumbImg { get { return base.ThumbImg; } set { base.ThumbImg = value; } }

        public override ContentType Type
        {
            get
            {
                return ContentType.MultiWebpage;
            }
            set { }
        }

        /// <summary>
        /// Copies only Desc, Url, Title and ThumbImg; MsgList is dropped and Author and SourceUrl
        /// stay unset. The argument must not be null.
        /// </summary>
        public static WebPageContent MultiToWebPageContent(MultiWebPageContent mMWebPageContent)
        {
            return new WebPageContent()
            {
                Desc = mMWebPageContent.Desc,
                Url = mMWebPageContent.Url,
                Title = mMWebPageContent.Title,
                ThumbImg = mMWebPageContent.ThumbImg
            };
        }
    }
}
