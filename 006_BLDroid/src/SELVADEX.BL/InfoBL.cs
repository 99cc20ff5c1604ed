/*
 * Keeps a client-side copy of posted messages, message types, comments, favors, receivers and
 * recent subjects in step with a remote API. Each network method builds a request path, sends the
 * access token in the query string or to PostAsync, and awaits HttpProc. It parses the JSON into
 * an APITResult and calls SetAccessTokenDenied on TOKEN_EXPIRED; on success it parses content and
 * refreshes user info before touching local rows. Local reads and writes go through DB.Main while
 * DB.LockObject is held, and many paths then raise OnInfoChanged so listeners can refresh. Sending
 * runs in a fixed order: mark the draft as sending, upload images that lack ThumbImg, post the
 * message, then save or notify, and a failure marks the draft as failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.IO;
using System.Net.Http;

namespace SELVADEX.BL
{
    /// <summary>
    /// 信息处理
    /// </summary>
    public class InfoBL:JG.AppCore.BLBase
    {
        /// <summary>
        /// The shared instance that GetInstance creates on first use and returns on every later
        /// call.
        /// </summary>
        static InfoBL mInfoBL = null;

        /// <summary>
        /// 信息发生改变的时候出发的事件
        /// </summary>
        public event EventHandler<InfoChangedEventArgs> OnInfoChanged;

        /// <summary>
        /// 唯一实例接口函数
        /// </summary>
        /// <returns>实例</returns>
        public static InfoBL GetInstance()
        {
            // The instance is created lazily on the first call, so no work happens until some
            // caller needs InfoBL; every later call returns the same object, and the event
            // subscriptions on it are shared by all callers.
            if (mInfoBL == null)
            {
                mInfoBL = new InfoBL();

            }
            return mInfoBL;
        }

        /// <summary>
        /// 发布信息改变的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void SetOnInfoChanged(object sender = null, InfoChangedEventArgs args = null)
        {
            // A null args returns at once, so callers may pass nothing without raising anything;
            // with no subscribers the call does nothing either.
            if (args == null) return;
            if (OnInfoChanged != null)
            {
                OnInfoChanged(sender, args);
            }
        }

        /// <summary>
        /// 获取新的信息列表，除去之前已经存在的信息
        /// </summary>
        /// <param name="newInfoList">新的信息列表</param>
        /// <param name="oldInfoList">之前的信息列表</param>
        /// <returns>除去之前已经存在的信息,返回除去之前已经存在的信息</returns>
        public IEnumerable<Info> GetInfoListExcept(IEnumerable<Info> newInfoList, IEnumerable<Info> oldInfoList)
        {
            // Only InfoID is compared, so two Info objects with the same ID count as the same
            // message even when their other fields differ.
            IEnumerable<long> newIDList = newInfoList.Select(x => x.InfoID);
            IEnumerable<long> oldIDList = oldInfoList.Select(x => x.InfoID);
            IEnumerable<long> exceptListID = newIDList.Except(oldIDList);
            // Example: new IDs {1,2,3} and old IDs {2} give exceptListID {1,3}, so Info 1 and 3
            // are returned from newInfoList. The query is deferred, so both input lists are read
            // again each time the result is enumerated, and a new list holding the same ID twice
            // yields both entries.
            return newInfoList.Where(s => exceptListID.Contains(s.InfoID));
        }

        /// <summary>
        /// 联合两个infolist
        /// </summary>
        /// <param name="infoList1"></param>
        /// <param name="infoList2"></param>
        /// <returns></returns>
        public IEnumerable<Info> GetInfoListUnion(IEnumerable<Info> infoList1, IEnumerable<Info> infoList2)
        {
            //联合两个id列表再去掉重复的，返回一个新的id列表
            IEnumerable<long> infoIDList1 = infoList1.Select(x => x.InfoID);
            IEnumerable<long> infoIDList2 = infoList2.Select(x => x.InfoID);
            // IDs present only in the second list; Except also drops repeated IDs within it.
            IEnumerable<long> exceptListID = infoIDList2.Except(infoIDList1);
            
            // The first list comes through unchanged and in order, followed by second-list items
            // whose ID it lacks. Example: list1 IDs {1,2} and list2 IDs {2,3} give {1,2,3}, where
            // item 2 is list1's copy, so on a shared ID the first list wins.
            IEnumerable<Info> allInfoList = infoList1.Concat(infoList2.Where(x => exceptListID.Contains(x.InfoID)));
            return allInfoList;
        }

        /// <summary>
        /// 联合两个infocommentlist
        /// </summary>
        /// <param name="infoCommentList1"></param>
        /// <param name="infoCommentList2"></param>
        /// <returns></returns>
        public IEnumerable<InfoComment> GetInfoCommentListUnion(
            IEnumerable<InfoComment> infoCommentList1, IEnumerable<InfoComment> infoCommentList2)
        {
            //联合两个id列表再去掉重复的，返回一个新的id列表
            IEnumerable<long> infoIDList1 = infoCommentList1.Select(x => x.InfoCommentID);
            IEnumerable<long> infoIDList2 = infoCommentList2.Select(x => x.InfoCommentID);
            // Same rule as GetInfoListUnion, keyed on InfoCommentID; comments already in the first
            // list win over same-ID comments in the second.
            IEnumerable<long> exceptListID = infoIDList2.Except(infoIDList1);

            // The result is deferred LINQ, so changes to either source list before enumeration
            // show up in it.
            IEnumerable<InfoComment> allInfoList = infoCommentList1.Concat(infoCommentList2.Where(x => exceptListID.Contains(x.InfoCommentID)));
            return allInfoList;
        }

        /// <summary>
        /// 联合两个infofavorlist
        /// </summary>
        /// <param name="infoFavorList1"></param>
        /// <param name="infoFavorList2"></param>
        /// <returns></returns>
        public IEnumerable<InfoFavor> GetInfoFavorListUnion(
            IEnumerable<InfoFavor> infoFavorList1, IEnumerable<InfoFavor> infoFavorList2)
        {
            //联合两个id列表再去掉重复的，返回一个新的id列表
            IEnumerable<long> infoIDList1 = infoFavorList1.Select(x => x.InfoFavorID);
            IEnumerable<long> infoIDList2 = infoFavorList2.Select(x => x.InfoFavorID);
            // Same union rule keyed on InfoFavorID: second-list favors are added only when their
            // ID is absent from the first list.
            IEnumerable<long> exceptListID = infoIDList2.Except(infoIDList1);

            // The first list keeps its order and duplicates; only second-list entries are
            // filtered.
            IEnumerable<InfoFavor> allferList = infoFavorList1.Concat(infoFavorList2.Where(x => exceptListID.Contains(x.InfoFavorID)));
            return allferList;
        }

        /// <summary>
        /// 联合两个infoReceiveRolelist
        /// </summary>
        /// <param name="infoReceiveRoleList1"></param>
        /// <param name="infoReceiveRoleList2"></param>
        /// <returns></returns>
        public IEnumerable<InfoReceiveRole> GetInfoReceiveRoleListUnion(
            IEnumerable<InfoReceiveRole> infoReceiveRoleList1, IEnumerable<InfoReceiveRole> infoReceiveRoleList2)
        {
            //联合两个id列表再去掉重复的，返回一个新的id列表
            IEnumerable<long> infoIDList1 = infoReceiveRoleList1.Select(x => x.InfoReceiveID);
            IEnumerable<long> infoIDList2 = infoReceiveRoleList2.Select(x => x.InfoReceiveID);
            // Same union rule keyed on InfoReceiveID rather than any info ID.
            IEnumerable<long> exceptListID = infoIDList2.Except(infoIDList1);

            // Example: first-list IDs {7} and second-list IDs {7,8} give both items of the first
            // list plus the 8 from the second.
            IEnumerable<InfoReceiveRole> allList = infoReceiveRoleList1.Concat(infoReceiveRoleList2.Where(x => exceptListID.Contains(x.InfoReceiveID)));
            return allList;
        }

        /// <summary>
        /// 异步加载本登录人员的所有信息类型
        /// </summary>
        /// <returns>true:获取成功，false:获取失败</returns>
        public async Task<bool> GetInfoTypeListAsync()
        {
            //获取登录用户的对应单位本地化信息
            List<Company> companyList = PBBL.GetInstance().GetCompanyListLocal(CompanyType.None);
            // With no locally stored companies there is nothing to load, and that counts as
            // success rather than failure.
            if (companyList == null || companyList.Count <= 0)
                return true;

            // Companies are fetched one after another, each await finishing before the next
            // request starts.
            foreach (Company comp in companyList)
            {
                //获取某个单位的信息类型
                var ret = await GetInfoTypeListAsync(comp.CompanyID);
                // The first company whose request fails or returns no types ends the loop with
                // false, and later companies are not fetched. A company with zero types is
                // therefore reported as a failure.
                if (ret.Ret != (int)RetCode.SUCC || ret.Data == null || ret.Data.Count <= 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 生成某个单位的信息列表
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public async Task<APITResult<List<InfoType>>> GetInfoTypeListAsync(long companyID)
        {
            // The access token travels in the query string here; the POST methods below hand it to
            // PostAsync instead.
            string path = string.Format("/Info/GetInfoTypeList?AccessToken={0}&companyID={1}",
                    AppData.Main.UserToken.Token, companyID);
            //从服务器获取响应
            string respJson = await new HttpProc().GetAsync(path);

            APITResult<List<InfoType>> ret = JsonHelper.ParseFromJson<APITResult<List<InfoType>>>(respJson);

            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                // Only the token-expired code triggers this; the result is still saved and
                // returned to the caller below.
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            // Called whatever Ret was; SaveInfoTypeListLocal returns early on null or empty Data,
            // so a failed or empty reply leaves the stored types for the company untouched.
            SaveInfoTypeListLocal(companyID, ret.Data);
            return ret;
        }

        /// <summary>
        /// 获取单位的信息类型（本地化）
        /// </summary>
        /// <param name="companyID">单位ID</param>
        /// <returns>获取单位的信息类型（本地化）</returns>
        public List<InfoType> GetInfoTypeListLocal(long companyID)
        {
            lock (DB.LockObject)
            {
                // Reads only rows for this company; types of other companies stored by
                // SaveInfoTypeListLocal stay separate.
                List<InfoType> ret = DB.Main.Query<InfoType>("select * from InfoType where CompanyID = ?", companyID).ToList();
                // Callers get an empty list instead of null when nothing matches.
                if (ret == null) ret = new List<InfoType>();
                return ret;
            }
        }
        /// <summary>
        /// 获取单位的信息类型（本地化）
        /// </summary>
        /// <param name="infoTypeID">信息类型ID</param>
        /// <returns>获取单位的信息类型（本地化）</returns>
        public InfoType GetInfoTypeLocal(short infoTypeID)
        {
            lock (DB.LockObject)
            {
                // Looks up by InfoTypeID alone, across all companies, and returns null when no
                // type with this ID is stored; CreateNewInfo relies on that null to leave
                // InfoTypeName unset.
                InfoType ret = DB.Main.Query<InfoType>("select * from InfoType where InfoTypeID = ?", infoTypeID).FirstOrDefault();
                return ret;
            }
        }
        /// <summary>
        /// 保存单位的信息类型（本地化）
        /// </summary>
        /// <param name="companyID">单位ID</param>
        /// <param name="infoTypeList">信息类型列表</param>
        private void SaveInfoTypeListLocal(long companyID, List<InfoType> infoTypeList)
        {
            // An empty or missing list returns before the delete, so a company's stored types are
            // only replaced, never cleared.
            if (infoTypeList == null || infoTypeList.Count <= 0) return;

            lock (DB.LockObject)
            {
                // Delete then insert under one lock: the company's old types are dropped before
                // the fresh list goes in, so types the server no longer returns do not linger.
                DB.Main.Execute("delete from InfoType where CompanyID = ?", companyID);

                DB.Main.InsertAll(infoTypeList);
            }
        }

        /// <summary>
        /// 保存单条信息（本地化）
        /// </summary>
        /// <param name="info">信息</param>
        ///<param name="rvRoleID">接收用户角色ID</param>
        ///<param name="saveEvent">是否触发保存事件，false:不触发，true:触发</param>
        private void SaveInfoLocal(Info info, long rvRoleID, bool saveEvent = true)
        {
            // Nothing is stored without a receiving role above zero, because every stored row is
            // keyed to a role.
            if (info == null || rvRoleID <= 0) return;

            // An empty Content marks the message as removed on the server, so the local copy is
            // removed instead of saved.
            if (string.IsNullOrEmpty(info.Content))
            {
                // DeleteInfoLocal removes rows with this InfoID for every role, plus its comments,
                // not just the row for rvRoleID.
                DeleteInfoLocal(info.InfoID);
                //触发信息集合改变的事件
                if (OnInfoChanged != null)
                {
                    OnInfoChanged(this,
                        new InfoChangedEventArgs(info.CompanyID, info.InfoID, info, InfoChangeType.Info, info.InfoID, DBState.Delete, DBState.Insert));
                }
                // The deletion path returns before UpdateSessionDirectory, so the session
                // directory is not touched here.
                return;
            }

            //信息内容解析
            ContentBL.ParseInfoContent(info);

            List<Info> dbList;
            lock (DB.LockObject)
            {
                // All rows with this InfoID are fetched regardless of role, because one message
                // can be stored once for the sender's role and once for the receiver's role.
                dbList = DB.Main.Query<Info>("select * from Info where InfoID = ?", info.InfoID).ToList();
                // A new row is inserted only when no row with this InfoID exists at all; otherwise
                // the existing rows are updated in place.
                if (dbList != null && dbList.Count > 0)
                {
                    //信息已经存在，则更新，由于是双用户双角色的消息交换，会同时存在一条网络消息对应两个本地映射，
                    //因此这里需要根据接收角色来统一处理，发送者的信息和接收者的信息
                    foreach (Info iInfo in dbList)
                    {
                        // Counters, comment permission, received count and head picture are shared
                        // by every copy of the message, so each stored row gets them.
                        iInfo.InfoCommentCnt = info.InfoCommentCnt;
                        iInfo.InfoFavorCnt = info.InfoFavorCnt;
                        iInfo.IsAllowComment = info.IsAllowComment;
                        iInfo.ReceivedCnt = info.ReceivedCnt;
                        iInfo.SendUserHeadPic = info.SendUserHeadPic;
                        // Names that depend on the viewing role are copied only onto the row
                        // stored for rvRoleID.
                        if (iInfo.RvRoleID == rvRoleID)
                        {
                            iInfo.InfoTypeName = info.InfoTypeName;
                            iInfo.SendCompanyName = info.SendCompanyName;
                            iInfo.SendRoleName = info.SendRoleName;
                        }
                        DB.Main.Update(iInfo);
                    }
                }
                else
                {
                    //没找到本信息则创建新行
                    info.RvRoleID = rvRoleID;
                    // The insert path stamps rvRoleID on the incoming object itself, so the
                    // caller's Info is modified too.
                    DB.Main.Insert(info);
                }
            }
            // Runs after the lock is released; saveEvent is passed through so batch callers can
            // suppress the per-message directory event and update the session once at the end.
            PBBL.GetInstance().UpdateSessionDirectory(info.CompanyID, rvRoleID, DateTime.UtcNow, null, null, saveEvent);
        }

        /// <summary>
        /// 保存信息列表（本地化）
        /// </summary>
        /// <param name="infoList">信息列表</param>
        /// <param name="companyID">本消息列表对应的单位</param>
        /// <param name="rvRoleID">本消息列表对应的角色ID</param>
        private void SaveInfoListLocal(List<Info> infoList, long companyID, long rvRoleID)
        {
            // ContentBL parses the whole batch before the lock, so the loop below works on parsed
            // objects.
            if (infoList == null || infoList.Count <= 0) return;

            ContentBL.ParseInfoContentList(infoList);
            lock (DB.LockObject)
            {
                foreach (Info iInfo in infoList)
                {
                    // Matching here is on company, role and InfoID, narrower than SaveInfoLocal,
                    // so a copy stored for another role is not treated as this session's row.
                    Info dbInfo =
                            DB.Main.Query<Info>("select * from Info where CompanyID = ? and RvRoleID = ? and InfoID = ?",
                                companyID, rvRoleID, iInfo.InfoID).FirstOrDefault();

                    if (dbInfo != null)
                    {
                        // A stored message that now has empty Content is deleted for every role,
                        // plus its comments, and listeners are told.
                        if (string.IsNullOrEmpty(iInfo.Content))
                        {
                            // This inline delete removes Info rows only; comments are left, unlike
                            // DeleteInfoLocal.
                            DB.Main.Execute("delete from Info where InfoID = ?", iInfo.InfoID);
                            //触发信息集合改变的事件
                            if (OnInfoChanged != null)
                            {
                                // The handler runs while DB.LockObject is still held; lock is
                                // re-entrant, so a handler on the same thread can still call the
                                // local methods here, while other threads wait until the loop
                                // ends.
                                OnInfoChanged(this,
                                    new InfoChangedEventArgs(companyID, iInfo.InfoID, iInfo, InfoChangeType.Info, iInfo.InfoID,
                                        DBState.Delete, DBState.Insert));
                            }
                        }
                        else
                        {
                            // The incoming object takes over the stored row's ID so Update writes
                            // to that row, and rvRoleID is stamped because server data may not
                            // carry it.
                            iInfo.ID = dbInfo.ID;
                            iInfo.RvRoleID = rvRoleID;
                            DB.Main.Update(iInfo);
                        }

                    }
                    else
                    {
                        // Messages with empty Content that are not stored yet are skipped instead
                        // of inserted.
                        if (!string.IsNullOrEmpty(iInfo.Content))
                        {
                            iInfo.RvRoleID = rvRoleID;
                            DB.Main.Insert(iInfo);
                        }
                    }
                }
            }
            // Called once per batch with the event enabled, even when every item was skipped or
            // deleted, as long as the list was non-empty.
            PBBL.GetInstance().UpdateSessionDirectory(companyID,rvRoleID,DateTime.UtcNow,null,null,true);
        }

        /// <summary>
        /// 删除单条信息（本地化）
        /// </summary>
        /// <param name="infoID">信息ID</param>
        public void DeleteInfoLocal(long infoID)
        {
            lock (DB.LockObject)
            {
                // Removes the message for every role and company that stored it, and its comments,
                // in one locked step.
                DB.Main.Execute("delete from Info where InfoID = ?", infoID);
                DB.Main.Execute("delete from InfoComment where InfoID = ?", infoID);
            }
        }

        /// <summary>
        /// 删除信息列表（本地化）
        /// </summary>
        /// <param name="companyID">本消息列表对应的单位</param>
        /// <param name="rvRoleID">本消息列表对应的角色ID</param>
        private void DeleteInfoListLocal(long companyID, long rvRoleID)
        {
            lock (DB.LockObject)
            {
                // Clears one session only: rows for this company and role, in both Info and
                // InfoComment.
                DB.Main.Execute("delete from Info where CompanyID = ? and RvRoleID = ?", companyID, rvRoleID);
                DB.Main.Execute("delete from InfoComment where CompanyID = ? and RvRoleID = ?", companyID, rvRoleID);
            }
        }
        /// <summary>
        /// 下载单条信息
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="infoID"></param>
        /// <param name="rvRoleID"></param>
        /// <param name="saveEvent">是否触发保存事件，false:不触发，true:触发</param>
        /// <returns></returns>
        public async Task<APITResult<Info>> GetInfoAsync(long companyID, long infoID, long rvRoleID, bool saveEvent = true)
        {
            // Fetches a single message as seen by rvRoleID.
            string path = string.Format("/Info/GetInfo?AccessToken={0}&companyID={1}&infoID={2}&rvRoleID={3}",
                AppData.Main.UserToken.Token, companyID, infoID, rvRoleID);

            //从服务器获取响应
            string respJson = await new HttpProc().GetAsync(path);

            APITResult<Info> ret = JsonHelper.ParseFromJson<APITResult<Info>>(respJson);

            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            // Any non-success result, including token expiry, is returned without touching local
            // rows or raising events.
            if (ret.Ret == (int)RetCode.SUCC)
            {
                //如果内容字段为空，则删除掉本地数据库中的本条消息
                if (ret.Data == null || string.IsNullOrEmpty(ret.Data.Content) || ret.Data.InfoID <= 0)
                {
                    // A success with no Data, empty Content or InfoID of zero or less is taken as
                    // deletion on the server; the requested infoID is used because Data may be
                    // null.
                    DeleteInfoLocal(infoID);
                    //触发信息改变集合的事件
                    if (OnInfoChanged != null)
                    {
                        OnInfoChanged(this,
                            new InfoChangedEventArgs(companyID, infoID, null, InfoChangeType.Info, infoID, DBState.Delete, DBState.Insert));
                    }
                }
                else
                {
                    //信息内容解析
                    ContentBL.ParseInfoContent(ret.Data);
                    // Read before SaveInfoLocal on purpose: whether the row existed before decides
                    // if the event reports Insert or Update; reading after the save would always
                    // find it.
                    Info tempInfo = this.GetInfoLocal(companyID, rvRoleID, infoID);

                    // Passes saveEvent so that callers syncing many messages can hold back the
                    // session-directory event.
                    SaveInfoLocal(ret.Data, rvRoleID, saveEvent);

                    // The single message is wrapped in a list to reuse the list form of
                    // UpdateUserInfo.
                    UserInfoBL.GetInstance().UpdateUserInfo(new List<Info>() { ret.Data });

                    //触发信息改变集合的事件
                    if (OnInfoChanged != null)
                    {
                        // Raised after the save, so listeners that re-read the local rows see the
                        // new data.
                        OnInfoChanged(this,
                            new InfoChangedEventArgs(ret.Data.CompanyID, ret.Data.InfoID, ret.Data,
                                InfoChangeType.Info,
                                ret.Data.InfoID, (tempInfo == null) ? DBState.Insert : DBState.Update, DBState.Insert));

                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 获取指定角色发出的分页信息
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="rvRoleID"></param>
        /// <param name="sendRoleID"></param>
        /// <param name="maxID"></param>
        /// <returns></returns>
        public async Task<APITResult<List<Info>>> GetInfoListBySenderAsync(long companyID, long rvRoleID,
            long sendRoleID, long maxID)
        {
            // maxID drives paging on the server; the result is not stored locally.
            string path = string.Format("/Info/GetInfoListBySender?AccessToken={0}&companyID={1}&rvRoleID={2}" +
                "&sendRoleID={3}&maxID={4}", AppData.Main.UserToken.Token, companyID, rvRoleID, sendRoleID, maxID);

            //从服务器获取响应
            string respJson = await new HttpProc().GetAsync(path);

            APITResult<List<Info>> ret = JsonHelper.ParseFromJson<APITResult<List<Info>>>(respJson);

            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            // On success the content is parsed and user info refreshed, but nothing is written to
            // the Info table.
            if (ret.Ret == (int)RetCode.SUCC)
            {
                //信息内容解析
                ContentBL.ParseInfoContentList(ret.Data);

                UserInfoBL.GetInstance().UpdateUserInfo(ret.Data);

            }
            return ret;
        }

        /// <summary>
        /// 分页获取收到的消息
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="rvRoleID"></param>
        /// <param name="maxID">最大ID</param>
        /// <returns></returns>
        public async Task<APITResult<List<Info>>> GetInfoListByReceiverAsync(long companyID, long rvRoleID, long maxID)
        {
            // Pages through received messages; maxID of zero asks for the first page.
            string path = string.Format("/Info/GetInfoListByReceiver?AccessToken={0}&companyID={1}&rvRoleID={2}" +
                "&maxID={3}", AppData.Main.UserToken.Token, companyID, rvRoleID, maxID);

            //从服务器获取响应
            string respJson = await new HttpProc().GetAsync(path);

            APITResult<List<Info>> ret = JsonHelper.ParseFromJson<APITResult<List<Info>>>(respJson);

            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (ret.Ret == (int)RetCode.SUCC)
            {
                //信息内容解析
                ContentBL.ParseInfoContentList(ret.Data);

                UserInfoBL.GetInstance().UpdateUserInfo(ret.Data);

            }
            // Only the first page (maxID 0) rebuilds the local copy: the session's rows and
            // comments are cleared, then the page is saved. Later pages are returned without
            // saving, so the stored list holds at most one page. When a first-page success carries
            // null Data, the delete still runs and the save returns early, leaving the session
            // empty.
            if (maxID == 0 && ret.Ret == (int)RetCode.SUCC)
            {
                //如果是第一页消息，则本地进行更新
                DeleteInfoListLocal(companyID, rvRoleID);
                SaveInfoListLocal(ret.Data, companyID, rvRoleID);
            }
            return ret;
        }

        /// <summary>
        /// 推送消息之后，客户端产生同步动作，调用本方法进行服务器端同步
        /// </summary>
        /// <param name="infoPushMsgs">消息推送队列</param>
        /// <returns>返回消息推送队列整个封装结果</returns>
        public async Task<APITResult<List<Info>>> GetInfoListByInfoIDListAsync(List<InfoPushMsg> infoPushMsgs)
        {
            // One endpoint serves every chunk; the IDs travel in the POST body.
            string path = string.Format("/Info/GetInfoListByInfoIDList");
            // Starts as a server-error result with an empty list, so an empty infoPushMsgs list,
            // which makes no request, returns this default. The list is read without a null check,
            // so a null argument throws at the Count below.
            APITResult<List<Info>> retResult = new APITResult<List<Info>>((int)RetCode.SVR_ERR, 0, "批量获取信息失败",
                new List<Info>(), "");

            //因为发送队列可能非常大，因此进行分部发送
            //由于批量注册可能会发生时间过长而超时的问题，因此将数据分片处理
            //每次只处理一定数目的id号
            List<Info> tempList = new List<Info>();
            // Chunk size for each POST.
            int fenWeiSize = 40;
            int totalCnt = infoPushMsgs.Count;
            // Ceiling division. Example: 95 messages with chunk size 40 give 95/40 = 2 with
            // remainder, so 3 pages; 80 messages give exactly 2.
            int totalPageCnt = totalCnt % fenWeiSize == 0 ? totalCnt / fenWeiSize : totalCnt / fenWeiSize + 1;
            //对应信息数组的起始下标
            for (int iPageIndex = 1; iPageIndex <= totalPageCnt; iPageIndex++)
            {
                //本次处理的消息集合起点
                int startIndex = fenWeiSize * (iPageIndex - 1);
                //本次处理的消息集合记录数
                int recordCnt = (totalCnt - startIndex) > fenWeiSize ? fenWeiSize : (totalCnt - startIndex);

                //请求体Json 
                string requestBodyJson =
                    JsonHelper.GetJson(infoPushMsgs.GetRange(startIndex, recordCnt));

                //从服务器获取响应
                string respJson = await new HttpProc().PostAsync(path, requestBodyJson, AppData.Main.UserToken.Token);

                APITResult<List<Info>> ret = JsonHelper.ParseFromJson<APITResult<List<Info>>>(respJson);

                //如果为accesstoken过期或者非法，则主动执行退出操作
                if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
                {
                    UserBL.GetInstance().SetAccessTokenDenied();
                }
                if (ret.Ret == (int)RetCode.SUCC)
                {
                    if (ret.Data != null && ret.Data.Count > 0)
                    {
                        // Results are accumulated across chunks in request order.
                        tempList = tempList.Concat(ret.Data).ToList();
                    }
                    // retResult takes the latest chunk's Ret and messages, then its Data is
                    // replaced by everything gathered so far.
                    retResult = ret;
                    retResult.Data = tempList;
                }
                else
                {
                    // Any failed chunk, token expiry included, aborts the whole batch with its
                    // message, and data from earlier chunks is discarded. Example: for 95
                    // messages, the first is at index 0 and the pages start at 0, 40 and 80,
                    // holding 40, 40 and 15 messages.
                    throw new JG.AppCore.OperationException(ret.Msg);
                }
            }

            //解析
            if (retResult.Ret == (int)RetCode.SUCC && retResult.Data != null && retResult.Data.Count > 0)
            {
                // This block runs only when at least one message came back; when every chunk
                // returns nothing, no local row is deleted and no session is touched.
                ContentBL.ParseInfoContentList(retResult.Data);

                UserInfoBL.GetInstance().UpdateUserInfo(retResult.Data);

                //获取本地保存的消息队列和从网络上获取的消息是否一致
                //如果有本地的消息在网络消息中不一致，则说明本队列中的消息在服务器端已经删除了
                List<string> roleList = new List<string>();

                // Builds the distinct "CID_RID" session keys in first-seen order. Example: pushes
                // for (5,9), (5,9) and (5,12) give ["5_9", "5_12"].
                foreach (InfoPushMsg item in infoPushMsgs)
                {
                    //记录本地保存的session的关键字
                    if (roleList.FindIndex(n => n.Equals(item.CID.ToString() + "_" + item.RID.ToString())) < 0)
                    {
                        roleList.Add(item.CID.ToString() + "_" + item.RID.ToString());
                    }
                }

                if (infoPushMsgs != null && infoPushMsgs.Count > 0)
                {
                    // Deletions are checked only when the returned count differs from the pushed
                    // count. Example: 3 pushed and 2 returned means the pushed message with no
                    // matching company, role and InfoID in the reply is deleted locally and a
                    // Delete event is raised.
                    if (retResult.Data == null || retResult.Data.Count != infoPushMsgs.Count)
                    {
                        foreach (InfoPushMsg item in infoPushMsgs)
                        {
                            //如果在网络上找不到推送的消息，那么需要在本地删除这条消息，同时触发信息删除事件 
                            if (retResult.Data.FindIndex(n => n.CompanyID == item.CID && n.RvRoleID == item.RID
                                && n.InfoID == item.InfoID) < 0)
                            {
                                DeleteInfoLocal(item.InfoID);
                                //触发信息删除操作
                                if (OnInfoChanged != null)
                                {
                                    OnInfoChanged(this,
                                        new InfoChangedEventArgs(item.CID, item.InfoID, null, InfoChangeType.Info, item.InfoID,
                                            DBState.Delete, DBState.Insert));
                                }
                            }
                        }
                    }
                }

                //遍历每个本地session，看一下哪些session需要更新
                foreach (string iKey in roleList)
                {
                    //找到本次session所有的信息
                    List<Info> sdList = retResult.Data.FindAll(n => iKey.Equals(n.CompanyID.ToString()
                        + "_" + n.RvRoleID.ToString()));
                    //遍历这个session的每个信息
                    if (sdList != null && sdList.Count > 0)
                    {
                        // Each returned message for this session is saved with its own RvRoleID
                        // from the server.
                        foreach (Info item in sdList)
                        {
                            // Read before the save so the event can say Insert for a new row and
                            // Update for an existing one.
                            Info tempInfo = GetInfoLocal(item.CompanyID, item.RvRoleID, item.InfoID);
                            // saveEvent false suppresses the directory event per message; a single
                            // directory update for the whole session follows the loop.
                            SaveInfoLocal(item, item.RvRoleID,false);
                          
                            //触发信息改变集合的事件
                            if (OnInfoChanged != null)
                            {
                                OnInfoChanged(this,
                                    new InfoChangedEventArgs(item.CompanyID, item.InfoID, item, InfoChangeType.Info, item.InfoID,
                                        (tempInfo == null) ? DBState.Insert : DBState.Update, DBState.Insert));

                            }
                        }
                        // One update per session using the first message's keys; all messages in
                        // sdList share them because they matched the same key.
                        PBBL.GetInstance().UpdateSessionDirectory(sdList[0].CompanyID, sdList[0].RvRoleID, DateTime.UtcNow, null, null, false);
                        // Adds the number of messages received for this session to its unread
                        // count; the count is cast to short.
                        UnReadCountBL.GetInstance().AddSDUnReadCount(sdList[0].CompanyID, sdList[0].RvRoleID, (short)sdList.Count);
                    }
                    else//如果在服务器上没有找到对应的信息，则只更新对应的session信息
                    {
                        // A session whose pushed messages all vanished on the server still gets
                        // its directory refreshed, with the event enabled; Find succeeds because
                        // every key was built from infoPushMsgs.
                        InfoPushMsg pushMsg = infoPushMsgs.Find(n => iKey.Equals(n.CID.ToString() + "_" + n.RID.ToString()));
                        PBBL.GetInstance().UpdateSessionDirectory(pushMsg.CID, pushMsg.RID, DateTime.UtcNow, null, null, true);
                    }
                }
            }

            return retResult;
        }

        /// <summary>
        /// 获取接收到的信息列表（本地化）
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="rvRoleID"></param>
        /// <returns></returns>
        public List<Info> GetInfoListByReceiverLocal(long companyID, long rvRoleID)
        {
            // Returns the 20 newest messages by InfoID for this company and receiving role,
            // skipping rows whose Content is NULL; rows with an empty string pass the filter. The
            // list is never null.
            lock (DB.LockObject)
            {
                //查询有内容的消息，有些只含有消息ID，没有内容的消息可以认为是无用的
                List<Info> retList = DB.Main.Query<Info>("select * from Info where CompanyID = ? and RvRoleID = ? and Content is not null" +
                    " order by InfoID desc limit 0,?",
                    companyID, rvRoleID, 20).ToList();
                if (retList == null)
                    retList = new List<Info>();

                ContentBL.ParseInfoContentList(retList);
                return retList;
            }
        }

        /// <summary>
        /// 获取发送的消息列表（本地化）
        /// </summary>
        /// <param name="companyID">本消息列表对应的单位</param>
        /// <param name="senderRoleID">本消息列表对应的发送角色ID</param>
        /// <returns>发送的信息列表（本地化）</returns>
        public List<Info> GetInfoListBySenderLocal(long companyID, long senderRoleID)
        {
            // Unlike the receiver query, there is no row limit here; every stored message sent by
            // this role in the company is returned, newest first.
            lock (DB.LockObject)
            {
                //查询有内容的消息，有些只含有消息ID，没有内容的消息可以认为是无用的
                List<Info> retList = DB.Main.Query<Info>("select * from Info where CompanyID = ? and SendRoleID = ? and Content is not null order by InfoID desc",
                companyID, senderRoleID).ToList();
                if (retList == null)
                    retList = new List<Info>();

                ContentBL.ParseInfoContentList(retList);
                return retList;
            }
        }

        /// <summary>
        /// 获取某角色的指定信息（本地化）
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="rvRoleID"></param>
        /// <param name="infoID"></param>
        /// <returns></returns>
        public Info GetInfoLocal(long companyID, long rvRoleID, long infoID)
        {
            // Returns null when no row matches company, role and InfoID, and that null reaches
            // ParseInfoContent before being returned.
            lock (DB.LockObject)
            {
                Info info = DB.Main.Query<Info>("select * from Info where CompanyID = ? and RvRoleID = ? and InfoID = ?",
                                companyID, rvRoleID, infoID).FirstOrDefault();

                ContentBL.ParseInfoContent(info);

                return info;
            }
        }

        /// <summary>
        /// 新建消息
        /// </summary>
        /// <param name="info">消息</param>
        /// <returns></returns>
        private async Task<APITResult<Info>> AddInfoAsync(Info info)
        {
            // Path has no query string; the token goes to PostAsync and the message goes in the
            // body built by ContentBL.
            string path = "/Info/AddInfo";

            //请求体Json 
            string requestBodyJson = ContentBL.GetJsonFromInfoBeforeSend(info);

            //从服务器获取响应
            string respJson = await new HttpProc().PostAsync(path, requestBodyJson, AppData.Main.UserToken.Token);

            APITResult<Info> ret = JsonHelper.ParseFromJson<APITResult<Info>>(respJson);

            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (ret.Ret == (int)RetCode.SUCC)
            {
                // The server reply gets the caller's Guid back, so the sent message can be matched
                // to the Info created by CreateNewInfo.
                ret.Data.Guid = info.Guid;
                ContentBL.ParseInfoContent(ret.Data);
                //没有必要保存消息到本地数据库，当业务端收到推消息的时候从服务端拉取即可
                //去掉本地草稿箱信息
                PBBL.GetInstance().DeleteInfoFromDraft(info);
            }
            // Callers get the server's Info, not the one passed in; the local Info table is not
            // written here.
            return ret;
        }

        /// <summary>
        /// 删除情报，删除本人发送的情报
        /// </summary>
        /// <param name="companyID">单位ID</param>
        /// <param name="infoID">情报ID</param>
        /// <returns>删除成功标记</returns>
        public async Task<APIResult> DelInfoAsync(long companyID, long infoID)
        {
            // The token is not in the path; PostAsync receives it, and the body is empty.
            string path = string.Format("/Info/DelInfo?companyID={0}&infoID={1}",
                companyID, infoID);
            //请求体，为空
            string requestBodyJson = string.Empty;

            //从服务器获取响应
            string respJson = await new HttpProc().PostAsync(path, requestBodyJson, AppData.Main.UserToken.Token);

            APIResult ret = JsonHelper.ParseFromJson<APIResult>(respJson);
            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (ret.Ret == (int)RetCode.SUCC)
            {
                // On success the message is removed for every role locally, with its comments, and
                // listeners get a Delete event carrying no Info object.
                this.DeleteInfoLocal(infoID);
                //触发信息集合改变的事件
                if (OnInfoChanged != null)
                {
                    OnInfoChanged(this,
                        new InfoChangedEventArgs(companyID, infoID, null, InfoChangeType.Info, infoID, DBState.Delete, DBState.Insert));
                }
            }
            return ret;
        }

        /// <summary>
        /// 创建一个新的信息对象
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="infoTypeID"></param>
        /// <param name="sendRoleID"></param>
        /// <param name="subjectName"> 如果主题不为空，那么会拼接到内容部分，以便于进一步搜索 </param>
        /// <returns></returns>
        public Info CreateNewInfo(long companyID, short infoTypeID, long sendRoleID, string subjectName="")
        {
            // Builds an unsent message in memory only; nothing is stored or sent here.
            Info info = new Info();
            info.InfoTypeID = infoTypeID;
            InfoType infoType = this.GetInfoTypeLocal(infoTypeID);
            if (infoType != null)
            {
                info.InfoTypeName = infoType.InfoTypeName;
            }
            // A null or empty subject becomes "", any other subject is trimmed.
            info.SubjectName = string.IsNullOrEmpty(subjectName)?"":subjectName.Trim();
            info.SendDate = DateTime.UtcNow;
            info.IsAllowComment = true;
            info.SendUserID = AppData.Main.CurrUser.UserID;
            info.SendRoleID = sendRoleID;
            // When no matching role is found, SendRoleTypeID keeps its default;
            // CheckInfoBeforeSend tries the lookup again when the value is zero.
            Role role = RoleBL.GetInstance().GetUserRoleByRoldId(companyID, sendRoleID);
            if (role != null)
            {
                info.SendRoleTypeID = role.RoleTypeID;
            }
            info.CompanyID = companyID;
            info.ContentType = ContentType.Info;
            info.InfoContent = new InfoContent();
            // A fresh Guid per call; AddInfoAsync copies it onto the server's reply.
            info.Guid = Guid.NewGuid().ToString();
            return info;
        }

        /// <summary>
        /// 检查要发送的布告
        /// </summary>
        /// <param name="info"></param>
        public void CheckInfoBeforeSend(Info info)
        {
            // Checks run in this order, and the first failure throws OperationException with its
            // message.
            if (string.IsNullOrEmpty(info.InfoContent.Desc))
            {
                throw new JG.AppCore.OperationException("必须填写消息正文");
            }

            // Receivers must be filled in by the caller, because CreateNewInfo leaves the list
            // unset.
            if (info.InfoReceiveList == null || info.InfoReceiveList.Count == 0)
            {
                throw new JG.AppCore.OperationException("没有选择发送对象");
            }

            string descString = info.InfoContent.Desc;//desc是用户输入的实际内容
            // The 500-character limit is measured before the subject prefix is added, so a
            // 498-character body with subject "ab" passes and then becomes 502 characters.
            if (descString.Length > 500)
            {
                throw new JG.AppCore.OperationException("正文内容超过最大长度" + 500);
            }

            //确定发送角色的角色类型
            if (info.SendRoleTypeID == 0)
            {
                //确定发送角色的角色类型
                Role fRole = RoleBL.GetInstance().GetUserRoleByRoldId(info.CompanyID, info.SendRoleID);
                if (fRole != null)
                {
                    info.SendRoleTypeID = fRole.RoleTypeID;
                }
            }

            //正文中添加主题
            if (!string.IsNullOrEmpty(info.SubjectName))
            {
                //保存主题
                this.SaveInfoSubject(info.SubjectName.Trim());
                // IndexOf returns 0 only when the body already starts with "[subject]", so running
                // the check twice does not add the prefix twice; a subject found later in the text
                // or not at all still gets prepended.
                if (info.InfoContent.Desc.IndexOf("[" + info.SubjectName.Trim() + "]") != 0)
                {
                    //拼接主题头
                    info.InfoContent.Desc = "[" + info.SubjectName.Trim() + "]" + info.InfoContent.Desc;
                }
            }
        }

        /// <summary>
        /// 重置Info（不发送也不保存草稿）
        /// </summary>
        public void ResetInfo()
        {
            lock (DB.LockObject)
            {
                // Drops every Info row with NULL Content, for all companies and roles, in one
                // statement.
                DB.Main.Execute("delete from Info Where Content is null");
            }
        }

        /// <summary>
        /// 保存近期使用过的消息主题
        /// </summary>
        /// <param name="subjectName">被保存的主题名称</param>
        public void SaveInfoSubject(string subjectName)
        {
            // Null, empty and whitespace-only subjects are ignored; the stored name is the trimmed
            // text.
            if (string.IsNullOrEmpty(subjectName)) return;
            string tempStr = subjectName.Trim();
            if (string.IsNullOrEmpty(tempStr)) return;

            lock (DB.LockObject)
            {
                // Every stored subject is read, because the match below is done in code rather
                // than in SQL.
                List<InfoSubject> subjectList = DB.Main.Query<InfoSubject>("select * from InfoSubject order by UpdateDate desc").ToList();
                if (subjectList == null || subjectList.Count == 0)//如果没有，则创建
                {
                    InfoSubject subject = new InfoSubject();
                    subject.SubjectName = tempStr;
                    subject.UpdateDate = DateTime.UtcNow;
                    DB.Main.Insert(subject);
                }
                else//有
                {
                    bool isExisted = false;
                    foreach (InfoSubject item in subjectList)
                    {
                        // Matching is exact and case-sensitive; each matching row gets a fresh
                        // UpdateDate, which moves it to the top of GetInfoSubjectListLocal.
                        if (item.SubjectName.Equals(tempStr))
                        {
                            item.UpdateDate = DateTime.UtcNow;
                            DB.Main.Update(item);
                            isExisted = true;
                        }
                    }

                    //如果本数据不存在，则插入一条
                    if (!isExisted)
                    {
                        // Inserted only when no stored subject equals the trimmed text, so
                        // repeated use refreshes the date instead of adding rows.
                        InfoSubject subject = new InfoSubject();
                        subject.SubjectName = tempStr;
                        subject.UpdateDate = DateTime.UtcNow;
                        DB.Main.Insert(subject);
                    }
                }
            }
        }

        /// <summary>
        /// 获取本地保存的主题列表
        /// </summary>
        /// <returns></returns>
        public List<InfoSubject> GetInfoSubjectListLocal()
        {
            lock (DB.LockObject)
            {
                // Most recently used subjects come first, by UpdateDate.
                return DB.Main.Query<InfoSubject>("select * from InfoSubject order by UpdateDate desc").ToList();
            }
        }

        /// <summary>
        /// 使得某条主题记录失效
        /// </summary>
        /// <param name="id"></param>
        public void DeleteInfoSubjectLocal(int id)
        {
            lock (DB.LockObject)
            {
                // Removes a subject by the row's id column.
                DB.Main.Execute("delete from InfoSubject where id = ?", id);
            }
        }

        /// <summary>
        /// 使得某条主题记录失效
        /// </summary>
        /// <param name="subjectName"></param>
        public void DeleteInfoSubjectLocal(string subjectName)
        {
            lock (DB.LockObject)
            {
                // The name must match exactly; SaveInfoSubject stores trimmed names, so callers
                // should pass a trimmed name.
                DB.Main.Execute("delete from InfoSubject where SubjectName = ?", subjectName);
            }
        }

        /// <summary>
        /// 发送布告（支持附件和图片）
        /// </summary>
        /// <param name="info">待发送的布告</param>
        /// <param name="fileCompressProcess">文件压缩类</param>
        /// <param name="autoSaveAfterSend">发送成功之后是否自动保存数据到数据库，由于发布之前需要保存草稿，为了防止优先生成的草稿和
        /// 保存之后产生的双份数据，这里特地加入一个开关，true:自动保存数据到info，false：不自动保存，这份情况下，只能通过
        /// 事件通知来告知其它组件数据已经发出去了</param>
        /// <returns></returns>
        public async Task<APITResult<Info>> SendInfoWithAttachment(Info info, IFileCompressProcess fileCompressProcess, bool autoSaveAfterSend)
        {
            // The draft is saved with state Sending before any upload, so the message is visible
            // as pending even if the process stops midway.
            try
            {
                //强行设定发送状态为发送中
                PBBL.GetInstance().SaveInfoToDraft(info, SendState.Sending);
                //先发送图片内容，再发送内容信息
                APITResult<Info> retpicRet = await SendInfo_Image(info, fileCompressProcess);

                //如果图片或者附件发送成功之后，则发送其它信息
                if (retpicRet.Ret != (int)RetCode.SUCC)
                {
                    // A failed image upload aborts the send by throwing, which lands in the catch
                    // below.
                    throw new JG.AppCore.OperationException(retpicRet.Msg);
                }

                //发送成功之后，新增一条本地信息，这应该是一个统一的方法
                //从服务器获取响应
                APITResult<Info> addInfoResult = await InfoBL.GetInstance().AddInfoAsync(info);

                //发送失败，则展示草稿箱消息，发送成功之后不删除消息，否则画面不流畅
                if (addInfoResult.Ret == (int)RetCode.SUCC)
                {
                    //保存到本地,发送消息之后会修改到数据库中，因此需要重新下载并保存新的消息
                    if (autoSaveAfterSend)
                    {
                        // Stored with the sender's role as the receiving role, which matches how
                        // SaveInfoLocal keys rows; with autoSaveAfterSend false, listeners learn
                        // of the send only through the event below.
                        this.SaveInfoLocal(addInfoResult.Data, info.SendRoleID);
                    }
                    //触发信息改变的事件
                    if (OnInfoChanged != null && addInfoResult.Data != null)
                    {
                        // Reported as Update rather than Insert, since the message already existed
                        // as a draft.
                        OnInfoChanged(this,
                            new InfoChangedEventArgs(addInfoResult.Data.CompanyID, addInfoResult.Data.InfoID, addInfoResult.Data,
                                InfoChangeType.Info,
                                addInfoResult.Data.InfoID, DBState.Update, DBState.Insert));
                    }
                }
                else
                {
                    throw new JG.AppCore.OperationException(addInfoResult.Msg);
                }

                return addInfoResult;
            }
            catch (Exception e)
            {
                //标记为发送失败状态
                PBBL.GetInstance().SaveInfoToDraft(info, SendState.Fail);
                //更新SD信息为发送失败
                PBBL.GetInstance().UpdateSessionDirectory(info.CompanyID, info.SendRoleID, info.SendDate, info.InfoContent.Desc, "[失败]");

                // Any exception, from uploads, the network or the checks above, leaves the draft
                // in state Fail and the session marked with the failure tag before it is rethrown
                // to the caller.
                throw e;
            }

        }

        /// <summary>
        /// 先发送消息中的图片
        /// </summary>
        /// <param name="info">待发送的消息</param>
        /// <param name="fileCompressProcess">文件压缩类</param>
        /// <returns></returns>
        private async Task<APITResult<Info>> SendInfo_Image(Info info, IFileCompressProcess fileCompressProcess)
        {
            // Starts as success carrying the same info, so a message with no images passes
            // straight through.
            APITResult<Info> retpicRet = new APITResult<Info>((int)RetCode.SUCC, 0, "", info, "");
            string localimageUrl = "";
            if (info != null && info.InfoContent != null && info.InfoContent.ImageList != null && info.InfoContent.ImageList.Count > 0)
            {
                foreach (ImageContent iImage in info.InfoContent.ImageList)
                {
                    // Images that already have ThumbImg were uploaded earlier, so a retry after a
                    // partial failure uploads only the rest.
                    if (!string.IsNullOrEmpty(iImage.ThumbImg)) continue;

                    // Images with no local file are skipped rather than treated as failures.
                    if (string.IsNullOrEmpty(iImage.LocalUrl)) continue;

                    localimageUrl = iImage.LocalUrl;

                    Attachment attachment = new Attachment();
                    attachment.AttachmentType = AttachmentTypeEnum.Picture;
                    // ResizeMode is 1 for the compression call and is switched to 2 before the
                    // upload.
                    attachment.ResizeMode = 1;
                    using (Stream fileStream = fileCompressProcess.GetImageCompressStream(localimageUrl, attachment))
                    {
                        //上传不成功则直接退出
                        if (fileStream == null)
                        {
                            // A null stream from the compressor ends the whole send with
                            // UPLOAD_FILE_FAIL; images after this one are not tried.
                            retpicRet = new APITResult<Info>((int)RetCode.UPLOAD_FILE_FAIL, 0, "上传图片失败", info, "");
                            return retpicRet;
                        }

                        #region 上传原图
                        // The stream is disposed at the end of this using block, after the upload
                        // has finished.
                        attachment.ResizeMode = 2;//原图

                        APITResult<Attachment> retRet = await AttachmentBL.GetInstance().UploadAttachmentAsync(fileStream,
                        localimageUrl, attachment, AppData.Main.UserToken.Token);

                        //上传不成功则直接退出
                        if (retRet.Ret == (int)RetCode.SUCC)
                        {
                            //这个时候需要马上创建草稿箱的消息
                            iImage.ThumbImg = retRet.Data.AttachmentUrl;
                            // Each successful upload saves the draft at once, so the new ThumbImg
                            // survives even if a later image or the post fails; state Fail is used
                            // because the send is not finished.
                            PBBL.GetInstance().SaveInfoToDraft(info, SendState.Fail);
                        }
                        else
                        {
                            retpicRet = new APITResult<Info>(retRet.Ret.Value, retRet.ErrCode, retRet.Msg, info, "");
                            return retpicRet;
                        }
                        #endregion
                    }
                }//end of for
            }
            return retpicRet;
        }

        /// <summary>
        /// 新建某信息对应的评论
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="infoID"></param>
        /// <param name="replyCommentID"></param>
        /// <param name="sendRoleID"></param>
        /// <returns></returns>
        public InfoComment CreateNewInfoComment(long companyID, long infoID, long replyCommentID,
            long sendRoleID, string replySendRoleName)
        {
            // Builds an unsent comment in memory with the current user and time; nothing is stored
            // or sent.
            InfoComment ret = new InfoComment();
            ret.CompanyID = companyID;
            ret.InfoID = infoID;
            ret.ReplyCommentID = replyCommentID;
            ret.SendUserID = AppData.Main.CurrUser.UserID;
            ret.SendRoleID = sendRoleID;
            ret.SendDate = DateTime.UtcNow;
            ret.InfoCmtContent = new InfoCmtContent();
            ret.ContentType = ContentType.InfoCmt;
            // A null reply name becomes an empty string so later code can read it without a null
            // check.
            ret.ReplySendRoleName = replySendRoleName != null ? replySendRoleName : "";

            // Role name and type are filled only when the role is found; otherwise they keep their
            // defaults.
            Role role = RoleBL.GetInstance().GetUserRoleByRoldId(companyID, sendRoleID);
            if (role != null)
            {
                ret.SendRoleName = role.RoleName;
                ret.SendRoleTypeID = role.RoleTypeID;
            }
            return ret;
        }

        /// <summary>
        /// 保存信息评论列表（本地化）
        /// </summary>
        /// <param name="infoCommentList"></param>
        /// <param name="infoID"></param>
        /// <param name="gType"></param>
        private void SaveInfoCommentListLocal(List<InfoComment> infoCommentList, long infoID, InfoCmtGType gType)
        {
            // Upsert per comment keyed on InfoID, GType and InfoCommentID; a null or empty list
            // returns at once.
            if (infoCommentList == null || infoCommentList.Count <= 0) return;

            lock (DB.LockObject)
            {
                foreach (InfoComment iInfoComment in infoCommentList)
                {
                    //存在则更新本条信息
                    InfoComment dbInfoComment = DB.Main.Query<InfoComment>("select * from InfoComment where InfoID = ? and GType = ? and InfoCommentID = ?",
                            infoID, gType, iInfoComment.InfoCommentID).FirstOrDefault();
                    if (dbInfoComment != null)
                    {
                        // Taking over the stored row's ID lets Update replace that row instead of
                        // adding a second one.
                        iInfoComment.ID = dbInfoComment.ID;
                        iInfoComment.GType = gType;
                        DB.Main.Update(iInfoComment);
                    }
                    else
                    {
                        iInfoComment.GType = gType;
                        DB.Main.Insert(iInfoComment);
                    }
                }
            }
        }
        /// <summary>
        /// 保存信息评论列表（本地化）
        /// </summary>
        /// <param name="infoCommentList"></param>
        /// <param name="rvRoleID">消息接收角色ID</param>
        /// <param name="gType">评论类型</param>
        private void SaveSenderCommentListLocal(List<InfoComment> infoCommentList, long rvRoleID, InfoCmtGType gType)
        {
            // Same upsert as SaveInfoCommentListLocal, but keyed on RvRoleID instead of InfoID.
            if (infoCommentList == null || infoCommentList.Count <= 0) return;

            lock (DB.LockObject)
            {
                foreach (InfoComment iInfoComment in infoCommentList)
                {
                    //存在则更新本条信息
                    InfoComment dbInfoComment = DB.Main.Query<InfoComment>("select * from InfoComment where RvRoleID = ? and GType = ? and InfoCommentID = ?",
                            rvRoleID, gType, iInfoComment.InfoCommentID).FirstOrDefault();
                    // GType is set from the argument in both branches, so stored rows carry the
                    // requested type even if the server object held another.
                    if (dbInfoComment != null)
                    {
                        iInfoComment.ID = dbInfoComment.ID;
                        iInfoComment.GType = gType;
                        DB.Main.Update(iInfoComment);
                    }
                    else
                    {
                        iInfoComment.GType = gType;
                        DB.Main.Insert(iInfoComment);
                    }
                }
            }
        }

        /// <summary>
        /// 获取某个信息的评论列表（本地化）
        /// </summary>
        /// <param name="infoID"></param>
        /// <param name="infoCmtGType"></param>
        /// <returns></returns>
        public List<InfoComment> GetInfoCommentListLocal(long infoID, InfoCmtGType infoCmtGType)
        {
            lock (DB.LockObject)
            {
                // Comments for one message and type, newest first by InfoCommentID, never returned
                // as null.
                List<InfoComment> ret = DB.Main.Query<InfoComment>("select * from InfoComment where InfoID = ? and GType = ? order by InfoCommentID desc",
                        infoID, infoCmtGType).ToList();
                if (ret == null) ret = new List<InfoComment>();

                ContentBL.ParseInfoCmtContentList(ret);

                return ret;
            }
        }

        /// <summary>
        /// 从网络获取某信息对应的评论
        /// </summary>
        /// <param name="companyID">组织ID</param>
        /// <param name="infoID">信息ID</param>
        /// <param name="maxID"></param>
        /// <param name="recordCount">每次获取记录数,缺省为20</param>
        /// <returns></returns>
        public async Task<APITResult<List<InfoComment>>> GetCommentListByInfoAsync(long companyID, long infoID,
            long maxID, int recordCount = 20)
        {
            // recordCount defaults to 20 per page; maxID drives paging, and results are not stored
            // locally.
            string path = string.Format("/Info/GetCommentListByInfo?AccessToken={0}&companyID={1}&infoID={2}&maxID={3}&recordCount={4}",
                AppData.Main.UserToken.Token, companyID, infoID, maxID, recordCount);

            //从服务器获取响应
            string respJson = await new HttpProc().GetAsync(path);

            APITResult<List<InfoComment>> ret = JsonHelper.ParseFromJson<APITResult<List<InfoComment>>>(respJson);

            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (ret.Ret == (int)RetCode.SUCC)
            {
                //信息评论内容解析
                ContentBL.ParseInfoCmtContentList(ret.Data);

                UserInfoBL.GetInstance().UpdateUserInfo(ret.Data);

            }
            return ret;
        }

        /// <summary>
        /// 获取信息接收者的评论列表
        /// </summary>
        /// <returns></returns>
        public async Task<APITResult<List<InfoComment>>> GetCommentListByReceiverAsync(long companyID, long rvRoleID,
            long maxID)
        {
            // Comments on messages received by this role; parsed and user info refreshed, nothing
            // stored.
            string path = string.Format("/Info/GetCommentListByReceiver?AccessToken={0}&companyID={1}&rvRoleID={2}&maxID={3}",
                AppData.Main.UserToken.Token, companyID, rvRoleID, maxID);

            //从服务器获取响应
            string respJson = await new HttpProc().GetAsync(path);

            APITResult<List<InfoComment>> ret = JsonHelper.ParseFromJson<APITResult<List<InfoComment>>>(respJson);

            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (ret.Ret == (int)RetCode.SUCC)
            {
                //信息评论内容解析
                ContentBL.ParseInfoCmtContentList(ret.Data);

                UserInfoBL.GetInstance().UpdateUserInfo(ret.Data);

            }
            return ret;
        }

        /// <summary>
        /// 同上，针对业务端保存信的信息
        /// </summary>
        /// <param name="rvUserID"></param>
        /// <param name="maxID"></param>
        /// <returns></returns>
        public async Task<APITResult<List<InfoComment>>> GetCommentListByReceiverUserAsync(long rvUserID,
            long maxID)
        {
            // Keyed by receiving user rather than company and role; parsed and user info
            // refreshed, nothing stored locally.
            string path = string.Format("/Info/GetCommentListByReceiverUser?AccessToken={0}&rvUserID={1}&maxID={2}",
                AppData.Main.UserToken.Token, rvUserID, maxID);

            //从服务器获取响应
            string respJson = await new HttpProc().GetAsync(path);

            APITResult<List<InfoComment>> ret = JsonHelper.ParseFromJson<APITResult<List<InfoComment>>>(respJson);

            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (ret.Ret == (int)RetCode.SUCC)
            {
                //信息评论内容解析
                ContentBL.ParseInfoCmtContentList(ret.Data);

                //信息评论以后端短信息为体，不单独保存在本地了，因为会导致大量附带某一条消息的评论表

                UserInfoBL.GetInstance().UpdateUserInfo(ret.Data);

            }
            return ret;
        }

        /// <summary>
        /// 删除评论
        /// </summary>
        /// <param name="companyID">单位ID</param>
        /// <param name="infoID">情报ID</param>
        /// <param name="infoCmtID">评论ID</param>
        /// <returns>情报ID</returns>
        public async Task<APITResult<int>> DelInfoCommentAsync(Info info, long companyID, long infoID, long infoCmtID)
        {
            string path = string.Format("/Info/DelInfoComment?companyID={0}&infoID={1}&infoCmtID={2}",
                companyID, infoID, infoCmtID);

            //请求体，为空
            string requestBodyJson = string.Empty;

            //从服务器获取响应
            string respJson = await new HttpProc().PostAsync(path, requestBodyJson, AppData.Main.UserToken.Token);

            // Data is an int that this method writes to InfoCommentCnt.
            APITResult<int> ret = JsonHelper.ParseFromJson<APITResult<int>>(respJson);
            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (ret.Ret == (int)RetCode.SUCC)
            {
                if (info != null)
                {
                    // Only the passed object gets the new count; stored Info rows keep their count
                    // until a later save.
                    info.InfoCommentCnt = ret.Data;
                }
                //触发信息集合改变的事件
                if (OnInfoChanged != null)
                {
                    // The info-level state is Update, while the comment state is Delete, and the
                    // removed comment's ID is the change ID.
                    OnInfoChanged(this,
                        new InfoChangedEventArgs(companyID, infoID, info,
                        InfoChangeType.Comment, infoCmtID, DBState.Update, DBState.Delete));
                }
            }
            return ret;
        }

        /// <summary>
        /// 添加评论
        /// </summary>
        /// <param name="info">情报对象</param>
        /// <param name="infoComment">评论对象</param>
        /// <returns>评论ID</returns>
        private async Task<APITResult<InfoComment>> AddInfoCommentAsync(Info info, InfoComment infoComment)
        {
            // No query string; the comment goes in the body built by ContentBL and the token goes
            // to PostAsync.
            string path = "/Info/AddInfoComment";

            //请求体Json 
            string requestBodyJson = ContentBL.GetJsonFromInfoComment(infoComment);

            //从服务器获取响应
            string respJson = await new HttpProc().PostAsync(path, requestBodyJson, AppData.Main.UserToken.Token);

            APITResult<InfoComment> ret = JsonHelper.ParseFromJson<APITResult<InfoComment>>(respJson);

            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (ret.Ret == (int)RetCode.SUCC && ret.Data != null)
            {
                ContentBL.ParseInfoCmtContent(ret.Data);

                // The parent's new comment count from the server is written to every stored copy
                // of the message, for all roles.
                this.SaveInfoCommentCntLocal(infoComment.InfoID, ret.Data.PInfoCmtCnt);
                if (info != null)
                {
                    info.InfoCommentCnt = ret.Data.PInfoCmtCnt;
                }
                //触发信息集合改变的事件
                if (OnInfoChanged != null)
                {
                    // Info-level state is Update and comment state is Insert; unlike the delete
                    // path, the change ID is the message ID.
                    OnInfoChanged(this,
                        new InfoChangedEventArgs(ret.Data.CompanyID, ret.Data.InfoID, info,
                        InfoChangeType.Comment, ret.Data.InfoID, DBState.Update, DBState.Insert));
                }
            }
            return ret;
        }
        /// <summary>
        /// 保存本地评论计数
        /// </summary>
        /// <param name="infoID"></param>
        /// <param name="infoCommentCnt"></param>
        private void SaveInfoCommentCntLocal(long infoID, int infoCommentCnt)
        {
            // An InfoID of zero is skipped, so new comments on an unsaved message do not update
            // stored rows.
            if (infoID == 0) return;
            lock (DB.LockObject)
            {
                // Every row with this InfoID is updated, one per role that stored the message.
                List<Info> dbList = DB.Main.Query<Info>("select * from Info where InfoID = ?", infoID).ToList();
                if (dbList != null && dbList.Count > 0)
                {
                    foreach (Info iInfo in dbList)
                    {
                        iInfo.InfoCommentCnt = infoCommentCnt;
                        DB.Main.Update(iInfo);
                    }
                }
            }
        }
        /// <summary>
        /// 评论检查
        /// </summary>
        /// <param name="infoCmt"></param>
        public void CheckInfoCommentBeforeSend(InfoComment infoCmt)
        {
            // The trimmed text must be at least 2 characters: "a " trims to "a" and throws, while
            // "ok" passes; the stored text itself is not trimmed.
            if (string.IsNullOrEmpty(infoCmt.InfoCmtContent.Desc)
                || infoCmt.InfoCmtContent.Desc.Trim().Length < 2)
            {
                throw new JG.AppCore.OperationException("输入的内容太少");
            }
        }

        /// <summary>
        /// 发送评论（支持附件和图片）
        /// </summary>
        /// <param name="info">评论隶属的信息</param>
        /// <param name="infoComment">待发送的评论</param>
        /// <param name="fileCompressProcess">文件压缩类</param>
        /// <param name="autoSaveAfterSend">发送成功之后是否自动保存数据到数据库</param>
        /// <returns></returns>
        public async Task<APITResult<InfoComment>> SendInfoCommentWithAttachment(Info info, InfoComment infoComment,
            IFileCompressProcess fileCompressProcess, bool autoSaveAfterSend)
        {
            //先发送图片内容，再发送内容信息
            APITResult<InfoComment> retpicRet = await SendInfoComment_Image(infoComment, fileCompressProcess);
            // Upload failure is returned as a result, not thrown as in SendInfoWithAttachment, so
            // callers must check Ret.
            if (retpicRet.Ret != (int)RetCode.SUCC)
            {
                return retpicRet;
            }

            //从服务器获取响应
            APITResult<InfoComment> addCommentResult = await this.AddInfoCommentAsync(info, infoComment);

            // The comment is posted only after every pending image has an uploaded ThumbImg.
            return addCommentResult;
        }

        /// <summary>
        /// 发送评论的图片
        /// </summary>
        /// <param name="infoComment"></param>
        /// <param name="fileCompressProcess"></param>
        /// <returns></returns>
        private async Task<APITResult<InfoComment>> SendInfoComment_Image(InfoComment infoComment, IFileCompressProcess fileCompressProcess)
        {
            // Success by default with the same comment, so a comment with no images goes straight
            // to posting.
            APITResult<InfoComment> retpicRet = new APITResult<InfoComment>((int)RetCode.SUCC, 0, "", infoComment, "");
            string localimageUrl = "";
            if (infoComment != null && infoComment.InfoCmtContent != null && infoComment.InfoCmtContent.ImageList != null && infoComment.InfoCmtContent.ImageList.Count > 0)
            {
                foreach (ImageContent iImage in infoComment.InfoCmtContent.ImageList)
                {
                    // Already-uploaded and local-file-less images are skipped, the same rules as
                    // SendInfo_Image.
                    if (!string.IsNullOrEmpty(iImage.ThumbImg)) continue;
                    if (string.IsNullOrEmpty(iImage.LocalUrl)) continue;

                    localimageUrl = iImage.LocalUrl;

                    Attachment attachment = new Attachment();
                    attachment.AttachmentType = AttachmentTypeEnum.Picture;
                    attachment.ResizeMode = 1;
                    using (Stream fileStream = fileCompressProcess.GetImageCompressStream(localimageUrl, attachment))
                    {
                        //上传不成功则直接退出
                        if (fileStream == null)
                        {
                            retpicRet = new APITResult<InfoComment>((int)RetCode.UPLOAD_FILE_FAIL, 0, string.Format("上传图片失败:本地找不到图片{0}",localimageUrl), infoComment, "");
                            return retpicRet;
                        }

                        #region 上传原图
                        attachment.ResizeMode = 2;//原图
                        APITResult<Attachment> retRet = await AttachmentBL.GetInstance().UploadAttachmentAsync(fileStream,
                            localimageUrl, attachment, AppData.Main.UserToken.Token);

                        //上传不成功则直接退出
                        if (retRet.Ret == (int)RetCode.SUCC)
                        {
                            // Unlike SendInfo_Image, no draft is saved after each upload, so
                            // uploaded URLs live only on the in-memory comment.
                            iImage.ThumbImg = retRet.Data.AttachmentUrl;
                        }
                        else
                        {
                            retpicRet = new APITResult<InfoComment>(retRet.Ret.Value, retRet.ErrCode, retRet.Msg, infoComment, "");
                            return retpicRet;
                        }
                        #endregion

                    }
                }//end of for
            }
            return retpicRet;
        }

        /// <summary>
        /// 保存InfoFavorID（本地化）
        /// </summary>
        /// <param name="infoID"></param>
        /// <param name="infoFavorID"></param>
        /// <param name="infoFavorCnt"></param>
        private void SaveInfoFavorIDLocal(long infoID, long infoFavorID, int infoFavorCnt)
        {
            // Skips InfoID zero; otherwise every stored copy of the message gets the favor ID and
            // count.
            if (infoID == 0) return;
            lock (DB.LockObject)
            {
                List<Info> dbList = DB.Main.Query<Info>("select * from Info where InfoID = ?", infoID).ToList();
                if (dbList != null && dbList.Count > 0)
                {
                    foreach (Info iInfo in dbList)
                    {
                        // DelInfoFavorAsync passes 0 here to record that the current user no
                        // longer favors the message.
                        iInfo.MyInfoFavorID = infoFavorID;
                        iInfo.InfoFavorCnt = infoFavorCnt;
                        DB.Main.Update(iInfo);
                    }
                }
            }
        }

        /// <summary>
        /// 保存本地赞信息
        /// </summary>
        /// <param name="infoFavorList"></param>
        /// <param name="infoID"></param>
        private void SaveInfoFavorListLocal(List<InfoFavor> infoFavorList, long infoID)
        {
            if (infoFavorList == null || infoFavorList.Count <= 0) return;

            // The message's stored favors are cleared before the new list is inserted, so the
            // stored set is replaced rather than appended to.
            lock (DB.LockObject)
            {
                //对于赞信息的保存，因为其数据是追加的，因此应该先清空本地数据，然后插入新数据，不然会出现大量冗余
                //数据，而且还会在服务器端运行的时候插入大量赞钟进而影响性能，极端情况下服务器端生成的赞详情记录
                //数量接近服务器端记录的信息总数
                DB.Main.Execute("delete from InfoFavor where InfoID = ?", infoID);
                DB.Main.InsertAll(infoFavorList);

            }
        }

        /// <summary>
        /// 本地获取本信息对应的赞信息记录
        /// </summary>
        /// <param name="infoID"></param>
        /// <returns></returns>
        public List<InfoFavor> GetInfoFavorListLocal(long infoID)
        {
            lock (DB.LockObject)
            {
                // Favors for one message, newest first by InfoFavorID, never returned as null.
                List<InfoFavor> ret = DB.Main.Query<InfoFavor>("select * from InfoFavor where InfoID = ? order by InfoFavorID desc",
                    infoID).ToList();
                if (ret == null) ret = new List<InfoFavor>();
                return ret;
            }
        }

        /// <summary>
        /// 从服务器中获取某个信息对应的赞信息数据
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="infoID"></param>
        /// <param name="maxID"></param>
        /// <returns></returns>
        public async Task<APITResult<List<InfoFavor>>> GetInfoFavorListAsync(long companyID, long infoID, long maxID)
        {
            // Pages by maxID; only user info is refreshed, and the favors are not stored locally.
            string path = string.Format("/Info/GetInfoFavorList?AccessToken={0}&companyID={1}&infoID={2}&maxID={3}",
                AppData.Main.UserToken.Token, companyID, infoID, maxID);

            //从服务器获取响应
            string respJson = await new HttpProc().GetAsync(path);

            APITResult<List<InfoFavor>> ret = JsonHelper.ParseFromJson<APITResult<List<InfoFavor>>>(respJson);

            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (ret.Ret == (int)RetCode.SUCC)
            {
                //更新赞下对应的用户的人员信息
                UserInfoBL.GetInstance().UpdateUserInfo(ret.Data);
            }

            return ret;
        }

        /// <summary>
        /// 服务器添加赞
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="infoID"></param>
        /// <param name="roleID"></param>
        /// <param name="roleTypeID"></param>
        /// <returns></returns>
        public async Task<APITResult<InfoFavor>> AddInfoFavorAsync(Info info, long companyID, long infoID, long roleID, short roleTypeID)
        {
            // Role and role type travel in the query string; the body is empty.
            string path = string.Format("/Info/AddInfoFavor?companyID={0}&infoID={1}&roleID={2}&roleTypeID={3}"
                , companyID, infoID, roleID, roleTypeID);

            //请求体为空
            string requestBodyJson = string.Empty;

            //从服务器获取响应
            string respJson = await new HttpProc().PostAsync(path, requestBodyJson, AppData.Main.UserToken.Token);

            APITResult<InfoFavor> ret = JsonHelper.ParseFromJson<APITResult<InfoFavor>>(respJson);

            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            // Needs both success and Data, since the new favor ID and count come from Data.
            if (ret.Ret == (int)RetCode.SUCC && ret.Data != null)
            {
                //保存到本地评论列表
                this.SaveInfoFavorIDLocal(infoID, ret.Data.InfoFavorID, ret.Data.InfoFavorCnt);
                if (info != null)
                {
                    info.InfoFavorCnt = ret.Data.InfoFavorCnt;
                    info.MyInfoFavorID = ret.Data.InfoFavorID;
                }
                //触发信息集合改变的事件
                if (OnInfoChanged != null)
                {
                    // The change ID is the new InfoFavorID, with Update for the message and Insert
                    // for the favor.
                    OnInfoChanged(this,
                        new InfoChangedEventArgs(companyID, infoID, info,
                        InfoChangeType.InfoFavor, ret.Data.InfoFavorID, DBState.Update, DBState.Insert));
                }
            }
            return ret;
        }

        /// <summary>
        /// 删除本人发出的赞
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="infoID"></param>
        /// <param name="roleID"></param>
        /// <param name="infoFavorID"></param>
        /// <returns></returns>
        public async Task<APITResult<int>> DelInfoFavorAsync(Info info, long companyID, long infoID, long roleID, long infoFavorID)
        {
            // The server gets company, role and message only; infoFavorID is not sent and is used
            // only in the event below.
            string path = string.Format("/Info/DelInfoFavor?companyID={0}&roleID={1}&infoID={2}",
                companyID, roleID, infoID);

            //请求体，为空
            string requestBodyJson = string.Empty;

            //从服务器获取响应
            string respJson = await new HttpProc().PostAsync(path, requestBodyJson, AppData.Main.UserToken.Token);

            APITResult<int> ret = JsonHelper.ParseFromJson<APITResult<int>>(respJson);
            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (ret.Ret == (int)RetCode.SUCC)
            {
                // Data holds the new favor count; the favor ID 0 is written to every stored copy
                // of the message.
                this.SaveInfoFavorIDLocal(infoID, 0, ret.Data);
                if (info != null)
                {
                    info.MyInfoFavorID = 0;
                    info.InfoFavorCnt = ret.Data;
                }
                //触发信息集合改变的事件
                if (OnInfoChanged != null)
                {
                    // Listeners get the removed favor's ID with Update for the message and Delete
                    // for the favor.
                    OnInfoChanged(this,
                        new InfoChangedEventArgs(companyID, infoID, info,
                        InfoChangeType.InfoFavor, infoFavorID, DBState.Update, DBState.Delete));
                }
            }
            return ret;
        }

        /// <summary>
        /// 从服务器中获取某个信息对应的信息接收人记录（分页获取）
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="infoID"></param>
        /// <param name="pageSize"></param>
        /// <param name="pageIndex"></param>
        /// <returns></returns>
        public async Task<APITResult<List<InfoReceiveRole>>> GetInfoReceiveRoleListAsync(long companyID, long infoID,
            InfoReceiveStatusEnum receiveStatus, int pageSize, int pageIndex)
        {
            // receiveStatus is an enum, and string.Format writes it into the query by its name;
            // pageSize and pageIndex page the list.
            string path = string.Format("/Info/GetInfoReceiveRoleList?AccessToken={0}&companyID={1}&infoID={2}" +
                "&receiveStatus={3}&pageSize={4}&pageIndex={5}",
                AppData.Main.UserToken.Token, companyID, infoID, receiveStatus, pageSize, pageIndex);

            //从服务器获取响应
            string respJson = await new HttpProc().GetAsync(path);

            APITResult<List<InfoReceiveRole>> ret = JsonHelper.ParseFromJson<APITResult<List<InfoReceiveRole>>>(respJson);

            //如果为accesstoken过期或者非法，则主动执行退出操作
            if (ret.Ret == (int)RetCode.TOKEN_EXPIRED)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (ret.Ret == (int)RetCode.SUCC)
            {
                //更新相应用户的信息
                UserInfoBL.GetInstance().UpdateUserInfo(ret.Data);
            }

            return ret;
        }

        /// <summary>
        /// 保存本地接受信息记录，本来这个应该是进度数据的，上边上层方法抽象有误，先这么加着
        /// </summary>
        ///<param name="infoID">消息ID</param>
        ///<param name="receiveStatus">消息接收状态</param>
        ///<param name="infoReceiveRoleList">消息接收者</param>
        private void SaveInfoReceiveRoleListLocal(long infoID, InfoReceiveStatusEnum receiveStatus,
            List<InfoReceiveRole> infoReceiveRoleList)
        {
            if (infoReceiveRoleList == null || infoReceiveRoleList.Count <= 0) return;

            lock (DB.LockObject)
            {
                // Replaces the stored receivers of this message: old rows are deleted before the
                // new list is inserted, and an empty list returns before the delete.
                DB.Main.Execute("delete from InfoReceiveRole where InfoID = ?", infoID);
                DB.Main.InsertAll(infoReceiveRoleList);
            }
        }

        /// <summary>
        /// 本地获取某条信息对应的已收状态列表
        /// </summary>
        /// <param name="infoID">消息ID</param>
        /// <param name="receiveStatus">消息接收状态</param>
        /// <returns></returns>
        public List<InfoReceiveRole> GetInfoReceiveRoleListLocal(long infoID, InfoReceiveStatusEnum receiveStatus)
        {
            lock (DB.LockObject)
            {
                // The query filters on InfoID alone, returning every stored receiver of the
                // message, and never returns null.
                List<InfoReceiveRole> ret = DB.Main.Query<InfoReceiveRole>("select * from InfoReceiveRole where InfoID = ?",
                    infoID).ToList();
                if (ret == null) ret = new List<InfoReceiveRole>();
                return ret;
            }
        }
    }
}
