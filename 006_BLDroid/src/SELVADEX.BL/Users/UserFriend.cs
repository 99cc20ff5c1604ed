/*
 * Models a friend entry stored locally under an auto-increment ID and implements the contact and
 * selection interfaces. Code, name, remark, signature, avatar, mobile and region are ignored by
 * the store and read from the UserInfoBL cache by FriendUserID. Status has no Ignore attribute but
 * reads the cache as well. Setters only record values, and SetUserInfo pushes them into the cache
 * together with the friend status and UserFriendID. The interface methods then derive IDs, a
 * selection key and display titles from these properties.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 用户好友
    /// </summary>
    public partial class UserFriend : IContact, IContactSelection
    {
        public UserFriend()
        {
            // None is the default friend status; unlike User, this value is copied into the cache
            // even when it was never changed.
            this._status = UserFriendStatus.None;
        }

        /// <summary>
        /// Local row key; UserFriendID below is a separate value that SetUserInfo passes to the
        /// cache.
        /// </summary>
        [AutoIncrement]
        [PrimaryKey]
        public int ID { get; set; }

        /// <summary>
        /// 用户好友ID
        /// </summary>
        public long UserFriendID { get; set; }

        /// <summary>
        /// 好友用户ID
        /// </summary>
        [Indexed]
        public long FriendUserID { get; set; }
        private string _friendUserCode;
        /// <summary>
        /// 好友用户编码
        /// </summary>
        [Ignore]
        public string FriendUserCode
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(FriendUserID).UserCode;
            }
            set
            {
                _friendUserCode = value;
            }
        }
        private string _friendUserName;

        /// <summary>
        /// 好友用户名称
        /// </summary>
        [Ignore]
        public string FriendUserName
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(FriendUserID).UserName;
            }
            set
            {
                _friendUserName = value;
            }
        }

        /// <summary>
        /// 简写码
        /// </summary>
        [MaxLength(40)]
        public string PyCode { get; set; }

        private string _remarkName;
        /// <summary>
        /// 备注名称
        /// </summary>
        [Ignore]
        public string RemarkName
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(FriendUserID).RemarkName;
            }
            set
            {
                _remarkName = value;
            }
        }
        private string _friendDesc;
        /// <summary>
        /// 个人签名
        /// </summary>
        [Ignore]
        public string FriendDesc
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(FriendUserID).UserDesc;
            }
            set
            {
                _friendDesc = value;
            }
        }

        private string _headPic;
        /// <summary>
        /// 头像
        /// </summary>
        [Ignore]
        public string HeadPic
        {
            get
            {
				return UserInfoBL.GetInstance().GetUserInfo(FriendUserID).HeadPic;
            }
            set
            {
                _headPic = value;
            }
        }

        private string _mobileNo;
        /// <summary>
        /// 手机号
        /// </summary>
        [Ignore]
        public string MobileNo
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(FriendUserID).MobileNo;
            }
            set
            {
                _mobileNo = value;
            }
        }

        private string _regionDesc;
        /// <summary>
        /// 地区
        /// </summary>
        [Ignore]
        public string RegionDesc
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(FriendUserID).RegionName;
            }
            set
            {
                _regionDesc = value;
            }
        }

        private UserFriendStatus _status;
        /// <summary>
        /// 好友状态
        /// </summary>
        public UserFriendStatus Status
    {
        get
        {
                // Reads the cache's friend status, so a value assigned to Status is seen only
                // after SetUserInfo runs.
                return UserInfoBL.GetInstance().GetUserInfo(FriendUserID).UserFriendStatus;
            }
            set
            {
            _status = value;
            }
        }

        /// <summary>
        /// 请求加为好友的附言
        /// </summary>
        [MaxLength(20)]
        public string RequestWords { get; set; }

        /// <summary>
        /// 好友单聊会话ID
        /// </summary>
        public long PMSID { get; set; }

        /// <summary>
        /// 设置用户信息
        /// </summary>
        public void SetUserInfo()
        {
            UserInfo userInfo = new UserInfo();
            userInfo.UserID = this.FriendUserID;
            // A null backing field marks a property that was never assigned, and that property is
            // left out of the UserInfo sent on.
            if (_friendUserCode != null)
            {
                userInfo.UserCode = _friendUserCode;
            }
            if (_friendUserName != null)
            {
                userInfo.UserName = _friendUserName;
            }
            if (_remarkName != null)
            {
                userInfo.RemarkName = _remarkName;
            }
            if (_headPic != null)
            {
                userInfo.HeadPic = _headPic;
            }
            if (_mobileNo != null)
            {
                userInfo.MobileNo = _mobileNo;
            }
            if (_friendDesc != null)
            {
                userInfo.UserDesc = _friendDesc;
            }
            if (_regionDesc != null)
            {
                // The friend's region text goes into the cache's RegionName; no region ID is sent
                // from here.
                userInfo.RegionName = _regionDesc;
            }
            // Status and UserFriendID are copied unconditionally, replacing the UserInfo
            // constructor's None and -1 defaults even when this friend holds None or 0.
            userInfo.UserFriendStatus = _status;
            userInfo.UserFriendID = UserFriendID;
            UserInfoBL.GetInstance().SetUserInfo(userInfo);
        }

        public long GetID()
        {
            return this.FriendUserID;
        }

        public string GetKey()
        {
            // Builds a key such as "UserFriend_1001" from the selection type name and the friend's
            // user ID, so two entries for the same friend share a key.
            return this.GetDataType().ToString() + "_" + this.FriendUserID.ToString();
        }

        public long GetCompanyID()
        {
            // A friend is tied to no company or role, so this method and GetRoleID both return 0.
            return 0;
        }

        public long GetUserID()
        {
            return this.FriendUserID;
        }

        public long GetRoleID()
        {
            return 0;
        }

        public string GetPyCode()
        {
            // A null PyCode becomes an empty string, so callers always get a string.
            return this.PyCode ?? string.Empty;
        }

        public bool IsSelected()
        {
            // Selection state is looked up through ContactBL rather than stored on the friend.
            return ContactBL.IsContactSelected(this);
        }

        public ContactSelectionType GetDataType()
        {
            return ContactSelectionType.UserFriend;
        }

        public string GetPicUrl()
        {
            return this.HeadPic;
        }

        public string GetDefaultImageUrl()
        {
            return "contact_head";
        }

        public string GetTitle()
        {
			// Prefers the remark name and falls back to the user name when the remark is null,
			// empty or whitespace; for example, remark "" with name "A" gives "A".
			string title = string.IsNullOrWhiteSpace(this.RemarkName) ? this.FriendUserName : this.RemarkName; 
            return title;
        }

		public string GetRemarkTitle()
		{
            // Returns the user name as a secondary title, or empty when it equals the remark name.
            // Both values come from the cache, so with a null remark and a non-null name, the name
            // is returned.
            string title = this.FriendUserName == this.RemarkName ? "" : this.FriendUserName; 
            return title;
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
			// Every friend is reported as an app user.
			return ContactAppStatus.App;
		}
    }
}
