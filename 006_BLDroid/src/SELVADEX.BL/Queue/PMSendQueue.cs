/*
 * Sends queued PM objects in the background. EnqueuePMTask marks each PM as Sending, saves it
 * locally, adds it to the shared queue and schedules StartTask on the thread pool. The static
 * requestCount lets only one worker drain the queue at a time; any other worker returns at once.
 * For each PM the worker raises OnSending, awaits SendPMWithAttachment with the processor given to
 * SetCompressProcess, and raises OnSuccessed or OnFailed from the result. When the queue is empty
 * the worker frees its slot and schedules itself again if PMs arrived meanwhile and BreakTask has
 * not cleared mDoTask.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using JG.AppCore;

namespace SELVADEX.BL
{
    /// <summary>
    /// Event data for the three queue events; NewPM is the PM returned by the send call, or the
    /// queued PM when sending or when an exception occurs.
    /// </summary>
    public class PMSendEventArgs : EventArgs
    {
        public string Key { get; set; }

        public string Message { get; set; }
        public PM NewPM { get; set; }
    }
    /// <summary>
    /// 自定义短信推送队列
    /// </summary>
    public class PMSendQueue
    {
        //自定义短信推送成功事件
        //建立默认的事件handler--PMSendSucessEvent   
        static long requestCount = 0;
        /// <summary>
        /// Guards mRequestQueue; static, so shared by every instance.
        /// </summary>
        static object lockobj = new object();
        /// <summary>
        /// Guards the check-then-increment of requestCount, which is 0 or 1 while workers start and
        /// stop.
        /// </summary>
        static object lockrequestCount = new object();
        public event PMSendSucessEvent OnSuccessed;
        //自定义短信推送失败事件
        //建立默认的事件handler--PMSendFailedEvent   
        public event PMSendFailedEvent OnFailed;
        //自定义短信发送中事件
        //建立默认的事件handler--PMSendingEvent   
        public event PMSendingEvent OnSending;
        //文件压缩处理器
        public IFileCompressProcess mFileCompressProcess;
        private static PMSendQueue mSendQueue = null;
        /// <summary>
        /// Creates the instance on first call and returns the same one afterwards.
        /// </summary>
        public static PMSendQueue GetInstance()
        {
            if (mSendQueue == null)
            {
                mSendQueue = new PMSendQueue();
            }
            return mSendQueue;
        }
        /// <summary>
        /// 请求队列
        /// </summary>
        Queue<PM> mRequestQueue;
        /// <summary>
        /// Cleared by BreakTask and read after each PM and before rescheduling, so the current PM
        /// still finishes and any remaining PMs stay queued.
        /// </summary>
        bool mDoTask = true;

        public PMSendQueue()
        {
            mRequestQueue = new Queue<PM>();
        }

        /// <summary>
        /// 设置压缩处理器
        /// </summary>
        /// <param name="fileCompressProcess"></param>
        public void SetCompressProcess(IFileCompressProcess fileCompressProcess)
        {
            mFileCompressProcess = fileCompressProcess;
        }

        /// <summary>
        /// 短信发送队列
        /// </summary>
        /// <param name="pm"></param>
        public void EnqueuePMTask(PM pm)
        {
            // The worker dequeues under the same lock, so it only sees a PM after it has been
            // saved as Sending.
            lock (lockobj)
            {
                //变更发送状态为正在发送
                pm.SendState = SendState.Sending;
                PMBL.GetInstance().SavePMToDBLocal(pm, true, true);
                mRequestQueue.Enqueue(pm);
                // Every enqueue schedules a worker; while one is running the extra ones exit and
                // the running one takes the new PM.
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
        /// 发送失败处理
        /// </summary>
        private void SendFailed(string key, string msg, PM newPM)
        {
            if (this.OnFailed != null)
            {
                this.OnFailed(new PMSendEventArgs() { Key = key, Message = msg, NewPM = newPM });
            }
        }

        /// <summary>
        /// 发送成功处理
        /// </summary>
        private void SendSuccess(string key, string msg, PM newPM)
        {
            if (this.OnSuccessed != null)
            {
                this.OnSuccessed(new PMSendEventArgs() { Key = key, Message = msg, NewPM = newPM });
            }
        }

        /// <summary>
        /// 发送中处理
        /// </summary>
        private void Sending(string key, string msg, PM newPM)
        {
            if (this.OnSending != null)
            {
                this.OnSending(new PMSendEventArgs() { Key = key, Message = msg, NewPM = newPM });
            }
        }
        /// <summary>
        /// 开始任务
        /// </summary>
        private async void StartTask()
        {
            // The outer catch also lowers requestCount, so an error outside the per-PM catch does
            // not leave the count at 1, which would make every later worker return at once.
            try
            {
                //判断当前是否已有Post任务在执行
                lock (lockrequestCount)
                {
                    // Example: two quick enqueues schedule two workers; the first raises the count
                    // from 0 to 1, the second sees 1 and returns.
                    if (requestCount > 0)
                    {
                        return;
                    }
                    else
                    {
                        Interlocked.Increment(ref requestCount);
                    }
                }
                PM pm;
                do
                {
                    // 将请求出队
                    pm = null;
                    lock (lockobj)
                    {
                        // An empty queue yields null, which ends the loop.
                        pm = mRequestQueue.Count > 0 ? mRequestQueue.Dequeue() : null;
                    }
                    if (pm == null)
                    {
                        break;
                    }
                    var key = pm.Guid;
                    try
                    {
                        //发送中状态
                        this.Sending(key, "发送中", pm);
                        //提交消息
                        var apit = await PMBL.GetInstance().SendPMWithAttachment(pm, this.mFileCompressProcess, true);
                        //处理消息
                        if (apit.Ret == 0)
                        {
                            // Ret 0 is success; any other value reports the server's Msg and Data
                            // as a failure.
                            this.SendSuccess(key, apit.Msg, apit.Data);
                        }
                        else
                        {
                            this.SendFailed(key, apit.Msg, apit.Data);
                        }
                    }
                    catch (Exception e)
                    {
                        // No result came back, so the failure carries the exception text and the
                        // original PM.
                        this.SendFailed(key, ExceptionUtil.GetExceptionMsg(e), pm);
                    }
                }
                while (mDoTask && mRequestQueue.Count > 0);
                // Freed before the recheck below so a rescheduled worker can take the slot.
                lock (lockrequestCount)
                {
                    Interlocked.Decrement(ref requestCount);
                }
                lock (lockobj)
                {
                    // Workers scheduled for PMs enqueued after the loop's last check returned
                    // because the count was still 1; this recheck starts one for them.
                    if (mDoTask && mRequestQueue.Count > 0)
                    {
                        ThreadPool.QueueUserWorkItem((o) => { StartTask(); });
                    }
                }
            }
            catch (Exception ex)
            {
                lock (lockrequestCount)
                {
                    Interlocked.Decrement(ref requestCount);
                }
                JG.AppCore.Util.LogException("PMSendQueue-Exception:", ex);
            }
        }
    }
}
