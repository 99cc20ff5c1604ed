using System;
using System.Collections.Generic;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    public partial class Role
    {
        /// <summary>
        /// 互称的一方(角色ID)
        /// </summary>
        public long SourceID { get; set; }

        /// <summary>
        /// 互称的另一方(角色ID)
        /// </summary>
        public long TargetID { get; set; }

        public string Guid { get; set; }

        public long DyAppID { get; set; }
    }

    public partial class Contact
    {
        public ContactWeChatStatus WeChatStatus { get; set; }

        /// <summary>
        /// 已同步
        /// </summary>
        public bool Syked { get; set; }
    }

    /// <summary>
    /// 联系人的微信状态
    /// </summary>
    public enum ContactWeChatStatus
    {
        None = 0,
        Bound = 1,
    }

    public partial class UserFriend
    {
        /// <summary>
        /// 好友的用户ID
        /// </summary>
        public long UserID { get; set; }

        /// <summary>
        /// 好友关系所属的用户ID
        /// </summary>
        public long FUserID { get; set; }
    }

    public partial class UserAddressBook
    {
        [Ignore]
        public long UserAdder_id
        {
            get { return this.UserAddressBookID; }
        }
    }

    public partial class ContactUserInfo
    {
        [Ignore]
        public UserInfo UserInfo { get; set; }
    }

    public partial class ImageContent
    {
        /// <summary>
        /// 图片内容
        /// </summary>
        public byte[] ContentBytes { get; set; }
    }

    /// <summary>
    /// 群成员变更的请求
    /// </summary>
    public class MemGrpMembers
    {
        public long CompanyID { get; set; }
        public long GroupID { get; set; }
        public ContactGroupType GroupType { get; set; }
        public long CurrRoleID { get; set; }
        public List<ContactMember> Members { get; set; }
    }

    public class ContactMember
    {
        public short ContactRoleTypeID { get; set; }
        public long RoleID { get; set; }
    }
}
