using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// 用户服务器设置
    /// </summary>
    public class UserSettingServer
    {
        /// <summary>
        /// KeyValue here is capped at 20 characters, far below the 2000 allowed in UserSetting.
        /// </summary>
        [PrimaryKey]
        [AutoIncrement]
        public int ID { get; set; }
        /// <summary>
        /// 设置Key列表
        /// </summary>
        public UserSettingKeyType KeyType { get; set; }
        /// <summary>
        /// 设置值
        /// </summary>
        [MaxLength(20)]
        public string KeyValue { get; set; }
    }
}
