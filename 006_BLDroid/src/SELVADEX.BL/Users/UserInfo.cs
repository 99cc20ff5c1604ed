using System;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 用户资料
    /// </summary>
    public class UserInfo : IDisposable
    {
        /// <summary>
        /// Relation IDs start at -1 and statuses at None, marking them unset. A freshly built
        /// instance therefore never reports a 0 ID from this constructor.
        /// </summary>
        public UserInfo()
        {
            this.Gender = Gender.None;
            this.UserFriendStatus = UserFriendStatus.None;
            this.ContactAppStatus = ContactAppStatus.None;
            UserFriendID = -1;
            ContactUserID = -1;
            ContactParentID = -1;
            MPAccountID = -1;
        }
        
        /// <summary>
        /// The body is empty, so disposing releases nothing. It only allows instances to be used in
        /// using blocks.
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// 用户ID
        /// </summary>
        [PrimaryKey]
        public long UserID { get; set; }
        /// <summary>
        /// 用户编码
        /// </summary>
        [MaxLength(20)]
        public string UserCode { get; set; }
        /// <summary>
        /// 用户名称
        /// </summary>
        [MaxLength(20)]
        public string UserName { get; set; }
        /// <summary>
        /// 备注名称
        /// </summary>
        [MaxLength(20)]
        public string RemarkName { get; set; }
        /// <summary>
        /// 头像
        /// </summary>
        [MaxLength(200)]
        public string HeadPic { get; set; }
        /// <summary>
        /// 手机号
        /// </summary>
        [MaxLength(20)]
        public string MobileNo { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public Gender Gender { get; set; }
        /// <summary>
        /// 地区ID
        /// </summary>
        public long RegionID { get; set; }
        /// <summary>
        /// 地区名称
        /// </summary>
        [MaxLength(20)]
        public string RegionName { get; set; }
        /// <summary>
        /// 个性签名
        /// </summary>
        [MaxLength(200)]
        public string UserDesc { get; set; }


        /// <summary>
        /// 与当前用户的好友关系
        /// </summary>
        public UserFriendStatus UserFriendStatus { get; set; }

        /// <summary>
        /// 与当前用户的通讯录应用关系
        /// </summary>
        public ContactAppStatus ContactAppStatus { get; set; }

        /// <summary>
        /// 用户好友ID
        /// </summary>
        public long UserFriendID { get; set; }

        /// <summary>
        /// 用户通讯录ID
        /// </summary>
        public long ContactUserID { get; set; }

        /// <summary>
        /// 家长ID
        /// </summary>
        public long ContactParentID { get; set; }

        /// <summary>
        /// 公众人物ID
        /// </summary>
        public long MPAccountID { get; set; }
    }
}
