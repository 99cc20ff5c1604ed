/*
 * Holds the action strings for broadcasts about sending a message, covering the sending, failed
 * and succeeded states.
 */
namespace SELVADEX.APP
{
    /// <summary>
    /// ActivityAction
    /// 全局的发送交互消息的广播类
    /// </summary>
    public class ActivityAction
    {
        public const string ActionInfoSending = "uxuc.droid.action.ActionInfoSending";
        public const string ActionInfoSendFailed = "uxuc.droid.action.local.ActionInfoSendFailed";
        public const string ActionInfoSendSuccessed = "uxuc.droid.action.local.ActionInfoSendSuccessed";
    }
}
