/*
 * Manages the app's platform-level data: session directory entries, companies, dynamic menus, role
 * types, send drafts and favorites. Each is kept in a local database through DB.Main and synced
 * with server endpoints through HttpProc. Every local read and write takes the shared
 * DB.LockObject, and most change events are raised after that lock is released. Network methods
 * follow one pattern: build a URL carrying the user's access token, parse the JSON reply into an
 * APITResult, call UserBL.SetAccessTokenDenied when the token is rejected, and on success write
 * the data into the local tables. Callers reach the class through the lazily created singleton
 * from GetInstance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JG.AppCore;
using System.Threading.Tasks;
using System.Threading;

namespace SELVADEX.BL
{
    /// <summary>
    /// 平台基础业务逻辑
    /// </summary>
    /// <remarks>
    ///     1. 封装了平台相关的核心数据操作算法
    ///     2. 提供数据的访问，操作等
    ///     3. 触发数据更新事件
    /// </remarks>
    public partial class PBBL : BLBase
    {
        #region 成员
        /// <summary>
        /// 全局用户业务逻辑模块
        /// </summary>
        private static PBBL mPBBL;
        #endregion

        #region 事件
        /// <summary>
        /// 当获取到通知消息的时候
        /// </summary>
        public event EventHandler<InfoMsgEventArgs> OnInfoMsgGeted;
        /// <summary>
        /// 当链接目录更新时
        /// </summary>
        public event EventHandler<SessionDirectoryArgs> SessionDirectoryUpdated;

        /// <summary>
        /// 信息发布草稿更新的事件
        /// </summary>
        public event EventHandler<InfoDraftEventArgs> OnInfoDraftChanged;

        /// <summary>
        /// 收藏项目更新事件
        /// </summary>
        public event EventHandler<FavoriteEventArgs> OnFavoriteUpdated;

        /// <summary>
        /// 当前单位单位信息更新通知
        /// </summary>
        public event EventHandler<CompanyChangedEventArgs> OnCompanyUpdated;

        /// <summary>
        /// 当动态菜单更新时
        /// </summary>
        public event EventHandler<DynamicMenuChangedEventArgs> OnDynamicMenuChanged;
        #endregion

        #region 事件触发
        /// <summary>
        /// 触发会话目录属性改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void SetOnSessionDirectoryUpdated(object sender = null, SessionDirectoryArgs args = null)
        {
            // Lets code outside this class raise SessionDirectoryUpdated, since a C# event can
            // only be invoked from inside the class that declares it. With no subscribers the
            // event field is null, and invoking it would throw NullReferenceException, so the
            // check is required. Both parameters default to null, so handlers must accept a null
            // sender and null args.
            if (SessionDirectoryUpdated != null)
            {
                SessionDirectoryUpdated(sender, args);
            }
        }

        /// <summary>
        /// 触发消息堆栈更新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void SetOnInfoMsgGeted(object sender = null, InfoMsgEventArgs args = null)
        {
            // Same external trigger for OnInfoMsgGeted, with the same null guard. When called
            // without arguments, subscribers receive null for both sender and args.
            if (this.OnInfoMsgGeted != null)
            {
                this.OnInfoMsgGeted(sender, args);
            }
        }
        #endregion

        #region 构造
        /// <summary>
        /// 初始化
        /// </summary>
        public static PBBL GetInstance()
        {
            // Lazy singleton: the first call creates the instance, and later calls return that
            // same object until ClearInstance resets the field.
            if (mPBBL == null)
            {
                mPBBL = new PBBL();
            }
            return PBBL.mPBBL;
        }

        /// <summary>
        /// 清除实例对象
        /// </summary>
        public static void ClearInstance()
        {
            // After this, the next GetInstance builds a fresh object. Event subscriptions made on
            // the old instance do not carry over, so subscribers must attach again to the new one.
            if (mPBBL != null)
            {
                mPBBL = null;
            }
        }

        #endregion

        #region 数据管理
        
        /// <summary>
        /// 清除对话缓存数据
        /// </summary>
        public void ClearTalkCache()
        {
            // Clears talk data by delegating to the database layer. No session directory event is
            // raised here.
            DB.Main.ClearTalkCache();
        }

        /// <summary>
        /// 清理图片文件本地缓存
        /// </summary>
        public void ClearImageCache()
        {
            // Three separate caches are purged in turn: the shared image requester, the user info
            // cache and the attachment files through AttachmentBL.
            JG.AppCore.ImageRequester.DefaultInstance.PurgeCache();
            UserInfoBL.GetInstance().PurgeCache();
            AttachmentBL.GetInstance().ClearCacheFile("");
        }

        /// <summary>
        /// 清理全部的缓存
        /// </summary>
        public void ClearAllCache()
        {
            // Full clear means the image and file caches first, then the database cache. Any
            // in-memory lists held by the UI are not refreshed by this call.
            ClearImageCache();
            DB.Main.ClearDbCache();
        }

        /// <summary>
        /// 更新会话目录置顶状态
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="top"></param>
        public void SetSessionDirectoryTop(SessionDirectory sd, bool top)
        {
            // A null entry is ignored, and neither the database, the event nor the server is
            // touched.
            if (sd == null)
            {
                return;
            }
            // Pinned entries get OrderNo 1 and unpinned ones 0. GetSessionDirectoryListLocal sorts
            // by OrderNo descending, so pinned rows come first; for example, OrderNo values [0, 1,
            // 0] come back with the 1 at the top.
            short orderNo = 0;
            
            if(top)
            {
                orderNo = 1;
            }
            // Only the OrderNo column is written, so other local fields such as the last-message
            // text stay as they are.
            lock (DB.LockObject)
            {
                DB.Main.Execute("update SessionDirectory set OrderNo = ? where SDID = ?", orderNo, sd.SDID);
            }
            // The new value is mirrored onto the caller's object, so event handlers that receive
            // sd see the same order as the database.
            sd.OrderNo = orderNo;
            if (SessionDirectoryUpdated != null)
            {
                SessionDirectoryUpdated(this, new SessionDirectoryArgs(sd, DBState.Update));
            }

            // The server copy is updated last, on a background thread, so the local change and the
            // UI event do not wait for the network.
            UpdateSessionDirectoryBackGround(sd);
        }

        /// <summary>
        /// 更新后台的会话目录
        /// </summary>
        /// <param name="sd"></param>
        private void UpdateSessionDirectoryBackGround(SessionDirectory sd)
        {
            // Entries of type MP are never sent to the server by this method; only their local
            // state changes.
            if (sd.SDType == SDType.MP)
            {
                return;
            }

            // The thread body is an async lambda, so the thread runs only until the first await
            // and the rest continues as a continuation. Nothing awaits this work, so the try/catch
            // inside is the only place its failures are handled.
            Thread thread = new Thread(async () =>
            {
                try
                {
                    // The server receives the entry with OrderNo, IsFoldSD and MpType packed into
                    // ExtConfig by SetSessionDirectoryAsync.
                    APITResult<SessionDirectory> apiResult = await SetSessionDirectoryAsync(sd);
                    if (apiResult.Ret != APIReturn.Success)
                    {
                        // A non-success result is turned into an exception, so server rejections
                        // and transport errors both reach the single report path below.
                        throw new OperationException(apiResult.Msg);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only reported through Util.ReportMsg and are not rethrown. The
                    // local order change already made is kept even when the server update fails.
                    Util.ReportMsg("【UpdateSessionDirectoryBackGround Exception】" + ex.Message);
                }
            });
            thread.Start();
        }
        /// <summary>
        /// 保存会话目录本地缓存
        /// </summary>
        /// <param name="sd"></param>
        public void SaveSessionDirectoryLocal(SessionDirectory sd)
        {
            // Set when IsFoldSD, OrderNo or MpType differ from the stored row. These are the
            // fields EncodeSessionDirectoryExtConfig sends to the server, so only those changes
            // trigger a background push.
            bool tmpIsFoldChanged = false;

            // A null entry is ignored, and no event is raised.
            if (sd == null)
            {
                return;
            }

            // Starts as Insert and switches to Update only when a stored row with the same SDID is
            // found. The event below reports which case happened.
            DBState tmpDbState = DBState.Insert;
            SessionDirectory tmpSd;
            lock (DB.LockObject)
            {
                // 缓存或更新
                tmpSd = DB.Main.Query<SessionDirectory>("select * from SessionDirectory where SDID = ?", sd.SDID).FirstOrDefault();
                // Merge path: display fields come from the incoming entry, but SDDesc and
                // UpdateTime are not copied. The locally computed last-message summary and its
                // time therefore survive a refresh from the server.
                if (tmpSd != null)
                {
                    tmpSd.SDTitle = sd.SDTitle;
                    tmpSd.SDSubTitle = sd.SDSubTitle;
                    tmpSd.SDPic = sd.SDPic;
                    tmpSd.IsAllowSend = sd.IsAllowSend;
                    tmpSd.TipsLevel = sd.TipsLevel;
                    tmpSd.ExtConfig = sd.ExtConfig;

                    // The placeholder description is filled in only when the stored description is
                    // empty, so an existing summary is never replaced by it.
                    if (string.IsNullOrEmpty(tmpSd.SDDesc))
                    {
                        tmpSd.SDDesc = "暂未有新的消息";
                    }

                    // A change in fold state is recorded so the new value is pushed back to the
                    // server after the save.
                    if (sd.IsFoldSD != tmpSd.IsFoldSD)
                    {
                        tmpIsFoldChanged = true;
                        tmpSd.IsFoldSD = sd.IsFoldSD;
                    }

                    // A change in pin order also counts as a change to push, because OrderNo
                    // travels to the server inside ExtConfig.
                    if (sd.OrderNo != tmpSd.OrderNo)
                    {
                        tmpIsFoldChanged = true;
                        tmpSd.OrderNo = sd.OrderNo;
                    }

                    // MpType is the third ExtConfig field, and a change to it is tracked the same
                    // way.
                    if (sd.MpType != tmpSd.MpType)
                    {
                        tmpIsFoldChanged = true;
                        tmpSd.MpType = sd.MpType;
                    }

                    // The merged local row is written back, not the incoming object, so fields the
                    // merge skipped keep their stored values.
                    DB.Main.Update(tmpSd);
                    tmpDbState = DBState.Update;
                }
                else
                {
                    // Insert path: the incoming object is stored whole. An empty description is
                    // replaced with the placeholder first, so list rows always have text to show.
                    if (string.IsNullOrEmpty(sd.SDDesc))
                    {
                        sd.SDDesc = "暂未有新的消息";
                    }

                    DB.Main.Insert(sd);
                }

                // Info-type entries also keep a Company row in step, keyed on sd.CompanyID. The
                // company name, short name and head picture are all taken from the entry's title
                // and picture. For example, an Info entry with CompanyID 7 and title "X" creates
                // or updates Company 7 with both names set to "X".
                if (sd.SDType == SDType.Info)
                {
                    // 信息类型更新Company
                    Company tmpComapny = DB.Main.Query<Company>("select * from Company where CompanyID = ?",
                        sd.CompanyID).FirstOrDefault();
                    if (tmpComapny == null)
                    {
                        tmpComapny = new Company();
                        tmpComapny.CompanyID = sd.CompanyID;
                        tmpComapny.CompanyName = sd.SDTitle;
                        tmpComapny.CompanySName = sd.SDTitle;
                        tmpComapny.HeadPic = sd.SDPic;

                        DB.Main.Insert(tmpComapny);
                    }
                    else
                    {
                        tmpComapny.CompanyName = sd.SDTitle;
                        tmpComapny.CompanySName = sd.SDTitle;
                        tmpComapny.HeadPic = sd.SDPic;

                        DB.Main.Update(tmpComapny);
                    }
                }

                // Re-reading the row means the event carries what is actually stored, including
                // the preserved SDDesc and UpdateTime, rather than the incoming object.
                sd = DB.Main.Query<SessionDirectory>("select * from SessionDirectory where SDID = ?", sd.SDID).FirstOrDefault();
            }

            // The event is raised after the lock is released, so handlers can query the database
            // without holding up other writers.
            if (SessionDirectoryUpdated != null)
            {
                SessionDirectoryUpdated(this, new SessionDirectoryArgs(sd, tmpDbState));
            }

            // Only changes to fold state, order or MpType on an existing row lead to a server
            // push. A newly inserted entry leaves the flag false and is not pushed.
            if (tmpIsFoldChanged)
            {
                UpdateSessionDirectoryBackGround(sd);
            }
        }

        /// <summary>
        /// 保存会话目录列表
        /// </summary>
        /// <param name="sessionDirectorys"></param>
        public void SaveSessionDirectoryListLocal(List<SessionDirectory> sessionDirectorys)
        {
            bool tmpIsFoldChanged = false;

            // Null is treated as an empty list. With an empty list the cleanup below deletes every
            // local Info-type entry and then every company with no remaining entry.
            if (sessionDirectorys == null)
            {
                sessionDirectorys = new List<SessionDirectory>();
            }
            // The whole batch runs under the lock and inside one transaction. Any exception rolls
            // back every insert, update and delete made by this call.
            lock (DB.LockObject)
            {
                DB.Main.BeginTransaction();
                try
                {
                    foreach (SessionDirectory sd in sessionDirectorys)
                    {
                        // 缓存或更新
                        SessionDirectory tmpSd = DB.Main.Query<SessionDirectory>("select * from SessionDirectory where SDID = ?", sd.SDID).FirstOrDefault();
                        // Same merge rule as SaveSessionDirectoryLocal: display fields and
                        // ExtConfig are copied, while the stored description and time are kept.
                        if (tmpSd != null)
                        {
                            tmpSd.SDTitle = sd.SDTitle;
                            tmpSd.SDSubTitle = sd.SDSubTitle;
                            tmpSd.SDPic = sd.SDPic;
                            tmpSd.IsAllowSend = sd.IsAllowSend;
                            tmpSd.TipsLevel = sd.TipsLevel;
                            tmpSd.ExtConfig = sd.ExtConfig;

                            // The placeholder is applied to stored rows whose description is
                            // empty, so every merged row has text to show.
                            if (string.IsNullOrEmpty(tmpSd.SDDesc))
                            {
                                tmpSd.SDDesc = "暂未有新的消息";
                            }

                            if (sd.IsFoldSD != tmpSd.IsFoldSD)
                            {
                                tmpIsFoldChanged = true;
                                tmpSd.IsFoldSD = sd.IsFoldSD;
                            }

                            if (sd.OrderNo != tmpSd.OrderNo)
                            {
                                tmpIsFoldChanged = true;
                                tmpSd.OrderNo = sd.OrderNo;
                            }

                            // The merged row is written back, so fields the merge skipped keep
                            // their stored values.
                            DB.Main.Update(tmpSd);

                            if (tmpIsFoldChanged)
                            {
                                UpdateSessionDirectoryBackGround(sd);
                            }
                        }
                        else
                        {
                            // A new entry is stored whole, with the placeholder put in first if it
                            // has no description.
                            if (string.IsNullOrEmpty(sd.SDDesc))
                            {
                                sd.SDDesc = "暂未有新的消息";
                            }

                            DB.Main.Insert(sd);
                        }

                        // Info-type entries create or refresh their Company row inside the same
                        // transaction, so a later rollback also undoes the company change.
                        if (sd.SDType == SDType.Info)
                        {
                            // 信息类型更新Company
                            Company tmpComapny = DB.Main.Query<Company>("select * from Company where CompanyID = ?",
                                sd.CompanyID).FirstOrDefault();
                            if (tmpComapny == null)
                            {
                                tmpComapny = new Company();
                                tmpComapny.CompanyID = sd.CompanyID;
                                tmpComapny.CompanyName = sd.SDTitle;
                                tmpComapny.CompanySName = sd.SDTitle;
                                tmpComapny.HeadPic = sd.SDPic;

                                DB.Main.Insert(tmpComapny);
                            }
                            else
                            {
                                tmpComapny.CompanyName = sd.SDTitle;
                                tmpComapny.CompanySName = sd.SDTitle;
                                tmpComapny.HeadPic = sd.SDPic;

                                DB.Main.Update(tmpComapny);
                            }
                        }
                    }

                    // 维护Company
                    DB.Main.Execute("delete from Company where CompanyID not in (select CompanyID from SessionDirectory)");

                    // 维护SessionDirectory
                    List<SessionDirectory> lstSD = DB.Main.Query<SessionDirectory>("select * from SessionDirectory").ToList();
                    // The snapshot is read after the inserts and updates above. Only Info-type
                    // rows are pruned; PM, MP and other types stay even if the server list omits
                    // them.
                    if (lstSD != null && lstSD.Count > 0)
                    {
                        foreach (var item in lstSD)
                        {
                            if (item.SDType == SDType.Info)
                            {
                                // Matching is by SDID. For example, with local Info SDIDs 10 and
                                // 11 and an incoming list holding only 10, the row with SDID 11 is
                                // deleted.
                                if (sessionDirectorys.FindIndex(n => n.SDID == item.SDID) < 0)
                                {
                                    DB.Main.Execute("delete from SessionDirectory where SDID = ?", item.SDID);
                                }
                            }
                        }
                    }
                    // 订阅号为固定的顺序和ID

                    if (lstSD.FindIndex(n => n.SDType == SDType.MP) <0 )
                    {
                        // When the snapshot has no MP-type row, a fixed MP entry is seeded with
                        // SDID 3 and RelateID 3, and sending is disabled. UpdateSessionDirectory
                        // looks up this same SDID 3 when it refreshes the MP summary.
                        SessionDirectory tmpSd = new SessionDirectory();
                        tmpSd.SDID = 3;
                        tmpSd.SDType = SDType.MP;
                        tmpSd.SDTitle = "订阅号";
                        tmpSd.SDDesc = "暂未有新的消息";
                        tmpSd.RelateID = 3;
                        tmpSd.IsAllowSend = false;
                        DB.Main.Insert(tmpSd);
                    }

                    // Commit happens only after every step succeeded, so readers never see a
                    // half-applied list.
                    DB.Main.Commit();
                }
                catch (Exception ex)
                {
                    // Rollback discards the partial batch, and the exception is passed on to the
                    // caller.
                    DB.Main.Rollback();
                    throw ex;
                }

                // A null entry with Update means the whole list changed, so handlers must reload
                // rather than read args for a single row. It is raised while the lock is still
                // held; because C# lock is re-entrant on the same thread, a synchronous handler
                // that queries through DB.LockObject does not deadlock.
                if (SessionDirectoryUpdated != null)
                {
                    SessionDirectoryUpdated(this, new SessionDirectoryArgs(null, DBState.Update));
                }
            }
        }

        /// <summary>
        /// 获取会话目录
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="sdType"></param>
        /// <param name="relateID"></param>
        /// <returns></returns>
        public SessionDirectory GetSessionDirectoryLocal(long companyID, SDType sdType, long relateID)
        {
            // Looks up by company, type and related ID together. It returns null when no row
            // matches and the first row if several match.
            lock (DB.LockObject)
            {
                return DB.Main.Query<SessionDirectory>(
                        "select * from SessionDirectory where CompanyID = ? and SDType = ? and RelateID = ?",
                        companyID, sdType, relateID).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取会话目录列表
        /// </summary>
        /// <returns></returns>
        public List<SessionDirectory> GetSessionDirectoryListLocal(bool includeAD = false)
        {
            List<SessionDirectory> lstData;
            lock (DB.LockObject)
            {
                // Ordered by pin state first, then newest update. For example, rows (OrderNo 0,
                // 9:00), (1, 8:00) and (0, 10:00) come back as the 8:00 pinned row, then 10:00,
                // then 9:00.
                lstData = DB.Main.Query<SessionDirectory>("select * from SessionDirectory order by OrderNo desc,UpdateTime desc").ToList();
            }
            // The ad entry is built only in memory and never stored. It uses SDID 0 and type AD
            // and carries the head-page ads, so it can sit in the same list as real entries.
            if(includeAD)
            {
                // 广告
                var ads = ADBL.GetInstance().GetADLocal(AdType.HeadPage);
                // No ad entry is added when there are no head-page ads, so the list then contains
                // only stored rows.
                if (ads != null && ads.Count > 0)
                {
                    SessionDirectory sd = new SessionDirectory();
                    sd.SDID = 0;
                    sd.SDType = SDType.AD;
                    sd.SDTitle = "广告";
                    sd.SDDesc = "暂未有新的消息";
                    sd.RelateID = 0;
                    sd.IsAllowSend = false;
                    sd.ADs = ads;
                    if (lstData == null)
                    {
                        lstData = new List<SessionDirectory>();
                    }
                    // Inserted at index 0, the ad row always appears above pinned entries,
                    // whatever the sort order.
                    lstData.Insert(0, sd);
                }

            }

            return lstData;
        }
        /// <summary>
        /// 获取首页的会话目录列表
        /// </summary>
        /// <param name="includeAD"></param>
        /// <returns></returns>
        public List<SessionDirectory> GetSessionDirectoryListHomeLocal(bool includeAD = false)
        {
            // The home list depends on whether any PM entry is folded. Without one, folded entries
            // and the MP entry are dropped. With one, only folded entries are dropped and the MP
            // entry stays to group them.
            List<SessionDirectory> lstSD = GetInstance().GetSessionDirectoryListLocal(includeAD);

            if (lstSD != null && lstSD.Count > 0)
            {
                // Example: [MP, PM folded=false] has no folded PM, so the result is just the PM
                // row. [MP, PM folded=false, PM folded=true] does have one, so the result is MP
                // plus the unfolded PM.
                if (lstSD.FindIndex(n => n.SDType == SDType.PM && n.IsFoldSD == true) < 0)
                {
                    return lstSD.FindAll(n => n.IsFoldSD == false && n.SDType != SDType.MP); //去掉IsFoldSD = true的订阅的消息，也去掉订阅号的信息
                }
            }
            // This line also handles an empty list, because FindAll on an empty list returns an
            // empty list.
            return lstSD.FindAll(n => n.IsFoldSD == false);
        }
        /// <summary>
        /// 获取公众号列表
        /// </summary>
        /// <returns></returns>
        public List<SessionDirectory> GetSessionDirectoryListMPLocal()
        {
            // The MP list is the set of folded PM entries, in the same pin-then-time order; ads
            // are never included.
            List<SessionDirectory> lstSD = GetInstance().GetSessionDirectoryListLocal(false);
            // This is the same set that the home list hides when at least one folded PM exists.
            return lstSD.FindAll(n => n.IsFoldSD == true && n.SDType == SDType.PM); //订阅号
        }

        /// <summary>
        /// 获取会话列表异步
        /// </summary>
        /// <returns></returns>
        public async Task<APITResult<List<SessionDirectory>>> GetSessionDirectoryListLocalAsync()
        {
            string tmpUrl;
            string tmpResult;
            APITResult<List<SessionDirectory>> apiResult;

            // The access token travels in the query string. The server returns the role's full
            // session directory list.
            tmpUrl = string.Format("/PB/GetRoleSessionDirectoryList?AccessToken={0}",
                    AppData.Main.UserToken.Token);

            tmpResult = await new HttpProc().GetAsync(tmpUrl);

            // The parsed result is returned to the caller in every case, including token and
            // server failures.
            apiResult = JsonHelper.ParseFromJson<APITResult<List<SessionDirectory>>>(tmpResult);
            // A rejected token marks the user's token as denied, and the failed result is still
            // returned so the caller can react.
            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            if (apiResult.Ret == APIReturn.Success)
            {
                // Decoding ExtConfig first fills OrderNo, IsFoldSD and MpType on each item, which
                // the save step compares against the stored rows.
                if (apiResult.Data != null && apiResult.Data.Count > 0)
                {
                    // 扩展属性
                    DecodeSessionDirectoryListExtConfig(apiResult.Data);
                    // 补全企业信息
                    long lastCompanyID = 0;
                    foreach (var item in apiResult.Data)
                    {
                        // An item with no description and a default UpdateTime (not later than
                        // DateTime.MinValue) gets the placeholder. This step runs before the
                        // duplicate-company skip, so it applies to every item.
                        if (string.IsNullOrEmpty(item.SDDesc) && item.UpdateTime <= DateTime.MinValue)
                        {
                            item.SDDesc = "暂未有新的消息";
                        }

                        // Only consecutive repeats of a company ID are skipped. For company IDs 5,
                        // 5, 7, 5 the local lookup runs for 5, 7 and 5 again.
                        if (lastCompanyID == item.CompanyID)
                        {
                            continue;
                        }

                        //根据ID查找企业信息
                        //如果不存在，先获取
                        Company tmpComapny = PBBL.GetInstance().GetCompanyLocal(item.CompanyID);
                        // Companies missing locally are fetched one at a time, because each call
                        // is awaited before the loop moves on.
                        if (tmpComapny == null)
                        {
                            await PBBL.GetInstance().GetCompanyAsync(item.CompanyID); ;
                        }

                        lastCompanyID = item.CompanyID;
                    }

                    // After saving, Data is replaced by the local sorted list without ads, so the
                    // caller sees the merged database state. An empty server list skips this
                    // block, leaves the local cache untouched and returns the empty list.
                    SaveSessionDirectoryListLocal(apiResult.Data);
                    apiResult.Data = GetSessionDirectoryListLocal(false);
                }
            }

            return apiResult;
        }

        /// <summary>
        /// 获取会话目录
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="sdType"></param>
        /// <param name="relateID"></param>
        /// <returns></returns>
        public async Task<APITResult<SessionDirectory>> GetSessionDirectoryAsync(long companyID, SDType sdType, long relateID)
        {
            string tmpUrl;
            string tmpResult;
            APITResult<SessionDirectory> apiResult;

            // The entry is identified by company, type and related ID, all sent as query
            // parameters with the token.
            tmpUrl = string.Format("/PB/GetSessionDirectory?AccessToken={0}&companyID={1}&sdType={2}&relateID={3}",
                    AppData.Main.UserToken.Token, companyID, sdType, relateID);

            tmpResult = await new HttpProc().GetAsync(tmpUrl);

            // The parsed result is always returned, whatever happened to the local cache.
            apiResult = JsonHelper.ParseFromJson<APITResult<SessionDirectory>>(tmpResult);
            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            // The local cache is changed only on success: a returned entry is decoded and saved,
            // which may raise an event and push fold changes.
            if (apiResult.Ret == APIReturn.Success)
            {
                if (apiResult.Data != null)
                {
                    DecodeSessionDirectoryExtConfig(apiResult.Data);
                    SaveSessionDirectoryLocal(apiResult.Data);
                }
                else
                {
                    // A successful reply with no data removes the local entry through
                    // DeleteSessionDirectoryLocal, passing 0 as the company ID together with
                    // sdType and relateID.
                    PBBL.GetInstance().DeleteSessionDirectoryLocal(0, sdType, relateID);
                }
            }

            return apiResult;
        }

        /// <summary>
        /// 设置会话目录
        /// </summary>
        /// <param name="sessionDirectory"></param>
        /// <returns></returns>
        public async Task<APITResult<SessionDirectory>> SetSessionDirectoryAsync(SessionDirectory sessionDirectory)
        {
            string tmpUrl;
            string tmpPost;
            string tmpResult;
            APITResult<SessionDirectory> apiResult;

            tmpUrl = "/PB/SetSessionDirectory";
            // Encoding packs OrderNo, IsFoldSD and MpType into ExtConfig on the caller's own
            // object before it is serialized. The object's ExtConfig is therefore changed by this
            // call.
            tmpPost = JsonHelper.GetJson<SessionDirectory>(EncodeSessionDirectoryExtConfig(sessionDirectory));

            // The token is passed separately to PostAsync rather than in the URL. The body is the
            // JSON of the entry.
            tmpResult = await new HttpProc().PostAsync(tmpUrl, tmpPost, AppData.Main.UserToken.Token);

            apiResult = JsonHelper.ParseFromJson<APITResult<SessionDirectory>>(tmpResult);
            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            // Only the server is updated here; callers decide what to do locally with the returned
            // entry.
            return apiResult;
        }
        #endregion

        #region 会话目录(有会话信息时如 收到聊天信息，调用这个方法)
        /// <summary>
        /// 这个方法由服务器的事件广播方式，推送最后的会话消息
        /// 目前是手动处理
        /// 
        /// 2017年3月14日 更新：后续这方法中会处理各功能的信息列表事件。
        /// 例如用户发起了私投，那么小私投的会话目录，将由这方法益处
        /// 
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="RelateID"></param>
        /// <param name="updateDate"></param>
        public bool UpdateSessionDirectory(long companyID, long RelateID, DateTime updateDate, string desc, string SDWarnActionStr, bool saveEvent = true)
        {
            // The lookup matches company and related ID without a type filter, so the first
            // matching row of any type is used.
            SessionDirectory tmpModel;
            lock (DB.LockObject)
            {
                tmpModel = DB.Main.Query<SessionDirectory>("select * from SessionDirectory where CompanyID = ? and RelateID = ?", companyID, RelateID).FirstOrDefault();
            }
            // False tells the caller no matching entry exists, and in that case nothing is updated
            // or raised.
            if (tmpModel == null)
            {
                return false;
            }

            // The lock is released before the private overload runs, and that overload takes the
            // lock again for its own work.
            return UpdateSessionDirectory(tmpModel, updateDate, desc, SDWarnActionStr, saveEvent);
        }

        /// <summary>
        /// 更新会话目录根据SDID
        /// </summary>
        /// <param name="SDID"></param>
        public bool UpdateSessionDirectory(long SDID, DateTime updateDate, string desc, string SDWarnActionStr, bool saveEvent = true)
        {
            SessionDirectory tmpModel;
            lock (DB.LockObject)
            {
                // Looks up by SDID; the same false-on-missing rule applies.
                tmpModel = DB.Main.Query<SessionDirectory>("select * from SessionDirectory where SDID = ?", SDID).FirstOrDefault();
            }
            if (tmpModel == null)
            {
                return false;
            }

            return UpdateSessionDirectory(tmpModel, updateDate, desc, SDWarnActionStr, saveEvent);
        }

        /// <summary>
        /// 本地更新会话目录
        /// ✖️ 会话目录列表在缓存之外进行更新，
        /// UI通知即时更新
        /// 在服务器端更执行更新操作
        /// 
        /// 2017年3月14日 更新：后续这方法中会处理各功能的信息列表事件。
        /// 例如用户发起了私投，那么小私投的会话目录，将由这方法益处
        /// </summary>
        /// <param name="sd"></param>
        private bool UpdateSessionDirectory(SessionDirectory sd, DateTime updateDate, string desc, string SDWarnActionStr, bool saveEvent = true)
        {
            // Recomputes one entry's summary text, warning marker and time, then saves it. It may
            // also refresh the MP entry's summary. Events are raised only when saveEvent is true.
            SessionDirectory tmpModel;
            PM tmpPMModel;
            Info tmpInfoModel;
            // Set when the MP entry's own summary must be rebuilt from folded PM entries. This
            // happens when sd is the MP entry itself or a folded PM entry.
            bool needUpdateMP = false;
            lock (DB.LockObject)
            {
                // Null desc and null warning together mean "recompute from local data". Any
                // non-null value means the caller supplied the summary and it is used directly.
                if (desc == null && SDWarnActionStr == null)
                {
                    // 如果都没传，表示是程序主动更新
                    if (sd.SDType == SDType.Info)
                    {
                        // 先检查是否有失败的信息
                        bool HadDraft = false;
                        // For Info entries, failed sends take priority. Drafts are read newest
                        // first, and the first failed one for the same company and sending role
                        // sets the text, time and failure marker.
                        var lstDraft = DB.Main.Query<SendContent>("select * from SendContent where Type = ? and State = ? order by CreateDate desc", SendType.Info, SendState.Fail);
                        if (lstDraft != null && lstDraft.Count > 0)
                        {
                            foreach (var item in lstDraft)
                            {
                                var tmpInfo = ContentBL.GetInfoFromJson(item.Data);

                                // The match compares CompanyID with sd.CompanyID and SendRoleID
                                // with sd.RelateID, so RelateID holds the role ID for Info
                                // entries.
                                if (tmpInfo.CompanyID == sd.CompanyID && tmpInfo.SendRoleID == sd.RelateID)
                                {
                                    HadDraft = true;
                                    sd.SDDesc = tmpInfo.InfoContent.Desc;
                                    sd.UpdateTime = tmpInfo.SendDate;
                                    sd.SDWarnAction = "[失败]";
                                    break;
                                }
                            }
                        }

                        if (!HadDraft)
                        {
                            // 票据只需要查询对应角色下的最后一条就行了
                            // 先从数据库里面查找有没有
                            tmpInfoModel = DB.Main.Query<Info>("select * from Info where CompanyID = ? and RvRoleID = ? order by InfoID desc limit 0,1", sd.CompanyID, sd.RelateID).FirstOrDefault();
                            // Without a failed draft, the newest stored Info for the company and
                            // receiving role (highest InfoID) supplies the text and send time, and
                            // the warning is cleared.
                            if (tmpInfoModel != null)
                            {
                                InfoContent tmpInfoContent = ContentBL.GetInfoContentFromJson(tmpInfoModel.Content);
                                sd.SDDesc = tmpInfoContent.Desc;
                                sd.UpdateTime = tmpInfoModel.SendDate;
                                // 不需要预警
                                sd.SDWarnAction = "";
                            }
                            else
                            {
                                // In this branch desc and the warning are both null, so both
                                // become empty strings. The placeholder check further down then
                                // fills the description. UpdateTime is left as it was.
                                sd.SDDesc = desc == null ? "" : desc;
                                sd.SDWarnAction = SDWarnActionStr == null ? "" : SDWarnActionStr;
                            }
                        }
                    }
                    else if (sd.SDType == SDType.PM)
                    {
                        // 先检查是否有草稿
                        bool HadDraft = false;
                        // For PM entries, a saved draft takes priority. The newest draft whose
                        // PMSID equals RelateID sets the text, time and draft marker.
                        var lstDraft = DB.Main.Query<SendContent>("select * from SendContent where Type = ? and State = ? order by CreateDate desc", SendType.PM, SendState.Draft).ToList();
                        if (lstDraft != null && lstDraft.Count > 0)
                        {
                            foreach (var item in lstDraft)
                            {
                                var tmpPM = JsonHelper.ParseFromJson<PM>(item.Data);

                                if (tmpPM.PMSID == sd.RelateID)
                                {
                                    HadDraft = true;
                                    var tmpContent = JsonHelper.ParseFromJson<BaseContent>(tmpPM.Content);

                                    sd.SDDesc = tmpContent.Desc;
                                    sd.UpdateTime = tmpPM.SendDate;
                                    sd.SDWarnAction = "[草稿]";
                                    break;
                                }
                            }
                        }
                        // 如果没有草稿，查询消息
                        if (!HadDraft)
                        {
                            // Without a draft, the newest non-deleted message in the session is
                            // used, found by SendDate descending.
                            tmpPMModel = DB.Main.Query<PM>("select * from PM where PMSID = ? and IsDeleted = ? order by SendDate desc limit 0,1", sd.RelateID, false).FirstOrDefault();
                            // 聊天类型自动更新
                            if (tmpPMModel != null)
                            {
                                BaseContent tmpContent = JsonHelper.ParseFromJson<BaseContent>(tmpPMModel.Content);
                                // The message title is shown when present; otherwise its
                                // description is used.
                                sd.SDDesc = string.IsNullOrEmpty(tmpContent.Title) ? tmpContent.Desc : tmpContent.Title;
                                sd.UpdateTime = tmpPMModel.SendDate;

                                // A message whose PMID is 0 is shown with the failure marker; any
                                // other PMID clears the warning.
                                sd.SDWarnAction = tmpPMModel.PMID == 0 ? "[失败]" : "";
                            }
                            else
                            {
                                // No draft and no message: both fields become empty strings here,
                                // and the description then gets the placeholder.
                                sd.SDDesc = desc == null ? "" : desc;
                                sd.SDWarnAction = SDWarnActionStr == null ? "" : SDWarnActionStr;
                            }
                        }
                    }
                    else if (sd.SDType == SDType.MP)
                    {
                        // 订阅号本身需要重新汇总
                        needUpdateMP = true;
                    }
                }
                else
                {
                    // 否则传递了参数，是从服务器过来的需要更新
                    sd.SDDesc = desc == null ? "" : desc;
                    // Server-supplied values are taken as given, with null turned into an empty
                    // string. The time always comes from updateDate on this path.
                    sd.SDWarnAction = SDWarnActionStr == null ? "" : SDWarnActionStr;
                    sd.UpdateTime = updateDate;
                }

                // Whatever the path, an empty description ends up as the placeholder, which the MP
                // summary query below filters out.
                if (string.IsNullOrEmpty(sd.SDDesc))
                {
                    sd.SDDesc = "暂未有新的消息";
                }

                // The entry is saved before the MP summary is rebuilt, so that summary query can
                // already see this entry's new text and time.
                DB.Main.Update(sd);

                tmpModel = DB.Main.Query<SessionDirectory>("select * from SessionDirectory where SDID = ?",
                                            sd.SDID).FirstOrDefault();
                // A folded PM entry changes the MP summary, because the MP entry shows the latest
                // folded PM activity.
                if (tmpModel.SDType == SDType.PM && tmpModel.IsFoldSD)
                {
                    needUpdateMP = true;
                }

                if (needUpdateMP)
                {
                    // 需要修改[聊天广场]会话目录
                    SessionDirectory tmpModel2;
                    bool hadMpSendContent = false;
                    // The MP entry is read by its fixed SDID 3, the ID seeded in
                    // SaveSessionDirectoryListLocal. If that row is missing, the MP updates below
                    // are skipped.
                    SessionDirectory tmpsdMP = DB.Main.Query<SessionDirectory>("select * from SessionDirectory where SDID = ?", 3).FirstOrDefault();
                    // 先从公众号草稿处找
                    var lstMPDraft = DB.Main.Query<SendContent>("select * from SendContent where Type = ? and State = ? order by CreateDate desc", SendType.PM, SendState.Draft);
                    // PM drafts are checked newest first. The first draft whose session is an MP
                    // account and whose MP is folded gives the MP entry the draft marker and text.
                    if (lstMPDraft != null && lstMPDraft.Count > 0)
                    {
                        foreach (var itemMPDraft in lstMPDraft)
                        {
                            var tmpPM = JsonHelper.ParseFromJson<PM>(itemMPDraft.Data);
                            // These lookups run while DB.LockObject is held. If PMBL and MPBL lock
                            // the same object, re-entry on the same thread is allowed by C# lock.
                            PMSession tmpPMSession = PMBL.GetInstance().GetPMSessionLocal(tmpPM.PMSID);
                            if (tmpPMSession != null && tmpPMSession.PMSType == PMSType.MPAccount)
                            {
                                MP tmpMP = MPBL.GetInstance().GetMPByPMSIDLocal(tmpPMSession.PMSID);
                                if (tmpMP != null && tmpMP.IsFoldSD == true)
                                {
                                    hadMpSendContent = true;
                                    BaseContent tmpContent = JsonHelper.ParseFromJson<BaseContent>(tmpPM.Content);

                                    if (tmpsdMP != null)
                                    {
                                        tmpsdMP.SDDesc = tmpContent.Desc;
                                        tmpsdMP.UpdateTime = tmpPM.SendDate;
                                        tmpsdMP.SDWarnAction = "[草稿]";
                                        DB.Main.Update(tmpsdMP);
                                    }
                                    break;
                                }
                            }
                        }
                    }

                    // Without such a draft, the MP entry copies the most recent folded PM entry
                    // that has a real description. For example, folded PM A (10:00, text "hi") and
                    // B (11:00, placeholder) give A's text and time, because B is filtered out.
                    if (hadMpSendContent == false)
                    {
                        tmpModel2 = DB.Main.Query<SessionDirectory>("select * from SessionDirectory where SDType = ? and IsFoldSD = ? and SDDesc <> '暂未有新的消息' order by UpdateTime desc limit 0,1", SDType.PM, true).FirstOrDefault();

                        // 更新公众号
                        if(tmpsdMP != null && tmpModel2 != null)
                        {
                            tmpsdMP.SDDesc = tmpModel2.SDDesc;
                            tmpsdMP.SDWarnAction = tmpModel2.SDWarnAction;
                            tmpsdMP.UpdateTime = tmpModel2.UpdateTime;

                            DB.Main.Update(tmpsdMP);
                        }
                    }

                    // The MP event is raised only when the MP row exists and saveEvent is true. It
                    // fires while the lock is still held.
                    if (SessionDirectoryUpdated != null && tmpsdMP != null)
                    {
                        if (saveEvent)
                        {
                            SessionDirectoryUpdated(this, new SessionDirectoryArgs(tmpsdMP, DBState.Update));
                        }
                    }
                }
            }

            // The event for the entry itself is raised after the lock is released. The method
            // returns true whether or not any value changed.
            if (SessionDirectoryUpdated != null && tmpModel != null)
            {
                if (saveEvent)
                {
                    SessionDirectoryUpdated(this, new SessionDirectoryArgs(sd, DBState.Update));
                }
            }

            return true;
        }

        /// <summary>
        /// 本地删除会话目录
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="sdType"></param>
        /// <param name="relateID"></param>
        /// <param name="deleteEvent"></param>
        public void DeleteSessionDirectoryLocal(long companyID, SDType sdType, long relateID, bool deleteEvent = true)
        {
            // The row is read before it is deleted, so the Delete event can carry the removed
            // entry.
            SessionDirectory tmpSD = null;
            lock (DB.LockObject)
            {
                tmpSD = DB.Main.Query<SessionDirectory>("select * from SessionDirectory where CompanyID = ? and SDType = ? and RelateID = ?", companyID, sdType, relateID).FirstOrDefault();

                DB.Main.Execute("delete from SessionDirectory where CompanyID = ? and SDType = ? and RelateID = ?", companyID, sdType, relateID);
            }
            // For PM entries, the linked PM session is removed too, even when no directory row
            // matched.
            if (sdType == SDType.PM)
            {
                PMBL.GetInstance().DeletePMSessionLocal(relateID);
            }

            // The event fires only if a row existed and deleteEvent is true, so a delete of a
            // missing entry stays silent.
            if (SessionDirectoryUpdated != null && tmpSD != null)
            {
                if (deleteEvent)
                {
                    SessionDirectoryUpdated(this, new SessionDirectoryArgs(tmpSD, DBState.Delete));
                }
            }
        }
        #endregion


        #region 获取企业信息
        /// <summary>
        /// 获取企业列表
        /// </summary>
        /// <returns></returns>
        public List<Company> GetCompanyListLocal(CompanyType companyType = CompanyType.None)
        {
            // CompanyType.None returns every company and UnionSchool returns only union companies.
            // Any other value returns every company whose IsUnionCompany is not true.
            List<Company> tmpReturn = null;

            lock (DB.LockObject)
            {
                if (companyType == CompanyType.UnionSchool)
                {
                    tmpReturn = DB.Main.Query<Company>("select * from Company where IsUnionCompany = ?", true).ToList();
                }
                else if(companyType == CompanyType.None)
                {
                    tmpReturn = DB.Main.Query<Company>("select * from Company").ToList();
                }
                else
                {
                    tmpReturn = DB.Main.Query<Company>("select * from Company where IsUnionCompany <> ?", true).ToList();
                }
            }

            // UnionCompanyList is not stored as its own column. It is rebuilt from the JSON string
            // that SaveCompanyLocal writes into UnionCompanyListStr.
            if (tmpReturn != null && tmpReturn.Count > 0)
            {
                foreach (var item in tmpReturn)
                {
                    if (!string.IsNullOrEmpty(item.UnionCompanyListStr))
                    {
                        item.UnionCompanyList = JsonHelper.ParseFromJson<List<Company>>(item.UnionCompanyListStr);
                    }
                }
            }

            return tmpReturn;
        }

        /// <summary>
        /// 获取企业信息
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public Company GetCompanyLocal(long companyID)
        {
            // Looks up by CompanyID and returns null when absent. The union list is rebuilt the
            // same way as in GetCompanyListLocal.
            Company tmpReturn = null;
            lock (DB.LockObject)
            {
                tmpReturn = DB.Main.Query<Company>("select * from Company where CompanyID = ?", companyID).FirstOrDefault();
            }
            if (tmpReturn == null)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(tmpReturn.UnionCompanyListStr))
            {
                tmpReturn.UnionCompanyList = JsonHelper.ParseFromJson<List<Company>>(tmpReturn.UnionCompanyListStr);
            }
            return tmpReturn;
        }

        /// <summary>
        /// 根据企业编号获取企业信息
        /// </summary>
        /// <param name="companyNO"></param>
        /// <returns></returns>
        public Company GetCompanyByCompanyNoLocal(long companyNO)
        {
            // Same as GetCompanyLocal, but matched on CompanyNo.
            Company tmpReturn = null;
            lock (DB.LockObject)
            {
                tmpReturn = DB.Main.Query<Company>("select * from Company where CompanyNo = ?", companyNO).FirstOrDefault();
            }
            if (tmpReturn == null)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(tmpReturn.UnionCompanyListStr))
            {
                tmpReturn.UnionCompanyList = JsonHelper.ParseFromJson<List<Company>>(tmpReturn.UnionCompanyListStr);
            }
            return tmpReturn;
        }



        #endregion

        #region 会话目录

        /// <summary>
        /// 查询会话目录指定元素的index下标
        /// </summary>
        /// <param name="lstData"></param>
        /// <param name="newSD"></param>
        /// <returns></returns>
        public int GetSessionDirectoryListIndex(IList<SessionDirectory> lstData, SessionDirectory newSD)
        {
            // Matching is by SDID rather than object reference, so a fresh copy received in an
            // event can locate its old row in a bound list. The result is -1 when the SDID is not
            // present.
            var idQuery = from x in lstData
                          select x.SDID;

            return idQuery.ToList().IndexOf(newSD.SDID);
        }
        /// <summary>
        /// 会话目录是否可以删除
        /// </summary>
        /// <param name="sd"></param>
        /// <returns></returns>
        public bool SessionDirectoryCanDelete(SessionDirectory sd)
        {
            // Info entries can never be deleted by the user.
            if (sd.SDType == SDType.Info)
            {
                return false;
            }
            // A PM entry is deletable only if its PM session exists. Plain sessions always are,
            // while MP-account sessions defer to the MP's CanDeleteSD flag.
            if (sd.SDType == SDType.PM)
            {
                lock (DB.LockObject)
                {
                    PMSession tmpPmSession = DB.Main.Query<PMSession>("select * from PMSession where PMSID = ?", sd.RelateID).FirstOrDefault();
                    if (tmpPmSession == null)
                    {
                        return false;
                    }

                    if (tmpPmSession.PMSType == PMSType.MPAccount)
                    {
                        // The MP is found by MPAccountID equal to the session's PMSID; when no MP
                        // is found the answer is false.
                        MP tmpModel = DB.Main.Query<MP>("select * from MP where MPAccountID = ?", tmpPmSession.PMSID).FirstOrDefault();
                        if (tmpModel == null)
                        {
                            return false;
                        }

                        return tmpModel.CanDeleteSD;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            // Every other type, including MP and AD, is not deletable.
            return false;
        }
        #endregion

        #region 会话扩展属性
        /// <summary>
        /// 会话目录扩展属性解码
        /// </summary>
        /// <param name="lstSD"></param>
        public void DecodeSessionDirectoryListExtConfig(List<SessionDirectory> lstSD)
        {
            // Null or empty lists are ignored.
            if (lstSD == null || lstSD.Count <= 0)
            {
                return;
            }

            foreach (var sd in lstSD)
            {
                DecodeSessionDirectoryExtConfig(sd);
            }
        }

        /// <summary>
        /// 会话目录扩展属性解码
        /// </summary>
        /// <param name="sd"></param>
        public void DecodeSessionDirectoryExtConfig(SessionDirectory sd)
        {
            // ExtConfig is JSON holding OrderNo, IsFoldSD and MpType. Decoding overwrites those
            // three fields on the entry, and an empty or unparsable-to-null config leaves them
            // unchanged.
            if (sd != null && !string.IsNullOrEmpty(sd.ExtConfig))
            {
                SDExtConfig tmpExtConfig = JsonHelper.ParseFromJson<SDExtConfig>(sd.ExtConfig);
                if (tmpExtConfig != null)
                {
                    sd.OrderNo = tmpExtConfig.OrderNo;
                    sd.IsFoldSD = tmpExtConfig.IsFoldSD;
                    sd.MpType = tmpExtConfig.MpType;
                }
            }
        }

        /// <summary>
        /// 会话目录扩展属性编码
        /// </summary>
        /// <param name="sd"></param>
        public SessionDirectory EncodeSessionDirectoryExtConfig(SessionDirectory sd)
        {
            // This is the reverse of DecodeSessionDirectoryExtConfig. It writes the three fields
            // into ExtConfig on the same object and returns that object; null in gives null out.
            if (sd != null)
            {
                SDExtConfig tmpExtConfig = new SDExtConfig();

                tmpExtConfig.OrderNo = sd.OrderNo;
                tmpExtConfig.IsFoldSD = sd.IsFoldSD;
                tmpExtConfig.MpType = sd.MpType;

                sd.ExtConfig = JsonHelper.GetJson<SDExtConfig>(tmpExtConfig);
            }

            return sd;
        }
        #endregion

        #region 动态菜单
        /// <summary>
        /// 更新动态菜单(GetDynamicMenuListAsync的时候调用)
        /// </summary>
        /// <param name="dynamicMenus"></param>
        private void SaveDynamicMenus(List<DynamicMenu> dynamicMenus)
        {
            // The incoming list replaces the stored menus. Each menu's IsNew flag is worked out
            // first by comparing it with what is stored.
            lock (DB.LockObject)
            {
                
                var lstMenu = DB.Main.Query<DynamicMenu>("select * from DynamicMenu").ToList();

                //更新的时候，对比有没需要新提示的
                if (lstMenu != null && lstMenu.Count > 0)
                {
                    if( dynamicMenus != null && dynamicMenus.Count > 0)
                    {
                        foreach (var item in dynamicMenus)
                        {
                            // A known menu keeps its stored IsNew flag. It becomes new again only
                            // if both the old and the new Command are non-empty and differ. An
                            // unknown MenuID is always new.
                            var MenuModel = lstMenu.Find(n => n.MenuID == item.MenuID);
                            if (MenuModel != null && MenuModel.MenuID > 0)
                            {
                                // Example: stored {1: IsNew false, Command "a"} and incoming {1:
                                // Command "b"} and {2} give menu 1 IsNew true (command changed)
                                // and menu 2 IsNew true (unknown).
                                item.IsNew = MenuModel.IsNew;

                                if(!string.IsNullOrEmpty(item.Command))
                                {
                                    if (!string.IsNullOrEmpty(MenuModel.Command))
                                    {
                                        if (item.Command != MenuModel.Command)
                                        {
                                            item.IsNew = true;
                                        }
                                    }
                                    
                                }
                            }
                            else
                            {
                                item.IsNew = true;
                            }
                        }
                    }

                }
                else// 如果之前只菜单为空，则都更新为不需要提示
                {
                    // With no stored menus, as on the first load, nothing is marked new, so the
                    // first fetch does not flag every menu.
                    if (dynamicMenus != null && dynamicMenus.Count > 0)
                    {
                        foreach (var item in dynamicMenus)
                        {
                            item.IsNew = false;
                        }
                    }
                }

                // The table is cleared and refilled rather than merged. A null or empty list
                // leaves it empty.
                DB.Main.Execute("delete from DynamicMenu");

                if (dynamicMenus != null && dynamicMenus.Count > 0)
                {
                    DB.Main.InsertAll(dynamicMenus);
                }
            }

            // The unread badge is recomputed before the event, so handlers see a consistent count.
            // MenuID 0 in the event means the whole list changed.
            TriggerDynamicMenuRefresh();
            if (OnDynamicMenuChanged != null)
            {
                OnDynamicMenuChanged.Invoke(this, new DynamicMenuChangedEventArgs(0, DBState.Update));
            }
        }

        /// <summary>
        /// 更新动态菜单(GetDynamicMenuAsync的时候调用)
        /// </summary>
        /// <param name="menuID"></param>
        /// <param name="dynamicMenu"></param>
        private void SaveDynamicMenu(long menuID, DynamicMenu dynamicMenu)
        {
            // Replaces a single menu. Existing row with new data gives Update. Existing row with
            // null data gives Delete. Missing row with data gives Insert. Missing row with null
            // data returns with no refresh and no event.
            DynamicMenu lstMenu = null;
            DBState dbState = DBState.Update;
            lock (DB.LockObject)
            {
                lstMenu = DB.Main.Query<DynamicMenu>("select * from DynamicMenu where MenuID = ?", menuID).FirstOrDefault();

                if (lstMenu != null)
                {
                    // The old row is always removed first, so replacing a menu is a delete
                    // followed by an insert.
                    DB.Main.Delete(lstMenu);
                    if(dynamicMenu == null)
                    {
                        dbState = DBState.Delete;
                    }
                }
                else
                {
                    if (dynamicMenu == null)
                    {
                        return;
                    }
                    dbState = DBState.Insert;
                }
                if (dynamicMenu != null)
                {
                    // A menu saved through this path is always flagged new, even if its content
                    // did not change.
                    dynamicMenu.IsNew = true;
                    DB.Main.Insert(dynamicMenu);
                }
            }

            TriggerDynamicMenuRefresh();
            if (OnDynamicMenuChanged != null)
            {
                OnDynamicMenuChanged.Invoke(this, new DynamicMenuChangedEventArgs(menuID, dbState));
            }
        }
        /// <summary>
        /// 触发菜单更新
        /// </summary>
        private void TriggerDynamicMenuRefresh()
        {
            // The Discovery_DynaMenu unread key gets 1 added when any stored menu is new;
            // otherwise it is cleared. Every menu change in this class calls this method.
            var lstMenu = GetDynamicMenuListLocal();
            if (lstMenu != null && lstMenu.Count > 0)
            {
                if (lstMenu.FindIndex(n => n.IsNew == true) >= 0)
                {
                    UnReadCountBL.GetInstance().AddMenuUnReadCount(PushUnReadKey.Discovery_DynaMenu.ToString(), 1);
                }
                else
                {
                    UnReadCountBL.GetInstance().ClearMenuUnReadCount(PushUnReadKey.Discovery_DynaMenu.ToString());
                }
            }
            else
            {
                UnReadCountBL.GetInstance().ClearMenuUnReadCount(PushUnReadKey.Discovery_DynaMenu.ToString());
            }
        }

        /// <summary>
        /// 获取动态菜单
        /// </summary>
        /// <returns></returns>
        public List<DynamicMenu> GetDynamicMenuListLocal()
        {
            List<DynamicMenu> lstMenu;
            lock (DB.LockObject)
            {
                // Ordered by group first, then position within the group.
                lstMenu = DB.Main.Query<DynamicMenu>("select * from DynamicMenu order by GroupNo,OrderNo").ToList();
            }
            return lstMenu;
        }

        /// <summary>
        /// 获取动态菜单(GetDynamicMenuListAsync的时候调用)
        /// </summary>
        /// <param name="appVer"></param>
        public async Task<APITResult<List<DynamicMenu>>> GetDynamicMenuListAsync(string appVer)
        {
            string tmpUrl;
            string tmpResult;
            APITResult<List<DynamicMenu>> apiResult;

            // The app version is sent so the server can choose menus for it.
            tmpUrl = string.Format("/PB/GetDynamicMenuList?AccessToken={0}&appVer={1}",
                    AppData.Main.UserToken.Token, appVer);

            tmpResult = await new HttpProc().GetAsync(tmpUrl);

            apiResult = JsonHelper.ParseFromJson<APITResult<List<DynamicMenu>>>(tmpResult);
            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            // On success the local table is replaced, even when Data is null, which clears every
            // stored menu.
            if (apiResult.Ret == APIReturn.Success)
            {
                SaveDynamicMenus(apiResult.Data);
            }
            return apiResult;
        }

        /// <summary>
        /// 获取动态菜单(GetDynamicMenuAsync的时候调用)
        /// </summary>
        /// <param name="appVer"></param>
        /// <param name="menuID"></param>
        /// <returns></returns>
        public async Task<APITResult<DynamicMenu>> GetDynamicMenuAsync(string appVer, long menuID)
        {
            string tmpUrl;
            string tmpResult;
            APITResult<DynamicMenu> apiResult;

            // Fetches a single menu by ID for the given app version.
            tmpUrl = string.Format("/PB/GetDynamicMenu?AccessToken={0}&appVer={1}&menuID={2}",
                    AppData.Main.UserToken.Token, appVer, menuID);

            tmpResult = await new HttpProc().GetAsync(tmpUrl);

            apiResult = JsonHelper.ParseFromJson<APITResult<DynamicMenu>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            // On success the single menu is replaced. Null data deletes it locally, or does
            // nothing if it was not stored.
            if (apiResult.Ret == APIReturn.Success)
            {
                SaveDynamicMenu(menuID, apiResult.Data);
            }

            return apiResult;
        }

        /// <summary>
        /// 点击动态菜单
        /// </summary>
        /// <param name="dynamicMenu"></param>
        public void ClickedDynamicMenu(DynamicMenu dynamicMenu)
        {
            // Only a menu still flagged new is updated. Clicking an already-seen menu writes
            // nothing and raises no event.
            if (dynamicMenu != null && dynamicMenu.IsNew == true)
            {
                // The caller's object is changed as well as the stored row, so the UI item and the
                // database agree.
                dynamicMenu.IsNew = false;
                lock (DB.LockObject)
                {
                    DB.Main.Execute("update DynamicMenu set IsNew = ? where MenuID = ?", false, dynamicMenu.MenuID);
                }

                TriggerDynamicMenuRefresh();
                if (OnDynamicMenuChanged != null)
                {
                    OnDynamicMenuChanged.Invoke(this, new DynamicMenuChangedEventArgs(dynamicMenu.MenuID, DBState.Update));
                }
            }
        }

        /// <summary>
        /// 推送消息设置动态菜单为新
        /// </summary>
        /// <param name="dynamicMenuPushMsg"></param>
        public void PushSetDynamicMenuNewPushMsg(DynamicMenuPushMsg dynamicMenuPushMsg)
        {
            // A null message or a non-positive MenuID is ignored.
            if (dynamicMenuPushMsg == null || dynamicMenuPushMsg.MenuID <= 0)
            {
                return;
            }

            DynamicMenu tmpDynamicMenu = null;
            DBState dbState = DBState.Update;
            lock (DB.LockObject)
            {
                tmpDynamicMenu = DB.Main.Query<DynamicMenu>("select * from DynamicMenu where MenuID = ?", dynamicMenuPushMsg.MenuID).FirstOrDefault();

                // A menu not in the local table is not created; the push is simply dropped, with
                // no badge change or event.
                if (tmpDynamicMenu != null)
                {
                    tmpDynamicMenu.IsNew = true;
                    DB.Main.Update(tmpDynamicMenu);
                }

            }

            if (tmpDynamicMenu != null)
            {
                TriggerDynamicMenuRefresh();
                if (OnDynamicMenuChanged != null)
                {
                    OnDynamicMenuChanged.Invoke(this, new DynamicMenuChangedEventArgs(dynamicMenuPushMsg.MenuID, dbState));
                }
            }
        }
        #endregion

        #region 角色类型
        /// <summary>
        /// 获取角色类型
        /// </summary>
        /// <returns></returns>
        public async Task<bool> GetRoleTypeListAsync()
        {
            // Refreshes role types for every locally stored company, one after another. The first
            // failure or empty result returns false and leaves the remaining companies
            // unrefreshed. With no companies the answer is true.
            List<Company> tmpLstCompany = GetCompanyListLocal();
            if (tmpLstCompany != null && tmpLstCompany.Count > 0)
            {
                foreach (var itemCompany in tmpLstCompany)
                {
                    APITResult<List<RoleType>> apiResult = await GetRoleTypeListAsync(itemCompany.CompanyID);
                    if (apiResult.Ret != APIReturn.Success || apiResult.Data == null || apiResult.Data.Count <= 0)
                    {
                        // 失败
                        return false;
                    }
                }
            }

            // 成功
            return true;
        }

        /// <summary>
        /// 保存角色类型
        /// </summary>
        /// <param name="roleTypes"></param>
        /// <param name="companyID"></param>
        private void SaveRoleTypes(List<RoleType> roleTypes, long companyID)
        {
            // A null or empty list returns early, so the company's stored role types are kept
            // rather than wiped.
            if (roleTypes == null || roleTypes.Count < 1)
            {
                return;
            }
            foreach (var item in roleTypes)
            {
                // The company ID is stamped on each item, because the delete below works by
                // CompanyID and the local rows must carry it.
                item.CompanyID = companyID;
            }

            lock (DB.LockObject)
            {
                // The company's old rows are deleted and the new set inserted under one lock, but
                // without a transaction.
                DB.Main.Execute("delete from RoleType where CompanyID = ?", companyID);

                DB.Main.InsertAll(roleTypes);
            }
        }

        /// <summary>
        /// 获取角色类型列表
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public List<RoleType> GetRoleTypeListLocal(long companyID)
        {
            List<RoleType> tmpReturn;
            lock (DB.LockObject)
            {
                // Role type 13 is left out of the list returned here; GetRoleTypeLocal can still
                // return it by ID.
                tmpReturn = DB.Main.Query<RoleType>("select * from RoleType where CompanyID = ? and RoleTypeID<>13", companyID).ToList();
            }
            return tmpReturn;
        }

        /// <summary>
        /// 获取角色类型
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="roleTypeID"></param>
        /// <returns></returns>
        public RoleType GetRoleTypeLocal(long companyID, long roleTypeID)
        {
            RoleType tmpReturn;
            lock (DB.LockObject)
            {
                // Returns null when the company has no role type with that ID.
                tmpReturn = DB.Main.Query<RoleType>("select * from RoleType where CompanyID = ? and RoleTypeID = ?", companyID, roleTypeID).FirstOrDefault();
            }
            return tmpReturn;
        }

        /// <summary>
        /// 获取角色类型Async
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public async Task<APITResult<List<RoleType>>> GetRoleTypeListAsync(long companyID)
        {
            string tmpUrl;
            string tmpResult;
            APITResult<List<RoleType>> apiResult;

            tmpUrl = string.Format("/PB/GetCompanyRoleType?AccessToken={0}&companyID={1}",
                    AppData.Main.UserToken.Token, companyID);

            tmpResult = await new HttpProc().GetAsync(tmpUrl);

            apiResult = JsonHelper.ParseFromJson<APITResult<List<RoleType>>>(tmpResult);
            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            // Only a successful reply with data replaces the stored role types.
            if (apiResult.Ret == APIReturn.Success&&apiResult.Data!=null)
            {
                SaveRoleTypes(apiResult.Data, companyID);
            }

            return apiResult;
        }
        #endregion

        #region 草稿
        /// <summary>
        /// 获取发送草稿
        /// </summary>
        /// <returns></returns>
        public List<SendContent> GetDraftListLocal(SendType sendType, SendState state)
        {
            List<SendContent> lstDraft;

            lock (DB.LockObject)
            {
                // Filters by type and state, newest first.
                lstDraft = DB.Main.Query<SendContent>("select * from SendContent where Type = ? and State = ? order by CreateDate desc", sendType, state).ToList();
            }
            return lstDraft;
        }

        /// <summary>
        /// 保存聊天草稿
        /// </summary>
        /// <param name="PMSID"></param>
        /// <param name="msg"></param>
        public void SavePMToDraft(long PMSID, string msg)
        {
            // A zero session ID or empty text is ignored, so clearing the input box never saves a
            // blank draft.
            if (PMSID == 0 || string.IsNullOrEmpty(msg))
            {
                return;
            }

            // The draft is stored as a full PM in JSON, filled with the current user's details, so
            // it can be shown like a message. Each save gets a fresh Guid.
            PM pm = new PM();
            pm.PMSID = PMSID;
            pm.SendUserID = AppData.Main.CurrUser.UserID;
            pm.HeadPic = AppData.Main.CurrUser.HeadPic;
            pm.UserName = AppData.Main.CurrUser.UserName;
            // PM内容
            TextContent tmpContent = new TextContent();
            tmpContent.Desc = msg;
            pm.Content = JsonHelper.GetJson<TextContent>(tmpContent);
            pm.ContentType = ContentType.Text;
            pm.SendDate = DateTime.UtcNow;
            pm.IsTimeStamp = false;
            pm.Guid = Guid.NewGuid().ToString();
            //草稿信息
            SendContent sendContent = new SendContent();
            sendContent.Type = SendType.PM;
            // Title holds the raw text; GetPMFromDraft returns it.
            sendContent.Title = msg;
            sendContent.Data = JsonHelper.GetJson(pm);
            sendContent.CreateDate = DateTime.UtcNow;
            sendContent.State = SendState.Draft;

            // Each stored PM draft is parsed to find those for the same session, which are deleted
            // before the insert. At most one draft per session remains. After the lock, the
            // directory entry is updated with the text, the draft time and the draft marker.
            lock (DB.LockObject)
            {
                //先列出旧的草稿
                var lstUnSend = DB.Main.Query<SendContent>("select * from SendContent where Type = ? and State = ?", SendType.PM, SendState.Draft);
                if (lstUnSend != null && lstUnSend.Count > 0)
                {
                    foreach (var item in lstUnSend)
                    {
                        PM tmpPM = JsonHelper.ParseFromJson<PM>(item.Data);
                        if (tmpPM.PMSID == pm.PMSID)
                        {
                            //遍历，把该聊天的旧草稿全删掉
                            DB.Main.Delete(item);
                        }
                    }
                }

                //插入数据库
                DB.Main.Insert(sendContent);
            }

            //更新链接目录
            GetInstance().UpdateSessionDirectory(0, pm.PMSID, pm.SendDate, msg, "[草稿]");
        }

        /// <summary>
        /// 获取聊天草稿
        /// </summary>
        /// <returns></returns>
        public string GetPMFromDraft(long pmsID)
        {
            // A non-positive ID returns an empty string, while a valid ID with no draft returns
            // null, so callers can tell the two cases apart.
            if (pmsID <= 0)
            {
                return "";
            }
            lock (DB.LockObject)
            {
                var lstDrafts = DB.Main.Query<SendContent>("select * from SendContent where Type = ? and State = ?", SendType.PM, SendState.Draft).ToList();
                //获取旧草稿
                if (lstDrafts != null && lstDrafts.Count > 0)
                {
                    foreach (var item in lstDrafts)
                    {
                        PM tmpPM = JsonHelper.ParseFromJson<PM>(item.Data);
                        if (tmpPM.PMSID == pmsID)
                        {
                            // A matching draft with a null Title returns an empty string rather
                            // than null.
                            return item.Title == null ? "" : item.Title;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// 删除聊天草稿
        /// </summary>
        /// <param name="pmsID"></param>
        /// <param name="deleteEvent"></param>
        public void DeletePMFromDraft(long pmsID, bool deleteEvent = true)
        {
            // Removes every PM draft for the session. The directory entry is then recomputed only
            // if something was deleted and deleteEvent is true.
            if (pmsID <= 0)
            {
                return;
            }
            bool haddraft = false;
            lock (DB.LockObject)
            {
                var lstUnSend = DB.Main.Query<SendContent>("select * from SendContent where Type = ? and State = ?", SendType.PM, SendState.Draft).ToList();
                //获取旧草稿
                if (lstUnSend != null && lstUnSend.Count > 0)
                {
                    foreach (var item in lstUnSend)
                    {
                        PM tmpPM = JsonHelper.ParseFromJson<PM>(item.Data);
                        if (tmpPM.PMSID == pmsID)
                        {
                            //遍历，把关闭的聊天的草稿全删掉
                            DB.Main.Delete(item);
                            haddraft = true;
                        }
                    }
                }
            }
            if (haddraft)
            {
                if (deleteEvent)
                {
                    // Null text and warning make UpdateSessionDirectory rebuild the summary from
                    // local data, so the entry falls back to the newest real message. Company ID 0
                    // is passed with the session ID.
                    GetInstance().UpdateSessionDirectory(0, pmsID, DateTime.UtcNow, null, null);
                }
            }
        }

        /// <summary>
        /// 保存信息到草稿
        /// </summary>
        /// <param name="info"></param>
        /// <param name="state"></param>
        public void SaveInfoToDraft(Info info, SendState state)
        {
            DBState tmpDBState = DBState.Insert;

            // Validation fails before any database work: a null info, a zero SendUserID or a zero
            // InfoTypeID throws OperationException.
            if (info == null)
            {
                throw new OperationException("信息不能为空");
            }
            if (info.SendUserID == 0)
            {
                throw new OperationException("发送人不能为空");
            }
            if (info.InfoTypeID == 0)
            {
                throw new OperationException("信息类型不能为空");
            }

            SendContent sendContent = new SendContent();

            lock (DB.LockObject)
            {
                // 先删除原先的草稿
                var lstDraft = DB.Main.Query<SendContent>("select * from SendContent where Type = ?", SendType.Info);
                // Drafts are matched by the Info's Guid, across every state. Any match is deleted
                // and the change is then reported as Update instead of Insert.
                if (lstDraft != null && lstDraft.Count > 0)
                {
                    foreach (var item in lstDraft)
                    {
                        var tmpInfo = ContentBL.GetInfoFromJson(item.Data);
                        if (tmpInfo.Guid == info.Guid)
                        {
                            tmpDBState = DBState.Update;
                            DB.Main.Delete(item);
                        }
                    }
                }

                // 草稿信息
                sendContent.Type = SendType.Info;
                // The title comes from InfoContent.Desc, so info.InfoContent must not be null or
                // this line throws.
                sendContent.Title = info.InfoContent.Desc;
                sendContent.Data = ContentBL.GetJsonFromInfo(info);
                sendContent.CreateDate = DateTime.UtcNow;
                sendContent.State = state;

                // A new row is always inserted, even when editing, so the draft's row ID changes
                // on every save.
                DB.Main.Insert(sendContent);


                // The row is read back by Guid, so the event carries the SendContent as stored in
                // the table.
                lstDraft = DB.Main.Query<SendContent>("select * from SendContent where Type = ?", SendType.Info);
                if (lstDraft != null && lstDraft.Count > 0)
                {
                    foreach (var item in lstDraft)
                    {
                        var tmpInfo = ContentBL.GetInfoFromJson(item.Data);
                        if (tmpInfo.Guid == info.Guid)
                        {
                            sendContent = item;
                            break;
                        }
                    }
                }
            }

            // 触发事件
            if (OnInfoDraftChanged != null)
            {
                // Key is the Info's Guid. It stays the same across edits, while the row ID does
                // not.
                InfoDraftEventArgs args = new InfoDraftEventArgs()
                {
                    Key = info.Guid,
                    Message = "",
                    NewInfo = info,
                    sendContent = sendContent,
                    DBState = tmpDBState
                };

                this.OnInfoDraftChanged(this, args);
            }
        }

        /// <summary>
        /// 获取信息草稿列表
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="sendRoleID"></param>
        /// <returns></returns>
        public List<SendContent> GetInfoDraftListLocal(long companyID, long sendRoleID)
        {
            List<SendContent> lstDraft;
            List<SendContent> lstReturn = new List<SendContent>();
            lock (DB.LockObject)
            {
                // Returns drafts and failed sends only, newest first.
                lstDraft = DB.Main.Query<SendContent>("select * from SendContent where Type = ? and (State = ? or State = ?) order by CreateDate desc", SendType.Info, SendState.Draft, SendState.Fail).ToList();
            }

            // With both IDs 0 the list is returned unfiltered. Otherwise each draft's JSON is
            // parsed and kept only when both company and sending role match.
            if (companyID == 0 && sendRoleID == 0)
            {
                return lstDraft;
            }

            if (lstDraft != null && lstDraft.Count > 0)
            {
                foreach (var item in lstDraft)
                {
                    var tmpInfo = ContentBL.GetInfoFromJson(item.Data);
                    if (tmpInfo.CompanyID == companyID && tmpInfo.SendRoleID == sendRoleID)
                    {
                        lstReturn.Add(item);
                    }
                }
            }

            return lstReturn;
        }


        /// <summary>
        /// 获取发送失败的信息草稿列表
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="sendRoleID"></param>
        /// <returns></returns>
        public List<SendContent> GetInfoDraftFailedListLocal(long companyID, long sendRoleID)
        {
            // Returns the matching drafts with only failed ones kept; RemoveAll runs on the list
            // built by GetInfoDraftListLocal.
            List<SendContent> lstDraft = GetInfoDraftListLocal(companyID, sendRoleID);

            if (lstDraft != null && lstDraft.Count > 0)
            {
                lstDraft.RemoveAll(n => n.State != SendState.Fail);
            }
            return lstDraft;
        }

        /// <summary>
        /// 从草稿中获取信息
        /// </summary>
        /// <param name="draftID"></param>
        public Info GetInfoFromDraft(int draftID)
        {
            // A non-positive ID, or no row with that ID, returns null.
            if (draftID <= 0)
            {
                return null;
            }
            lock (DB.LockObject)
            {
                SendContent sendContent = DB.Main.Query<SendContent>("select * from SendContent where id = ?", draftID).FirstOrDefault();

                if (sendContent != null)
                {
                    var tmpInfo = ContentBL.GetInfoFromJson(sendContent.Data);
                    return tmpInfo;
                }
            }

            return null;
        }

        /// <summary>
        /// 从草稿中删除信息
        /// </summary>
        /// <param name="info"></param>
        public void DeleteInfoFromDraft(Info info)
        {
            // An info without a Guid cannot be matched and is ignored.
            if (info == null || string.IsNullOrEmpty(info.Guid))
            {
                return;
            }

            SendContent sendContent = null;

            lock (DB.LockObject)
            {
                var lstDraft = DB.Main.Query<SendContent>("select * from SendContent where Type = ?", SendType.Info);
                if (lstDraft != null && lstDraft.Count > 0)
                {
                    foreach (var item in lstDraft)
                    {
                        var tmpInfo = ContentBL.GetInfoFromJson(item.Data);
                        // Every draft with the same Guid is deleted. sendContent holds the last
                        // one removed, and stays null if none matched.
                        if (tmpInfo.Guid == info.Guid)
                        {
                            DB.Main.Delete(item);
                            sendContent = item;
                        }
                    }
                }
            }

            // The directory entry for the company and sending role is rebuilt from local data
            // whether or not a draft was removed. A failed draft that no longer exists thus stops
            // being shown.
            GetInstance().UpdateSessionDirectory(info.CompanyID, info.SendRoleID, DateTime.UtcNow, null, null);

            // 触发事件
            if (OnInfoDraftChanged != null)
            {
                // The Delete event is raised even when nothing matched, and sendContent is then
                // null.
                InfoDraftEventArgs args = new InfoDraftEventArgs()
                {
                    Key = info.Guid,
                    Message = "",
                    NewInfo = info,
                    sendContent = sendContent,
                    DBState = DBState.Delete
                };

                this.OnInfoDraftChanged(this, args);
            }
        }

        /// <summary>
        /// 从草稿中删除信息
        /// </summary>
        /// <param name="draftID"></param>
        public void DeleteInfoFromDraft(int draftID)
        {
            SendContent tmpSendContent;
            lock (DB.LockObject)
            {
                // Resolves the row to its Info and deletes by Guid, so every other copy with the
                // same Guid is removed too. A missing ID does nothing.
                tmpSendContent = DB.Main.Query<SendContent>("select * from SendContent where ID = ?", draftID).FirstOrDefault();

            }
            if (tmpSendContent != null)
            {
                Info info = ContentBL.GetInfoFromJson(tmpSendContent.Data);
                DeleteInfoFromDraft(info);
            }
        }

        /// <summary>
        /// 把发送中的信息重置为失败
        /// </summary>
        public void ResetDraft()
        {
            lock (DB.LockObject)
            {
                // Every row left in the Sending state becomes Fail, so nothing is shown as still
                // sending.
                DB.Main.Execute("update SendContent set State = ? where State = ?",SendState.Fail, SendState.Sending);
            }
        }

        /// <summary>
        /// 清除草稿
        /// </summary>
        public void ClearDraft(SendType type)
        {
            lock (DB.LockObject)
            {
                // Deletes all rows of the given type except those currently being sent.
                DB.Main.Execute("delete from SendContent where Type = ? and State <> ?", type, SendState.Sending);
            }
        }

        /// <summary>
        /// 发送状态名字
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public string GetSendStateName(SendState state)
        {
            // Maps each SendState to its display label; any value not listed gets the
            // unknown-state label.
            switch (state)
            {
                case SendState.Fail:
                    return "失败";
                case SendState.Draft:
                    return "草稿";
                case SendState.Pending:
                    return "待发送";
                case SendState.Sending:
                    return "发送中";
                case SendState.Success:
                    return "成功";
                default:
                    break;
            }

            return "未知";
        }
        #endregion

        #region 收藏
        /// <summary>
        /// 取得不重复的收藏项目列表
        /// </summary>
        /// <param name="favoriteList1"></param>
        /// <param name="favoriteList2"></param>
        public IEnumerable<Favorite> GetFavoriteListUnion(IEnumerable<Favorite> favoriteList1, IEnumerable<Favorite> favoriteList2)
        {
            //取得第二个集合中，不重复的ID
            var idList1 = favoriteList1.Select(x => x.FavoriteID);
            // Items from the second list whose FavoriteID is not in the first are appended after
            // the first list. For example, IDs [1, 2] and [2, 3] give [1, 2, 3]. The result is a
            // deferred LINQ query, evaluated again on each enumeration.
            var idList2 = favoriteList2.Select(x => x.FavoriteID);
            var exceptListID = idList2.Except(idList1);
            //取得第二个集合中不重复的元素，然后与第一个列表合并
            var tmpReturn = favoriteList1.Concat(favoriteList2.Where(x => exceptListID.Contains(x.FavoriteID)));

            return tmpReturn;
        }

        /// <summary>
        /// 保存MyFavoriteID到Info本地缓存表(关注本地相关存储)
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="infoID"></param>
        /// <param name="myFavoriteID"></param>
        private void SaveMyFavoriteIDLocal(long companyID, long infoID, long myFavoriteID)
        {
            // An infoID of 0 means there is no detail row to update. This is the default when
            // AddFavoriteAsync is called without one.
            if (infoID == 0)
            {
                return;
            }
            List<Info> tmpInfo;

            lock (DB.LockObject)
            {
                // Every cached Info row with that InfoID is updated, not just the first.
                tmpInfo = DB.Main.Query<Info>("select * from Info where InfoID = ?", infoID).ToList();

                if (tmpInfo != null && tmpInfo.Count > 0)
                {
                    foreach (var item in tmpInfo)
                    {
                        item.MyFavoriteID = myFavoriteID;
                        DB.Main.Update(item);
                    }
                }
            }
        }

        /// <summary>
        /// 创建新收藏
        /// </summary>
        public Favorite CreateNewFavorite(long roleID, UXSceneType sourceSceneType, long sourceSceneID, long sourceUserID, long sourceCompanyID, short sourceRoleTypeID, long sourceRoleID, BaseContent contentEntity)
        {
            // Builds an unsaved favorite for the current user. contentEntity must not be null,
            // because its Type is read.
            return new Favorite()
            {
                RvRoleID = roleID,
                SourceSceneType = sourceSceneType,
                SourceSceneID = sourceSceneID,
                SourceUserID = sourceUserID,
                SourceCompanyID = sourceCompanyID,
                SourceRoleTypeID = sourceRoleTypeID,
                SourceRoleID = sourceRoleID,
                //冗余字段准备
                SourceUserName = "",
                SourceUserHeadPic = "",
                //收藏者的信息
                UserID = AppData.Main.CurrUser.UserID,
                ContentEntity = contentEntity,
                ContentType = contentEntity.Type,
                CreateDate = DateTime.UtcNow
            };
        }


        /// <summary>
        /// 获取收藏
        /// </summary>
        /// <param name="maxID"></param>
        public async Task<APITResult<List<Favorite>>> GetFavoriteListAsync(long maxID)
        {
            string tmpUrl;
            string tmpResult;
            APITResult<List<Favorite>> apiResult;

            // maxID pages through the favorites; 0 asks for the first page.
            tmpUrl = string.Format("/Favorite/GetFavoriteList?AccessToken={0}&maxID={1}",
                    AppData.Main.UserToken.Token, maxID);

            tmpResult = await new HttpProc().GetAsync(tmpUrl);

            apiResult = JsonHelper.ParseFromJson<APITResult<List<Favorite>>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            // Content entities are parsed on every successful page.
            if (apiResult.Ret == APIReturn.Success)
            {
                //成功以后做的事情
                //0，解晰model里面的收藏项目
                ContentBL.ParseFavoriteContentList(apiResult.Data);
            }

            // Only the first page (maxID 0) replaces the local Favorite table and raises the list
            // event. Later pages are returned without being cached.
            if (maxID == 0 && apiResult.Ret == APIReturn.Success)
            {
                //1，插入本地缓存
                SaveFavoriteListLocal(apiResult.Data);

                if (OnFavoriteUpdated != null)
                {
                    FavoriteEventArgs args = new FavoriteEventArgs()
                    {
                        FavoriteID = 0,
                        lstFavorite = apiResult.Data,
                        DBState = DBState.Update
                    };
                    OnFavoriteUpdated(this, args);
                }
            }

            return apiResult;
        }

        /// <summary>
        /// 添加收藏
        /// </summary>
        /// <param name="info"></param>
        /// <param name="favorite"></param>
        /// <param name="companyID"></param>
        /// <param name="infoID"></param>
        public async Task<APITResult<Favorite>> AddFavoriteAsync(Info info, Favorite favorite, long companyID, long infoID = 0)
        {
            //取得请求URL
            string tmpUrl = "/Favorite/AddFavorite";
            // The favorite is serialized through ContentBL and posted, with the token passed to
            // PostAsync.
            string tmpPost = ContentBL.GetJsonFromFavorite(favorite);
            string tmpResult = await new HttpProc().PostAsync(tmpUrl, tmpPost, AppData.Main.UserToken.Token);
            //反序列化请求结果
            APITResult<Favorite> apiResult = JsonHelper.ParseFromJson<APITResult<Favorite>>(tmpResult);
            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            // On success the steps run in order: parse the returned content, write MyFavoriteID
            // into cached Info rows, store the favorite (which raises its Insert event), update
            // the caller's info, then notify InfoBL.
            if (apiResult.Ret == APIReturn.Success)
            {
                //成功以后做的事情
                //0，解晰model里面的收藏项目
                ContentBL.ParseFavoriteContent(apiResult.Data);
                //1，把[详情]里面的MyFavoriteID写入到本地缓存[Info]
                SaveMyFavoriteIDLocal(companyID, infoID, apiResult.Data.FavoriteID);
                //2，把[Favorite]表的数据，写入到本地缓存
                SaveFavoriteLocal(apiResult.Data);
                //MyFavoriteID
                if (info != null)
                {
                    info.MyFavoriteID = apiResult.Data.FavoriteID;
                }
                // When info is null, the event uses the infoID argument instead. The new
                // FavoriteID is passed so handlers can link the detail to it.
                InfoBL.GetInstance().SetOnInfoChanged(null, new InfoChangedEventArgs(companyID, info == null ? infoID : info.InfoID, info, InfoChangeType.InfoFavor, apiResult.Data.FavoriteID, DBState.Update, DBState.Insert));
            }
            return apiResult;
        }

        /// <summary>
        /// 删除收藏
        /// </summary>
        /// <param name="favoriteID"></param>
        public async Task<APIResult> DelFavoriteAsync(Info info, long companyID, long favoriteID, long infoID)
        {
            //取得请求URL
            string tmpUrl = string.Format("/Favorite/DelFavorite?favoriteID={0}", favoriteID);
            // The favorite ID travels in the URL and the posted body is empty.
            string tmpPost = string.Empty;
            string tmpResult = await new HttpProc().PostAsync(tmpUrl, tmpPost, AppData.Main.UserToken.Token);
            //反序列化请求结果
            APIResult apiResult = JsonHelper.ParseFromJson<APIResult>(tmpResult);
            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            // On success, cached Info rows get MyFavoriteID 0, the favorite is removed locally
            // (raising its Delete event), and InfoBL is notified with a Delete sub-state.
            if (apiResult.Ret == APIReturn.Success)
            {
                //成功以后做的事情
                //0, 把[详情]里面的MyFavoriteID设置为0写入到本地缓存[Info]
                SaveMyFavoriteIDLocal(companyID, infoID, 0);
                //1,从本地缓存里面删除这个Favorite项目
                DeleteFavoriteLocal(favoriteID);

                if (info != null)
                {
                    info.MyFavoriteID = 0;
                }

                InfoBL.GetInstance().SetOnInfoChanged(null, new InfoChangedEventArgs(companyID, info == null ? infoID : info.InfoID, info, InfoChangeType.InfoFavor, favoriteID, DBState.Update, DBState.Delete));
            }
            return apiResult;
        }

        /// <summary>
        /// 读取收藏项目本地缓存
        /// </summary>
        /// <returns></returns>
        public List<Favorite> GetFavoriteListLocal()
        {
            // Newest favorites come first by ID, and content is parsed before the lock is
            // released.
            List<Favorite> tmpReturn;
            lock (DB.LockObject)
            {
                //取得收藏主数据在本地的缓存
                tmpReturn = DB.Main.Query<Favorite>("select * from Favorite order by FavoriteID desc").ToList();
                //在这里解析收藏的详细项目
                if (tmpReturn != null && tmpReturn.Count > 0)
                {
                    ContentBL.ParseFavoriteContentList(tmpReturn);
                }
                return tmpReturn;
            }
        }



        /// <summary>
        /// 缓存收藏到本地
        /// </summary>
        /// <param name="lstFavorite"></param>
        private void SaveFavoriteListLocal(List<Favorite> lstFavorite)
        {
            // The table is always cleared first, so a null or empty list leaves no cached
            // favorites.
            lock (DB.LockObject)
            {
                //清空本地缓存
                DB.Main.Execute("delete from Favorite");
                //插入本地缓存
                if (lstFavorite == null || lstFavorite.Count == 0)
                {
                    return;
                }
                DB.Main.InsertAll(lstFavorite);
            }
        }

        /// <summary>
        /// 缓存收藏到本地
        /// </summary>
        /// <param name="favorite"></param>
        private void SaveFavoriteLocal(Favorite favorite)
        {
            // A null favorite is ignored.
            if (favorite == null)
            {
                return;
            }
            FavoriteEventArgs args = null;

            //插入本地缓存
            lock (DB.LockObject)
            {
                // InsertOrReplace keeps one row per favorite key, so adding the same favorite
                // again replaces it.
                DB.Main.InsertOrReplace(favorite);
            }
            //触发收藏更新事件
            if (OnFavoriteUpdated != null)
            {
                args = new FavoriteEventArgs()
                {
                    FavoriteID = favorite.FavoriteID,
                    lstFavorite = new List<Favorite>() { favorite },
                    DBState = DBState.Insert
                };
                OnFavoriteUpdated(this, args);
            }


        }

        /// <summary>
        /// 删除本地缓存
        /// </summary>
        /// <param name="favoriteID"></param>
        private void DeleteFavoriteLocal(long favoriteID)
        {
            // The Delete event is raised even if no row with that ID was stored.
            FavoriteEventArgs args;

            //删除本地缓存
            lock (DB.LockObject)
            {
                DB.Main.Execute("delete from Favorite where FavoriteID = ?", favoriteID);
            }
            //触发收藏更新事件
            if (OnFavoriteUpdated != null)
            {
                args = new FavoriteEventArgs()
                {
                    FavoriteID = favoriteID,
                    DBState = DBState.Delete
                };
                OnFavoriteUpdated(this, args);
            }
        }
        #endregion

        #region 企业信息(企业关注的相关的逻辑)

        /// <summary>
        /// 保存企业信息到本地
        /// </summary>
        /// <param name="company"></param>
        private void SaveCompanyLocal(Company company)
        {
            // A null company is ignored.
            if (company == null)
            {
                return;
            }
            // The union list is stored as a JSON string, because GetCompanyLocal and
            // GetCompanyListLocal rebuild it from UnionCompanyListStr. An empty list is stored as
            // null. The caller's object is changed.
            if (company.UnionCompanyList != null && company.UnionCompanyList.Count > 0)
            {
                //对从属单位信息序列化
                company.UnionCompanyListStr = JsonHelper.GetJson<List<Company>>(company.UnionCompanyList);
            }
            else
            {
                company.UnionCompanyListStr = null;
            }

            lock (DB.LockObject)
            {

                // Only existing rows are updated; a company that is not stored locally is not
                // inserted by this method.
                Company tmpModel = DB.Main.Query<Company>("select * from Company where CompanyID = ?", company.CompanyID).FirstOrDefault();
                if (tmpModel != null)
                {
                    DB.Main.Update(company);
                }
            }
        }

        /// <summary>
        /// 保存企业信息到本地
        /// </summary>
        /// <param name="lstCompany"></param>
        private void SaveCompanyLocal(List<Company> lstCompany)
        {
            // The list version applies the same serialize-then-update-if-present rule to each
            // company, all under one lock.
            if (lstCompany == null || lstCompany.Count == 0)
            {
                return;
            }
            lock (DB.LockObject)
            {
                foreach (var company in lstCompany)
                {
                    if (company.UnionCompanyList != null && company.UnionCompanyList.Count > 0)
                    {
                        //对从属单位信息序列化
                        company.UnionCompanyListStr = JsonHelper.GetJson<List<Company>>(company.UnionCompanyList);
                    }
                    else
                    {
                        company.UnionCompanyListStr = null;
                    }

                    Company tmpModel = DB.Main.Query<Company>("select * from Company where CompanyID = ?", company.CompanyID).FirstOrDefault();
                    if (tmpModel != null)
                    {
                        DB.Main.Update(company);
                    }
                }
            }
        }

        /// <summary>
        /// 获取关注企业信息
        /// </summary>
        /// <param name="companyID">企业ID</param>
        /// <returns></returns>
        public async Task<APITResult<Company>> GetCompanyAsync(long companyID)
        {
            //取得请求URL
            string tmpUrl = string.Format("/PB/GetCompany?AccessToken={0}&companyID={1}",
                    AppData.Main.UserToken.Token, companyID);
            // The company is looked up by ID on the server.
            string tmpResult = await new HttpProc().GetAsync(tmpUrl);
            //反序列化请求结果
            APITResult<Company> apiResult = JsonHelper.ParseFromJson<APITResult<Company>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            // A successful reply updates the stored company if present and raises OnCompanyUpdated
            // with the requested ID, whether or not a local row existed.
            if (apiResult.Ret == APIReturn.Success && apiResult.Data != null)
            {
                SaveCompanyLocal(apiResult.Data);

                // 触发企业修改事件（会使用在我关注的企业界面修改标题为企业名称）
                if(OnCompanyUpdated != null)
                {
                    OnCompanyUpdated(this, new CompanyChangedEventArgs(companyID,  DBState.Update));
                }
            }

            return apiResult;
        }

        /// <summary>
        /// 获取关注企业信息
        /// </summary>
        /// <param name="companyNo">企业编号</param>
        /// <returns></returns>
        public async Task<APITResult<Company>> GetCompanyByCardNoAsync(string companyNo)
        {
            //取得请求URL
            string tmpUrl = string.Format("/PB/GetCompanyByCardNo?AccessToken={0}&companyNo={1}",
                    AppData.Main.UserToken.Token, companyNo);
            // The company is found by card number. The result is returned without touching the
            // local cache.
            string tmpResult = await new HttpProc().GetAsync(tmpUrl);
            //反序列化请求结果
            APITResult<Company> apiResult = JsonHelper.ParseFromJson<APITResult<Company>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            return apiResult;
        }

        /// <summary>
        /// 根据关键字查询企业列表
        /// </summary>
        /// <param name="keyWord">关键字</param>
        /// <returns></returns>
        public async Task<APITResult<List<Company>>> QueryCompanyListByKeyWordAsync(string keyWord)
        {
            //取得请求URL
            if(string.IsNullOrEmpty(keyWord))
            {
                // An empty keyword is rejected before any request is sent.
                throw new OperationException("搜索关键字不能为空");
            }
            // The keyword is inserted into the query string as given, and the results are not
            // cached.
            string tmpUrl = string.Format("/PB/QueryCompanyListByKeyWord?AccessToken={0}&keyWord={1}",
                    AppData.Main.UserToken.Token, keyWord);
            string tmpResult = await new HttpProc().GetAsync(tmpUrl);
            //反序列化请求结果
            APITResult<List<Company>> apiResult = JsonHelper.ParseFromJson<APITResult<List<Company>>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            return apiResult;
        }

        /// <summary>
        /// 根据关键字查询学校列表
        /// </summary>
        /// <param name="keyWord">关键字</param>
        /// <returns></returns>
        public async Task<APITResult<List<Company>>> QuerySchoolListByKeyWordAsync(string keyWord)
        {
            //取得请求URL
            string tmpUrl = string.Format("/PB/QuerySchoolListByKeyWord?AccessToken={0}&keyWord={1}",
                    AppData.Main.UserToken.Token, keyWord);
            // School search returns the server result with no empty-keyword check and no caching.
            string tmpResult = await new HttpProc().GetAsync(tmpUrl);
            //反序列化请求结果
            APITResult<List<Company>> apiResult = JsonHelper.ParseFromJson<APITResult<List<Company>>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            return apiResult;
        }

        /// <summary>
        /// 获取地区列表
        /// </summary>
        /// <param name="regionID">地区ID</param>
        /// <returns></returns>
        public async Task<APITResult<List<Region>>> GetRegionListAsync(long regionID)
        {
            //取得请求URL
            string tmpUrl = string.Format("/PB/GetRegionList?AccessToken={0}&regionID={1}",
                    AppData.Main.UserToken.Token, regionID);
            // Regions are fetched by parent region ID and not cached.
            string tmpResult = await new HttpProc().GetAsync(tmpUrl);
            //反序列化请求结果
            APITResult<List<Region>> apiResult = JsonHelper.ParseFromJson<APITResult<List<Region>>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            return apiResult;
        }

        // 加入联盟单位begin

        /// <summary>
        /// 获取联盟单位
        /// </summary>
        /// <param name="companyID"></param>
        public async Task<APITResult<List<Company>>> GetUnionCompanyListAsync(long companyID)
        {
            //取得请求URL
            string tmpUrl = string.Format("/PB/GetUnionCompanyList?AccessToken={0}&companyID={1}",
                    AppData.Main.UserToken.Token, companyID);
            // The else-if means the cache is touched only on success; the union companies then
            // refresh matching local rows.
            string tmpResult = await new HttpProc().GetAsync(tmpUrl);
            //反序列化请求结果
            APITResult<List<Company>> apiResult = JsonHelper.ParseFromJson<APITResult<List<Company>>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            else if (apiResult.Ret == APIReturn.Success)
            {
                SaveCompanyLocal(apiResult.Data);
            }

            return apiResult;
        }

        // 获取等待审核单位begin
        /// <summary>
        /// 获取等待审核单位列表
        /// </summary>
        /// <returns></returns>
        public async Task<APITResult<List<Company>>> GetWaitForCompanyUnionListAsync()
        {
            //取得请求URL
            string tmpUrl = string.Format("/PB/GetWaitForCompanyUnionList?AccessToken={0}",
                    AppData.Main.UserToken.Token);
            // Waiting companies update matching local rows on success, under the same update-only
            // rule.
            string tmpResult = await new HttpProc().GetAsync(tmpUrl);
            //反序列化请求结果
            APITResult<List<Company>> apiResult = JsonHelper.ParseFromJson<APITResult<List<Company>>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            else if (apiResult.Ret == APIReturn.Success)
            {
                SaveCompanyLocal(apiResult.Data);
            }

            return apiResult;
        }
        // 获取等待审核单位end

        /// <summary>
        /// 添加联盟单位
        /// </summary>
        /// <param name="currCompanyID"></param>
        /// <param name="addCompanyIDs"></param>
        /// <param name="companyName"></param>
        /// <param name="companyID"></param>
        public async Task<APITResult<Company>> AddUnionCompanyAsync(long currCompanyID, string addCompanyIDs, string companyName = "", long companyID = 0)
        {
            // All parameters travel in the URL, the body is empty and the token goes to PostAsync.
            // addCompanyIDs is passed as the caller formatted it.
            string tmpUrl = string.Format("/PB/AddUnionCompany?currCompanyID={0}&addCompanyIDs={1}&companyName={2}&companyID={3}",
                currCompanyID, addCompanyIDs, companyName, companyID);
            string tmpPost = string.Empty;

            string tmpResult = await new HttpProc().PostAsync(tmpUrl, tmpPost, AppData.Main.UserToken.Token);
            //反序列化请求结果
            APITResult<Company> apiResult = JsonHelper.ParseFromJson<APITResult<Company>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            else if (apiResult.Ret == APIReturn.Success)
            {
                // The returned company refreshes its local row if one exists.
                SaveCompanyLocal(apiResult.Data);
            }

            return apiResult;
        }

        /// <summary>
        /// 确认联盟单位
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="currCompanyID"></param>
        /// <returns></returns>
        public async Task<APITResult<Company>> ConfirmUnionCompanyAsync(long companyID, long currCompanyID)
        {
            // Confirms a pending union; on success the returned company updates its local row.
            string tmpUrl = string.Format("/PB/ConfirmUnionCompany?companyID={0}&currCompanyID={1}", companyID, currCompanyID);
            string tmpPost = string.Empty;

            string tmpResult = await new HttpProc().PostAsync(tmpUrl, tmpPost, AppData.Main.UserToken.Token);
            //反序列化请求结果
            APITResult<Company> apiResult = JsonHelper.ParseFromJson<APITResult<Company>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            else if (apiResult.Ret == APIReturn.Success)
            {
                SaveCompanyLocal(apiResult.Data);
            }

            return apiResult;
        }

        /// <summary>
        /// 删除联盟单位
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="delCompanyID"></param>
        /// <returns></returns>
        public async Task<APITResult<Company>> DeleteUnionCompanyAsync(long companyID, long delCompanyID)
        {
            // Removes a union member; on success the returned company updates its local row.
            string tmpUrl = string.Format("/PB/DeleteUnionCompany?companyID={0}&delCompanyID={1}", companyID, delCompanyID);
            string tmpPost = string.Empty;

            string tmpResult = await new HttpProc().PostAsync(tmpUrl, tmpPost, AppData.Main.UserToken.Token);
            //反序列化请求结果
            APITResult<Company> apiResult = JsonHelper.ParseFromJson<APITResult<Company>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            else if (apiResult.Ret == APIReturn.Success)
            {
                SaveCompanyLocal(apiResult.Data);
            }

            return apiResult;
        }
        // 加入联盟单位end

        /// <summary>
        /// 获取管理员企业列表
        /// </summary>
        /// <returns></returns>
        public List<Company> GetAdminCompany()
        {
            // Returns non-union companies in which the user holds a role with first- or
            // second-grade company admin level. For example, roles (company 4, first grade) and
            // (company 5, no admin grade) give only company 4.
            List<Company> tmpReturn = new List<Company>();
            var lstCompany = GetCompanyListLocal(CompanyType.None) ?? new List<Company>();
            var lstRole = RoleBL.GetInstance().GetRoleListLocal() ?? new List<Role>();
            // Union companies are removed from the local list before matching, so only regular
            // companies qualify.
            lstCompany.RemoveAll(n => n.IsUnionCompany);
            if (lstCompany.Count > 0)
            {
                foreach (var item in lstCompany)
                {
                    if (lstRole.FindIndex(n => (n.AdminLevel == StaffLevel.CompanyFrtGrade
                    || n.AdminLevel == StaffLevel.CompanyScdGrade)
                    && n.CompanyID == item.CompanyID) >= 0)
                    {
                        tmpReturn.Add(item);
                    }
                }
            }

            return tmpReturn;
        }

        /// <summary>
        /// 获取管理员联盟单位列表
        /// </summary>
        /// <returns></returns>
        public List<Company> GetAdminUnionCompany(List<Company> unionCompanyList, bool filterMaster)
        {
            // Applies the same admin-role rule to union companies only.
            List<Company> tmpReturn = new List<Company>();
            var lstCompany = unionCompanyList ?? new List<Company>();
            var lstRole = RoleBL.GetInstance().GetRoleListLocal() ?? new List<Role>();
            // RemoveAll works on the list passed in, so the caller's list loses its non-union
            // entries.
            lstCompany.RemoveAll(n => !n.IsUnionCompany);
            if (lstCompany.Count > 0)
            {
                foreach (var item in lstCompany)
                {
                    if (lstRole.FindIndex(n => (n.AdminLevel == StaffLevel.CompanyFrtGrade
                    || n.AdminLevel == StaffLevel.CompanyScdGrade)
                    && n.CompanyID == item.CompanyID) >= 0)
                    {
                        tmpReturn.Add(item);
                    }
                }
            }

            // When filterMaster is set, companies flagged IsMaster are dropped from the result.
            if (filterMaster)
            {
                tmpReturn.RemoveAll(n => n.IsMaster == true);
            }

            return tmpReturn;
        }
        #endregion

        #region 单位信息
        /// <summary>
        /// 修改单位头像--涉及网络操作
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="headPic"></param>
        public async Task<APIResult> SetCompanyHeadPicAsync(long companyID, string headPic)
        {
            //取得请求URL
            string tmpUrl = string.Format("/PB/SetCompanyHeadPic?companyID={0}&headPic={1}",
                    companyID, headPic);
            // The new picture reference is sent in the URL with an empty body.
            string tmpPost = string.Empty;
            string tmpResult = await new HttpProc().PostAsync(tmpUrl, tmpPost, AppData.Main.UserToken.Token);
            //反序列化请求结果
            APIResult apiResult = JsonHelper.ParseFromJson<APIResult>(tmpResult);
            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            } else if (apiResult.Ret == APIReturn.Success)
            {
                // 更新本地会话企业头像数据
                lock (DB.LockObject)
                {
                    // On success the local Company row's HeadPic is set directly. No row is
                    // created if the company is not cached, but the event is still raised.
                    DB.Main.Execute("update Company set HeadPic = ? where CompanyID = ?", headPic, companyID);
                }

                if (OnCompanyUpdated != null)
                {
                    OnCompanyUpdated(this, new CompanyChangedEventArgs(companyID, DBState.Update));
                }
            }
            return apiResult;
        }

        /// <summary>
        /// 修改单位名称--涉及网络操作
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="companyName"></param>
        public async Task<APIResult> SetCompanyNameAsync(long companyID, string companyName)
        {
            //取得请求URL
            string tmpUrl = string.Format("/PB/SetCompanyName?companyID={0}&companyName={1}",
                    companyID, companyName);
            // The name is sent in the URL with an empty body.
            string tmpPost = string.Empty;
            string tmpResult = await new HttpProc().PostAsync(tmpUrl, tmpPost, AppData.Main.UserToken.Token);
            //反序列化请求结果
            APIResult apiResult = JsonHelper.ParseFromJson<APIResult>(tmpResult);
            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            else if (apiResult.Ret == APIReturn.Success)
            {
                // 更新本地企业名称数据
                lock (DB.LockObject)
                {
                    // Both the full name and the short name get the new value, matching how
                    // SaveSessionDirectoryLocal fills them.
                    DB.Main.Execute("update Company set CompanyName = ?,CompanySName = ? where CompanyID = ?", companyName, companyName, companyID);
                }

                if (OnCompanyUpdated != null)
                {
                    OnCompanyUpdated(this, new CompanyChangedEventArgs(companyID, DBState.Update));
                }
            }
            return apiResult;
        }


        /// <summary>
        /// 居住地优先于工作地，用户选择代表单位之前用
        /// </summary>
        /// <param name="mobileNo"></param>
        public async Task<APITResult<Region>> GetRegionByMobileAsync(string mobileNo)
        {
            //取得请求URL
            string tmpUrl = string.Format("/PB/GetRegionByMobile?mobileNo={0}", mobileNo);
            // This request carries no access token, only the mobile number.
            string tmpResult = await new HttpProc().GetAsync(tmpUrl);
            //反序列化请求结果
            APITResult<Region> apiResult = JsonHelper.ParseFromJson<APITResult<Region>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            return apiResult;
        }

        /// <summary>
        /// 根据企业取得队伍列表
        /// </summary>
        /// <param name="companyID"></param>
        public async Task<APITResult<List<StaffGrpType>>> GetStaffGrpTypeAsync(long companyID)
        {
            //取得请求URL
            string tmpUrl = string.Format("/PB/GetStaffGrpType?AccessToken={0}&companyID={1}",
                            AppData.Main.UserToken.Token, companyID);
            // Staff group types are fetched per company and not cached.
            string tmpResult = await new HttpProc().GetAsync(tmpUrl);
            //反序列化请求结果
            APITResult<List<StaffGrpType>> apiResult = JsonHelper.ParseFromJson<APITResult<List<StaffGrpType>>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            return apiResult;
        }

        /// <summary>
        /// Urlencode
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string UrlEncode(string str)
        {
            // Every UTF-8 byte becomes "%" followed by its lowercase hex value from
            // Convert.ToString(b, 16), ASCII letters included. For example, "a" (byte 97) becomes
            // "%61", and "/" (47) becomes "%2f".
            StringBuilder sb = new StringBuilder();
            byte[] byStr = System.Text.Encoding.UTF8.GetBytes(str); //默认是System.Text.Encoding.Default.GetBytes(str)
            for (int i = 0; i < byStr.Length; i++)
            {
                sb.Append("%" + Convert.ToString(byStr[i], 16));
            }

            return (sb.ToString());
        }


        /// <summary>
        /// 用web方式取得已经连结的地址，
        /// </summary>
        /// <param name="remoteUrl"></param>
        /// <returns></returns>
        public async Task<APITResult<WebPageContent>> GetUrlWebPageAsync(string remoteUrl)
        {
            //取得请求URL
            string tmpUrl = string.Format("/PB/GetUrlWebPage?AccessToken={0}&url={1}", AppData.Main.UserToken.Token, UrlEncode(remoteUrl));
            // The target URL is percent-encoded so it can sit inside this request's query string.
            // A null remoteUrl makes Encoding.UTF8.GetBytes throw ArgumentNullException.
            string tmpResult = await new HttpProc().GetAsync(tmpUrl);
            //反序列化请求结果
            APITResult<WebPageContent> apiResult = JsonHelper.ParseFromJson<APITResult<WebPageContent>>(tmpResult);

            if (apiResult.Ret == APIReturn.UserTokenInviald)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            return apiResult;
        }

        #endregion
    }
}
