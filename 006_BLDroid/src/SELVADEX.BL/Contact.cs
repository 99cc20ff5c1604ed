/*
 * Contact is a SQLite-mapped row for a person's role in a company group, and it is also shown in
 * contact pickers through IContactSelection. Its profile properties (status, picture, number,
 * names) read live from the UserInfoBL singleton by UserID. Their setters only fill private
 * fields, and SetUserInfo later pushes those fields into UserInfoBL. The display methods combine
 * the role fields with that profile, and ContactBL decides whether the contact is selected.
 */
using System;
using JG.AppCore;
using JG.AppCore.SQLite;


namespace SELVADEX.BL
{
    public partial class Contact : IContact,IContactSelection
    {
        /// <summary>
        /// These are written by the setters below. The getters mostly read UserInfoBL instead, and
        /// SetUserInfo is what publishes these values.
        /// </summary>
        ContactAppStatus _appStatus;
        string _headPic;
        string _mobileNo;
        string _userName;
        string _remarkName;


		public Contact()
		{
            // This goes through the setter, so it only resets _appStatus. The getter still prefers
            // the user's status from UserInfoBL.
            this.AppStatus = ContactAppStatus.None;
		}

        [AutoIncrement][PrimaryKey]public int ID { get; set; }

//所属企业ID - 外键
        [Indexed]public long CompanyID { get; set; }
//设备分组ID - 外键
        [Indexed]public long GroupID { get; set; }
//角色类型ID
        public short RoleTypeID { get; set; }
//角色的ID
        public long RoleID { get; set; }
//角色名称
        [MaxLength(20)]public string RoleName { get; set; }
    //角色别名
        [MaxLength(40)]public string RoleTitle { get; set; }
//外键用户ID
        public long UserID { get; set; }

        public ContactAppStatus AppStatus{
            get
            {
                // Each read does a UserInfoBL lookup by UserID. The stored _appStatus is used only
                // when that lookup's status is None.
                var userStatus = UserInfoBL.GetInstance().GetUserInfo(UserID).ContactAppStatus;

                if (userStatus == ContactAppStatus.None)
                {
                    userStatus = _appStatus;
                }

                return userStatus;
            }
            set
            {
                _appStatus = value;
            }
        }

        /// <summary>
        /// Ignore keeps this out of the table. The getter always reads UserInfoBL, so an assigned
        /// picture shows up only after SetUserInfo.
        /// </summary>
        [Ignore]
        public string HeadPic {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(UserID).HeadPic;
            }
            set
            {
                _headPic = value;
            }
        }


        public string MobileNo {
            get
            {
                // This falls back to the locally set number only when UserInfoBL's number is null.
                // Unlike HeadPic, it is not marked Ignore.
                return UserInfoBL.GetInstance().GetUserInfo(UserID).MobileNo ?? _mobileNo;
            }
            set
            {
                _mobileNo = value;
            }
        }


        [Ignore]
        public string UserName {
            get
            {

                return UserInfoBL.GetInstance().GetUserInfo(UserID).UserName;
            }
            set
            {
                _userName = value;
            }
        }
        [Ignore]
        public string RemarkName {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(UserID).RemarkName;
            }
            set
            {
                _remarkName = value;
            }
        }


        [MaxLength(40)][Indexed]public string PyCode { get; set; }


        public short RelateUserCnt { get; set; }


        /// <summary>
        /// Name, picture and number are copied only when non-null, and stay null on the new
        /// UserInfo otherwise. The status is copied even when it is None.
        /// </summary>
        public void SetUserInfo()
        {
            var userInfo = new UserInfo { UserID = UserID };
            if (_userName != null)
                userInfo.UserName = _userName;
            if (_headPic != null)
                userInfo.HeadPic = _headPic;
            if (_mobileNo != null)
                userInfo.MobileNo = _mobileNo;
            userInfo.ContactAppStatus = _appStatus;

            //contact 
            userInfo.ContactUserID = UserID;

            UserInfoBL.GetInstance().SetUserInfo(userInfo);
        }

        #region IContactSelection implement

        /// <summary>
        /// This returns the user ID, while GetKey uses the row ID, so the two can differ for one
        /// contact.
        /// </summary>
        public long GetID()
        {
            return UserID;
        }

        public string GetKey()
        {
            // For example, row ID 15 gives "Contact_15".
            return GetDataType().ToString() + "_" + ID.ToString();
        }

        public long GetCompanyID()
        {
            return CompanyID;
        }

        public long GetUserID()
        {
            return UserID;
        }

        public long GetRoleID()
        {
            return RoleID;
        }

        public string GetPyCode()
        {
            return this.PyCode != null ? this.PyCode : string.Empty;
        }

        public bool IsSelected()
        {
            return ContactBL.IsContactSelected(this);
        }

        public ContactSelectionType GetDataType()
        {
            return ContactSelectionType.Contact;
        }

        public string GetPicUrl()
        {
            return HeadPic;
        }

        public string GetDefaultImageUrl()
        {
            return "contact_head";
        }

        public string GetTitle()
        {
            string title = "";

			// For a child, the trimmed name is followed by the role alias, e.g. RoleName " X " and
			// RoleTitle "Y" give "X Y". Other roles get the trimmed name only.
			if(this.RoleTypeID == (short)RoleTypeIds.Child){
				title = RoleName.Trim()+" "+RoleTitle;
			}else{
				title = RoleName.Trim();
			}
            return title;              
        }

        public string GetRemarkTitle()
        {
            // The remark name wins over the user name. If the chosen name equals RoleName it is
            // dropped, otherwise a space is added. For example, a non-child with no remark,
            // UserName "U" and RoleTitle "T" gives "U T", and a child gives "U ".
            string _remarkTitle = string.IsNullOrEmpty(RemarkName) ? UserName : RemarkName;

			if(_remarkTitle == RoleName){
				_remarkTitle = "";
			}else{
				_remarkTitle += " ";
			}
			string remarkTitle = "";

			if(this.RoleTypeID == (short)RoleTypeIds.Child){
				remarkTitle = _remarkTitle;
			}else{
				remarkTitle = _remarkTitle+RoleTitle;
			}
            return remarkTitle;
        }

        public string GetRoleTitle()
        {
            return RoleTitle != null ? RoleTitle : "";
        }

		public string GetPeopleCountDesc()
		{
			// A count of 0 or 1 shows nothing, and 3 gives "家属(3)".
			if (this.RelateUserCnt <= 1)
			{
				return "";
			}
			return string.Format("家属({0})",this.RelateUserCnt);
		}
		
		public string GetSmsCountDesc()
		{return "";}
		

        public ContactAppStatus GetAppStatus(){
            // This goes through the AppStatus getter, so UserInfoBL's status comes first.
            return AppStatus;
        }

        #endregion

    }

}
