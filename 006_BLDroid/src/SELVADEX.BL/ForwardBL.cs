/*
 * Builds the share menu for a piece of content and the payloads forwarded inside the app.
 * GetForwardInfo decodes the content string through ContentBL and assembles menu entries based on
 * the user's role, the source screen, AppData.IsSELVADEX and the device type.
 * GetUXForwardInfoContent maps any BaseContent to an InfoContent whose fields depend on the
 * content type and on the isShow flag. GetUXForwardSMS reuses that mapping with isShow false and
 * keeps only Desc. GetUXForwardPMContent returns its content unchanged.
 */
using System;
using System.Collections.Generic;
using JG.AppCore;

namespace SELVADEX.BL
{
    public class ForwardBL : BLBase
    {
        static ForwardBL mForwardBL;

        public static ForwardBL GetInstance()
        {
            if (mForwardBL == null)
            {
                mForwardBL = new ForwardBL();
            }
            return mForwardBL;
        }

        /// <summary>
        /// Menu order is fixed: the role-gated entry, then two entries that are always present,
        /// then up to three external entries. Example: a user without send rights, sharing from a
        /// source other than InfoList or PM on iOS with AppData.IsSELVADEX true, gets four entries,
        /// with no QQ entry.
        /// </summary>
        public ForwardInfo GetForwardInfo(DeviceType type, ForwardSourceType sourceType, string content)
        {
            var info = new ForwardInfo();
            // ContentInfo stays null when content is null or empty.
            if(!String.IsNullOrEmpty(content))
            {
                info.ContentInfo = ContentBL.GetContentFromBase(content);
            }

            info.ForwardMenu = new List<ForwardAction>();

            // IsUXAction is true for these first three kinds and false for the entries added
            // below.
            if (RoleBL.GetInstance().UserCanSendInfo())
            {
                info.ForwardMenu.Add(new ForwardAction() { Title = "通知公告", IconName = "share_uxinfo", ActionType = ForwarActionType.ForwardUXInfo, IsUXAction = true });
            }
            info.ForwardMenu.Add(new ForwardAction() { Title = "私信", IconName = "share_uxpm", ActionType = ForwarActionType.ForwardUXPM, IsUXAction = true });
            info.ForwardMenu.Add(new ForwardAction() { Title = "短信", IconName = "share_sms", ActionType = ForwarActionType.ForwardSMS, IsUXAction = true });

            // External entries are left out for InfoList and PM sources and whenever
            // AppData.IsSELVADEX() is false.
            if (sourceType != ForwardSourceType.InfoList
                && sourceType != ForwardSourceType.PM
                && AppData.IsSELVADEX()
                )
            {
                info.ForwardMenu.Add(new ForwardAction() { Title = "微信好友", IconName = "share_wxfriend", ActionType = ForwarActionType.ForwardWXFriend, IsUXAction = false });
                info.ForwardMenu.Add(new ForwardAction() { Title = "微信朋友圈", IconName = "share_wxfriendcircle", ActionType = ForwarActionType.ForwardWXFriendCircle, IsUXAction = false });
                if (type != DeviceType.Ios)
                {
                    info.ForwardMenu.Add(new ForwardAction() { Title = "QQ好友", IconName = "share_qqfriend", ActionType = ForwarActionType.ForwardQQFriend, IsUXAction = false });
                }
            }

            return info;
        }

