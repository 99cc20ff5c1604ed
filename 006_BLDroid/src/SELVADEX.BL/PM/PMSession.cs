using System.Collections.Generic;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 点对点消息会话
    /// </summary>
    public class PMSession
    {
        /// <summary>
        /// 点对点消息会话ID
        /// </summary>
        [PrimaryKey]
        public long PMSID { get; set; }
        /// <summary>
        /// 会话目录ID
        /// </summary>
        public long SDID { get; set; }
        /// <summary>
        /// The session name column is capped at 20 characters by MaxLength. Longer names need this
        /// cap and the schema changed together.
        /// </summary>
        [MaxLength(20)]
        public string PMSName { get; set; }
        /// <summary>
        /// 点对点消息类型
        /// </summary>
        public PMSType PMSType { get; set; }
        

        /// <summary>
        /// 会话头像
        /// </summary>
        [MaxLength(200)]
        public string HeadPic { get; set; }

        /// <summary>
        /// 最后一条消息的ID
        /// </summary>
        public long LastMsgID { get; set; }

        /// <summary>
        /// 群会话成员列表
        /// </summary>
        [Ignore]
        public List<PMSMember> PMSMemberList { get; set; }
    }
}
