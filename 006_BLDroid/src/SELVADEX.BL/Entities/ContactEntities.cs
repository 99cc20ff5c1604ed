/*
 * Defines the contact records the app stores in SQLite and shows in contact lists: class groups,
 * parents, group admins, teaching tasks and local address-book entries. Every selectable type
 * implements IContact and IContactSelection, so a list screen can read an ID, a key, a title,
 * pictures and counts the same way whatever the row is. ContactParent and UserAddressBook read
 * names, pictures and mobile numbers from the UserInfoBL cache by user ID rather than from their
 * own fields. Their setters only hold values until SetUserInfo copies them into that cache.
 */
using System;
using System.Collections.Generic;

namespace SELVADEX.BL
{
    #region 通讯录类
    /// <summary>
    /// 通讯群类
    /// </summary>
    public class ContactGroup : IContact,IContactSelection
    {
        /// <summary>
        /// 主键，sqlite的标识
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        /// <summary>
        /// [索引]公司ID,和RoleID同时做为索引
        /// </summary>
        [JG.AppCore.SQLite.Indexed]
        public long CompanyID { get; set; }
   

        /// <summary>
        /// 通讯类型,班级or组织架构
        /// </summary>
        public ContactGroupType GroupType { get; set; }


        /// <summary>
        /// 角色类型,教师or家长or未知
        /// </summary>
        public short ContactRoleTypeID { get; set; }

        /// <summary>
        /// [索引]群ID
        /// </summary>
        [JG.AppCore.SQLite.Indexed]
        public long GroupID { get; set; }

        ///<summary>
        ///群名称
        ///</summary>
        [JG.AppCore.SQLite.MaxLength(20)]
        public string GroupName { get; set; }

        /// <summary>
        /// 家长是否发布权限，0为无权限，其它为有权限，为角色ID
        /// </summary>
        public long AdminStaffID { get; set; }

        /// <summary>
        /// 管理员列表
        /// </summary>
        [JG.AppCore.SQLite.Ignore]
        public List<GroupAdmin> AdminList { get; set; }

        /// <summary>
        /// 排序，默认升，倒序为负数
        /// </summary>
        [JG.AppCore.SQLite.Indexed]
        public short OrderNo { get; set; }

        /// <summary>
        /// 是否存在下级节点
        /// </summary>
        public bool IsExistChildNode { get; set; }

        /// <summary>
        /// 是否允许发信息:0不允许，1允许
        /// </summary>
        public bool IsAllowSendInfo { get; set; }

        /// <summary>
        /// 当前用户的角色类型
        /// </summary>
        public short CurrRoleTypeID { get; set; }

        /// <summary>
        /// 当前用户的角色编号
        /// </summary>
        [JG.AppCore.SQLite.Indexed]
        public long CurrRoleID { get; set; }

        /// <summary>
        /// 群类别ID
        /// </summary>
        public long GrpTypeID { get; set; }

        /// <summary>
        /// 群类别名
        /// </summary>
        public string GrpTypeName { get; set; }

        /// <summary>
        /// 群类别的排序号，默认为99
        /// </summary>
        [JG.AppCore.SQLite.Indexed]
        public short GrpTypeOrderNo { get; set; }

        ///<summary>
        ///群号
        ///</summary>
        [JG.AppCore.SQLite.Indexed]
        public long GroupNo { get; set; }

        /// <summary>
        /// 弃用
        /// </summary>
        public bool IsAllowJoin { get; set; }

        #region 扩展属性

        /// <summary>
        /// App数量
        /// </summary>
        public int AppCount { get; set; }


        /// <summary>
        /// 短消息数量
        /// </summary>
        public int SmsCount { get; set; }

        /// <summary>
        /// 账户数量
        /// </summary>
        public int PeopleCount { get; set; }

        #endregion

        /// <summary>
        /// Returns the server group ID. GetKey below uses the local SQLite row ID instead, so the
        /// two can differ for the same group.
        /// </summary>
        public long GetID()
        {
            return this.GroupID;
        }
        
