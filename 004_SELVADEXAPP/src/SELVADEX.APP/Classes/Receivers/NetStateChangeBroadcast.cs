using Android.Content;
using Android.OS;

namespace SELVADEX.APP
{
    /// <summary>
    /// 网络状态变化广播：联网时发送 What = 100 的消息，断网时 What = 0
    /// </summary>
    public class NetStateChangeBroadcast : BroadcastReceiver
    {
        private Handler handler;

        public NetStateChangeBroadcast(Handler handler)
        {
            this.handler = handler;
        }

        public override void OnReceive(Context context, Intent intent)
        {
            Message msg = new Message();
            msg.What = CommonUtils.PhoneIsOnLine(context) ? 100 : 0;
            handler.SendMessage(msg);
        }
    }
}