        /// <summary>
        /// Starts from an empty InfoContent and fills only the fields that fit the content type.
        /// For ContentType.Info the passed object itself is returned, so setting Title when isShow
        /// is true changes the caller's content.
        /// </summary>
        public InfoContent GetUXForwardInfoContent(BaseContent content, bool isShow = false)
        {
            var infoContent = new InfoContent();
            switch (content.Type)
            {
                case ContentType.Info:
                    infoContent = (InfoContent)content;
                    break;
                case ContentType.InfoCmt:
                    // The casts trust the Type tag; a Type that does not match the runtime class
                    // throws InvalidCastException.
                    infoContent.ImageList = ((InfoCmtContent)content).ImageList;
                    infoContent.Desc = ((InfoCmtContent)content).Desc ?? "";
                    break;
                case ContentType.Image:
                    infoContent.ImageList = new List<ImageContent>();
                    infoContent.ImageList.Add((ImageContent)content);
                    break;
                // ForwordContent receives one WebPageContent copied from the multi-page header
                // fields; the MsgList items are not copied into it.
                case ContentType.MultiWebpage:
                    var multiMsg = (MultiWebPageContent)content;
                    var firstMsg = new WebPageContent();
                    firstMsg.Desc = multiMsg.Desc;
                    firstMsg.Url = multiMsg.Url;
                    firstMsg.Title = multiMsg.Title;
                    firstMsg.ThumbImg = multiMsg.ThumbImg;
                    infoContent.ForwordContent = firstMsg;

                    if (isShow)
                    {
                        var webContent = (MultiWebPageContent)content;
                        infoContent.Desc = "";
                        if (!String.IsNullOrEmpty(webContent.Title))
                        {
                            infoContent.Desc += webContent.Title + "\n";
                        }
                        infoContent.Desc += (webContent.Desc ?? "") + "\n";
                        if (!String.IsNullOrEmpty(webContent.Url))
                        {
                            infoContent.Desc += webContent.Url + "\n";
                        }

                        string urlsOnly = "";
                        string titlesAndUrls = "";
                        if (webContent.MsgList != null && webContent.MsgList.Count > 0)
                        {
                            foreach (WebPageContent msgItem in webContent.MsgList)
                            {
                                urlsOnly += "\n" + msgItem.Url;
                                if (!String.IsNullOrEmpty(msgItem.Title))
                                {
                                    titlesAndUrls += "\n" + msgItem.Title + ":" + msgItem.Url;
                                }
                                else
                                {
                                    titlesAndUrls += "\n" + msgItem.Url;
                                }
                            }
                        }

                        urlsOnly = infoContent.Desc + urlsOnly;
                        titlesAndUrls = infoContent.Desc + titlesAndUrls;

                        if (!String.IsNullOrEmpty(titlesAndUrls) && titlesAndUrls.Length > 500)
                        {
                            infoContent.Desc = urlsOnly;
                        }
                        else
                        {
                            infoContent.Desc = titlesAndUrls;
                        }
                        infoContent.Desc = webContent.Desc ?? "";
                    }
                    break;
                case ContentType.SingleWebPage:
                    infoContent.ForwordContent = content;

                    if (isShow)
                    {
                        var singleContent = (SingleWebPageContent)content;
                        infoContent.Desc = singleContent.Desc ?? "";
                        // With isShow, the description becomes the body, and a non-empty thumbnail
                        // becomes a one-element ImageList.
                        if (!String.IsNullOrEmpty(singleContent.ThumbImg))
                        {
                            infoContent.ImageList = new List<ImageContent>();
                            infoContent.ImageList.Add(new ImageContent() { ThumbImg = singleContent.ThumbImg });
                        }
                    }
                    break;
                case ContentType.Webpage:
                    infoContent.ForwordContent = content;

                    if (isShow)
                    {
                        var pageContent = (WebPageContent)content;
                        infoContent.Desc = pageContent.Desc ?? "";
                        if (!String.IsNullOrEmpty(pageContent.ThumbImg))
                        {
                            infoContent.ImageList = new List<ImageContent>();
                            infoContent.ImageList.Add(new ImageContent() { ThumbImg = pageContent.ThumbImg });
                        }
                    }
                    break;
                case ContentType.ADPage:
                    var adMsg = (ADPageContent)content;
                    infoContent.Desc = adMsg.Desc ?? "";
                    // The ad URL is appended only if the description does not already contain it,
                    // compared case-insensitively. For example, Desc "Buy ABC" with ADUrl "abc"
                    // stays unchanged.
                    if (!String.IsNullOrEmpty(adMsg.ADUrl) && !infoContent.Desc.ToLower().Contains(adMsg.ADUrl.ToLower()))
                    {
                        infoContent.Desc += "\n" + adMsg.ADUrl;
                    }
                    break;
                // Any other type contributes only its description, with null turned into an empty
                // string.
                default:
                    infoContent.Desc = content.Desc ?? "";
                    break;
            }

            // Title is copied only when isShow is true. Otherwise the new object's Title stays
            // unset, except for Info, which keeps the original's title.
            if (isShow)
            {
                infoContent.Title = content.Title ?? "";
            }
            return infoContent;
        }

        public BaseContent GetUXForwardPMContent(BaseContent content)
        {
            return content;
        }

        /// <summary>
        /// Uses the isShow-false mapping, in which Image, Webpage, SingleWebPage and MultiWebpage
        /// never set Desc. For those types the SMS text is therefore an empty string.
        /// </summary>
        public string GetUXForwardSMS(BaseContent content)
        {
            var fcontent = GetUXForwardInfoContent(content);
            return fcontent.Desc ?? "";
        }
    }

    /// <summary>
    /// Result of GetForwardInfo: the decoded content and the ordered menu.
    /// </summary>
    public class ForwardInfo
    {
        public BaseContent ContentInfo { get; set; }
        public List<ForwardAction> ForwardMenu { get; set; }
    }

    /// <summary>
    /// One share-menu entry as built by GetForwardInfo.
    /// </summary>
    public class ForwardAction
    {
        public string Title { get; set; }
        public string IconName { get; set; }
        public ForwarActionType ActionType { get; set; }
        public bool IsUXAction { get; set; }
    }

}