        public string GetKey()
        {
            // Builds the key from the data type name and the local row ID, for example
            // "ContactGroup_7" for row 7, which keeps keys from different contact types apart.
            return this.GetDataType().ToString() + "_" + this.ID.ToString();
        }
        
        public long GetCompanyID()
        {
            return this.CompanyID;
        }
        /// <summary>
        /// A group has no user or role of its own, so both IDs come back as 0.
        /// </summary>
        public long GetUserID()
        {
            return 0;
        }
        public long GetRoleID()
        {
            return 0;
        }
        public string GetPyCode()
        {
            return string.Empty;
        }
        /// <summary>
        /// Selection state is kept in ContactBL and looked up with this object, not stored on the
        /// group.
        /// </summary>
        public bool IsSelected()
        {
            return ContactBL.IsContactSelected(this);
        }

        public ContactSelectionType GetDataType()
        {
            return ContactSelectionType.ContactGroup;
        }

        /// <summary>
        /// 图片URL,大图
        /// </summary>
        public string GetPicUrl()
        {
            return "";
        }
        /// <summary>
        /// 图片类别名称,小图
        /// </summary>
        public string GetDefaultImageUrl()
        {
            // This is an image resource name rather than a URL. GetPicUrl returns an empty string,
            // so the list shows this default group picture.
            return "contact_group";//班级头像图片资源
        }

        /// <summary>
        /// 主标题
        /// </summary>
        public string GetTitle()
        {
            return this.GroupName;
        }
        /// <summary>
        /// 副标题
        /// </summary>
        public string GetRemarkTitle()
        {
            return "";
        }
        /// <summary>
        /// 角色索引
        /// </summary>
        public string GetRoleTitle()
        {
            return "";
        }
        /// <summary>
        /// 人数统计
        /// </summary>
        public string GetPeopleCountDesc()
        {
            // Shows app users over total members, for example AppCount 3 and PeopleCount 40 give
            // "3/40".
            string tipcatetext = this.AppCount.ToString() + "/" + this.PeopleCount.ToString();
            return tipcatetext;
        }
        /// <summary>
        /// 短消息统计
        /// </summary>
        public string GetSmsCountDesc()
        {
            return this.SmsCount.ToString();
        }

        /// <summary>
        /// App状态，关注，邀请，取消
        /// </summary>
        public ContactAppStatus GetAppStatus()
        {
            return ContactAppStatus.None;
        }
        
    }

    /// <summary>
    /// 通讯家长类
    /// </summary>
    public class ContactParent : IContact, IContactSelection
    {
        /// <summary>
        /// 家长ID
        /// </summary>
        [PrimaryKey]
        public long ParentID { get; set; }

        /// <summary>
        /// [索引]公司ID,和RoleID同时做为索引
        /// </summary>
        [JG.AppCore.SQLite.Indexed]
        public long CompanyID { get; set; }

        /// <summary>
        /// [绑定]角色ID
        /// </summary>
        public long RoleID { get; set; }

        /// <summary>
        /// 优信用户编号
        /// </summary>
        public long UserID { get; set; }
        /// <summary>
        /// 是否角色这
        /// </summary>
        public bool IsRoleMaster { get; set; }

        /// <summary>
        /// The backing fields below only hold values given to the setters. The getters never read
        /// them, and SetUserInfo is the only place that uses them.
        /// </summary>
        private string _mobileNo;

        /// <summary>
        /// 手机号码
        /// </summary>
        [JG.AppCore.SQLite.Ignore]
        public string MobileNo
        {
            get {
                // Reads from the shared user cache by UserID, so a value just set through this
                // property does not show here until SetUserInfo has pushed it into the cache.
                return UserInfoBL.GetInstance().GetUserInfo(this.UserID).MobileNo;
            }
            set {
                _mobileNo = value;
            }
         
        }

        private string _userName;

        /// <summary>
        /// 优信昵称
        /// </summary>
        [JG.AppCore.SQLite.Ignore]
        public string UserName
        {
            get {
                // Reads the nickname from the user cache by UserID, not from _userName.
                return UserInfoBL.GetInstance().GetUserInfo(this.UserID).UserName;
            }
            set {
                _userName = value;
            }
            
        }

