/*
 * Runs a background Android service that fetches the latest push confirmation on each start
 * command and shows it as a status-bar notification when the app is in the background. OnCreate
 * builds a Handler, registers ProtectReceiver for the system time tick and a stop action, and
 * starts BDLocationService unless AppData.IsSELVADEX is true. DoPushConfirm and the receiver both
 * post messages to the Handler. HandleMsg acts on each message by its What value: the stop value
 * shuts down both services, and NewPushMsgWhat shows a notice and may play a sound.
 * BDLocationService also writes its debug output through the static LogMsg.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using SELVADEX.BL;
using JG.AppCore;

namespace SELVADEX.APP
{

    /// <summary>
    /// 推送消息服务
    /// </summary>
    [Service]
    public class PushScheduleService : Android.App.Service
    {
        private const string Tag = "推送轮询：";
        /// <summary>
        /// Message What value that HandleMsg reads as a new push, with the title carried in Obj.
        /// </summary>
        public const int NewPushMsgWhat = 0x157D;

        /// <summary>
        /// Null until RegistBroadcast runs. OnDestroy checks for null before unregistering it.
        /// </summary>
        private ProtectReceiver receiver = null;

        private Android.OS.Handler mHandler;

        public PushScheduleService()
        {
        }

        protected PushScheduleService(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();

            try
            {
                // Created before RegistBroadcast because the receiver is given this Handler to
                // post its messages to. The Handler is bound to the looper of the thread running
                // OnCreate.
                mHandler = new Android.OS.Handler(HandleMsg);
                RegistBroadcast();
                LogMsg("开启百度地理位置服务");

                if (!AppData.IsSELVADEX())
                {
                    ServiceUtil.StartBDLoactionService(this);
                }
            }
            catch (Exception)
            {

            }

        }
        public override void OnDestroy()
        {
            base.OnDestroy();

            if (receiver != null)
            {
                UnregisterReceiver(receiver);
            }
            ServiceUtil.StopPushScheduleTask(ApplicationContext);

        }

        /// <summary>
        /// 腾讯推送注册广播，用于监控，自动启动，停止等
        /// </summary>
        private void RegistBroadcast()
        {
            var intentFilter = new IntentFilter();
            // The system sends the time-tick broadcast once a minute, only to registered
            // receivers, so the receiver wakes on a regular beat while the service is alive.
            intentFilter.AddAction("android.intent.action.TIME_TICK");
            intentFilter.AddAction(ProtectReceiver.StopProtectAction);
            receiver = new ProtectReceiver(mHandler);
            RegisterReceiver(receiver, intentFilter);
        }

        private void HandleMsg(Message msg)
        {
            try
            {
                // Stops the location service first and then this service.
                if (msg.What == ProtectReceiver.StopWhat)
                {
                    LogMsg("接收到停止信息，停止自身服务");
                    ServiceUtil.StopBDLoactionScheduleService(ApplicationContext);
                    StopSelf();
                }

                if (msg.What == NewPushMsgWhat)
                {
                    LogMsg("获取到新的推送消息，校验...");

                    // In the foreground the message is dropped: no notification and no sound.
                    if (CommonUtils.IsAppRunningForeground(ApplicationContext)) //如果应用运行在前台，则什么也不做
                    {
                        return;
                    }

                    LogMsg("当前程序再后台运行，做推送处理");
                    // Obj holds the trimmed title that DoPushConfirm put into the message.
                    string noticeText = (string)msg.Obj;
                    XGPushMessageReceiver.NotifyText(this.BaseContext, noticeText, "优课优信", true);

                    //判断是否有未读数量发生改变，发生改变时，进行系统音效提醒
                    var unReadCountBL = UnReadCountBL.GetInstance();
                    // The sound plays only when UnReadCountBL reports that the unread total has
                    // changed.
                    var isTotalChanged = unReadCountBL.CheckOnSDTotalUnReadCountChanged();
                    if (isTotalChanged)
                    {
                        LogMsg("主界面销毁，在服务里播放通知声音.");
                        var systemSoundUtil = new SystemSoundUtil(ApplicationContext);
                        systemSoundUtil.PlayMsgSysSound();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public override IBinder OnBind(Intent intent)
        {
            return null;
        }

        /// <summary>
        /// 收到开始命令时，获取推送确认信息
        /// </summary>
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // DoPushConfirm is async void, so this returns before the fetch finishes. Any
            // exception is swallowed inside DoPushConfirm.
            DoPushConfirm();
            return base.OnStartCommand(intent, flags, startId);
        }

        private async void DoPushConfirm()
        {
            try
            {
                var apitResult = await ScheduleTaskBL.GetInstance().DoGetPushConfirm();
                // A null result, a non-zero Ret or missing Data all count as nothing to show.
                if (apitResult == null || apitResult.Ret != 0 || apitResult.Data == null)
                {
                    LogMsg("推送处理-没有获取到推送结果,返回");
                    return;
                }

                //只解析最后一个结果
                var lastPushMsg = apitResult.Data.LastOrDefault();
                // Only the last element of Data is used. Its title must be non-empty after
                // trimming, so a title of three spaces is rejected.
                if (lastPushMsg == null || lastPushMsg.Title == null || string.IsNullOrEmpty(lastPushMsg.Title) || string.IsNullOrEmpty(lastPushMsg.Title.Trim()))
                {
                    LogMsg("推送处理-无内容处理，返回");
                    return;
                }

                if (this.mHandler != null)
                {
                    LogMsg("推送处理-发送消息进行状态栏提醒");
                    // The message is built with no target. SendMessage sets mHandler as the
                    // target, so HandleMsg runs on mHandler's looper rather than on the thread
                    // where the await resumed.
                    Message msg = Message.Obtain((Android.OS.Handler)null, NewPushMsgWhat, (Java.Lang.Object)lastPushMsg.Title.Trim());
                    mHandler.SendMessage(msg);
                }
            }
            catch (Exception)
            {
            }
        }

        private void LogMsg(string message)
        {
            LogMsg(Tag, "推送轮询", message, this.GetHashCode());
        }

        public static void LogMsg(string tag, string label, string message, int hashcode)
        {
            // Each entry puts the label, message, caller hash code, managed thread id and process
            // id on separate lines. It is logged at debug level under tag.
            var logText = string.Format("{0}：{1}\nHashCode:{2}\nThreadID:{3}\nPID:{4}",
                label, message, hashcode, System.Threading.Thread.CurrentThread.ManagedThreadId.ToString(), Android.OS.Process.MyPid());

            Android.Util.Log.Debug(tag, logText);
        }


    }

}
