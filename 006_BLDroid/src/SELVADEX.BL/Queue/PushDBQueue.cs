/*
 * Reads pending push messages from the local database in the background and hands them to
 * PushProcessQueue. Each EnqueueDBTask call queues a timestamp and schedules StartTask, and a
 * static counter lets one worker drain the queue while extra workers return. For each dequeued
 * entry, if the user is logged in, the worker reads BasePushMsg rows in the Fail or Pending state.
 * It fetches all GetInfo messages in one batch through InfoBL, updates their rows, and enqueues
 * the other messages one by one. Database access runs under DB.LockObject, which is released
 * before each await.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using JG.AppCore;

namespace SELVADEX.BL
{
    /// <summary>
    /// 推送消息队列
    /// </summary>
    public class PushDBQueue
    {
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

        #region PushSend Init

        /// <summary>
        /// Lazily created shared instance; lockobj and requestCount are static, so the gate is
        /// shared across instances.
        /// </summary>
        private static PushDBQueue mSendQueue;
        public static PushDBQueue GetInstance()
        {
            if (mSendQueue == null)
            {
                mSendQueue = new PushDBQueue();
            }
            return mSendQueue;
        }
        /// <summary>
        /// Each dequeued entry triggers one full database scan and dispatch.
        /// </summary>
        private Queue<DateTime> mRequestQueue;
        /// <summary>
        /// Cleared by BreakTask; this stops the loop after the current scan and prevents the worker
        /// from being scheduled again.
        /// </summary>
        private bool mDoTask = true;
        public PushDBQueue()
        {
            this.mRequestQueue = new Queue<DateTime>();
        }

        #endregion

        public void EnqueueDBTask(DateTime dt)
        {
            lock (lockobj)
            {
                this.mRequestQueue.Enqueue(dt);
                // Several quick enqueues schedule several workers, but only one passes the gate;
                // the others return, and the running loop consumes their entries, each one causing
                // another scan.
                ThreadPool.QueueUserWorkItem(param => this.StartTask());
            }
        }

        public void BreakTask()
        {
            this.mDoTask = false;
        }

        /// <summary>
        /// As an async void method it cannot pass failures to its caller, so the outer catch logs
        /// them.
        /// </summary>
        async private void StartTask()
        {
            try
            {
                // 增加任务个数
                lock (lockrequestCount)
                {
                    // Gate: only a worker that finds requestCount at 0 raises it to 1 and runs;
                    // any other worker returns at once.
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
                    DateTime now;
                    lock (lockobj)
                    {
                        //队列已被先前的任务取完(其线程晚于该任务开启)，否则Dequeue抛出异常，任务个数不再归还
                        if (this.mRequestQueue.Count == 0) break;
                        now = this.mRequestQueue.Dequeue();
                    }

                    #region do

                    // When the user is not logged in, the entry is dropped without a scan;
                    // continue jumps to the loop condition, so any remaining entries are still
                    // tried.
                    if (!ScheduleTaskBL.CheckIsLogin())
                    {
                        continue;
                    }

                    List<BasePushMsg> basePushMsgs = null;
                    List<BasePushMsg> needgetInfoListByInfoIDList = null;
                    // Reads rows in the Fail or Pending state with ErrCount of at most 5, then
                    // sorts them by PID so dispatch follows PID order; for example, PIDs 7, 3 and
                    // 5 become 3, 5 and 7.
                    lock (DB.LockObject)
                    {
                        var basePushMsgslist = DB.Main.Query<BasePushMsg>("select * from BasePushMsg where (State = ? or State = ?) and ErrCount <= 5", SendState.Fail, SendState.Pending);
                        basePushMsgs = basePushMsgslist.OrderBy(n => n.PID).ToList();
                    }

                    var log = "\n[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "]Push 将要入队数量：" + (basePushMsgs == null ? 0 : basePushMsgs.Count);
                    Util.ReportMsg(log);
                    try
                    {
                        string getInfoIDs = string.Empty;
                        if (basePushMsgs != null && basePushMsgs.Count > 0)
                        {
                            //批量处理一次getinfo
                            needgetInfoListByInfoIDList = basePushMsgs.FindAll(n => n.CMD.Equals("GetInfo"));
                            if (needgetInfoListByInfoIDList != null && needgetInfoListByInfoIDList.Count > 0)
                            {
                                List<InfoPushMsg> infoPushPmsgList = new List<InfoPushMsg>();
                                foreach (BasePushMsg basePushMsg in needgetInfoListByInfoIDList)
                                {
                                    // Parses each GetInfo row's MSG JSON into an InfoPushMsg for
                                    // the single batch request and adds its PID to the logged
                                    // list; PIDs 5 and 7 give "5 7 ".
                                    infoPushPmsgList.Add(JsonHelper.ParseFromJson<InfoPushMsg>(basePushMsg.MSG));
                                    getInfoIDs += basePushMsg.PID + " ";
                                }
                                var loggetIndoList = "\n[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "]在入队前批量处理PushIDS：" + getInfoIDs;
                                Util.ReportMsg(loggetIndoList);
                                // Rows are marked Sending before the fetch, and the lock is
                                // released before the await, because C# does not allow await
                                // inside a lock block.
                                lock (DB.LockObject)
                                {
                                    foreach (BasePushMsg basePushMsg in needgetInfoListByInfoIDList)
                                    {
                                        basePushMsg.State = SendState.Sending;
                                        basePushMsg.ErrMsg = "开始批量拉取";
                                        DB.Main.Update(basePushMsg);
                                    }
                                }

                                var rtInfos = await InfoBL.GetInstance().GetInfoListByInfoIDListAsync(infoPushPmsgList);
                                // On Ret 0, every batched row is marked Success and the GetInfo
                                // messages are removed, so only the other commands go on; with
                                // rows 3 (another command), 5 and 7 (GetInfo), only 3 is enqueued.
                                if (rtInfos.Ret == 0)
                                {
                                    lock (DB.LockObject)
                                    {
                                        foreach (BasePushMsg basePushMsg in needgetInfoListByInfoIDList)
                                        {
                                            basePushMsg.State = SendState.Success;
                                            basePushMsg.ErrMsg = "批量拉取";
                                            DB.Main.Update(basePushMsg);
                                        }
                                    }
                                    basePushMsgs.RemoveAll(n => n.CMD.Equals("GetInfo"));
                                }
                                else
                                {
                                    // A non-zero Ret is turned into an exception so that the catch
                                    // below handles it like any other batch failure.
                                    throw new OperationException(rtInfos.Msg);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any batch failure, including a JSON parse error, leaves the GetInfo
                        // messages in basePushMsgs, so they are still enqueued one by one below.
                        if (needgetInfoListByInfoIDList != null && needgetInfoListByInfoIDList.Count > 1)
                        {
                            lock (DB.LockObject)
                            {
                                foreach (BasePushMsg basePushMsg in needgetInfoListByInfoIDList)
                                {
                                    basePushMsg.State = SendState.Pending;
                                    basePushMsg.ErrMsg = "批量拉取失败";
                                    DB.Main.Update(basePushMsg);
                                }
                            }
                        }
                        Util.ReportMsg(ex.Message);
                    }

                    if (basePushMsgs != null && basePushMsgs.Count > 0)
                    {
                        // Every remaining message goes to PushProcessQueue on its own, in PID
                        // order.
                        foreach (BasePushMsg basePushMsg in basePushMsgs)
                        {
                            // 添加到队列中，批量的情况下
                            PushProcessQueue.GetInstance().EnqueuePushTask(basePushMsg);
                        }
                    }

                    #endregion

                } while (this.mDoTask && this.mRequestQueue.Count > 0);

                // Releases the gate so that a later EnqueueDBTask, or the restart below, can start
                // a new worker.
                lock (lockrequestCount)
                {
                    // 归还任务个数
                    Interlocked.Decrement(ref requestCount);
                }
                //退出循环后才入队的任务，其线程已因本任务未结束而返回，由本任务再开启
                if (this.mDoTask && this.mRequestQueue.Count > 0) ThreadPool.QueueUserWorkItem(param => this.StartTask());
            }
            catch (Exception ex)
            {
                // Logs errors raised outside the batch try, such as a failing database query or a
                // failure while enqueueing to PushProcessQueue.
                Util.LogException("PushDBQueue-Exception:", ex);
            }
        }
    }
}