        private string _headPic;

        /// <summary>
        /// 用户头像文件路径
        /// </summary>
        [JG.AppCore.SQLite.Ignore]
        public string HeadPic
        {
            // Reads the head picture path from the user cache. The setter only fills _headPic for
            // SetUserInfo.
            get { return UserInfoBL.GetInstance().GetUserInfo(this.UserID).HeadPic;}
            set { _headPic = value; }
        
        }

        /// <summary>
        /// 身份关系名称
        /// </summary>
        [JG.AppCore.SQLite.MaxLength(20)]
        public string RelateTitle { get; set; }

        private string _remarkName;

        /// <summary>
        /// 自定义备注名
        /// </summary>
        [JG.AppCore.SQLite.Ignore]
        public string RemarkName
        {
            // Reads the remark name from the user cache. A value given to the setter stays in
            // _remarkName until SetUserInfo runs.
            get { return UserInfoBL.GetInstance().GetUserInfo(this.UserID).RemarkName; }
            set { _remarkName = value; }
        }

        /// <summary>
        /// 角色昵称
        /// </summary>
        [JG.AppCore.SQLite.MaxLength(20)]
        public string RoleName { get; set; }

        /// <summary>
        /// 是否申请成为联系人
        /// </summary>
        private ContactAppStatus _appStatus;
        [JG.AppCore.SQLite.Ignore]
        public ContactAppStatus AppStatus
        {
            // Reads the contact app status from the user cache. The value given to the setter is
            // kept in _appStatus for SetUserInfo.
            get { return UserInfoBL.GetInstance().GetUserInfo(this.UserID).ContactAppStatus; }
            set { _appStatus = value; }
        }


        /// <summary>
        /// Copies the values given to the ignored setters into a new UserInfo and stores it through
        /// UserInfoBL, after which the getters above return them.
        /// </summary>
        public void SetUserInfo()
        {
            UserInfo user = new UserInfo() { UserID = this.UserID };
            // A string field is copied only when a setter filled it, so a field left null does not
            // overwrite cached data with null.
            if (this._userName != null)
            {
                user.UserName = this._userName;
            }
            if (this._remarkName != null)
            {
                user.RemarkName = this._remarkName;
            }
            if (this._headPic != null)
            {
                user.HeadPic = this._headPic;
            }
            if (this._mobileNo != null)
            {
                user.MobileNo = this._mobileNo;
            }
            // The app status is copied with no null check. If the setter was never called, the
            // enum's default value is written.
            user.ContactAppStatus = this._appStatus;
            // Links the cached user back to this parent record.
            user.ContactParentID = this.ParentID;
            UserInfoBL.GetInstance().SetUserInfo(user);
        }

        #region IContact,IContactSelection
        public long GetID()
        {
            return this.ParentID;
        }
        
        /// <summary>
        /// The key uses the server ParentID, for example "ContactParent_1001".
        /// </summary>
        public string GetKey()
        {
            return this.GetDataType().ToString() + "_" + this.ParentID.ToString();
        }
 
        public long GetCompanyID()
        {
            return this.CompanyID;
        }
        public long GetUserID()
        {
            return this.UserID;
        }
        public long GetRoleID()
        {
            return this.RoleID;
        }
        public string GetPyCode()
        {
            return string.Empty;
        }
        /// <summary>
        /// Selection state is looked up in ContactBL, not kept on this object.
        /// </summary>
        public bool IsSelected()
        {
            return ContactBL.IsContactSelected(this);
        }
        public ContactSelectionType GetDataType()
        {
            return ContactSelectionType.ContactParent;
        }
        /// <summary>
        /// 图片URL,大图
        /// </summary>
        public string GetPicUrl()
        {
           // Comes from the user cache through HeadPic, so it can change after SetUserInfo or a
           // cache update.
           return this.HeadPic;
        }
        /// <summary>
        /// 图片类别名称,小图
        /// </summary>
        public string GetDefaultImageUrl()
        {
            // Unlike the group and admin types, this default image name includes a file extension.
            return "contact_head_small.png";
        }
        /// <summary>
        /// 主标题
        /// </summary>
        public string GetTitle()
        {
            //角色名 + 命名关系
           return  RoleName.Trim()+" "+this.RelateTitle;
        }
        /// <summary>
        /// 副标题
        /// </summary>
        public string GetRemarkTitle()
        {
           //优信昵称/备注名
            string title = "";
            // The local title is always empty here, so remarkname always takes the cached
            // UserName.
            string remarkname = string.IsNullOrEmpty(title) ? UserName : title;
            // The nickname is dropped when it equals the role name, so it is not shown twice. For
            // example, UserName "Lin" and RoleName "Lin" give "".
            if (remarkname == RoleName)
            {
                remarkname = "";
            }
            return remarkname;
        }

