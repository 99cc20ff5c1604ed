/*
 * Holds the user's notification preferences: notifications, sound, vibration, all-day reception, a
 * receive window given as from/to strings, a reject-disturb prompt and location sharing. Static
 * getters return each setting's key string, spelled the same as its property. The keys are string
 * literals, so renaming a property does not change its key.
 */
using JG.AppCore.SQLite;

namespace SELVADEX.BL
{
    /// <summary>
    /// APP用户设置配置Key定义
    /// </summary>
    public class UserAppSettingKey
    {
        /// <summary>
        /// 是否允许通知
        /// </summary>
        public bool IsAllowNotifi { get; set; }

        /// <summary>
        /// 是否允许声音
        /// </summary>
        public bool IsAllowVoice { get; set; }

        /// <summary>
        /// 是否允许震动
        /// </summary>
        public bool IsAllowVibra { get; set; }

        /// <summary>
        /// 全天
        /// </summary>
        public bool IsAllDay { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string RvMsgTimeFrom { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string RvMsgTimeTo { get; set; }

        /// <summary>
        /// 提示
        /// </summary>
        public string RejectDisturbWords { get; set; }

        /// <summary>
        /// 是否允许多人在线时显示位置
        /// </summary>
        public bool ShareLocation { get; set; }

        public static string GetIsAllowNotifiKey()
        {
            return "IsAllowNotifi";
        }
        public static string GetIsAllowVoiceKey()
        {
            return "IsAllowVoice";
        }
        public static string GetIsAllowVibraKey()
        {
            return "IsAllowVibra";
        }
        public static string GetIsAllDayKey()
        {
            return "IsAllDay";
        }
        public static string GetRvMsgTimeFromKey()
        {
            return "RvMsgTimeFrom";
        }
        public static string GetRvMsgTimeToKey()
        {
            return "RvMsgTimeTo";
        }
        public static string GetRejectDisturbWordsKey()
        {
            return "RejectDisturbWords";
        }
        public static string GetShareLocationKey()
        {
            return "ShareLocation";
        }
        /// <summary>
        /// Unlike the other getters, this key has no matching property in the class.
        /// </summary>
        public static string GetShareAddressBookKey()
        {
            return "ShareAddressBook";
        }
    }
}
