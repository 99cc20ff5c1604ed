/*
 * Holds global app settings. Static methods return the key string for each setting, spelled the
 * same as its property name.
 */
namespace SELVADEX.BL
{
    /// <summary>
    /// APP全局设置配置Key定义
    /// </summary>
    public class GlobalAppSettingKey
    {
        /// <summary>
        /// 短信邀请词
        /// </summary>
        public string SmsInviteWords { get; set; }

        /// <summary>
        /// 聊天输出中时间间隔
        /// </summary>
        public int ConfirmPushInterval { get; set; }

        public static string GetConfirmPushIntervalKey()
        {
            return "ConfirmPushInterval";
        }

        public static string GetSmsInviteWordsKey()
        {
            return "SmsInviteWords";
        }
    }
}