        /// <summary>
        /// 角色
        /// </summary>
        public string GetRoleTitle()
        {
            
            // Returns the relation title, which GetTitle also shows after the role name.
            return RelateTitle; 
               
        }
        /// <summary>
        /// 人数统计
        /// </summary>
        public string GetPeopleCountDesc()
        {
            return "";
        }
        /// <summary>
        /// 短消息统计
        /// </summary>
        public string GetSmsCountDesc()
        {
            return "";
        }


        /// <summary>
        /// App状态，关注，邀请，取消
        /// </summary>
        public ContactAppStatus GetAppStatus()
        {
            return this.AppStatus;
        }
        #endregion
    }



    /// <summary>
    /// 通讯录、群选择后的返回
    /// </summary>
    public class ContactSelection
    {
        /// <summary>
        /// All three lists start empty rather than null, so callers can add to them or loop over
        /// them directly.
        /// </summary>
        public List<UserFriend> UserFriends=new List<UserFriend>();

        /// <summary>
        /// 已选中的用户联系人
        /// </summary>
        public List<Contact> Contacts=new List<Contact>();

        /// <summary>
        /// 已选中的群
        /// </summary>
        public List<ContactGroup> ContactGroups=new List<ContactGroup>();
    }

    /// <summary>
    /// 获取成员接口入参
    /// </summary>
    public class GrpMember
    {
        /// <summary>
        /// 公司ID
        /// </summary>
        public long CompanyID { get; set; }

        /// <summary>
        /// 通讯类型,班级or组织架构
        /// </summary>
        public ContactGroupType GroupType { get; set; }


        /// <summary>
        /// 角色类型,教师or家长or未知
        /// </summary>
        public short ContactRoleTypeID { get; set; }

        /// <summary>
        /// 群ID
        /// </summary>
        public long GroupID { get; set; }

        /// <summary>
        /// 当前用户的角色编号
        /// </summary>
        public long CurrRoleID { get; set; }

        /// <summary>
        /// 角色对象,用于动态添加联系人时使用
        /// </summary>
        public List<Role> ContactRoles { get; set; }
    }

    /// <summary>
    /// 管理员列表
    /// </summary>
    public class GroupAdmin : IContact, IContactSelection
    {
        /// <summary>
        /// 主键，sqlite的标识
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        /// <summary>
        /// 角色编号
        /// </summary>
        [JG.AppCore.SQLite.Indexed]
        public long StaffID { get; set; }

        /// <summary>
        /// [索引]群ID
        /// </summary>
        [JG.AppCore.SQLite.Indexed]
        public long StaffGroupID { get; set; }

        /// <summary>
        /// 用户头像文件路径
        /// </summary>
        [JG.AppCore.SQLite.MaxLength(200)]
        public string HeadPic { get; set; }

        ///<summary>
        ///角色姓名
        ///</summary>
        [JG.AppCore.SQLite.MaxLength(20)]
        public string StaffName { get; set; }  

        #region IContact,IContactSelection
        /// <summary>
        /// Admin rows have no ID of their own here. Identity comes from StaffID, which GetKey and
        /// GetRoleID use.
        /// </summary>
        public long GetID()
        {
            return 0;
        }
       
        public string GetKey()
        {
            // The key uses StaffID, for example "GroupAdmin_55", so the same staff member gets the
            // same key in any group.
            return this.GetDataType().ToString() + "_" + this.StaffID.ToString();
        }
        
