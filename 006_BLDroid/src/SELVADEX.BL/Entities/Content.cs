/*
 * Turns message content between JSON and typed content objects, and defines the app-extension
 * content type. Stored or received JSON is parsed once as BaseContent to read its Type, then
 * parsed again into the matching subclass. Info content uses a separate JSON shape,
 * InfoJsonContent. Info, InfoComment, Favorite and PM records each hold content both as a JSON
 * string (Content) and as an object, and the GetJsonFrom methods write the string from the object
 * before serializing. While serializing, they briefly set the object property to null and restore
 * it afterwards. Parse errors in the general helpers are written to the console and come back as
 * null instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SELVADEX.BL
{
    #region 消息内容类

    /// <summary>
    /// 系统应用数据扩展内容
    /// </summary>
    public class AppExtendContent : BaseContent
    {
        /// <summary>
        /// 扩展信息
        /// </summary>
        public string ExtInfo { get; set; }

        /// <summary>
        /// 文件数据
        /// </summary>
        public byte[] FileData { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Title, Desc and ThumbImg only pass through to BaseContent. Only Type behaves differently
        /// here.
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
        public override string Desc
        {
            get { return base.Desc; }
            set
            {
                base.Desc = value;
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
        /// The getter always returns AppData and the setter does nothing, so a Type value read from
        /// JSON cannot change it.
        /// </summary>
        public override ContentType Type
        {
            get
            {
                return ContentType.AppData;
            }
            set
            {

            }
        }


    }



    /// <summary>
    /// 消息内容业务类
    /// </summary>
    public class ContentBL
    {
        /// <summary>
        /// 把Json转换为指定类型的对象
        /// </summary>
        public static T GetContent<T>(string json) where T : class
        {
            // Starts as null for reference types, so a parse failure returns null.
            T obj = default(T);
            try
            {
                obj = JsonHelper.ParseFromJson<T>(json);
            }
            catch (Exception e)
            {
                // The exception is only logged. Callers must check the result for null.
                Console.WriteLine(e.ToString());
            }
            return obj;
        }

        /// <summary>
        /// 把指定Content对象转换成对应的Json字符串
        /// </summary>
        public static string GetJson<T>(T obj)
        {
            return JsonHelper.GetJson<T>(obj);
        }

        /// <summary>
        /// 把基础Json字符串转换为对应的BaseContent类型的对象
        /// </summary>
        public static BaseContent GetContentFromBase(string json)
        {
            BaseContent content = null;
            try
            {
                // First pass: only the Type field matters here, which picks the subclass for the
                // second pass over the same JSON.
                BaseContent baseContent = JsonHelper.ParseFromJson<BaseContent>(json);

                switch (baseContent.Type)
                {
                    case ContentType.Text:
                        content = JsonHelper.ParseFromJson<TextContent>(json);
                        break;
                    case ContentType.Image:
                        content = JsonHelper.ParseFromJson<ImageContent>(json);
                        break;
                    case ContentType.Voice:
                        content = JsonHelper.ParseFromJson<VoiceContent>(json);
                        break;
                    case ContentType.Music:
                        content = JsonHelper.ParseFromJson<MusicContent>(json);
                        break;
                    case ContentType.Video:
                        content = JsonHelper.ParseFromJson<VideoContent>(json);
                        break;
                    case ContentType.Location:
                        content = JsonHelper.ParseFromJson<LocationContent>(json);
                        break;
                    case ContentType.Webpage:
                        content = JsonHelper.ParseFromJson<WebPageContent>(json);
                        break;
                    case ContentType.MultiWebpage:
                        content = JsonHelper.ParseFromJson<MultiWebPageContent>(json);
                        break;
                    case ContentType.File:
                        content = JsonHelper.ParseFromJson<FileContent>(json);
                        break;
                    case ContentType.Emoji:
                        content = JsonHelper.ParseFromJson<EmojiContent>(json);
                        break;
                    case ContentType.VCard:
                        content = JsonHelper.ParseFromJson<VCardContent>(json);
                        break;
                    case ContentType.SingleWebPage:
                        content = JsonHelper.ParseFromJson<SingleWebPageContent>(json);
                        break;
                    case ContentType.ADPage:
                        content = JsonHelper.ParseFromJson<ADPageContent>(json);
                        break;
                    case ContentType.WebHtml:
                        content = JsonHelper.ParseFromJson<WebHtmlContent>(json);
                        break;
                    case ContentType.AppData:
                        content = JsonHelper.ParseFromJson<AppExtendContent>(json);
                        break;
                    // Info is stored in the InfoJsonContent shape, so it goes through that
                    // conversion instead of a direct parse.
                    case ContentType.Info:
                        content = ContentBL.GetInfoContentFromJson(json);
                        break;
                    case ContentType.InfoCmt:
                        content = JsonHelper.ParseFromJson<InfoCmtContent>(json);
                        break;
                    // Types not listed here come back as a plain BaseContent with only the base
                    // fields.
                    default:
                        content = JsonHelper.ParseFromJson<BaseContent>(json);
                        break;
                }
            }
            catch (Exception ex)
            {
                // A parse error, including a null result from the first pass, leaves content null,
                // and that null is returned.
                Console.WriteLine(ex.ToString());
            }
            return content;
        }

        /// <summary>
        /// 把内容类型转换为对应的类型名称
        /// </summary>
        /// <param name="contentType"></param>
        public static string GetContentTypeName(ContentType contentType)
        {
            string typeName = string.Empty;
            try
            {
                switch (contentType)
                {
                    case ContentType.Unknown:
                        typeName = "未知";
                        break;
                    case ContentType.Text:
                        typeName = "文本";
                        break;
                    case ContentType.Image:
                        typeName = "图片";
                        break;
                    case ContentType.Voice:
                        typeName = "声音";
                        break;
                    case ContentType.Music:
                        typeName = "音乐";
                        break;
                    case ContentType.Video:
                        typeName = "视频";
                        break;
                    case ContentType.Location:
                        typeName = "位置";
                        break;
                    // The four web page types share one label, so the name cannot tell them apart.
                    case ContentType.Webpage:
                        typeName = "网页";
                        break;
                    case ContentType.MultiWebpage:
                        typeName = "网页";
                        break;
                    case ContentType.File:
                        typeName = "文件";
                        break;
                    case ContentType.Emoji:
                        typeName = "表情";
                        break;
                    case ContentType.VCard:
                        typeName = "名片";
                        break;
                    case ContentType.SingleWebPage:
                        typeName = "网页";
                        break;
                    case ContentType.ADPage:
                        typeName = "广告";
                        break;
                    case ContentType.WebHtml:
                        typeName = "网页";
                        break;
                    case ContentType.AppData:
                        typeName = "系统";
                        break;

                    case ContentType.Info:
                        typeName = "信息";
                        break;
                    case ContentType.InfoCmt:
                        typeName = "评论";
                        break;
                    default:
                        typeName = "未知";
                        break;

                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return typeName;
        }

        /// <summary>
        /// 把基础Json字符串集转换为对应的BaseContent类型的列表
        /// </summary>
        /// <param name="attachListJson"></param>
        public static List<BaseContent> GetContentListFromBase(List<string> attachListJson)
        {
            // Null or empty input gives null, not an empty list.
            if (attachListJson == null || attachListJson.Count == 0) return null;
            List<BaseContent> ContentList = new List<BaseContent>();

            try
            {

                foreach (var c in attachListJson)
                {
                    // Null or empty strings are skipped, so ["a", "", "b"] gives two items. An
                    // entry that fails to parse still adds a null, because GetContentFromBase
                    // returns null on failure.
                    if (!string.IsNullOrEmpty(c))
                    {
                        var content = ContentBL.GetContentFromBase(c);
                        ContentList.Add(content);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return ContentList;
        }
        
        #region 信息

        /// <summary>
        /// 把Json格式的Info对象转换为C#的Info类型
        /// </summary>
        public static Info GetInfoFromJson(string json)
        {
            if (string.IsNullOrEmpty(json)) return null;

            // Not wrapped in try/catch, so a parse error reaches the caller, unlike
            // GetContentFromBase.
            Info info = JsonHelper.ParseFromJson<Info>(json);
            ParseInfoContent(info);
            return info;

        }

        /// <summary>
        /// 把C#的Info类型转换为Json格式的Info对象
        /// </summary>
        public static string GetJsonFromInfo(Info info)
        {
            // Overwrites info.Content from the object. A null InfoContent writes an empty string.
            info.Content = ContentBL.GetJsonFromInfoContent(info.InfoContent);
            InfoContent infoContent = info.InfoContent;
            // InfoContent is set to null during serialization so the content is not written twice,
            // once as the Content string and once as an object. It is restored right after.
            info.InfoContent = null;
            string json = JsonHelper.GetJson<Info>(info);
            info.InfoContent = infoContent;

            return json;
        }

        /// <summary>
        /// 把C#的Info类型转换为Json格式的Info对象（发送之前处理待发送信息）
        /// </summary>
        public static string GetJsonFromInfoBeforeSend(Info sendInfo)
        {
            // Serializing and parsing again gives an independent copy, so clearing local paths
            // below leaves sendInfo's own images untouched.
            string json = GetJsonFromInfo(sendInfo);
            Info newSendInfo = ContentBL.GetInfoFromJson(json);
            if (newSendInfo.InfoContent != null)
            {
                if (newSendInfo.InfoContent.ImageList != null && newSendInfo.InfoContent.ImageList.Count > 0)
                {
                    foreach (var img in newSendInfo.InfoContent.ImageList)
                    {
                        // Local file paths are cleared before sending, so only the remote image
                        // fields go out.
                        img.LocalUrl = "";
                    }
                }

            }

            return GetJsonFromInfo(newSendInfo);
        }


        /// <summary>
        /// 把Json格式的InfoJsonContent对象转换为C#的InfoContent类型
        /// </summary>
        public static InfoContent GetInfoContentFromJson(string infoJsonContentJson)
        {
            if (string.IsNullOrEmpty(infoJsonContentJson))
                return new InfoContent();

            InfoJsonContent infoJsonContent = JsonHelper.ParseFromJson<InfoJsonContent>(infoJsonContentJson);
            InfoContent infoContent = InfoJsonContent.ToInfoContent(infoJsonContent);
            return infoContent;
        }

        /// <summary>
        /// 把C#的InfoContent类型转换为Json格式的InfoJsonContent对象
        /// </summary>
        public static string GetJsonFromInfoContent(InfoContent infoContent)
        {
            // A null InfoContent serializes to an empty string.
            if (infoContent == null) return string.Empty;
            InfoJsonContent infoJsonContent = InfoContent.ToInfoJsonContent(infoContent);
            string infoJsonContentJson = JsonHelper.GetJson<InfoJsonContent>(infoJsonContent);
            return infoJsonContentJson;
        }

        /// <summary>
        /// 把Info列表中json格式的Content对象转换为C# Content对象
        /// </summary>
        /// <param name="infoList">Info列表</param>
        public static void ParseInfoContentList(List<Info> infoList)
        {
            if (infoList == null || infoList.Count == 0) return;
            foreach (var info in infoList)
            {
                ContentBL.ParseInfoContent(info);
            }
        }
        
        /// <summary>
        /// 把Info中Json格式的Content转换为对应C#类型的InfoContent
        /// </summary>
        public static void ParseInfoContent(Info info)
        {
            // When Content is empty, the existing InfoContent is left as it is.
            if (info == null || string.IsNullOrEmpty(info.Content))
                return;
            info.InfoContent = ContentBL.GetInfoContentFromJson(info.Content);
        }

        #endregion

        #region 信息评论
        /// <summary>
        /// 由Json值解析出评论的信息
        /// </summary>
        public static InfoComment GetInfoCommentFromJson(string json)
        {
            if (string.IsNullOrEmpty(json)) return null;

            InfoComment infoCmt = JsonHelper.ParseFromJson<InfoComment>(json);
            ParseInfoCmtContent(infoCmt);
            return infoCmt;
        }

        /// <summary>
        /// 把C#内存的InfoComment对象转换保存或传输的Json数据
        /// </summary>
        public static string GetJsonFromInfoComment(InfoComment infoComment)
        {
            // The reply prefix is written into InfoCmtContent.Desc itself, so it stays on the
            // object after this call. That setter trims the text and cuts it to 500 characters,
            // prefix included.
            if (!string.IsNullOrEmpty(infoComment.ReplySendRoleName))
            {
                infoComment.InfoCmtContent.Desc = "回复" + infoComment.ReplySendRoleName + "：" + infoComment.InfoCmtContent.Desc;
            }
            InfoCmtContent tempInfoContent = infoComment.InfoCmtContent;
            BaseContent tempParentBaseContent = infoComment.ParentBaseContent;
            if (infoComment.InfoCmtContent != null)
            {
                infoComment.Content = JsonHelper.GetJson<InfoCmtContent>(infoComment.InfoCmtContent);
            }
            // Both object properties are set to null only for serialization and restored
            // afterwards. Content holds the comment body as JSON.
            infoComment.InfoCmtContent = null;
            infoComment.ParentBaseContent = null;
            string json = JsonHelper.GetJson<InfoComment>(infoComment);
            infoComment.InfoCmtContent = tempInfoContent;
            infoComment.ParentBaseContent = tempParentBaseContent;

            return json;
        }

        /// <summary>
        /// 把InfoComment 列表中的content由Json格式转换为C#格式
        /// </summary>
        public static void ParseInfoCmtContentList(List<InfoComment> infoCommentList)
        {
            if (infoCommentList == null || infoCommentList.Count == 0) return;
            foreach (var model in infoCommentList)
            {
                ContentBL.ParseInfoCmtContent(model);

            }
        }

        /// <summary>
        /// 把InfoComment中的Json格式的Content转换为C#格式
        /// </summary>
        public static void ParseInfoCmtContent(InfoComment infoCmt)
        {
            if (infoCmt == null)
                return;

            if (!string.IsNullOrEmpty(infoCmt.Content))
            {
                // The comment body is always parsed as InfoCmtContent. The parent content goes
                // through the Type dispatch because it can be any kind.
                infoCmt.InfoCmtContent = ContentBL.GetContent<InfoCmtContent>(infoCmt.Content);
            }
            if (!string.IsNullOrEmpty(infoCmt.ParentContent))
            {
                infoCmt.ParentBaseContent = ContentBL.GetContentFromBase(infoCmt.ParentContent);

            }
            // After this method, both content properties are never null, which saves views from
            // checking. Empty placeholders are used when the JSON was missing or failed to parse.
            if(infoCmt.InfoCmtContent == null)
            {
                infoCmt.InfoCmtContent = new InfoCmtContent();
            }
            if (infoCmt.ParentBaseContent == null)
            {
                infoCmt.ParentBaseContent = new BaseContent();
            }
            
        }
        #endregion

        #region 收藏
        /// <summary>
        /// 由Json转得本地收藏对象
        /// </summary>
        public static Favorite GetFavoriteFromJson(string json)
        {
            if (string.IsNullOrEmpty(json)) return null;
            Favorite favorite = JsonHelper.ParseFromJson<Favorite>(json);
            ParseFavoriteContent(favorite);
            return favorite;
        }

        /// <summary>
        /// 把本地收藏对象转化为Json字符串
        /// </summary>
        public static string GetJsonFromFavorite(Favorite favorite)
        {
            // Works like the Info and InfoComment serializers: Content is written from the entity,
            // the entity is set to null while serializing, then restored.
            BaseContent tmpBaseContent = favorite.ContentEntity;
            if (favorite.ContentEntity != null)
            {
                favorite.Content = JsonHelper.GetJson<BaseContent>(favorite.ContentEntity);

            }
            favorite.ContentEntity = null;
            string json = JsonHelper.GetJson<Favorite>(favorite);
            favorite.ContentEntity = tmpBaseContent;

            return json;
        }

        /// <summary>
        /// 把Favorite 列表中的content由Json格式转换为C#格式
        /// </summary>
        public static void ParseFavoriteContentList(List<Favorite> favoriteList)
        {
            if (favoriteList == null || favoriteList.Count == 0) return;
            foreach (var model in favoriteList)
            {
                ContentBL.ParseFavoriteContent(model);

            }
        }

        /// <summary>
        /// 把Favorite中的Json格式的Content转换为C#格式
        /// </summary>
        public static void ParseFavoriteContent(Favorite favorite)
        {
            if (favorite == null)
                return;

            // An empty Content leaves ContentEntity unchanged. A parse failure sets it to null.
            if (!string.IsNullOrEmpty(favorite.Content))
            {
                favorite.ContentEntity = ContentBL.GetContentFromBase(favorite.Content);

            }
        }
        #endregion

        #region 私信
        /// <summary>
        /// 由Json转得私信对象
        /// </summary>
        public static PM GetPMFromJson(string json)
        {
            if (string.IsNullOrEmpty(json)) return null;
            PM pm = JsonHelper.ParseFromJson<PM>(json);
            ParsePMContent(pm);
            return pm;
        }

        /// <summary>
        /// 由模型生成Json
        /// </summary>
        /// <param name="pm"></param>
        public static string GetJsonFromPM(PM pm)
        {
            BaseContent tmpBaseContent = pm.PMContent;
            if (pm.PMContent != null)
            {
                // Info content uses the InfoJsonContent shape, so PMContent must be an InfoContent
                // whenever ContentType is Info, or the cast fails.
                if (pm.ContentType == ContentType.Info)
                {
                    pm.Content = ContentBL.GetJsonFromInfoContent((InfoContent)pm.PMContent);
                }
                else
                {
                    pm.Content = JsonHelper.GetJson<BaseContent>(pm.PMContent);
                }


            }
            // PMContent is set to null only while serializing and restored afterwards, so the JSON
            // carries the content once, in Content.
            pm.PMContent = null;
            string json = JsonHelper.GetJson<PM>(pm);
            pm.PMContent = tmpBaseContent;

            return json;
        }

        /// <summary>
        /// 把PM 列表中的content由Json格式转换为C#格式
        /// </summary>
        public static void ParsePMContentList(List<PM> pmList)
        {
            if (pmList == null || pmList.Count == 0) return;
            foreach (var model in pmList)
            {
                ContentBL.ParsePMContent(model);
            }
        }

        /// <summary>
        /// 把PM中的Json格式的Content转换为C#格式
        /// </summary>
        public static void ParsePMContent(PM pm)
        {
            if (pm == null)
                return;

            if (!string.IsNullOrEmpty(pm.Content))
            {
                // Parsing uses the same ContentType split as GetJsonFromPM, so a PM written by
                // that method reads back into the same content class.
                if (pm.ContentType == ContentType.Info)
                {
                    pm.PMContent = ContentBL.GetInfoContentFromJson(pm.Content);
                }
                else
                {
                    pm.PMContent = ContentBL.GetContentFromBase(pm.Content);
                }

            }

        }
        #endregion

    }

    #endregion

}
