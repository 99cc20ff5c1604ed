/*
 * Tracks one receiving role of an article as a local row. It records whether and when the article
 * was received, the IsRepairSms flag with RepairDate, and the receiver's head picture, served
 * through UserInfoBL by RvUserID.
 */
using System;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 文章接收人员
    /// </summary> 
    public class InfoReceiveRole
    {
        /// <summary>
        /// Local row key. InfoReceiveID and InfoID are plain columns without an index.
        /// </summary>
        [AutoIncrement]
        [PrimaryKey]
        public int ID { get; set; }
        public long InfoReceiveID { get; set; }
        public long InfoID { get; set; }
        public short RvRoleTypeID { get; set; }
        public long RvRoleID { get; set; }
        public long RvUserID { get; set; }
        public long CompanyID { get; set; }
        public InfoReceiveTypeEnum ReceiveType { get; set; }
        public bool IsReceived { get; set; }
        public DateTime ReceiveDate { get; set; }

        public bool IsRepairSms { get; set; }
        public DateTime RepairDate { get; set; }


        [JG.AppCore.SQLite.MaxLength(20)]
        public string RvRoleName { get; set; }

        [JG.AppCore.SQLite.Ignore]
        public string RvUserHeadPic
        {
            get
            {
                return BL.UserInfoBL.GetInstance().GetUserInfo(RvUserID).HeadPic;
            }
            set
            {
                _rvUserHeadPic = value;
            }
        }

        private string _rvUserHeadPic;

        /// <summary>
        /// RvUserID must be set first. The buffered picture is passed on only if the setter was
        /// called with a non-null value.
        /// </summary>
        public void SetUserInfo()
        {
            var user = new UserInfo { UserID = RvUserID };
            if (_rvUserHeadPic != null)
            {
                user.HeadPic = _rvUserHeadPic;
            }
            UserInfoBL.GetInstance().SetUserInfo(user);
        }
    }
}
