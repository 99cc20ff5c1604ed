/*
 * Runs a background Android service that asks the app for a location about every ten minutes, on
 * one Java thread, for as long as location sharing is allowed. OnStartCommand checks
 * ScheduleTaskBL.IsLocationable and then either starts the loop thread or stops the service.
 * OnDestroy clears the shared flags and interrupts the thread. The loop thread reads the isDoing
 * flag, which the service callbacks write, and stops when it is false. isScheduleStart and
 * bdScheduleThead stop a repeated start command from creating a second thread.
 */
using System;
using Android.App;
using Android.OS;
using SELVADEX.BL;

namespace SELVADEX.APP
{

    /// <summary>
    /// 百度地理位置上传信息服务
    /// 间隔10分钟，请求一次百度地位置信息
    /// </summary>
    [Service]
    public class BDLocationService : Android.App.Service
    {

        private const string Tag = "BDLocationService";

        /// <summary>
        /// Loop condition for DoLocationScheduleTask. Each start request sets it to true and
        /// OnDestroy sets it to false, so the thread leaves after its current sleep or request.
        /// </summary>
        private bool isDoing = true;
        /// <summary>
        /// Once set, StartBDScheduleThread returns early, so later start commands never create
        /// another thread.
        /// </summary>
        private bool isScheduleStart = false;
        private Java.Lang.Thread bdScheduleThead;

        /// <summary>
        /// 输出日志调试
        /// </summary>
        private void LogMsg(string message)
        {
            PushScheduleService.LogMsg(Tag, "BD服务：", message, this.GetHashCode());
        }

        /// <summary>
        /// 绑定界面，返回Null
        /// </summary>
        public override IBinder OnBind(Android.Content.Intent intent)
        {
            return null;
        }

        /// <summary>
        /// 服务开始调用
        /// </summary>
        public override StartCommandResult OnStartCommand(Android.Content.Intent intent, StartCommandFlags flags, int startId)
        {
            try
            {
                // Checked again on every start command. When sharing is off, the service stops
                // itself instead of sitting idle.
                if (ScheduleTaskBL.IsLocationable())
                {
                    LogMsg("OnStartCommand：开始百度地理位置共享轮询服务");
                    StartBDScheduleThread();
                }
                else
                {
                    LogMsg("OnStartCommand：未开启地理位置共享，不执行轮询");
                    this.StopSelf();
                }
            }
            catch (Exception ex)
            {
                LogMsg("OnStartCommand：" + ex.Message);
            }

            // The base result is returned in every case: the thread started, the service stopped,
            // or an exception was logged.
            return base.OnStartCommand(intent, flags, startId);
        }


        /// <summary>
        /// 开始任务
        /// </summary>
        private void StartBDScheduleThread()
        {
            LogMsg("请求开启百度定时任务");
            // Set before the early return, so every start request re-arms the loop flag even when
            // the thread is already running.
            isDoing = true;
            if (isScheduleStart)
            {
                LogMsg("请求开启百度定时任务：已开启，返回");
                return;
            }
            if (bdScheduleThead == null && isScheduleStart == false)
            {
                LogMsg("请求开启百度定时任务：启动中");
                bdScheduleThead = new Java.Lang.Thread(DoLocationScheduleTask);
                bdScheduleThead.Start();
                isScheduleStart = true;
            }
        }



        /// <summary>
        /// 关闭轮询线程
        /// </summary>
        public override void OnDestroy()
        {
            base.OnDestroy();
            try
            {
                LogMsg("销毁中");
                isDoing = false;
                isScheduleStart = false;
                // The interrupt wakes the thread from Java Thread.Sleep. DoLocationScheduleTask
                // then ends through its InterruptedException handler.
                bdScheduleThead.Interrupt();
                // Short pause before the reference is dropped, giving the thread time to leave.
                // Any exception in this block is swallowed.
                System.Threading.Thread.Sleep(200);
                bdScheduleThead = null;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 自定义百度定时获取地理位置功能
        /// </summary>
        private void DoLocationScheduleTask()
        {
            try
            {
                while (isDoing)
                {
                    // Seconds since the last recorded location fetch. tweenSeconds is what is left
                    // of a 600-second period. Example: a fetch 450 s ago gives 150, so the thread
                    // sleeps 152 s. A fetch 700 s ago gives -100, so there is no sleep and the
                    // request goes out at once.
                    int interval = (int)(DateTime.Now - ScheduleTaskBL.GetInstance().LastGetLocationTime).TotalSeconds;
                    int tweenSeconds = 10 * 60 - interval;
                    if (tweenSeconds > 0)
                    {
                        LogMsg("百度定时任务-未到触发时间，休眠" + tweenSeconds + "秒");
                        // After this sleep the request is sent without working out the wait again.
                        Java.Lang.Thread.Sleep((long)((tweenSeconds + 2) * 1000));
                    }

                    // Checked on each pass, so turning sharing off stops the requests but keeps
                    // the loop alive.
                    if (ScheduleTaskBL.IsLocationable())
                    {
                        // This loop never updates LastGetLocationTime itself. Whether the next
                        // pass sleeps depends on that value changing.
                        UXApp.GetApp().SendBDLocationRequest();
                        LogMsg("百度定时任务-已发送请求");
                    }
                }
            }
            catch (Java.Lang.InterruptedException)
            {
                LogMsg("百度定时任务-中断执行");
            }
            catch (Exception ex)
            {
                JG.AppCore.Util.LogException("百度定时任务:异常-", ex);
            }
        }
    }

}
