/*
 * Holds an article message with its forwarded content and attachments kept as JSON strings, and
 * converts it into an InfoContent with those strings parsed. Desc is capped at 500 characters on
 * assignment, and Type always reports Info. ToInfoContent reads only what has been set on this
 * object.
 */
using System;
using System.Collections.Generic;

namespace SELVADEX.BL
{
    public class InfoJsonContent : BaseContent
    {
        public List<ImageContent> ImageList { get; set; }

        /// <summary>
        /// Each entry is one serialized content item. The list is parsed as a whole, and only when
        /// it has at least one entry.
        /// </summary>
        public List<string> AttachListJson { get; set; }
        /// <summary>
        /// 消息Json
        /// </summary>
        public string ForwordContentJson { get; set; }
        /// <summary>
        /// 文章ID
        /// </summary>
        public long InfoID { get; set; }
        /// <summary>
        /// 文章标题
        /// </summary>
        public override string Title { get { return base.Title; } set { base.Title = value; } }

        /// <summary>
        /// 内容摘要
        /// </summary>
        public override string Desc
        {
            get
            {
                return base.Desc;
            }
            // Writes the field directly, bypassing base.Desc. Example: a 600-character value keeps
            // its first 500 characters untrimmed, " note " becomes "note", and null becomes "".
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
                return ContentType.Info;
            }
            // Assignments are ignored, so Type stays Info whatever is assigned.
            set
            {
                
            }
        }

        /// <summary>
        /// 转化
        /// </summary>
        /// <param name="infoJsonContent"></param>
        /// <returns></returns>
        public static InfoContent ToInfoContent(InfoJsonContent infoJsonContent)
        {
            // Null strings become "" and a null ImageList becomes a new empty list;
            // infoJsonContent itself must not be null.
            InfoContent infoContent = new InfoContent()
            {
                InfoID = infoJsonContent.InfoID,
                Title = infoJsonContent.Title ?? "",
                Desc = infoJsonContent.Desc ?? "",
                ThumbImg = infoJsonContent.ThumbImg ?? "",
                ImageList = infoJsonContent.ImageList ?? new List<ImageContent>()

            };
            
            // Empty or null JSON skips parsing and leaves ForwordContent unset.
            if(!String.IsNullOrEmpty(infoJsonContent.ForwordContentJson))
            {
                infoContent.ForwordContent = ContentBL.GetContentFromBase(infoJsonContent.ForwordContentJson);
            }


            if(infoJsonContent.AttachListJson !=null && infoJsonContent.AttachListJson.Count > 0)
            {
                infoContent.AttachList = ContentBL.GetContentListFromBase(infoJsonContent.AttachListJson);
            }

            return infoContent;
        }
    }
}
