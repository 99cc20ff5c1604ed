/*
 * Represents an MP account as a table row keyed by MPAccountID and as an entry in contact lists
 * and pickers. Its code, name, head picture, region, description and mobile number are not
 * columns. Each of their setters only buffers into a private field, SetUserInfo copies the buffers
 * into one UserInfo for UserInfoBL, and each getter reads from UserInfoBL by MPAccountID. To move
 * these values into the shared user data, set them first and then call SetUserInfo.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    public class MP : IContact, IContactSelection
    {
        [PrimaryKey]
        public long MPAccountID { get; set; }
        private string _mpNo;
        [JG.AppCore.SQLite.Ignore]
        public string MPNo { 
            get
            {
                // Each read asks UserInfoBL by MPAccountID; _mpNo is not consulted.
                return UserInfoBL.GetInstance().GetUserInfo(this.MPAccountID).UserCode;
            }
            set
            {
                _mpNo = value;
            }
        }
        private string _mpName;
        [JG.AppCore.SQLite.Ignore]
        public string MPName
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(this.MPAccountID).UserName;
            }
            set
            {
                _mpName = value;
            }
        }
        /// <summary>
        /// A stored column, unlike the user-data properties around it. GetPyCode maps a null value
        /// to "".
        /// </summary>
        [MaxLength(20)]
        public string PyCode { get; set; }
        private string _headPic;
        [JG.AppCore.SQLite.Ignore]
        public string HeadPic
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(this.MPAccountID).HeadPic;
            }
            set
            {
                _headPic = value;
            }
        }
        private string _regionDesc;
        [JG.AppCore.SQLite.Ignore]
        public string RegionDesc
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(this.MPAccountID).RegionName;
            }
            set
            {
                _regionDesc = value;
            }
        }
        private string _description;
        [JG.AppCore.SQLite.Ignore]
        public string Description
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(this.MPAccountID).UserDesc;
            }
            set
            {
                _description = value;
            }
        }  
        public MPType MPType { get; set; }
        [MaxLength(500)]
        public string WelcomeMessage { get; set; }
        /// <summary>
        /// Stored separately from MPAccountID. The IContact methods and the user-data lookups use
        /// MPAccountID instead.
        /// </summary>
        public long UserID { get; set; }
        [MaxLength(20)]
        public string UserName { get; set; }
        private string _mobileNo;
        [JG.AppCore.SQLite.Ignore]
        public string MobileNo { 
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(this.MPAccountID).MobileNo;
            }
            set
            {
                _mobileNo = value;
            }
        }
        public long PMSID { get; set; }
        [MaxLength(250)]
        public string ApiUrl { get; set; }
        [MaxLength(250)]
        public string Token { get; set; }
        [MaxLength(250)]
        public string EncodingAESKey { get; set; }
        public bool IsFoldSD { get; set; }
        public bool IsFoldContact { get; set; }
        public bool CanCancelFollow { get; set; }
        public bool CanDeleteSD { get; set; }

        /// <summary>
        /// Only non-null buffers are copied, so a property that was never set is left unassigned on
        /// the new UserInfo. Example: after setting only MPName = "A", the UserInfo carries UserID,
        /// MPAccountID and UserName "A".
        /// </summary>
        public void SetUserInfo()
        {
            var user = new UserInfo { UserID = this.MPAccountID };
            if (_mpNo != null) user.UserCode = _mpNo;
            if (_mpName != null) user.UserName = _mpName;
            if (_regionDesc != null) user.RegionName = _regionDesc;
            if (_headPic != null) user.HeadPic = _headPic;
            if (_mobileNo != null) user.MobileNo = _mobileNo;
            if (_description != null) user.UserDesc = _description;
            // Tags the user record with the account ID, in addition to using it as UserID.
            user.MPAccountID = this.MPAccountID;
            UserInfoBL.GetInstance().SetUserInfo(user);
        }

        #region IContact

        public long GetID()
        {
            return this.MPAccountID;
        }

        public string GetKey()
        {
            // For example, MPAccountID 7 gives "MP_7", which is distinct from the "Company_" keys
            // of company contacts.
            return GetDataType().ToString() + "_" + this.MPAccountID.ToString();
        }

        /// <summary>
        /// An MP row holds no company, so this returns 0.
        /// </summary>
        public long GetCompanyID()
        {
            return 0;
        }

        /// <summary>
        /// Returns MPAccountID, the same ID used as UserID in SetUserInfo and in every UserInfoBL
        /// lookup in this class.
        /// </summary>
        public long GetUserID()
        {
            return this.MPAccountID;
        }

        public long GetRoleID()
        {
            return 0;
        }

        public string GetPyCode()
        {
            return (this.PyCode) ?? string.Empty;
        }

        /// <summary>
        /// Delegates to ContactBL, so the result depends on selection state held there.
        /// </summary>
        public bool IsSelected()
        {
            return ContactBL.IsContactSelected(this);
        }

        public ContactSelectionType GetDataType()
        {
            return ContactSelectionType.MP;
        }


        #endregion

        /// <summary>
        /// Goes through HeadPic, so the URL comes from UserInfoBL, not from a stored column.
        /// </summary>
        public string GetPicUrl()
        {
            return this.HeadPic;
        }

        public string GetDefaultImageUrl()
        {
            if (this.MPType == MPType.Sys) return "contact_subscribe_small";
            return "contact_subscribe_small";
        }

        public string GetTitle()
        {
            return this.MPName;
        }

        /// <summary>
        /// Remark, role, people count and SMS count texts do not apply to an MP, so each of these
        /// returns "".
        /// </summary>
        public string GetRemarkTitle()
        {
            return "";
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
            return ContactAppStatus.None; 
        }




    }


}
