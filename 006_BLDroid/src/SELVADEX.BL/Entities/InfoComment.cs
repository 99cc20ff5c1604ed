/*
 * Stores one comment on an article as a local table row, with sender and receiver roles, the
 * comment body and the parent article's content. As in Info, the setter buffers the sender's head
 * picture, SetUserInfo hands it to UserInfoBL, and the getter reads from UserInfoBL by SendUserID.
 */
using System;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    public class InfoComment
    {
        /// <summary>
        /// Local row key. InfoCommentID and InfoID are indexed for lookups but are not declared
        /// unique.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        public int ID { get; set; }
        /// <summary>
        /// 记录ID
        /// </summary>
        [Indexed]
        public long InfoCommentID { get; set; }
        /// <summary>
        /// 文章ID
        /// </summary>
        [Indexed]
        public long InfoID { get; set; }
        /// <summary>
        /// 回复评论ID
        /// </summary>
        public long ReplyCommentID { get; set; }
        /// <summary>
        /// 发送方角色类型
        /// </summary>
        public short SendRoleTypeID { get; set; }
        /// <summary>
        /// 发送方角色ID
        /// </summary>
        public long SendRoleID { get; set; }
        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime SendDate { get; set; }
        public short RvRoleTypeID { get; set; }
        /// <summary>
        /// 接收方用户ID
        /// </summary>
        public long RvUserID { get; set; }
        /// <summary>
        /// 接收方角色ID
        /// </summary>
        public long RvRoleID { get; set; }
        /// <summary>
        /// 发送方用户ID
        /// </summary>
        public long SendUserID { get; set; }
        /// <summary>
        /// 发送方艺校ID
        /// </summary>
        public long CompanyID { get; set; }
        /// <summary>
        /// 内容关联ID
        /// </summary>
        public long ContentDataID { get; set; }

        /// <summary>
        /// 父文章评论数
        /// </summary>
        public int PInfoCmtCnt { get; set; }


        public InfoCmtGType GType { get; set; }

        [MaxLength(20)]
        public string SendRoleName { get; set; }
        [MaxLength(20)]
        public string SendCompanyName { get; set; }
        [JG.AppCore.SQLite.Ignore]
        public string SendUserHeadPic
        {
            get
            {
                // Ignores the buffered field and asks UserInfoBL by SendUserID on every read.
                return BL.UserInfoBL.GetInstance().GetUserInfo(SendUserID).HeadPic;
            }
            set
            {
                _sendUserHeadPic = value;
            }
        }

        private string _sendUserHeadPic;

        /// <summary>
        /// Not a column; the stored form is ParentContent, limited to 3000 characters.
        /// </summary>
        [JG.AppCore.SQLite.Ignore]
        public BaseContent ParentBaseContent { get; set; }


        [MaxLength(3000)]
        public string ParentContent { get; set; }

        /// <summary>
        /// Not a column; the comment body is stored in Content together with its ContentType.
        /// </summary>
        [JG.AppCore.SQLite.Ignore]
        public InfoCmtContent InfoCmtContent { get; set; }
        /// <summary>
        /// 内容类型
        /// </summary>
        public ContentType ContentType { get; set; }
        /// <summary>
        /// 评论内容
        /// </summary>
        [MaxLength(3000)]
        public string Content { get; set; }

        /// <summary>
        /// Not a column, so it does not survive a save and reload.
        /// </summary>
        [JG.AppCore.SQLite.Ignore]
        public string ReplySendRoleName { get; set; }


        public void SetUserInfo()
        {
            // SendUserID must be set before calling. A null buffered picture is skipped, so only a
            // picture that was explicitly set is passed on.
            var user = new UserInfo { UserID = SendUserID };
            if (_sendUserHeadPic != null)
            {
                user.HeadPic = _sendUserHeadPic;
            }
            UserInfoBL.GetInstance().SetUserInfo(user);
        }
    }
}