        public long GetCompanyID()
        {
            return 0;
        }
        public long GetUserID()
        {
            return 0;
        }
        public long GetRoleID()
        {
            return StaffID;
        }
        public string GetPyCode()
        {
            return string.Empty;
        }
        public bool IsSelected()
        {
            return ContactBL.IsContactSelected(this);
        }
        public ContactSelectionType GetDataType()
        {
            return ContactSelectionType.GroupAdmin;
        }
        /// <summary>
        /// 图片URL,大图
        /// </summary>
        public string GetPicUrl()
        {
            // Returns an empty string instead of null so the view can fall back to the default
            // image.
            return HeadPic ?? "";
        }
        /// <summary>
        /// 图片类别名称,小图
        /// </summary>
        public string GetDefaultImageUrl()
        {
            return "contact_head";
        }
        /// <summary>
        /// 主标题
        /// </summary>
        public string GetTitle()
        {
            // A missing name shows as an empty title, not null.
            return StaffName ?? "";
        }
        /// <summary>
        /// 副标题
        /// </summary>
        public string GetRemarkTitle()
        {
            //备注名称
            return "";
        }

        /// <summary>
        /// 角色
        /// </summary>
        public string GetRoleTitle()
        {
            return "";
        }
        /// <summary>
        /// 人数统计
        /// </summary>
        public string GetPeopleCountDesc()
        {
            // Returns "0" rather than an empty string, unlike the other non-group types.
            return "0";
        }
        /// <summary>
        /// 短消息统计
        /// </summary>
        public string GetSmsCountDesc()
        {
            return "";
        }

        /// <summary>
        /// App状态，关注，邀请，取消
        /// </summary>
        public ContactAppStatus GetAppStatus()
        {
            // Admins always report the App status.
            return ContactAppStatus.App;
        }
        #endregion
    }

    /// <summary>
    /// 教学任务
    /// </summary>
    public class TeachTask
    {
        /// <summary>
        /// 主键
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        /// <summary>
        /// [索引]公司ID
        /// </summary>
        [JG.AppCore.SQLite.Indexed]
        public long CompanyID { get; set; }

        /// <summary>
        /// [索引|绑定]教师角色ID
        /// </summary>
        [JG.AppCore.SQLite.Indexed]
        public long RoleID { get; set; }

        /// <summary>
        /// 任课班级IDd
        /// </summary>
        public long SchoolClassID { get; set; }

        /// <summary>
        /// 班级名称
        /// </summary>
        [JG.AppCore.SQLite.MaxLength(20)]
        public string SchoolClassName { get; set; }

        /// <summary>
        /// 教学科目
        /// </summary>
        public long SubjectID { get; set; }

        /// <summary>
        /// 科目名称
        /// </summary>
        [JG.AppCore.SQLite.MaxLength(20)]
        public string SubjectName { get; set; }
    }

    /// <summary>
    /// 用户联系人本地详池表(非优信账户）（对应收藏）
    /// </summary>
    public partial class UserAddressBook : IContact, IContactSelection
    {
        /// <summary>
        /// 主键（SQLite）
        /// </summary>
        [AutoIncrement, PrimaryKey]
        public int ID { get; set; }
        /// <summary>
        /// Server-side ID of this address-book entry, kept apart from the local SQLite ID.
        /// </summary>
        public long UserAddressBookID { get; set; }
        /// <summary>
        /// 安全6轮加密手机号码
        /// </summary>
        [JG.AppCore.SQLite.MaxLength(40), JG.AppCore.SQLite.Indexed]
        public string MobileNo { get; set; }
        /// <summary>
        /// 本地联系人姓名
        /// </summary>
        [JG.AppCore.SQLite.MaxLength(20)]
        public string CName { get; set; }
        
        /// <summary>
        /// 格式化手机号
        /// </summary>
        [JG.AppCore.SQLite.MaxLength(20)]
        public string FormatMobileNo { get; set; }
        
