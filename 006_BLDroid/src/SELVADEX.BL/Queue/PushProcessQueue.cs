/*
 * Processes incoming push messages one at a time on a background worker. EnqueuePushTask adds a
 * message under lock and schedules StartTask, and the static requestCount lets only one worker run
 * the loop. When a user is signed in, the worker skips messages already stored as Success.
 * Otherwise it saves the message as Sending, raises OnProcessing, awaits ProcessPushMsg, then
 * saves it as Success and raises OnSuccessed. Failures are saved as Fail with an error text and
 * raise OnFailed. When the loop ends the worker frees its slot and reschedules itself if messages
 * remain and BreakTask has not cleared mDoTask.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using JG.AppCore;

namespace SELVADEX.BL
{
    public class PushProcessQueue
    {
        //推送成功事件
        //建立默认的事件handler--PushProcessSucessEvent   
        private static long requestCount = 0;

        /// <summary>
        /// Guards mRequestQueue; static, so shared by every instance.
        /// </summary>
        private static object lockobj = new object();

        /// <summary>
        /// Guards the check-then-increment of requestCount, the number of running workers (0 or 1).
        /// </summary>
        private static object lockrequestCount = new object();
        public event PushProcessSucessEvent OnSuccessed;
        //推送失败事件
        //建立默认的事件handler--PushProcessFailedEvent   
        public event PushProcessFailedEvent OnFailed;
        //推送处理中事件
        //建立默认的事件handler--PushProcessingEvent   
        public event PushProcessingEvent OnProcessing;
        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns></returns>
        private static PushProcessQueue mProcessQueue = null;
        /// <summary>
        /// Creates the instance on first call and returns the same one afterwards.
        /// </summary>
        public static PushProcessQueue GetInstance()
        {
            if (mProcessQueue == null)
            {
                mProcessQueue = new PushProcessQueue();
            }
            return mProcessQueue;
        }
        //请求队列
        Queue<BasePushMsg> mRequestQueue;
        /// <summary>
        /// Cleared by BreakTask; read in the loop condition and before rescheduling.
        /// </summary>
        bool mDoTask = true;

        public PushProcessQueue()
        {
            mRequestQueue = new Queue<BasePushMsg>();
        }

        public void EnqueuePushTask(BasePushMsg push)
        {
            lock (lockobj)
            {
                mRequestQueue.Enqueue(push);
                // Every enqueue schedules a worker; while one runs, the extra ones exit and the
                // running one takes the message.
                ThreadPool.QueueUserWorkItem((o) => { StartTask(); });
            }
        }
        /// <summary>
        /// 中断执行队列任务
        /// </summary>
        public void BreakTask()
        {
            mDoTask = false;
        }
        /// <summary>
        /// 开始任务
        /// </summary>
        private async void StartTask()
        {
            //判断当前是否已有Post任务在执行
            lock (lockrequestCount)
            {
                // Another worker is draining the queue and will reach this message, so this call
                // does nothing.
                if (requestCount > 0)
                {
                    return;
                }
                else
                {
                    Interlocked.Increment(ref requestCount);
                }
            }
            BasePushMsg basePushMsg;
            do
            {
                // 将请求出队
                basePushMsg = null;
                lock (lockobj)
                {
                    // An empty queue yields null, which ends the loop.
                    basePushMsg = mRequestQueue.Count > 0 ? mRequestQueue.Dequeue() : null;

                }
                if (basePushMsg == null)
                {
                    break;
                }
                try
                {
                    // Without a token and a user whose UserID is non-zero, the dequeued message is
                    // dropped: it is neither saved nor reported.
                    if (AppData.Main.UserToken != null && AppData.Main.CurrUser != null && AppData.Main.CurrUser.UserID != 0)
                    {
                        JG.AppCore.Util.ReportMsg("\n[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "]在队列中处理PushID：" + basePushMsg.PID + " CMD：" + basePushMsg.CMD + " State：" + basePushMsg.State + " Title：" + basePushMsg.Title);
                        //对消息，先进行查询确认是否已处理，如已处理，则不再执行
                        var oldbasePushMsg = PushBL.GetInstance().GetBasePushMsgLocal(basePushMsg.PID);
                        // A PID queued twice is processed once; continue in a do-while jumps to
                        // the loop condition, so the next message is still taken.
                        if (oldbasePushMsg != null && oldbasePushMsg.State == SendState.Success)
                        {
                            //已处理成功，则不再执行
                            continue;
                        }
                        basePushMsg.ErrMsg = "开始执行";
                        PushBL.GetInstance().SaveBasePushMsgLocal(basePushMsg, SendState.Sending);
                        this.Processing(basePushMsg);
                        //执行处理消息
                        await PushBL.GetInstance().ProcessPushMsg(basePushMsg);
                        // If ErrMsg is empty here it gets the success text; any other text,
                        // including the start text set above, is saved unchanged with Success.
                        if (string.IsNullOrEmpty(basePushMsg.ErrMsg))
                        {
                            basePushMsg.ErrMsg = "处理成功";
                        }
                        PushBL.GetInstance().SaveBasePushMsgLocal(basePushMsg, SendState.Success);
                        this.ProcessSuccess(basePushMsg);
                    }
                }
                catch (Exception e)
                {
                    // The empty inner catch swallows errors from saving or from OnFailed handlers,
                    // so one bad message does not stop the loop.
                    try
                    {
                        // Cancellation, timeout and web errors get a fixed network-error text and
                        // are saved without the extra argument used below.
                        if (e is OperationCanceledException || e is TaskCanceledException || e is TimeoutException || e is WebException)
                        {
                            basePushMsg.ErrMsg = "网络错误";
                            PushBL.GetInstance().SaveBasePushMsgLocal(basePushMsg, SendState.Fail);
                        }
                        else
                        {
                            //如果字符数超过500则只取指定大小
                            if (!string.IsNullOrEmpty(e.Message) && e.Message.Length >= 500)
                            {
                                basePushMsg.ErrMsg = e.Message.Substring(0, 500);
                            }
                            else
                            {
                                basePushMsg.ErrMsg = e.Message;
                            }
                            // Other errors are saved with an extra argument of 1, unlike the
                            // network case.
                            PushBL.GetInstance().SaveBasePushMsgLocal(basePushMsg, SendState.Fail, 1);
                        }
                        this.ProcessFailed(basePushMsg);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            while (mDoTask && mRequestQueue.Count > 0);
            // Freed before the recheck below so a rescheduled worker can take the slot.
            lock (lockrequestCount)
            {
                Interlocked.Decrement(ref requestCount);
            }
            //退出循环后才入队的消息，其任务已因本任务未结束而返回，由本任务再开启
            if (mDoTask && mRequestQueue.Count > 0) ThreadPool.QueueUserWorkItem((o) => { StartTask(); });
        }

        /// <summary>
        /// Each of the three raisers fires its event only when a handler is attached.
        /// </summary>
        private void ProcessFailed(BasePushMsg basePushMsg)
        {
            if (this.OnFailed != null)
            {
                this.OnFailed(new PushProcessEventArgs() { BasePushMsg = basePushMsg });
            }
        }

        private void ProcessSuccess(BasePushMsg basePushMsg)
        {
            if (this.OnSuccessed != null)
            {
                this.OnSuccessed(new PushProcessEventArgs() { BasePushMsg = basePushMsg });
            }
        }

        private void Processing(BasePushMsg basePushMsg)
        {
            if (this.OnProcessing != null)
            {
                this.OnProcessing(new PushProcessEventArgs() { BasePushMsg = basePushMsg });
            }
        }
    }
}
