/*
 * Models a user row keyed by UserID. Its profile fields are all ignored by the store and read live
 * from the UserInfoBL cache. Each setter only records the value in a private field; SetUserInfo
 * then copies the recorded values into a new UserInfo and hands it to the cache. Callers therefore
 * set properties first and call SetUserInfo afterwards. Until that call, reading a property
 * returns the cached value, not the one just assigned.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    public class User
    {
        public User()
        {
            // Starts at Gender.None, the marker SetUserInfo uses to tell that no gender was
            // assigned.
            this._gender = Gender.None;
        }
        
        /// <summary>
        /// 用户ID
        /// </summary>
        [PrimaryKey]
        public long UserID { get; set; }

        /// <summary>
        /// Backing fields are read only by SetUserInfo; null means the setter was never given a
        /// value.
        /// </summary>
        private string _userCode;
		[Ignore]
        public string UserCode
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(UserID).UserCode;
            }
            set
            {
                _userCode = value;
            }
        }

		private string _userName;
        /// <summary>
        /// 用户名称
        /// </summary>
		[Ignore]
        public string UserName
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(UserID).UserName;
            }
            set
            {
                _userName = value;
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
                return UserInfoBL.GetInstance().GetUserInfo(UserID).MobileNo;
            }
            set
            {
                _mobileNo = value;
            }
        }

		private Gender _gender;
		/// <summary>
		/// 性别
		/// </summary>
		[Ignore]
		public Gender Gender
		{
			get
			{
				return UserInfoBL.GetInstance().GetUserInfo(UserID).Gender;
			}
			set
			{
				_gender = value;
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
                return UserInfoBL.GetInstance().GetUserInfo(UserID).HeadPic;
            }
            set
            {
                _headPic = value;
            }
        }

		private string _userDesc;
        /// <summary>
        /// 个人签名
        /// </summary>
		[Ignore]
        public string UserDesc
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(UserID).UserDesc;
            }
            set
            {
                _userDesc = value;
            }
        }

		private long _regionID;
		/// <summary>
		/// 地区ID
		/// </summary>
		[Ignore]
		public long RegionID
		{
			get
			{
				return UserInfoBL.GetInstance().GetUserInfo(UserID).RegionID;
			}
			set
			{
				_regionID = value;
			}
		}

		private string _regionName;
        /// <summary>
        /// 地区名称
        /// </summary>
		[Ignore]
        public string RegionName
        {
            get
            {
				// A null region name from the cache becomes an empty string here, while the other
				// getters pass null through.
				return UserInfoBL.GetInstance().GetUserInfo(UserID).RegionName ?? "";
            }
            set
            {
                _regionName = value;
            }
        }

        /// <summary>
        /// 设置用户信息
        /// </summary>
        public void SetUserInfo()
        {
            UserInfo userInfo = new UserInfo();
            userInfo.UserID = this.UserID;
            if (_userCode != null)
            {
                userInfo.UserCode = _userCode;
            }
            if (_userName != null)
            {
                userInfo.UserName = _userName;
            }
            if (_mobileNo != null)
            {
                userInfo.MobileNo = _mobileNo;
            }
            // Gender is a value type, so None rather than null stands for unassigned; an
            // explicitly assigned None is therefore never copied.
            if (_gender != Gender.None)
            {
                userInfo.Gender = _gender;
            }
            if (_headPic != null)
            {
                userInfo.HeadPic = _headPic;
            }
            if (_userDesc != null)
            {
                userInfo.UserDesc = _userDesc;
            }
            // Only positive region IDs count as assigned; the default 0 and negative values are
            // skipped.
            if (_regionID > 0)
            {
                userInfo.RegionID = _regionID;
            }
            if (_regionName != null)
            {
                userInfo.RegionName = _regionName;
            }
            // Friend status is always sent as None from here, since User keeps no friend status of
            // its own.
            userInfo.UserFriendStatus = UserFriendStatus.None;
            UserInfoBL.GetInstance().SetUserInfo(userInfo);
        }
    }
}
