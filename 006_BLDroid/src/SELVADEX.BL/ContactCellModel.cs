/*
 * ContactCellModel is a ready-made picker entry holding precomputed display values, so it is not
 * tied to a Contact row. The constructor copies each argument into a property. Every
 * IContactSelection method returns the matching property, except IsSelected, which asks ContactBL.
 */
using JG.AppCore;


namespace SELVADEX.BL
{
    public class ContactCellModel : IContact,IContactSelection
    {
        public ContactSelectionType mContactSelectionType { get; set; }
        public long mDataID { get; set; }
        public string mDataKey { get; set; }
        public string mPicUrl { get; set; }
        public string mTitle { get; set; }
        public string mRemarkTitle { get; set; }
        public string mRoleTitle { get; set; }
        public string mPeopleCountDesc { get; set; }
        public string mSmsCountDesc { get; set; }
        public ContactAppStatus mAppStatus { get; set; }
        public string mDefaultImageUrl { get; set;}
        public long mCompanyID { get; set; }
        public long mUserID { get; set; }
        public long mRoleID { get; set; }
        public string mPyCode { get; set; }

        /// <summary>
        /// Only the type, ID, pictures and titles are required. The rest default to empty strings,
        /// ContactAppStatus.None and zero IDs, so callers that omit them get blank descriptions and
        /// ID 0.
        /// </summary>
        public ContactCellModel(ContactSelectionType selectionType, long dataID, string picUrl, string defaultImageUrl, string title, string remarkTitle,string roleTitle, string peopleCountDesc = "",
            string smsCountDesc = "" ,
            ContactAppStatus appStatus = ContactAppStatus.None, long companyID = 0, long userID = 0, long roleID = 0, string pyCode = "")
        {
            this.mContactSelectionType = selectionType;
            this.mDataID = dataID;
            this.mPicUrl = picUrl;
            this.mTitle = title;
            this.mRemarkTitle = remarkTitle;
            this.mRoleTitle = roleTitle;
            this.mPeopleCountDesc = peopleCountDesc;
            this.mSmsCountDesc = smsCountDesc;
            this.mAppStatus = appStatus;
            this.mDefaultImageUrl = defaultImageUrl;
            this.mCompanyID = companyID;
            this.mUserID = userID;
            this.mRoleID = roleID;
            this.mPyCode = pyCode;
        }

        #region IContactSelection implement

        public long GetID()
        {
            return this.mDataID;
        }

        /// <summary>
        /// The key is built from the same value GetID returns, e.g. type Contact and ID 7 give
        /// "Contact_7". Keys stay distinct only while each data ID is unique within its selection
        /// type.
        /// </summary>
        public string GetKey()
        {
            return GetDataType().ToString() + "_" + this.mDataID.ToString();
        }

        public long GetCompanyID()
        {
            return this.mCompanyID;
        }

        public long GetUserID()
        {
            return this.mUserID;
        }

        public long GetRoleID()
        {
            return this.mRoleID;
        }

        public string GetPyCode()
        {
            // The code is returned as stored, so a null passed to the constructor comes back null.
            // Contact, by contrast, turns a missing code into an empty string.
            return this.mPyCode;
        }

        public bool IsSelected()
        {
            // Selection state is not kept on the model; ContactBL decides it from this object.
            return ContactBL.IsContactSelected(this);
        }

        public ContactSelectionType GetDataType()
        {
            return this.mContactSelectionType;
        }

        public string GetPicUrl()
        {
            return this.mPicUrl;
        }

        public string GetDefaultImageUrl()
        {
            return this.mDefaultImageUrl;
        }

        public string GetTitle()
        {
            return this.mTitle;
        }

        public string GetRemarkTitle()
        {
            return this.mRemarkTitle;
        }

        public string GetRoleTitle()
        {
            return this.mRoleTitle;
        }

        public string GetPeopleCountDesc()
        {
            return this.mPeopleCountDesc; 
        }

        public string GetSmsCountDesc()
        {
            return this.mSmsCountDesc; 
        }

        public ContactAppStatus GetAppStatus()
        {
            return this.mAppStatus;
        }

        #endregion

    }

}
