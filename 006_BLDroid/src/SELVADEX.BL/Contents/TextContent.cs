/*
 * Describes a plain text message whose description is capped at 500 characters and whose type is
 * always Text.
 */
using System;

namespace SELVADEX.BL
{
    public class TextContent : BaseContent
    {
        public override string Title { get { return base.Title; } set { base.Title = value; } }

        public override string Desc
        {
            get
            {
                return base.Desc;
            }
            // Bypasses base.Desc and writes the field directly. Example: 700 characters keep the
            // first 500 untrimmed, while " hi " becomes "hi" and null becomes "".
            set
            {
                // 摘要最多500个字
                if (!String.IsNullOrEmpty(value) && value.Length > 500)
                {
                    _desc = value.Substring(0, 500);
                }
                else
                {
                    _desc = String.IsNullOrEmpty(value) ? "" : value.Trim();
                }
            }
        }

        /// <summary>
        /// 缩略图
        /// </summary>
        public override string ThumbImg { get { return base.ThumbImg; } set { base.ThumbImg = value; } }

        /// <summary>
        /// 内容类型
        /// </summary>
        public override ContentType Type
        {
            get
            {
                return ContentType.Text;
            }
            // Assignments are ignored, so the type cannot be changed.
            set
            {
            }
        }

    }
}
