/*
 * Stores an article as a local table row and carries unstored extras such as comments, receivers
 * and parsed content. The sender's head picture is not a column: its setter buffers the value,
 * SetUserInfo pushes it to UserInfoBL, and the getter reads from UserInfoBL by SendUserID.
 */
using System;
using System.Collections.Generic;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    public class Info
    {
        /// <summary>
        /// Local row key. The article's own ID is InfoID, which is indexed but not declared unique,
        /// so two rows can share one InfoID.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        public int ID { get; set; }
        [Indexed]
        public long InfoID { get; set; }
        public short InfoTypeID { get; set; }
        [MaxLength(20)]
        public string SubjectName { get; set; }
        public DateTime SendDate { get; set; }
        [MaxLength(255)]
        public string InfoReceiveDesc { get; set; }
        public int InfoCommentCnt { get; set; }
        public int InfoFavorCnt { get; set; }
        public bool IsAllowComment { get; set; }
        public short SendRoleTypeID { get; set; }
        public long SendRoleID { get; set; }
        public long SendUserID { get; set; }
        public long CompanyID { get; set; }
        public int ReceiveSum { get; set; }
        public int ReceivedCnt { get; set; }
        public long ContentDataID { get; set; }
        public long RvRoleID { get; set; }

        [JG.AppCore.SQLite.MaxLength(20)]
        public string InfoTypeName { get; set; }

        [MaxLength(20)]
        public string SendCompanyName { get; set; }

        [MaxLength(20)]
        public string SendRoleName { get; set; }

        [JG.AppCore.SQLite.Ignore]
        public string SendUserHeadPic
        {
            get
            {
                // Never reads _sendUserHeadPic. The result is whatever UserInfoBL returns for
                // SendUserID.
                return BL.UserInfoBL.GetInstance().GetUserInfo(SendUserID).HeadPic;
            }
            set
            {
                _sendUserHeadPic = value;
            }
        }

        private string _sendUserHeadPic;

        public long MyInfoFavorID { get; set; }
        public long MyFavoriteID { get; set; }

        /// <summary>
        /// 评论列表
        /// </summary>
        [JG.AppCore.SQLite.Ignore]
        public List<InfoComment> InfoCommentsList { get; set; }

        [JG.AppCore.SQLite.Ignore]
        public InfoContent InfoContent { get; set; }

        [JG.AppCore.SQLite.Ignore]
        public List<InfoReceive> InfoReceiveList { get; set; }
        public ContentType ContentType { get; set; }

        [MaxLength(3000)]
        public string Content { get; set; }

        [JG.AppCore.SQLite.Ignore]
        public string Guid { get; set; }

        public void SetUserInfo()
        {
            // SendUserID must be set first. A null buffered picture is left out, so the UserInfo
            // passed on carries a head picture only if one was explicitly set.
            var user = new UserInfo { UserID = SendUserID };
            if (_sendUserHeadPic != null)
            {
                user.HeadPic = _sendUserHeadPic;
            }
            UserInfoBL.GetInstance().SetUserInfo(user);
        }
    }
}
