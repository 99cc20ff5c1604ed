/*
 * Sends locally stored Info items that have not yet been sent, in the background, one at a time,
 * in the order they were enqueued. EnqueueInfoTask adds an item and schedules StartTask on the
 * thread pool. A static counter lets only one StartTask drain the queue, while any extra worker
 * returns at once. For each item the worker raises OnSending and passes the item to
 * InfoBL.SendInfoWithAttachment with the processor set through SetCompressProcess. It then raises
 * OnSuccessed or OnFailed. BreakTask stops the loop after the item in progress.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using JG.AppCore;

namespace SELVADEX.BL
{
    /// <summary>
    /// 发送队列（用于发送本地未发送成功的发布信息）
    /// </summary>
    public class InfoSendQueue
    {
        #region 事件

        public event InfoSendSucessEvent OnSuccessed;

        public event InfoSendFailedEvent OnFailed;

        public event InfoSendingEvent OnSending;

        #endregion

        #region field

        /// <summary>
        /// Passed to every send, and the value used is whatever SetCompressProcess last stored at
        /// send time, so set it before items are enqueued.
        /// </summary>
        private IFileCompressProcess mFileCompressProcess;

        /// <summary>
        /// 对象加锁
        /// </summary>
        private static object lockobj = new object();
        /// <summary>
        /// 队列任务个数
        /// </summary>
        private static object lockrequestCount = new object();
        /// <summary>
        /// 队列任务个数
        /// </summary>
        private static long requestCount = 0;

        /// <summary>
        /// Shared instance handed out by GetInstance; the constructor is public, but lockobj and
        /// requestCount are static, so the gate is shared by every instance.
        /// </summary>
        private static InfoSendQueue mSendQueue;
        private Queue<Info> mRequestQueue;
        /// <summary>
        /// Cleared by BreakTask; the loop checks it after each item and before scheduling again,
        /// and nothing in this class sets it back to true.
        /// </summary>
        private bool mDoTask = true;

        #endregion

        public static InfoSendQueue GetInstance()
        {
            if (mSendQueue == null)
            {
                mSendQueue = new InfoSendQueue();
            }
            return mSendQueue;
        }
        public InfoSendQueue()
        {
            this.mRequestQueue = new Queue<Info>();
        }

        public void SetCompressProcess(IFileCompressProcess fileCompressProcess)
        {
            this.mFileCompressProcess = fileCompressProcess;
        }

        public void EnqueueInfoTask(Info info)
        {
            // Enqueue happens under the same lock that StartTask takes to dequeue, so adding and
            // removing items cannot interleave.
            lock (lockobj)
            {
                this.mRequestQueue.Enqueue(info);
                // Each enqueue schedules a worker; if one is already draining, the new worker
                // returns at the gate and the running loop picks the item up.
                ThreadPool.QueueUserWorkItem(param => this.StartTask());
            }
        }

        public void BreakTask()
        {
            this.mDoTask = false;
        }

        #region 发送事件

        private void SendFailed(string key, string msg, Info newInfo)
        {
            if (this.OnFailed != null)
            {
                this.OnFailed(new InfoSendEventArgs()
                {
                    Key = key,
                    Message = msg,
                    NewInfo = newInfo
                });
            }
        }

        private void SendSuccess(string key, string msg, Info newInfo)
        {
            if (this.OnSuccessed != null)
            {
                this.OnSuccessed(new InfoSendEventArgs()
                {
                    Key = key,
                    Message = msg,
                    NewInfo = newInfo
                });
            }
        }

        private void Sending(string key, string msg, Info newInfo)
        {
            if (this.OnSending != null)
            {
                this.OnSending(new InfoSendEventArgs()
                {
                    Key = key,
                    Message = msg,
                    NewInfo = newInfo
                });
            }
        }
        #endregion

        /// <summary>
        /// Because this is async void, no failure can reach the caller, so the outer catch logs
        /// anything that is not handled per item.
        /// </summary>
        async private void StartTask()
        {
            try
            {
                // 增加任务个数
                lock (lockrequestCount)
                {
                    // Gate: the first worker moves requestCount from 0 to 1 and drains the queue;
                    // any worker that finds it at 1 returns without changing the counter.
                    if (requestCount <= 0)
                    {
                        Interlocked.Increment(ref requestCount);
                    }
                    else
                    {
                        return;
                    }
                }

                do
                {
                    Info info = null;
                    lock (lockobj)
                    {
                        if (this.mRequestQueue.Count == 0)
                            break;
                        info = this.mRequestQueue.Dequeue();
                    }

                    // 空值不用处理
                    if (info == null)
                        continue;

                    string key = info.Guid;

                    try
                    {
                        this.Sending(key, "发送中", info);
                        var apiResult = await InfoBL.GetInstance().SendInfoWithAttachment(info, this.mFileCompressProcess, true);

                        // Ret 0 means success, and the success event carries apiResult.Data as
                        // NewInfo; a failure carries the original info instead.
                        if (apiResult.Ret == 0)
                        {
                            this.SendSuccess(key, apiResult.Msg, apiResult.Data);
                        }
                        else
                        {
                            this.SendFailed(key, apiResult.Msg, info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A per-item exception is reported as a failure with its message, and the
                        // loop goes on to the next item instead of stopping.
                        this.SendFailed(key, ExceptionUtil.GetExceptionMsg(ex), info);
                    }

                } while (this.mDoTask && this.mRequestQueue.Count > 0);

                lock (lockrequestCount)
                {
                    // 归还任务个数
                    Interlocked.Decrement(ref requestCount);
                }
                // After releasing the gate, this starts the worker again if items arrived after
                // the loop's last Count check, because their own workers returned at the gate
                // while this one still held it.
                if (this.mDoTask && this.mRequestQueue.Count > 0) ThreadPool.QueueUserWorkItem(param => this.StartTask());
            }
            catch (Exception ex)
            {
                Util.LogException("InfoSendQueue-Exception:", ex);
            }
        }
    }
}
