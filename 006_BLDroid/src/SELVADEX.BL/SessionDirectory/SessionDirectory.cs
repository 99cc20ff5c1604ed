/*
 * Models a session directory row stored in SQLite under the primary key SDID. It holds title,
 * picture, unread count, tips level and ordering fields, while ADs is excluded from the table.
 * SDWarnAction supplies the bracketed status labels for drafts, failures and messages being sent.
 */
using System;
using System.Collections.Generic;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 会话目录
    /// </summary>
    public class SessionDirectory
    {
        [PrimaryKey]
        public long SDID { get; set; }
        public SDType SDType { get; set; }
        public long RelateID { get; set; }
        public long CompanyID { get; set; }
        [MaxLength(20)]
        public string SDTitle { get; set; }
        [MaxLength(20)]
        public string SDSubTitle { get; set; }
        [MaxLength(200)]
        public string SDPic { get; set; }
        /// <summary>
        /// Sized at 20 characters, which fits each SDWarnAction label below.
        /// </summary>
        [MaxLength(20)]
        public string SDWarnAction { get; set; }
        [MaxLength(200)]
        public string SDDesc { get; set; }
        public bool IsAllowSend { get; set; }
        public DateTime UpdateTime { get; set; }
        /// <summary>
        /// Held as a short, so the count cannot exceed 32767.
        /// </summary>
        public short UnReadCount { get; set; }
        public TipsLevel TipsLevel { get; set; }
        [MaxLength(2000)]
        public string ExtConfig { get; set; }
        public short OrderNo { get; set; }
        public bool IsFoldSD { get; set; }
        public MPType MpType { get; set; }
        /// <summary>
        /// Advertisements are attached at runtime, and Ignore keeps the list out of the table.
        /// </summary>
        [Ignore]
        public List<AdContent> ADs{get;set;}
    }
    /// <summary>
    /// SessionDirectory警告动作
    /// </summary>
    public class SDWarnAction
    {
        /// <summary>
        /// 草稿
        /// </summary>
        public const string Draft = "[草稿]"; 
         /// <summary>
        /// 失败
        /// </summary>
        public const string Failed = "[失败]"; 
        /// <summary>
        /// 发送中
        /// </summary>
        public const string Sending = "[发送中]"; 
    }
}
