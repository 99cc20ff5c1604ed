/*
 * Content models whose text properties normalize input: null becomes an empty string and values
 * are trimmed. The title is cut to 40 characters, the description to 250, and the thumbnail is
 * only trimmed. The two subclasses pass text through to these base rules and pin Type to a fixed
 * value by ignoring writes, so each object reports its own kind whatever is assigned. Each
 * subclass adds one payload field, HTML or a link.
 */
using System;

namespace SELVADEX.BL
{
    #region 内容类型定义

    /// <summary>
    /// 内容基类
    /// </summary>
    public class BaseContent
    {
        /// <summary>
        /// The setters below store already trimmed and truncated text here, but being protected,
        /// subclasses can also write these fields directly.
        /// </summary>
        protected string _title;
        protected string _desc;
        protected string _thumbImg;

        /// <summary>
        /// 内容标题
        /// </summary>
        public virtual string Title
        {
            get
            {
                // Trims again on read, so a value written straight into _title is still returned
                // trimmed and never as null.
                return string.IsNullOrEmpty(_title) ? "" : _title.Trim();
            }
            set
            {
                var t = string.IsNullOrEmpty(value) ? "" : value.Trim();
                // Length is checked after trimming: a 45-character title keeps its first 40
                // characters, and any spaces left at the end of the cut are removed by the getter.
                if (t.Length > 40) t = t.Substring(0, 40);
                _title = t;
            }
        }
        /// <summary>
        /// 内容描述，用于摘要
        /// </summary>
        public virtual string Desc
        {
            get
            {
                return string.IsNullOrEmpty(_desc) ? "" : _desc.Trim();
            }
            set
            {
                var t = string.IsNullOrEmpty(value) ? "" : value.Trim();
                // Same rule with a 250-character cap: a 300-character description keeps characters
                // 0 to 249.
                if (t.Length > 250) t = t.Substring(0, 250);
                _desc = t;
            }
        }
        /// <summary>
        /// 缩略图，用于摘要
        /// </summary>
        public virtual string ThumbImg
        {
            get
            {
                return string.IsNullOrEmpty(_thumbImg) ? "" : _thumbImg.Trim();
            }
            set
            {
                // No length cap here, unlike Title and Desc.
                _thumbImg = string.IsNullOrEmpty(value) ? "" : value.Trim();
            }
        }
        /// <summary>
        /// 内容类型
        /// </summary>
        public virtual ContentType Type { get; set; }

    }

    /// <summary>
    /// 文字图文内容
    /// </summary>
    public class WebHtmlContent : BaseContent
    {
        /// <summary>
        /// 内容标题
        /// </summary>
        public override string Title
        {
            get
            {
                return base.Title;
            }

            set
            {
                base.Title = value;
            }
        }
        /// <summary>
        /// 内容描述，用于摘要
        /// </summary>
        public override string Desc
        {
            get
            {
                return base.Desc;
            }

            set
            {
                base.Desc = value;
            }
        }
        /// <summary>
        /// 缩略图，用于摘要
        /// </summary>
        public override string ThumbImg
        {
            get
            {
                return base.ThumbImg;
            }

            set
            {
                base.ThumbImg = value;
            }
        }
        /// <summary>
        /// 内容类型
        /// </summary>
        public override ContentType Type
        {
            get
            {
                // Always WebHtml; the empty setter below drops any assigned value.
                return ContentType.WebHtml;
            }

            set { }
        }

        /// <summary>
        /// HTML内容
        /// </summary>
        public string Html { get; set; }
    }

    /// <summary>
    /// 图文(外部链接)
    /// </summary>
    public class ADPageContent : BaseContent
    {
        /// <summary>
        /// 内容标题
        /// </summary>
        public override string Title
        {
            get
            {
                return base.Title;
            }

            set
            {
                base.Title = value;
            }
        }
        /// <summary>
        /// 内容描述，用于摘要
        /// </summary>
        public override string Desc
        {
            get
            {
                return base.Desc;
            }

            set
            {
                base.Desc = value;
            }
        }
        /// <summary>
        /// 缩略图，用于摘要
        /// </summary>
        public override string ThumbImg
        {
            get
            {
                return base.ThumbImg;
            }

            set
            {
                base.ThumbImg = value;
            }
        }
        /// <summary>
        /// 内容类型
        /// </summary>
        public override ContentType Type
        {
            get
            {
                // Always ADPage, with assigned values dropped for the same reason.
                return ContentType.ADPage;
            }

            set { }
        }

        /// <summary>
        /// URL
        /// </summary>
        public string ADUrl { get; set; }

    }
    #endregion
}
