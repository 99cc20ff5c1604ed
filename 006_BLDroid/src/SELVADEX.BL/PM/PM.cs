/*
 * Models a point-to-point message row for the local SQLite store. It is keyed by an auto-increment
 * ID and indexed on message, session, send date, deletion, order and Guid. HeadPic and UserName
 * are ignored by the store. RemarkName has no Ignore attribute, so it is mapped as a column, yet
 * all three getters read the shared UserInfoBL cache by SendUserID. Their setters only record
 * values in private fields, and SetUserInfo must run afterwards for those values to reach the
 * cache. Until it runs, the getters show the cached data, not what was just assigned.
 */
using System;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 点对点消息对象
    /// </summary>
    public class PM
    {
        /// <summary>
        /// Local row key generated by the store, separate from PMID.
        /// </summary>
        [AutoIncrement]
        [PrimaryKey]
        public int ID { get; set; }
        /// <summary>
        /// 点对点消息ID
        /// </summary>
        [Indexed]
        public long PMID { get; set; }
        /// <summary>
        /// 点对点消息会话ID
        /// </summary>
        [Indexed]
        public long PMSID { get; set; }
        /// <summary>
        /// 会话目录ID
        /// </summary>
        public long SDID { get; set; }
        /// <summary>
        /// 发送者ID
        /// </summary>
        public long SendUserID { get; set; }
        private string _headPic;
        [Ignore]
        public string HeadPic
        {
            get
            {
                // Reads through the cache on every access; a value given to the setter is seen
                // here only after SetUserInfo has pushed it.
                return UserInfoBL.GetInstance().GetUserInfo(SendUserID).HeadPic;
            }
            set
            {
                _headPic = value;
            }
        }
        
        private string _userName;
        /// <summary>
        /// 发送者名称
        /// </summary>
        [Ignore]
        public string UserName
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(SendUserID).UserName;
            }
            set
            {
                _userName = value;
            }
        }

        /// <summary>
        /// 群会话时显示的群成员昵称，如果没有成员昵称，名称是UserName，如果群作为接受者时，成员昵称才是真正需要显示的数据
        /// </summary>
        public string MemberName { get; set; }

        private string _remarkName;
        /// <summary>
        /// 备注名称
        /// </summary>
        public string RemarkName
        {
            get
            {
                return UserInfoBL.GetInstance().GetUserInfo(SendUserID).RemarkName;
            }
            set
            {
                _remarkName = value;
            }
        }
        /// <summary>
        /// 消息内容
        /// </summary>
        [MaxLength(2000)]
        public string Content { get; set; }
        /// <summary>
        /// 消息内容实体
        /// </summary>
        [Ignore]
        public BaseContent PMContent { get; set; }
        /// <summary>
        /// 内容类型
        /// </summary>
        public ContentType ContentType { get; set; }
        /// <summary>
        /// 发送时间
        /// </summary>
        [Indexed]
        public DateTime SendDate { get; set; }
        /// <summary>
        /// 是否为时间戳
        /// </summary>
        [Indexed]
        public bool IsTimeStamp { get; set; }
        /// <summary>
        /// 是否已阅读
        /// </summary>
        public bool IsReaded { get; set; }
        /// <summary>
        /// 是否被删除
        /// </summary>
        [Indexed]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// 发送状态
        /// </summary>
        [Ignore]
        public SendState SendState { get; set; }
        /// <summary>
        /// 客户端生成的Guid，用于控制消息重复发送及区分消息
        /// </summary>
        [Indexed]
        [MaxLength(40)]
        public string Guid { get; set; }

        /// <summary>
        /// 点对点消息排序码
        /// </summary>
        [Indexed]
        public long PMOrder { get; set; }

        /// <summary>
        /// 设置用户信息
        /// </summary>
        public void SetUserInfo()
        {
            UserInfo userInfo = new UserInfo();
            userInfo.UserID = SendUserID;
            // Each null check copies only fields whose setters received a value; the rest keep the
            // UserInfo constructor's defaults.
            if (_userName != null)
            {
                userInfo.UserName = _userName;
            }
            if (_headPic != null)
            {
                userInfo.HeadPic = _headPic;
            }
            if (_remarkName != null)
            {
                userInfo.RemarkName = _remarkName;
            }
            // Hands the assembled record to the shared UserInfoBL instance that the getters above
            // read from.
            UserInfoBL.GetInstance().SetUserInfo(userInfo);
        }
    }
}
