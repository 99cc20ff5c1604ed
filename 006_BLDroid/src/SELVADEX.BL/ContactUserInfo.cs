/*
 * Assembles display data for one contact from several sources and decides which parts of it the
 * current user may see. The constructor blanks every field, then fills them synchronously from the
 * signed-in user or the local user-info cache, and finally overlays local Contact and
 * ContactParent rows. InitAsync can later refresh the data from the friend list or the server,
 * then reapplies the local overlays. A later source overwrites a text field only when its value is
 * non-empty, so these strings never become null. The getters filter by relationship, mostly by
 * whether the contact is the current user, a friend or a plain UCUXin user.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using JG.AppCore;

namespace SELVADEX.BL
{
    public partial class ContactUserInfo
    {
        private long userID;
        private long roleID;
        private string userCode;
        private string userName;
        private string userPic;
        /// <summary>
        /// Unlike the other fields, roleName is public; it is filled only from Contact or
        /// ContactParent rows.
        /// </summary>
        public string roleName;
        private string roleTitle;
        private string remarkName;
        private string userDesc;
        private string mobileNO;
        private string RegionName;
        private UserFriendStatus FriendState;
        /// <summary>
        /// These fields share names with their enum types; by C#'s same-name member rule, a name
        /// such as UserSourceType.MP in this class still resolves to the enum member.
        /// </summary>
        private UserSourceType UserSourceType;
        private ContactAppStatus AppStatus;

        public ContactUserInfo(long userID, long roleID, string roleTitle)
        {
            this.userID = userID;
            this.roleID = roleID;
            this.userCode = "";
            this.userName = "";
            this.userPic = "";
            this.roleName = "";
            // roleTitle keeps the value passed in, with null turned into ""; only a ContactParent
            // RelateTitle can replace it later.
            this.roleTitle = roleTitle == null ? "" : roleTitle;            
            this.remarkName = "";
            this.userDesc = "";
            this.mobileNO = "";
            this.RegionName = "";
            this.FriendState = UserFriendStatus.None;
            this.UserSourceType = UserSourceType.None;
            this.AppStatus = ContactAppStatus.None;

            // Construction therefore performs local database reads; network loading is left to
            // InitAsync so the constructor never awaits.
            this.GetUserFromCache();            
        }

        public bool NeedReloadFromServer()
        {
            // A positive user ID with no user code means no cached source supplied the user
            // record, so a server load is needed.
            if (userID > 0 && string.IsNullOrEmpty(userCode))
            {
                return true;
            }
            // A friend with an empty mobile number also triggers a reload. GetMobileNO cannot be
            // hiding the number here, because IsFriended implies the current user or a Friend
            // source, and CanSendSMS is true for both.
            if (this.IsFriended() && string.IsNullOrEmpty(this.GetMobileNO()))
            {
                return true;
            }
            return false;
        }

        private void GetUserFromCache()
        {
            // For the signed-in user, the data comes from AppData and the contact is treated as an
            // app-using friend, so every Show/Can check passes.
            if (AppData.Main.CurrUser.UserID == userID)
            {
                User user = AppData.Main.CurrUser;

                if (!string.IsNullOrEmpty(user.UserCode))
                { this.userCode = AppData.Main.CurrUser.UserCode; }
                if (!string.IsNullOrEmpty(user.UserName))
                { this.userName = AppData.Main.CurrUser.UserName; }
                if (!string.IsNullOrEmpty(user.HeadPic))
                { this.userPic = AppData.Main.CurrUser.HeadPic; }
                if (!string.IsNullOrEmpty(user.UserDesc))
                { this.userDesc = AppData.Main.CurrUser.UserDesc; }
                if (!string.IsNullOrEmpty(user.MobileNo))
                { this.mobileNO = AppData.Main.CurrUser.MobileNo; }
                if (!string.IsNullOrEmpty(user.RegionName))
                { this.RegionName = AppData.Main.CurrUser.RegionName; }

                this.FriendState = UserFriendStatus.Friend;
                this.UserSourceType = UserSourceType.Friend;
                this.AppStatus = ContactAppStatus.App;
            }
            else
            {
                UserFriend userFriend = ContactBL.GetInstance().GetUserFriendLocal(userID);
                if (userFriend == null)
                { ContactBL.GetInstance().DelUserFriendLocal(userID); }
                UserInfo userInfo = UserInfoBL.GetInstance().GetUserInfo(userID);
                // The cached user info is used only if it has a code or a name; otherwise the
                // fields stay blank and only the contact overlay below can fill them.
                if (!string.IsNullOrEmpty(userInfo.UserCode) || !string.IsNullOrEmpty(userInfo.UserName))
                {
                    this.userCode = userInfo.UserCode == null ? "" : userInfo.UserCode;
                    this.userName = userInfo.UserName == null ? "" : userInfo.UserName;
                    this.userPic = userInfo.HeadPic == null ? "" : userInfo.HeadPic;
                    this.remarkName = userInfo.RemarkName == null ? "" : userInfo.RemarkName;
                    this.userDesc = userInfo.UserDesc == null ? "" : userInfo.UserDesc;
                    this.mobileNO = userInfo.MobileNo == null ? "" : userInfo.MobileNo;
                    this.RegionName = userInfo.RegionName == null ? "" : userInfo.RegionName;
                    this.FriendState = userInfo.UserFriendStatus;
                    // Source type is chosen by priority: an MP account beats a friend ID, which
                    // beats a contact user ID; with none of these the user is UCUXin. For example,
                    // MPAccountID 0, UserFriendID 3 and ContactUserID 9 give Friend.
                    if (userInfo.MPAccountID > 0)
                    {
                        this.UserSourceType = UserSourceType.MP;
                    }
                    else if (userInfo.UserFriendID > 0)
                    {
                        this.UserSourceType = UserSourceType.Friend;
                    }
                    else if (userInfo.ContactUserID > 0)
                    {
                        this.UserSourceType = UserSourceType.Contact;
                    }
                    else
                    {
                        this.UserSourceType = UserSourceType.UCUXin;
                    }
                    this.AppStatus = userInfo.ContactAppStatus;
                }
            }

            // Local contact rows are applied last, so their names, pictures and role data override
            // the cached values.
            this.GetUserByRoleID();
        }

        public async Task InitAsync()
        {
            // The friend/server load rewrites text fields, so the role overlay below is applied
            // again to keep local contact data on top.
            await this.GetUserByUserID();
            //在GetUserByUserID中获取用户角色需要发送请求，所以将角色通讯录中的信息放到后边获取
            this.GetUserByRoleID();
        }

        private async Task GetUserByUserID()
        {
            // Role-only contacts (user ID 0) skip this step entirely and keep the values set by
            // the constructor.
            if (this.userID > 0) 
            { 
                UserFriend userFriend = ContactBL.GetInstance().GetUserFriendLocal(userID);
                if (userFriend == null)
                {
                    // After fetching, the friend record is read back from local storage; the
                    // call's own return value is not used.
                    await ContactBL.GetInstance().GetUserFriendAsync(userID);
                    userFriend = ContactBL.GetInstance().GetUserFriendLocal(userID);
                }
                if (userFriend != null)
                {
                    if (!string.IsNullOrEmpty(userFriend.FriendUserCode))
                    { this.userCode = userFriend.FriendUserCode; }
                    if (!string.IsNullOrEmpty(userFriend.FriendUserName))
                    { this.userName = userFriend.FriendUserName; }
                    if (!string.IsNullOrEmpty(userFriend.HeadPic))
                    { this.userPic = userFriend.HeadPic; }
                    if (!string.IsNullOrEmpty(userFriend.RemarkName))
                    { this.remarkName = userFriend.RemarkName; }
                    if (!string.IsNullOrEmpty(userFriend.FriendDesc))
                    { this.userDesc = userFriend.FriendDesc; }
                    if (!string.IsNullOrEmpty(userFriend.MobileNo))
                    { this.mobileNO = userFriend.MobileNo; }
                    if (!string.IsNullOrEmpty(userFriend.RegionDesc))
                    { this.RegionName = userFriend.RegionDesc; }
                    
                    this.FriendState = userFriend.Status;
                    // A friend record without a UserFriendID is classed as MP.
                    this.UserSourceType = userFriend.UserFriendID > 0 ? UserSourceType.Friend : UserSourceType.MP;
                    this.AppStatus = userFriend.GetAppStatus();
                }

                // The general user profile is requested only if no friend record exists even after
                // fetching. A non-zero Ret or null Data leaves the fields unchanged.
                if (userFriend == null)
                {
                    APITResult<User> ret = await UserBL.GetInstance().GetOtherUserInfoAsync(userID);
                    if (ret.Ret == 0 && ret.Data != null)
                    {
                        User user = ret.Data;
                        if (!string.IsNullOrEmpty(user.UserCode))
                        { this.userCode = user.UserCode; }
                        if (!string.IsNullOrEmpty(user.UserName))
                        { this.userName = user.UserName; }
                        if (!string.IsNullOrEmpty(user.HeadPic))
                        { this.userPic = user.HeadPic; }
                        if (!string.IsNullOrEmpty(user.UserDesc))
                        { this.userDesc = user.UserDesc; }
                        if (!string.IsNullOrEmpty(user.MobileNo))
                        { this.mobileNO = user.MobileNo; }
                        if (!string.IsNullOrEmpty(user.RegionName))
                        { this.RegionName = user.RegionName; }

                        // A user found only through the profile call is marked as a non-friend
                        // UCUXin user, which makes the getters hide the mobile number, role text
                        // and remark name.
                        this.FriendState = UserFriendStatus.None;
                        this.UserSourceType = UserSourceType.UCUXin;
                        this.AppStatus = ContactAppStatus.App;
                    }
                }
            }
        }

        private void GetUserByRoleID()
        {
            Contact contact = null;
            // Queries run under DB.LockObject while reading DB.Main. The three conditions are
            // mutually exclusive, so at most one query runs; with both IDs 0 none runs and contact
            // stays null. Only the first matching row is used.
            lock (DB.LockObject)
            {
                if(userID > 0 && roleID > 0){
                    contact = DB.Main.Query<Contact>("select * from Contact where UserID = ? and RoleID = ?", userID, roleID).FirstOrDefault();
                }
                if (userID == 0 && roleID > 0) {
                    contact = DB.Main.Query<Contact>("select * from Contact where RoleID = ?", roleID).FirstOrDefault();
                }
                if (userID > 0 && roleID == 0) {
                    contact = DB.Main.Query<Contact>("select * from Contact where UserID = ?", userID).FirstOrDefault();
                }
                
            }
            if (contact != null)
            {
                if (!string.IsNullOrEmpty(contact.UserName))
                { this.userName = contact.UserName; }
                if (!string.IsNullOrEmpty(contact.HeadPic))
                { this.userPic = contact.HeadPic; }
                if (!string.IsNullOrEmpty(contact.RemarkName))
                { this.remarkName = contact.RemarkName; }
                if (!string.IsNullOrEmpty(contact.MobileNo))
                { this.mobileNO = contact.MobileNo; }
                // The role name is taken only when a role ID was part of the lookup; a user-only
                // match leaves roleName unchanged.
                if (roleID > 0 && !string.IsNullOrEmpty(contact.RoleName))
                { this.roleName = contact.RoleName; }
                // A contact row upgrades the source to Contact but keeps MP and Friend, so a
                // friend who is also in the contact list still passes IsFriended and
                // ShowRemarkName.
                if (this.UserSourceType != UserSourceType.MP && this.UserSourceType != UserSourceType.Friend)
                {
                    this.UserSourceType = UserSourceType.Contact;
                }
                // Unlike the text fields, the app status is always replaced by the contact row's
                // value.
                this.AppStatus = contact.GetAppStatus();
            }
            lock (DB.LockObject)
            {
                // ContactParent rows are looked up only when both IDs are known. They are applied
                // after the Contact row, so their non-empty values win, including the role title.
                if (userID > 0 && roleID > 0) {
                    var contactParent = DB.Main.Query<ContactParent>("select * from ContactParent where UserID = ? and RoleID = ?", userID, roleID).FirstOrDefault();
                    if (contactParent != null)
                    {
                        if (!string.IsNullOrEmpty(contactParent.UserName))
                        { this.userName = contactParent.UserName; }
                        if (!string.IsNullOrEmpty(contactParent.HeadPic))
                        { this.userPic = contactParent.HeadPic; }
                        if (!string.IsNullOrEmpty(contactParent.MobileNo))
                        { this.mobileNO = contactParent.MobileNo; }
                        if (!string.IsNullOrEmpty(contactParent.RemarkName))
                        { this.remarkName = contactParent.RemarkName; }
                        if (!string.IsNullOrEmpty(contactParent.RoleName))
                        { this.roleName = contactParent.RoleName; }
                        if (!string.IsNullOrEmpty(contactParent.RelateTitle))
                        { this.roleTitle = contactParent.RelateTitle; }
                    }
                    if (contactParent != null)
                    {
                        if (this.UserSourceType != UserSourceType.MP && this.UserSourceType != UserSourceType.Friend)
                        {
                            this.UserSourceType = UserSourceType.Contact;
                        }
                    }
                }
            }    
        }

        /// <summary>
        /// Copies the raw fields without the Show/Can filters, so the result holds the mobile
        /// number even where GetMobileNO would return an empty string; role and remark data are not
        /// carried over.
        /// </summary>
        public User ToUser()
        {
            User user = new User();
            user.UserID = this.userID;
            user.UserCode = this.userCode;
            user.UserName = this.userName;
            user.MobileNo = this.mobileNO;
            user.HeadPic = this.userPic;
            user.UserDesc = this.userDesc;
            user.RegionName = this.RegionName;

            return user;
        }

        public string GetContactTitle()
        {
            // Returns the first non-empty value among remark name, role name and user name,
            // falling back to a fixed title.
            if (!string.IsNullOrEmpty(this.remarkName)) {
                return this.remarkName;
            }
            if(!string.IsNullOrEmpty(this.roleName)){
                return this.roleName;
            }
            if (!string.IsNullOrEmpty(this.userName))
            {
                return this.userName;
            }
            return "联系人查看";
        }

        public long GetUserID()
        {
            return this.userID;
        }
        public string GetUserName()
        {
            return this.userName==null?"":this.userName;
        }
        public long GetRoleID()
        {
            return this.roleID;
        }
        public string GetUserPic()
        {
            if (!this.ShowUserPic())
            {
                return string.Empty;
            }
            return this.userPic==null?"":this.userPic;
        }
        /// <summary>
        /// 根据用户身份和联系人的关系返回显示字符
        /// </summary>
        /// <returns></returns>
        public string GetRoleNameAndRoleTitle()
        {
            if (!this.ShowRoleNameAndRoleTitle())
            {
                return string.Empty;
            }
            // This local roleTitle shadows the field, which is read as this.roleTitle.
            string roleTitle = string.Empty;
            if (!string.IsNullOrEmpty(roleName))
            {
                roleTitle += roleName;
            }
            // Role name and title are combined only when both exist and differ, as
            // roleName(title); if one string contains the other, the containing one is used alone.
            // For example, "Teacher"+"Math" gives "Teacher(Math)", "Teacher"+"Head Teacher" gives
            // "Head Teacher", and an empty role name gives "" whatever the title.
            if (!string.IsNullOrEmpty(roleName) && 
                !string.IsNullOrEmpty(this.roleTitle) &&
                !this.roleTitle.Equals(this.roleName))
            {
                if (string.IsNullOrEmpty(roleTitle) ) { roleTitle += this.roleTitle;}
                else { roleTitle = roleTitle + "(" + this.roleTitle + ")"; }
                if (this.roleTitle.IndexOf(this.roleName) >= 0) { roleTitle = this.roleTitle; }
                if (this.roleName.IndexOf(this.roleTitle) >= 0) { roleTitle = this.roleName; }
            }
            
            return roleTitle;
        }
        /// <summary>
        /// 根据用户身份和联系人的关系返回显示字符
        /// </summary>
        /// <returns></returns>
        public  string GetRemarkName()
        {           
            //为联系人界面联系人查看使用
            if (!this.ShowRemarkName())
            {
                return string.Empty;
            }
            string RemarkName = "";
            // The role text is computed first so that a remark or user name identical to it is not
            // shown a second time.
            string RoleAndTitle = GetRoleNameAndRoleTitle() == null ? "" : GetRoleNameAndRoleTitle();
            // Chooses the remark name, else the user name, else empty, skipping any candidate
            // equal to the role text.
            if (!string.IsNullOrEmpty(this.remarkName)
                && !this.remarkName.Equals(RoleAndTitle))
            {
                RemarkName = this.remarkName;
            }
            else if (!string.IsNullOrEmpty(this.userName)
                    && !this.userName.Equals(RoleAndTitle))
            {
                RemarkName = this.userName;
            }
            else
            {
                RemarkName = "";
            }
            // Without role text, the user name is appended in parentheses unless it is already the
            // chosen name. For example, remark "Mom" with user "Li" gives "Mom(Li)", remark ""
            // with user "Li" gives "Li", and with both empty the result is "". userName is never
            // null here, because it starts as "" and later loads assign only non-empty values.
            if (string.IsNullOrEmpty(RoleAndTitle)
                && !RemarkName.Equals(this.userName))
            {
                RemarkName = RemarkName + "(" + this.userName + ")";
            }
            return RemarkName;
        }

        public string GetUserCode()
        {
            if (!this.ShowUserCode())
            {
                return string.Empty;
            }
            return this.userCode;
        }

        public string GetUserDesc()
        {
            if (!this.ShowUserDesc())
            {
                return string.Empty;
            }
            return this.userDesc==null?"":this.userDesc;
        }

        /// <summary>
        /// 获取用户的手机号码，有些关系没有手机号码
        /// </summary>
        /// <returns>用户手机号码</returns>
        public string GetMobileNO()
        {
            // The number is hidden for UCUXin users other than the current user.
            if (!this.CanSendSMS())
            {
                return string.Empty;
            }
            return this.mobileNO==null?"":this.mobileNO;
        }

        /// <summary>
        /// 获取用户的地址信息，有些关系没有地址信息
        /// </summary>
        /// <returns>用户的地址信息</returns>
        public string GetRegionName()
        {
            if (!ShowRegionName())
            {
                return string.Empty;
            }
            return this.RegionName==null?"":this.RegionName;
        }

        /// <summary>
        /// 获取和用户的好友关系
        /// </summary>
        /// <returns></returns>
        public UserFriendStatus GetUserFriendState()
        {
            return this.FriendState;
        }

        public UserSourceType GetUserSourceType()
        {
            return this.UserSourceType;
        }

        public ContactAppStatus GetContactAppStatus()
        {
            return this.AppStatus;
        }

        /// <summary>
        /// 当前联系人是否有用户id
        /// </summary>
        /// <returns></returns>
        public bool HasUserID()
        {
            if (this.userID <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The current user always passes. Otherwise only UCUXin sources are refused, so MP,
        /// Friend, Contact and None all pass.
        /// </summary>
        public bool CanSendSMS()
        {
            if (AppData.Main.CurrUser.UserID == this.userID)
            {
                return true;
            }
            if (this.UserSourceType == UserSourceType.UCUXin)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same rule as CanSendSMS.
        /// </summary>
        public bool CanSendPM()
        {
            if (AppData.Main.CurrUser.UserID == this.userID)
            {
                return true;
            }
            if (this.UserSourceType == UserSourceType.UCUXin)
            {
                return false;
            }
            return true;
        }

        public bool IsFriended()
        {
            if (AppData.Main.CurrUser.UserID == this.userID)
            {
                return true;
            }
            // A Friend source alone is not enough; the friend status must also be Friend.
            if (this.UserSourceType == UserSourceType.Friend
                && this.FriendState == UserFriendStatus.Friend)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 根据属性判断是否需要显示用户头像
        /// </summary>
        /// <returns></returns>
        private bool ShowUserPic()
        {
            // Constant gate, so the picture is never hidden.
            return true;
        }
        /// <summary>
        /// 是否显示用户的角色名称和角色头衔
        /// </summary>
        /// <returns></returns>
        private bool ShowRoleNameAndRoleTitle()
        {
            // Role-only contacts (user ID 0) always show their role text, even when their source
            // type is UCUXin.
            if (AppData.Main.CurrUser.UserID == this.userID || this.userID == 0)
            {
                return true;
            }
            if (this.UserSourceType == UserSourceType.UCUXin)
            {
                return false;
            }
            return true;
        }
        private bool ShowRemarkName()
        {
            if (AppData.Main.CurrUser.UserID == this.userID)
            {
                return true;
            }
            // Remark names are shown for friends and for pending requests (SendForValidation), but
            // not for MP, Contact or UCUXin sources.
            if (this.UserSourceType == UserSourceType.Friend)
            {
                if (this.FriendState == UserFriendStatus.Friend
                    || this.FriendState == UserFriendStatus.SendForValidation)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Region, code and description are always shown; these gates return true unconditionally.
        /// </summary>
        private bool ShowRegionName()
        {
            return true;
        }

        private bool ShowUserCode()
        {
            return true;
        }

        private bool ShowUserDesc()
        {
            return true;
        }
    }
}
