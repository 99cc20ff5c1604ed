using System;
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// UCUX数据用户APP相关设置
    /// </summary>
    public class UserAppSetting
    {
        /// <summary>
        /// 用户APP设置ID
        /// </summary>
       [PrimaryKey]
        public long UserAppSettingID { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        [Indexed]
       public long UserID { get; set; }
        /// <summary>
        /// 设备类型
        /// </summary>
       public DeviceType DeviceType { get; set; }
        /// <summary>
        /// 用户提醒设置内容
        /// </summary>
       [MaxLength(2000)]
        public string Content { get; set; }
        /// <summary>
        /// Ignored by the table mapping, so only Content is stored. Content is capped at 2000
        /// characters.
        /// </summary>
        [Ignore]
        public UserAppSettingKey UAppSettingKey { get; set; }
        /// <summary>
        /// APP全局设置内容
        /// </summary>
       [MaxLength(2000)]
        public string GlobalContent { get; set; }
       /// <summary>
       /// Ignored by the table mapping, so only GlobalContent is stored. GlobalContent is capped at
       /// 2000 characters.
       /// </summary>
       [Ignore]
        public GlobalAppSettingKey GAppSettingKey { get; set; }
        /// <summary>
        /// 修改日期
        /// </summary>
       public DateTime ModifyDate { get; set; }
    }
}
