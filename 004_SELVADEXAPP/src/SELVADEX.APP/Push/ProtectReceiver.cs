/*
 * Keeps a push service process alive from a broadcast receiver: on a time-tick broadcast, at most
 * about once a minute, it checks whether that service is running and starts it through
 * XGPushBindService if not. A stop-action broadcast, sent by StopProtectedService, is passed on as
 * message StopWhat to the Handler given to the constructor, so whoever owns that Handler decides
 * how to stop. ProtectXGService runs the same running check directly, outside any broadcast.
 */
using System;
using Android.Content;

namespace SELVADEX.APP
{
    /// <summary>
    /// 防止推送服务被杀死的守护广播接收器
    /// </summary>
    [BroadcastReceiver]
    public class ProtectReceiver : BroadcastReceiver
    {
        public const string StopProtectAction = "com.example.ation.StopProtectService";

        public const string Tag = "ProtectedService";

        public const int StopWhat = 1;

        private Android.OS.Handler handler;

        /// <summary>
        /// Starts far in the past so the first time tick after construction passes the 60-second
        /// check.
        /// </summary>
        private DateTime lstCheckTime = new DateTime(2000, 1, 1);

        public ProtectReceiver()
        {
        }

        /// <summary>
        /// Only a receiver built with a handler can pass on the stop action; the parameterless
        /// constructor leaves handler null, so a stop is logged and dropped.
        /// </summary>
        public ProtectReceiver(Android.OS.Handler handler)
        {
            this.handler = handler;
        }

        private void LogMsg(string message)
        {
            PushScheduleService.LogMsg(Tag, "守护进程广播", message, this.GetHashCode());
        }

        public override void OnReceive(Context context, Android.Content.Intent intent)
        {
            try
            {
                string action = intent.Action;
                if (action.Equals(StopProtectAction))
                {
                    this.LogMsg("收到停止守护服务通知");
                    if (this.handler == null)
                    {
                        this.LogMsg("handler 为空，无法通知");
                        return;
                    }
                    this.LogMsg("发送停止守护服务信息");
                    this.handler.SendEmptyMessage(StopWhat);
                }
                else
                {
                    bool isProtect = false;
                    if (action.Equals(Android.Content.Intent.ActionTimeTick))
                    {
                        var span = DateTime.Now.Subtract(lstCheckTime);
                        // The span must be strictly over 60 seconds: with the last check at
                        // 12:00:00, a tick at 12:01:00 gives exactly 60 and is skipped, and the
                        // tick at 12:02:00 runs, so checks can be about two minutes apart.
                        if (span.TotalSeconds > 60)
                        {
                            isProtect = true;
                            lstCheckTime = DateTime.Now;
                        }
                    }
                    // Actions other than the stop action and the time tick reach here with
                    // isProtect false and are ignored.
                    if (!isProtect)
                    {
                        return;
                    }
                    if (isProtect)
                    {
                        if (!CommonUtils.IsServiceRunning(context, "com.tencent.android.tpush.service.XGPushService"))
                        {
                            LogMsg("信鸽推送进程不在运行状态，启动中...");
                            XGPushBindService.StartBindService(context);
                        }
                        else
                        {
                            LogMsg("信鸽推送进程在运行状态");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 停止所有保护服务
        /// </summary>
        public static void StopProtectedService(Context context)
        {
            PushScheduleService.LogMsg(Tag, "守护进程广播", "发送停止所有保护服务通知", context.GetHashCode());
            // Any receiver registered for this action gets it, and each one holding a handler
            // posts StopWhat.
            Intent intent = new Intent(StopProtectAction);
            context.SendBroadcast(intent);
        }

        /// <summary>
        /// Same running check as the time-tick path, but with no throttle, and it writes to the
        /// Android log instead of LogMsg.
        /// </summary>
        public static void ProtectXGService(Context context)
        {
            if (!CommonUtils.IsServiceRunning(context, "com.tencent.android.tpush.service.XGPushService"))
            {
                global::Android.Util.Log.Debug(Tag, "信鸽推送进程不在运行状态，启动中...");
                XGPushBindService.StartBindService(context);
            }
            else
            {
                global::Android.Util.Log.Debug(Tag, "信鸽推送进程在运行状态");
            }
        }
    }
}