        /// <summary>
        /// 手机所属优惠账户ID，为0表示未找到优惠，为-1表示未过滤，大于1表示是优惠账户
        /// </summary>
        [JG.AppCore.SQLite.Indexed]
        public long CUserID { get; set; }

        /// <summary>
        ///（收藏）手机所属优信账户
        /// </summary>
        [JG.AppCore.SQLite.Ignore]
        public string CUserName
        {
            get
            {
                // Any positive CUserID counts as a matched account and the name comes from the
                // user cache. Zero and -1 fall back to the value held locally.
                if (this.CUserID > 0)
                {
                    return UserInfoBL.GetInstance().GetUserInfo(this.CUserID).UserName;
                
                }
                // Used when no account matched, holding whatever the setter stored, which can be
                // null.
                return this._CUserName;

               
            }
            set { _CUserName = value; }
        }
        private string _CUserName;
        /// <summary>
        /// 优讯账户头像
        /// </summary>
        [JG.AppCore.SQLite.Ignore]
        public string CUserHeadPic
        {
            get {
                // Uses the same rule as CUserName: a positive CUserID reads from the user cache,
                // otherwise the locally stored picture is returned.
                if (this.CUserID > 0)
                {
                    return UserInfoBL.GetInstance().GetUserInfo(this.CUserID).HeadPic;

                }
                return this._CUserHeadPic;

                
            }
            set { _CUserHeadPic = value; }
        }
        private string _CUserHeadPic;

        /// <summary>
        /// 是否是好友（仅内存用）
        /// </summary>
        public bool IsFriend { get; set; }

        /// <summary>
        /// Pushes the locally stored name and picture into the user cache under CUserID. Fields
        /// still null are not copied, so they leave cached values alone.
        /// </summary>
        public void SetUserInfo()
        {
            // CUserID is used as given, so a value of 0 or -1 is written into the cache as well.
            UserInfo user = new UserInfo() { UserID = this.CUserID };

            if (this._CUserName != null)
            {
                user.UserName = this._CUserName;
            }
            if (this._CUserHeadPic != null)
            {
                user.HeadPic = this._CUserHeadPic;
            }

            UserInfoBL.GetInstance().SetUserInfo(user);
        }

        #region IContactSelection

        public long GetCompanyID()
        {
            return 0;
        }

        public long GetUserID()
        {
            return this.CUserID;
        }

        public long GetRoleID()
        {
            return 0;
        }

        public string GetPicUrl()
        {
            // Goes through CUserHeadPic, so the cache is used only when CUserID is positive.
            return this.CUserHeadPic;
        }

        public string GetPyCode()
        {
            return "";
        }

        public string GetDefaultImageUrl()
        {
            return "contact_head";
        }

        public string GetTitle()
        {
            // An empty or null CName gives an empty title, never null.
            if (!string.IsNullOrEmpty(this.CName))
            {
                return this.CName;
            }
            else
            {
                return "";
            }
        }

        public string GetRemarkTitle()
        {
            if (!string.IsNullOrEmpty(this.CUserName))
            {
                // When the entry has a known account nickname, it is shown with a fixed label, for
                // example "优信昵称:Lin".
                return string.Format("优信昵称:{0}", this.CUserName);
            }
            else
            {
                return "";
            }
        }


        public string GetRoleTitle()
        {
            return "";
        }

        public string GetPeopleCountDesc()
        {
            return "";
        }

        public string GetSmsCountDesc()
        {
            return "";
        }

        public ContactAppStatus GetAppStatus()
        {
            return ContactAppStatus.App;
        }

        #endregion

        #region IContact

        public long GetID()
        {
            // Unlike the other contact types, the ID here is the local SQLite row ID.
            return this.ID;
        }

        public string GetKey()
        {
            // The empty key and the fixed false below keep address-book entries out of the
            // ContactBL selection state.
            return "";
        }

        public bool IsSelected()
        {
            return false;
        }

        public ContactSelectionType GetDataType()
        {
            // Reports Other, so code that branches on the data type treats these entries apart
            // from groups, parents and admins.
            return ContactSelectionType.Other;

        }

        #endregion
    }
    #endregion

}
