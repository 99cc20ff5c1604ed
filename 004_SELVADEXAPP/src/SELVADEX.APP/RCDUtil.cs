/*
 * Adapts drafts (SendContent) and favorites (Favorite) to IRCDBase so RCDAdapter can bind either
 * kind the same way. DraftFace parses its payload lazily, on the first call to a getter that needs
 * it. FavoriteFace parses in its constructor when needed. RCDUtil wraps whole lists of either
 * kind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELVADEX.BL;
using JG.AppCore;

namespace SELVADEX.APP
{
    public class DraftFace : IRCDBase
    {
        public SendContent sendContent;

        public DraftFace(SendContent content)
        {
            sendContent = content;
        }

        public string headUrl;
        public string title;
        public string contentStr;

        /// <summary>
        /// False until parsing has run; the head, title and content getters check it first.
        /// </summary>
        private bool _isInit;
        private void InitData(SendContent content)
        {
            // Only Info payloads are parsed; for other types the fields stay null, but the face
            // still counts as initialized.
            if (content.Type == SendType.Info)
            {
                Info info = ContentBL.GetInfoFromJson(content.Data);
                // Leaving without setting _isInit means the next getter call parses again.
                if (info == null) { return; }
                this.InitByInfo(info);
            }

            _isInit = true;
        }

        private void InitByInfo(Info info)
        {
            // The head picture comes from the locally stored company record for the info's
            // CompanyID.
            Company company = PBBL.GetInstance().GetCompanyLocal(info.CompanyID);
            this.headUrl = company.HeadPic;
            this.title = info.InfoTypeName;
            this.contentStr = info.InfoContent.Desc;
        }

        private void CheckInit()
        {
            if (!_isInit)
            {
                InitData(sendContent);
            }
        }

        public string GetHeadPicString()
        {
            CheckInit();
            return headUrl;
        }

        public string GetLabelString()
        {
            // Returns the bracketed state name, such as "[name]"; this needs no parsing.
            return string.Format("[{0}]", PBBL.GetInstance().GetSendStateName(sendContent.State));
        }

        public string GetTitleString()
        {
            CheckInit();
            return title;
        }

        public string GetDateString()
        {
            return sendContent.CreateDate.ToFriendlyDate();
        }

        public string GetContentString()
        {
            CheckInit();
            return contentStr;
        }

        public long GetID()
        {
            return sendContent.ID;
        }
    }

    public class FavoriteFace : IRCDBase
    {
        public Favorite favContent;

        public FavoriteFace(Favorite content)
        {
            favContent = content;
            // Parses only when no parsed entity is attached yet, so an already parsed favorite is
            // left as it is.
            if (favContent.ContentEntity == null)
            {
                ContentBL.ParseFavoriteContent(favContent);
            }
        }

        public string GetHeadPicString()
        {
            return favContent.SourceUserHeadPic;
        }

        public string GetLabelString()
        {
            return "";
        }

        public string GetTitleString()
        {
            return favContent.SourceUserName;
        }

        public string GetDateString()
        {
            return favContent.CreateDate.ToFriendlyDate();
        }

        public string GetContentString()
        {
            // With a parsed entity, this returns its Desc, with null read as ""; otherwise it
            // returns the raw Content string.
            return (favContent.ContentEntity != null) ? (favContent.ContentEntity.Desc ?? "") : favContent.Content;
        }

        public long GetID()
        {
            return favContent.FavoriteID;
        }
    }

    public class RCDUtil
    {
        public static List<IRCDBase> GetListByDraftList(List<SendContent> dataList)
        {
            // Null in gives null out; RCDAdapter.ChangeData turns that into an empty list.
            if (dataList == null) { return null; }

            // The capacity matches the input, so the list never grows while it is filled.
            List<DraftFace> draftList = new List<DraftFace>(dataList.Count);

            foreach (SendContent item in dataList)
            {
                draftList.Add(new DraftFace(item));
            }

            // List<T> is invariant, so a List<DraftFace> can't be returned as List<IRCDBase>
            // directly; SubTypeToParentType bridges the two.
            return draftList.SubTypeToParentType<DraftFace, IRCDBase>();
        }

        public static List<IRCDBase> GetListByFavorList(List<Favorite> favList)
        {
            if (favList == null) { return null; }

            List<FavoriteFace> collList = new List<FavoriteFace>(favList.Count);

            foreach (Favorite item in favList)
            {
                collList.Add(new FavoriteFace(item));
            }

            return collList.SubTypeToParentType<FavoriteFace, IRCDBase>();
        }
    }
}
