/*
 * Declares the message content classes built on BaseContent: emoji, file, image, comment and info.
 * Each class fixes its Type in the getter and ignores the setter, so deserialized JSON cannot
 * change which kind it reports. Several classes show a placeholder label when Desc is empty, and
 * the comment and info classes trim Desc and cap it at 500 characters. InfoContent also converts
 * itself into the InfoJsonContent shape, where nested contents are kept as JSON strings.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SELVADEX.BL
{
    /// <summary>
    /// 手机表情消息类
    /// </summary>
    public class EmojiContent : BaseContent
    {
        /// <summary>
        /// 表情URL
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// 表情本地URL
        /// </summary>

        public string LocalUrl { get; set; }

        public override string Title
        {
            get
            {
                return base.Title;
            }
            set { base.Title = value; }
        }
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
        public override string Desc
        {
            get
            {
                // Reads the base field directly. The stored text is trimmed, and an empty or null
                // value shows the placeholder label instead.
                if (!string.IsNullOrEmpty(_desc)) return _desc.Trim();
                return "[表情]";
            }
            set { base.Desc = value; }
        }
        /// <summary>
        /// Always reports Emoji. Setting Type has no effect.
        /// </summary>
        public override ContentType Type
        {
            get
            {
                return ContentType.Emoji;
            }
            set
            {

            }
        }
    }

    /// <summary>
    /// 文件（word、pdf、excel、ppt....）消息类
    /// </summary>
    public class FileContent : BaseContent
    {

        /// <summary>
        /// Remote address of the file.
        /// </summary>
        public string FileUrl { get; set; }

        /// <summary>
        /// 文件本地URL
        /// </summary>
        public string LocalFileUrl { get; set; }

        public override string Title
        {
            get
            {
                return base.Title;
            }
            set { base.Title = value; }
        }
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
        public override string Desc
        {
            get
            {
                // An empty description shows the file placeholder label. Otherwise the text is
                // trimmed.
                if (!string.IsNullOrEmpty(_desc)) return _desc.Trim();
                return "[文件]";
            }
            set { base.Desc = value; }
        }
        public override ContentType Type
        {
            get
            {
                return ContentType.File;
            }
            set
            {

            }
        }
    }

    /// <summary>
    /// 图片消息类
    /// </summary>
    public partial class ImageContent : BaseContent
    {
        /// <summary>
        /// 原图URL(从缩略图URL转换而来)
        /// </summary>
        public string LUrl
        {
            get
            {
                // Builds the large-image URL by adding "l" before the extension of the thumbnail
                // file name. For example, ".../123.jpg" gives file name "123", and replacing
                // "123." with "123l." gives ".../123l.jpg".
                string tmpFile = Path.GetFileNameWithoutExtension(this.ThumbImg);
                return this.ThumbImg.Replace(tmpFile + ".", tmpFile + "l.");
            }
        }

        /// <summary>
        /// 本地图片URL
        /// </summary>
        public string LocalUrl { get; set; }
        public override string Title
        {
            get
            {
                return base.Title;
            }
            set { base.Title = value; }
        }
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

        public override string Desc
        {
            get
            {
                // An empty description shows the image placeholder label. Otherwise the trimmed
                // text is returned.
                if (!string.IsNullOrEmpty(_desc)) return _desc.Trim();
                return "[图片]";
            }
            set { base.Desc = value; }
        }
        public override ContentType Type
        {
            get
            {
                return ContentType.Image;
            }
            set
            {

            }
        }

        /// <summary>
        /// 图片宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 图片高度
        /// </summary>
        public int Height { get; set; }
    }

    /// <summary>
    /// 信息评论实体类
    /// </summary>
    public class InfoCmtContent : BaseContent
    {
        /// <summary>
        /// 图片消息列表
        /// </summary>
        public List<ImageContent> ImageList { get; set; }

        public override string Title
        {
            get
            {
                return base.Title;
            }
            set { base.Title = value; }
        }
        public override string Desc
        {
            get
            {
                return base.Desc;
            }
            set
            {
                // Text longer than 500 characters is cut to its first 500 without trimming, so a
                // 600-character comment keeps 500. Shorter text is trimmed, and null or empty
                // becomes "".
                if (!string.IsNullOrEmpty(value) && value.Length > 500)
                {
                    _desc = value.Substring(0, 500);
                }
                else
                {
                    _desc = string.IsNullOrEmpty(value) ? "" : value.Trim();
                }
            }
        }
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


        public override ContentType Type
        {
            get
            {
                return ContentType.InfoCmt;
            }
            set
            {

            }
        }
    }

    #region 信息

    /// <summary>
    /// 信息实体类
    /// </summary>
    public class InfoContent : BaseContent
    {
        /// <summary>
        /// 图片列表
        /// </summary>
        public List<ImageContent> ImageList { get; set; }

        /// <summary>
        /// 附件列表
        /// </summary>
        public List<BaseContent> AttachList { get; set; }

        /// <summary>
        /// 转载内容
        /// </summary>
        public BaseContent ForwordContent { get; set; }

        /// <summary>
        /// ID of the info this content belongs to, copied into the JSON shape by ToInfoJsonContent.
        /// </summary>
        public long InfoID { get; set; }

        public override string Title
        {
            get
            {
                return base.Title;
            }
            set { base.Title = value; }
        }
        public override string Desc
        {
            get
            {
                return base.Desc;
            }
            set
            {
                // Same rule as InfoCmtContent: text over 500 characters is cut without trimming,
                // shorter text is trimmed, and null becomes "".
                if (!string.IsNullOrEmpty(value) && value.Length > 500)
                {
                    _desc = value.Substring(0, 500);
                }
                else
                {
                    _desc = string.IsNullOrEmpty(value) ? "" : value.Trim();
                }
            }
        }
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
        /// Always Info, which is what GetContentFromBase and the PM methods check to pick the
        /// InfoJsonContent path.
        /// </summary>
        public override ContentType Type
        {
            get
            {
                return ContentType.Info;
            }
            set
            {


            }
        }

        /// <summary>
        /// Copies the plain fields and shares the same ImageList reference. The forwarded content
        /// and each attachment become JSON strings, which GetContentListFromBase later turns back
        /// into typed objects.
        /// </summary>
        public static InfoJsonContent ToInfoJsonContent(InfoContent infoContent)
        {
            InfoJsonContent newInfoContent = new InfoJsonContent()
            {
                InfoID = infoContent.InfoID,
                Title = infoContent.Title,
                Desc = infoContent.Desc,
                ThumbImg = infoContent.ThumbImg,
                ImageList = infoContent.ImageList

            };
            if (infoContent.ForwordContent != null)
            {
                newInfoContent.ForwordContentJson = JsonHelper.GetJson<BaseContent>(infoContent.ForwordContent);
            }
            // AttachListJson is created only when there are attachments, so it stays unset for a
            // null or empty list.
            if (infoContent.AttachList != null && infoContent.AttachList.Count > 0)
            {
                newInfoContent.AttachListJson = new List<string>();
                foreach (var att in infoContent.AttachList)
                {
                    string attJson = JsonHelper.GetJson<BaseContent>(att);
                    newInfoContent.AttachListJson.Add(attJson);
                }
            }
            return newInfoContent;
        }

    }

    #endregion
   

}
