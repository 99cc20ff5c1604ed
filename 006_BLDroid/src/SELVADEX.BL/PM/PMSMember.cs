using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 点对点消息群会话成员
    /// </summary>
    public class PMSMember
    {
        /// <summary>
        /// 点对点消息群会话成员ID
        /// </summary>
        [PrimaryKey]
        public long PMSMemberID { get; set; }
        /// <summary>
        /// 点对点消息会话ID
        /// </summary>
        [Indexed]
        public long PMSID { get; set; }
        /// <summary>
        /// 群会话成员UserID
        /// </summary>
        public long UserID { get; set; }
        /// <summary>
        /// 群会话成员昵称
        /// </summary>
        [MaxLength(20)]
        public string NickName { get; set; }
    }
}
