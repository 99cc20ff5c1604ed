using Android.App;
using Android.Content;

namespace SELVADEX.APP
{
    /// <summary>
    /// 信鸽推送消息的通知栏提醒
    /// </summary>
    public static class XGPushMessageReceiver
    {
        /// <summary>
        /// 在通知栏显示一条推送消息(同一通知ID，新消息替换旧消息)
        /// </summary>
        public static void NotifyText(Context context, string text, string title, bool playSound)
        {
            var notification = new Notification.Builder(context)
                .SetContentTitle(title)
                .SetContentText(text)
                .SetAutoCancel(true)
                .SetDefaults(playSound ? NotificationDefaults.Sound : 0)
                .Build();
            var nm = (NotificationManager)context.GetSystemService(Context.NotificationService);
            nm.Notify(ActivityValue.XGNotificationID, notification);
        }
    }
}
