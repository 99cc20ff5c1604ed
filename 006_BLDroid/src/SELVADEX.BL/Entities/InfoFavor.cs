/*
 * One like on an article, keyed by InfoFavorID and indexed by InfoID. It holds the liker's role,
 * and a head picture served through UserInfoBL by UserID.
 */
using System;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    public class InfoFavor
    {
        [PrimaryKey]
        public long InfoFavorID { get; set; }
        [Indexed]
        public long InfoID { get; set; }
        public int InfoFavorCnt { get; set; }
        public long RoleTypeID { get; set; }
        public long RoleID { get; set; }
        public long UserID { get; set; }
        public DateTime CreateDate { get; set; }
        public long CompanyID { get; set; }
        [MaxLength(20)]
        public string RoleName { get; set; }

        [JG.AppCore.SQLite.Ignore]
        public string RoleHeadPic
        {
            get
            {
                return BL.UserInfoBL.GetInstance().GetUserInfo(UserID).HeadPic;
            }
            set
            {
                _roleHeadPic = value;
            }
        }

        private string _roleHeadPic;

        /// <summary>
        /// Passes UserID to UserInfoBL, plus the buffered picture when one was set. The RoleHeadPic
        /// getter reads by the same UserID.
        /// </summary>
        public void SetUserInfo()
        {
            var user = new UserInfo { UserID = UserID };
            if (_roleHeadPic != null)
            {
                user.HeadPic = _roleHeadPic;
            }
            UserInfoBL.GetInstance().SetUserInfo(user);
        }
    }
}
