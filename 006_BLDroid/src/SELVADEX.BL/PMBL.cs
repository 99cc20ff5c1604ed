/*
 * Manages private-message sessions and messages for the current user, linking a remote HTTP API
 * with a local SQLite store guarded by DB.LockObject. Network methods build a URL that carries the
 * access token, parse the JSON reply into an APITResult and report an invalid token to UserBL. On
 * success they write the result locally, and local writes in turn refresh the session directory
 * through PBBL. Local reads return pages of up to 20 messages, ordered by SendDate or by PMOrder
 * depending on the boundary message's PMID. Sending uploads any voice, video or image attachment
 * first, then posts the message and saves it with a success or fail state. Saves, deletes and read
 * marks raise OnPMChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using JG.AppCore;
using System.IO;
using SQLite;

namespace SELVADEX.BL
{
    public class PMBL : BLBase
    {
        #region PMBL获取对象接口
        /// <summary>
        /// Shared instance, created lazily by GetInstance and kept for the life of the process.
        /// </summary>
        private static PMBL mPMBL;
        /// <summary>
        /// 获取PMBL的对象实例(单例模式)
        /// </summary>
        /// <returns></returns>
        public static PMBL GetInstance()
        {
            // The object is created only when none exists yet, and every later call returns the
            // same one. Handlers added to OnPMChanged therefore reach every caller that uses
            // GetInstance.
            if (mPMBL == null)
            {
                mPMBL = new PMBL();
            }
            return mPMBL;
        }
        #endregion PMBL获取对象接口

        #region PM改变事件
        /// <summary>
        /// PM发生的改变的事件处理委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public event EventHandler<PMChangedEventArgs> OnPMChanged;
        /// <summary>
        /// 触发PM改变的事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void SetOnPMChanged(object sender = null, PMChangedEventArgs args = null)
        {
            // Nothing is raised when there are no subscribers. Both arguments default to null, so
            // handlers must accept a null sender and null args.
            if (OnPMChanged != null)
            {
                OnPMChanged(sender, args);
            }
        }
        /// <summary>
        /// 得到对比id的位置
        /// </summary>
        /// <param name="lstData"></param>
        /// <param name="newPM"></param>
        /// <returns></returns>
        public int GetPMListIndex(IList<PM> lstData, PM newPM)
        {
            // Messages are matched by Guid rather than PMID, so a message saved locally before the
            // server assigned a PMID can still be found. The result is -1 when no entry has that
            // Guid, and the first match wins when Guids repeat.
            var guidList = lstData.Select(x => { return x.Guid; });
            return guidList.ToList().IndexOf(newPM.Guid);

        }
        #endregion PM改变事件

        #region 获取私信会话
        /// <summary>
        /// 根据私信ID获取私信
        /// </summary>
        /// <param name="pmsID"></param>
        /// <returns></returns>
        public async Task<PMSession> GetPMSessionByPMSIDLocalAsync(long pmsID, PMSType pmsType)
        {
            // The local copy is tried first, and the server is asked only when no PMSession row
            // exists. GetPMSessionAsync saves a successful reply locally, so the next call is
            // answered from the database.
            PMSession pms = GetPMSessionLocal(pmsID);

            if (pms == null)
            {
              var apiresult = await GetPMSessionAsync(pmsID, pmsType);
              // A Ret of 0 counts as success here. Any other code becomes an OperationException
              // carrying the server message. A success reply with null Data makes the method
              // return null.
              if (apiresult.Ret == 0)
              {
                pms = apiresult.Data;
              }
              else
              {
                throw new OperationException(apiresult.Message);
              }
            }

            return pms;
        }

        /// <summary>
        /// 获取和指定用户的私信会话信息
        /// </summary>
        /// <param name="RvUserID">接收的的用户ID</param>
        /// <returns></returns>
        public async Task<PMSession> GetPMSessionByUserIDLocalAsync(long rvUserID, long pmSceneID = 0)
        {
            // Session lookup order: the friend record's PMSID first, then the public account's
            // PMSID. A value of 0 after both checks means no session is known, and a new one is
            // requested.
            long pmsID = 0;
            // The type stays PrivateChat unless the session id comes from an MP record.
            PMSType pmsType = PMSType.PrivateChat;
            UserFriend uf = ContactBL.GetInstance().GetUserFriendLocal(rvUserID);
            if (uf != null && uf.PMSID > 0)
            {
                pmsID = uf.PMSID;
            }
            // Because the friend record is checked first, an id that has both a friend record and
            // an MP record resolves to the private chat.
            if (pmsID == 0) //没有查询到联系人关系还在查询是不是公众账户
            {
                MP mp = MPBL.GetInstance().GetMPLocal(rvUserID);
                if (mp != null && mp.PMSID > 0)
                {
                    pmsID = mp.PMSID;
                    pmsType = PMSType.MPAccount;
                }
            }

            // A known session is loaded through the local-first path, which throws if the server
            // fetch fails.
            if (pmsID > 0)  //有关系直接查询私信ID
            {
                return await GetPMSessionByPMSIDLocalAsync(pmsID, pmsType);
            }
            else
            {
                //进去这里表示还没创建私信会话,则需要重新创建一个
                PMSession pmSession = new PMSession();
                // The new session carries only its type and two members. Its PMSID comes from the
                // server's reply, which AddOrGetPMSessionAsync also saves locally.
                pmSession.PMSType = pmsType;
                pmSession.PMSMemberList = new List<PMSMember>();

                // The current user is added first and the recipient second. SavePMSessionLocal
                // uses a two-member private chat to write the PMSID onto the friend record, which
                // the friend lookup above reads next time.
                pmSession.PMSMemberList.Add(new PMSMember() { UserID = AppData.Main.CurrUser.UserID });
                pmSession.PMSMemberList.Add(new PMSMember() { UserID = rvUserID });

                // pmSceneID is sent in the query string as given; the default is 0.
                APITResult<PMSession> result = await AddOrGetPMSessionAsync(pmSession, pmsType, pmSceneID);
                // The call succeeds only with the OK code and non-null Data; anything else throws
                // OperationException with the server message.
                if (result.Ret == (int)MPStateCodeEnum.OK && result.Data != null)
                {
                    return result.Data;
                }
                else
                {
                    throw new OperationException(result.Message);
                }

            }
        }
        #endregion 获取私信会话

        #region 私信会话操作
        #region 私信会话操作(网络接口)
        /// <summary>
        /// 获取一个私信会话
        /// </summary>
        /// <param name="pmsID">获取指定的pmsid服务器端存储ID编号</param>
        /// <param name="pmsType">服务器端存储类型</param>
        /// <returns></returns>
        public async Task<APITResult<PMSession>> GetPMSessionAsync(long pmsID, PMSType pmsType)
        {
            // For GET requests the token travels in the query string, while the POST methods below
            // pass it as a separate argument to PostAsync. The enum values are written into the
            // URL through string.Format, which formats them by name.
            string url = string.Format("/PM/GetPMSession?AccessToken={0}&pmsID={1}&pmsType={2}", AppData.Main.UserToken.Token, pmsID, pmsType);
            string strRet = await new HttpProc().GetAsync(url, "");
            APITResult<PMSession> apiResult = JsonHelper.ParseFromJson<APITResult<PMSession>>(strRet);
            // An invalid-token reply marks the token as denied, but the result is still returned
            // so the caller can react to the code.
            if (apiResult.Ret == (int)MPStateCodeEnum.ERR_TOKEN_INVALIDATE)
            {
                UserBL.GetInstance().SetAccessTokenDenied();

            }
            // A successful reply is cached through SavePMSessionLocal, which also updates friend
            // links and the session directory.
            if (apiResult.Ret == (int)MPStateCodeEnum.OK && apiResult.Data != null)
            {
                SavePMSessionLocal(apiResult.Data);
            }

            return apiResult;

        }
        /// <summary>
        /// 添加私信会话或者获取私信会话
        /// </summary>
        /// <param name="pmSession"></param>
        /// <returns></returns>
        private async Task<APITResult<PMSession>> AddOrGetPMSessionAsync(PMSession pmSession, PMSType pmsType, long pmSceneID = 0)
        {
            // The session type and scene id go in the query string; the session itself goes in the
            // body.
            string url = string.Format("/PM/AddOrGetPMSession?pmsType={0}&pmSceneID={1}", pmsType, pmSceneID);
            // The whole session, including its member list, is serialized as the POST body.
            string pmSessionJson = JsonHelper.GetJson<PMSession>(pmSession);
            string strRet = await new HttpProc().PostAsync(url, pmSessionJson, AppData.Main.UserToken.Token);
            APITResult<PMSession> apiResult = JsonHelper.ParseFromJson<APITResult<PMSession>>(strRet);
            if (apiResult.Ret == (int)MPStateCodeEnum.ERR_TOKEN_INVALIDATE)
            {
                UserBL.GetInstance().SetAccessTokenDenied();

            }
            if (apiResult.Ret == (int)MPStateCodeEnum.OK && apiResult.Data != null)
            {
                //返回一个存储会话在本地
                SavePMSessionLocal(apiResult.Data);
            }

            return apiResult;
        }
        /// <summary>
        /// 删除私信会话
        /// </summary>
        /// <param name="pmsID"></param>
        /// <param name="pmsType"></param>
        /// <returns></returns>
        public async Task<APIResult> DeletePMSessionAsync(long pmsID, PMSType pmsType)
        {
            // This removes the session on the server only. DeletePMSessionLocal is separate and
            // clears the local rows. The POST body is empty because both ids travel in the query
            // string.
            string url = string.Format("/PM/DeletePMSession?pmsID={0}&pmsType={1}", pmsID, pmsType);
            string sendData = string.Empty;
            string strRet = await new HttpProc().PostAsync(url, sendData, AppData.Main.UserToken.Token);
            APIResult apiResult = JsonHelper.ParseFromJson<APIResult>(strRet);
            if (apiResult.Ret == (int)MPStateCodeEnum.ERR_TOKEN_INVALIDATE)
            {
                UserBL.GetInstance().SetAccessTokenDenied();

            }

            return apiResult;
        }
        #endregion 私信会话操作(网络接口)

        #region 私信会话操作(本地数据库)
        /// <summary>
        /// 本地数据库删除会话
        /// </summary>
        /// <param name="pmsID">根据ID进行删除</param>
        public void DeletePMSessionLocal(long pmsID)
        {
            // The session row and all its messages are deleted together while the shared lock is
            // held, so no reader sees one without the other.
            lock (DB.LockObject)
            {

                DB.Main.Execute(@"delete from PMSession where PMSID = ?", new object[] { pmsID });
                DB.Main.Execute(@"delete from PM where PMSID = ?", new object[] { pmsID });
            }
        }
        /// <summary>
        /// 根据本地私信ID获取一个私信会话
        /// </summary>
        /// <param name="pmsID"></param>
        /// <returns></returns>
        public PMSession GetPMSessionLocal(long pmsID)
        {
            PMSession pmSession;
            lock (DB.LockObject)
            {
                // FirstOrDefault yields null when the session is not cached.
                // GetPMSessionByPMSIDLocalAsync and SendPMWithAttachment treat that null as "not
                // available locally".
                pmSession = DB.Main.Query<PMSession>("select * from PMSession where PMSID = ?", pmsID).FirstOrDefault();
                if (pmSession != null)
                {
                    // Members live in a separate table keyed by PMSID and are attached only when
                    // the session row exists.
                    var list = DB.Main.Query<PMSMember>("select * from PMSMember where PMSID = ?", pmsID).ToList();
                    if (list != null)
                    {
                        pmSession.PMSMemberList = list;
                    }
                }
                return pmSession;
            }
        }
        /// <summary>
        /// 保存私信会话到本地
        /// </summary>
        /// <param name="pmSession"></param>
        public void SavePMSessionLocal(PMSession pmSession)
        {
            // A null session is ignored, so callers can pass server Data straight in.
            if (pmSession == null)
            {
                return;
            }
            lock (DB.LockObject)
            {
                // All writes run in one transaction, so the session, its members and the friend
                // link change together. Any exception rolls the transaction back and is thrown
                // again to the caller.
                DB.Main.BeginTransaction();
                try
                {

                    //保存私信会话
                    DB.Main.Execute(@"delete from PMSession where PMSID = ?", new object[] { pmSession.PMSID });
                    // Delete-then-insert replaces the cached session without checking whether a
                    // row already existed.
                    DB.Main.Insert(pmSession);


                    //保存会话成员
                    DB.Main.Execute(@"delete from PMSMember where PMSID = ?", new object[] { pmSession.PMSID });
                    // Members are replaced the same way, so a member missing from the new list no
                    // longer appears locally.
                    DB.Main.InsertAll(pmSession.PMSMemberList);
                    // Only a private chat with exactly two members updates a friend. The member
                    // who is not the current user gets this PMSID, and
                    // GetPMSessionByUserIDLocalAsync reads it on the next lookup.
                    if (pmSession.PMSType == PMSType.PrivateChat)
                    {
                        //更新一下联系人列表的
                        if (pmSession.PMSMemberList != null && pmSession.PMSMemberList.Count == 2)
                        {
                            foreach (var m in pmSession.PMSMemberList)
                            {
                                if (m.UserID != AppData.Main.CurrUser.UserID)
                                {
                                    // The friend lookup runs inside the transaction while
                                    // DB.LockObject is held. No friend record is created when the
                                    // member is not already a friend.
                                    UserFriend uf = ContactBL.GetInstance().GetUserFriendLocal(m.UserID);
                                    if (uf != null)
                                    {
                                        uf.PMSID = pmSession.PMSID;
                                        DB.Main.Update(uf);
                                    }

                                }

                            }
                        }
                    }



                    //提交事务
                    DB.Main.Commit();
                }
                catch (Exception exp)
                {
                    //异常回滚
                    DB.Main.Rollback();
                    throw exp;
                }
            }
            //更新会话栏目
            PBBL pbBL = PBBL.GetInstance();
            // The session directory is refreshed only after the lock is released, and only after a
            // successful commit, because an exception leaves the method earlier.
            pbBL.UpdateSessionDirectory(PID: 0, ID: pmSession.PMSID, date: DateTime.UtcNow, isRemote: true);

        }
        #endregion  私信会话操作(本地数据库)

        #endregion 私信会话操作

        #region 私信列表操作
        #region 私信列表操作(网络接口)
        /// <summary>
        /// 获取指定的私信
        /// </summary>
        /// <param name="PMID"></param>
        /// <returns></returns>
        public async Task<APITResult<PM>> GetPMAsync(long pmsID, long pmID, PMSType pmsType)
        {
            // pmsID is not sent to the server. It only fills a missing PMSID on the reply and
            // selects the session and directory entry to check.
            string url = string.Format("/PM/GetPM?AccessToken={0}&pmID={1}&pmsType={2}", AppData.Main.UserToken.Token, pmID, pmsType);
            string strRet = await new HttpProc().GetAsync(url, "");
            APITResult<PM> result = JsonHelper.ParseFromJson<APITResult<PM>>(strRet);
            if (result.Ret == (int)MPStateCodeEnum.ERR_TOKEN_INVALIDATE)
            {
                UserBL.GetInstance().SetAccessTokenDenied();

            }
            if (result.Ret == (int)MPStateCodeEnum.OK && result.Data != null)
            {
                // A reply PMSID of 0 is replaced with the caller's pmsID, so the message is stored
                // under the right session.
                if (result.Data.PMSID == 0)
                {
                    result.Data.PMSID = pmsID;
                }
                //解析Json对象
                ContentBL.ParsePMContent(result.Data);
                //更新数据库
                UserInfoBL userInfoBL = UserInfoBL.GetInstance();
                // Sender details from the message are handed to UserInfoBL before the message
                // itself is saved.
                userInfoBL.UpdateUserInfo(new List<PM>() { result.Data });
                // This makes sure the session is cached, fetching it if needed. That call throws
                // on a server error, so the null check only catches a success reply without data.
                var pm = await GetPMSessionByPMSIDLocalAsync(pmsID, pmsType);
                if (pm == null)
                {
                    throw new OperationException("获取私信会话失败");
                }
                // When no session-directory entry exists for this PM session, it is requested from
                // the server before the message is saved.
                SessionDirectory sd = PBBL.GetInstance().GetSessionDirectoryLocal(0, SDType.PM, pmsID);
                if (sd == null)
                {
                    await PBBL.GetInstance().GetSessionDirectoryAsync(0, SDType.PM, pmsID);
                }
                // The message is saved with both the change event and the directory update
                // enabled.
                SavePMToDBLocal(result.Data, true, true);
            }

            return result;
        }
        /// <summary>
        /// 获取私信列表。
        /// </summary>
        /// <param name="saveEvent">用于判定是否触发事件处理</param>
        /// <returns></returns>
        public async Task<APITResult<List<PM>>> GetPMListAsync(long pmsID, long maxID, PMSType pmsType, bool saveEvent = true)
        {
            // maxID and the other values are forwarded unchanged as query parameters.
            string url = string.Format("/PM/GetPMList?AccessToken={0}&pmsID={1}&maxID={2}&pmsType={3}", AppData.Main.UserToken.Token, pmsID, maxID, pmsType);
            string strRet = await new HttpProc().GetAsync(url, "");
            APITResult<List<PM>> apiResult = JsonHelper.ParseFromJson<APITResult<List<PM>>>(strRet);
            if (apiResult.Ret == (int)MPStateCodeEnum.ERR_TOKEN_INVALIDATE)
            {
                UserBL.GetInstance().SetAccessTokenDenied();

            }
            // An empty or failed reply skips all local work, including the unread count.
            if (apiResult.Ret == (int)MPStateCodeEnum.OK && apiResult.Data != null && apiResult.Data.Count > 0)
            {
                foreach (var pm in apiResult.Data)
                {
                    // Messages whose PMSID is 0 are assigned the requested session before parsing
                    // and saving.
                    if (pm.PMSID == 0)
                    {
                        pm.PMSID = pmsID;
                    }
                }
                // Content JSON is turned into content objects first. SavePMToDBLocal stores
                // nothing for a message whose PMContent is null.
                ContentBL.ParsePMContentList(apiResult.Data);
                UserInfoBL.GetInstance().UpdateUserInfo(apiResult.Data);

                // The result is discarded. The call only makes sure the session is cached, and a
                // server failure inside it throws out of GetPMListAsync.
                await GetPMSessionByPMSIDLocalAsync(pmsID, pmsType);

                SessionDirectory sd = PBBL.GetInstance().GetSessionDirectoryLocal(0, SDType.PM, pmsID);
                if (sd == null)
                {
                    await PBBL.GetInstance().GetSessionDirectoryAsync(0, SDType.PM, pmsID);
                }

                // This count must come before saving. CheckPMUpdateCount looks up each PMID
                // locally, so running it after SavePMListToDBLocal would find every message and
                // give 0. Example: 5 fetched messages of which 2 are already stored gives 3 new
                // ones.
                int updataCount = CheckPMUpdateCount(apiResult.Data);

                // saveEvent controls the per-message OnPMChanged events. The directory is updated
                // once for the whole list instead of once per message.
                SavePMListToDBLocal(pmsID, apiResult.Data, saveEvent);
                //设置未读标志
                UnReadCountBL.GetInstance().AddSDUnReadCount(0, pmsID, Int16.Parse(updataCount.ToString()));
            }

            return apiResult;

        }
        #endregion 私信列表操作(网络接口)

        #region 私信列表操作(本地数据库)
        /// <summary>
        /// 添加私信到服务器上(失败抛异常，由事情处理)
        /// 如果是新的Session会包含联系人列表
        /// 如Content是空，注意要设为null，否则会造成数据库操作问题。
        /// </summary>
        /// <param name="PM">私信实体实例</param>
        /// <returns></returns>
        private async Task<APITResult<PM>> AddPMAsync(PM pm, PMSType pmsType)
        {
            // Only the session type goes in the URL; the message itself is the body built by
            // ContentBL.GetJsonFromPM.
            string url = string.Format("/PM/AddPM?pmsType={0}", pmsType);
            string sendData = ContentBL.GetJsonFromPM(pm);
            string strRet = await new HttpProc().PostAsync(url, sendData, AppData.Main.UserToken.Token);
            APITResult<PM> result = JsonHelper.ParseFromJson<APITResult<PM>>(strRet);
            if (result.Ret == (int)MPStateCodeEnum.ERR_TOKEN_INVALIDATE)
            {
                UserBL.GetInstance().SetAccessTokenDenied();

            }
            // Only a success reply is processed. The local Guid is copied onto the server's
            // message, so callers can match it to the entry saved before sending, for example with
            // GetPMListIndex.
            if (result.Ret == (int)MPStateCodeEnum.OK)
            {
                //解析Json结果
                ContentBL.ParsePMContent(result.Data);
                result.Data.Guid = pm.Guid;
                // When no directory entry exists for the message's session, it is requested from
                // the server.
                SessionDirectory sd = PBBL.GetInstance().GetSessionDirectoryLocal(0, SDType.PM, pm.PMSID);
                if (sd == null)
                {
                    await PBBL.GetInstance().GetSessionDirectoryAsync(0, SDType.PM, pm.PMSID);
                }

            }
            return result;
        }
        /// <summary>
        /// 获取比要求的小的私信记录
        /// 当根据ID区分不是很清晰的时候，根据时间进行获取
        /// </summary>
        /// <param name="minPM">最小的实体</param>
        /// <returns></returns>
        public List<PM> GetPMListLocal(long pmsID, PM minPM)
        {
            List<PM> pmList;

            lock (DB.LockObject)
            {
                //当minpm==null或者minpmid小于更换历史时间标志的时候。表示使用更改前的方式进行数据获取
                if (minPM == null || (minPM != null && minPM.PMID < 100000000))
                {
                    // With no boundary, or a boundary PMID below 100000000, the 20 newest
                    // non-deleted rows by SendDate are read and then sorted oldest first. The
                    // boundary is not applied as a filter in this branch.
                    List<PM> dt = DB.Main.Query<PM>("select * from PM where PMSID = ? and IsDeleted = ? order by SendDate desc limit 0,?", new object[] { pmsID, false, 20 });
                    pmList = dt.OrderBy(n => n.SendDate).ToList();
                }
                else
                {
                    // Otherwise the page takes up to 20 rows with a smaller PMOrder and a SendDate
                    // no later than the boundary, highest PMOrder first, and then sorts them
                    // ascending. Example: a boundary PMOrder of 500 yields orders 480 to 499 when
                    // all of them exist.
                    List<PM> dt = DB.Main.Query<PM>(@"select * from PM where PMSID = ? and IsDeleted = ? and PMOrder < ? and SendDate <= ? 
                                                    order by PMOrder desc limit 0,?",
                                                                 new object[] { pmsID, false, minPM.PMOrder, minPM.SendDate, 20 }); ;
                    pmList = dt.OrderBy(n => n.PMOrder).ToList();
                }
            }
            // The boundary message is removed by PMOrder in case the first branch returned it. A
            // boundary PMOrder of 0 skips this step.
            if (minPM != null && minPM.PMOrder > 0)
            {
                pmList.RemoveAll(n => { return n.PMOrder == minPM.PMOrder; });
            }
            // Content is parsed after the lock is released, so the parsing does not hold the
            // database.
            ContentBL.ParsePMContentList(pmList);
            return pmList;
        }
        /// <summary>
        /// 获取比要求的小的私信记录。异步接口函数
        /// 当根据ID区分不是很清晰的时候，根据时间进行获取
        /// minpm=null表示从最新的私信开始读取
        /// </summary>
        /// <param name="minPM">最小的实体</param>
        /// <returns></returns>
        public async Task<List<PM>> GetPMListLocalAsync(long pmsID, PM minPM, PMSType pmsType, bool unReadChange = true)
        {
            // Same paging rules as GetPMListLocal, with a server fallback for public-account
            // sessions.
            List<PM> pmList;
            lock (DB.LockObject)
            {
                //当minpm==null或者minpmid小于更换历史时间标志的时候。表示使用更改前的方式进行数据获取
                if (minPM == null || (minPM != null && minPM.PMID < 100000000))
                {
                    // No boundary, or a PMID below 100000000: the 20 newest rows by SendDate,
                    // returned oldest first.
                    List<PM> dt = DB.Main.Query<PM>("select * from PM where PMSID = ? and IsDeleted = ? order by SendDate desc limit 0,?", new object[] { pmsID, false, 20 });
                    pmList = dt.OrderBy(n => n.SendDate).ToList();
                }
                else
                {
                    // Boundary paging by PMOrder and SendDate, as in GetPMListLocal, up to 20
                    // rows.
                    List<PM> dt = DB.Main.Query<PM>(@"select * from PM where PMSID = ? and IsDeleted = ? and PMOrder < ? and SendDate <= ? 
                                                    order by PMOrder desc limit 0,?",
                                                                 new object[] { pmsID, false, minPM.PMOrder, minPM.SendDate, 20 }); ;
                    pmList = dt.OrderBy(n => n.PMOrder).ToList();
                }
            }

            // Removes the boundary message itself when it appears in the page.
            if (minPM != null && minPM.PMOrder > 0)
            {
                pmList.RemoveAll(n => { return n.PMOrder == minPM.PMOrder; });
            }

            //如果是公众账号且本地没有记录，则从服务器获取历史消息
            if ((pmList == null || pmList.Count == 0) && pmsType == PMSType.MPAccount)
            {
                // Only public-account sessions with an empty local page ask the server for
                // history. The boundary PMID is sent only when it is above 100000000, otherwise 0.
                // Example: 100000005 is sent as is, while 42 becomes 0. unReadChange is passed
                // through unchanged.
                var result = await MPBL.GetInstance().GetMPHistoryAsync(pmsID, (minPM == null ? 0 : minPM.PMID > 100000000 ? minPM.PMID : 0), unReadChange);
                // A failed history request throws OperationException with the server message
                // instead of returning an empty list.
                if (result.Ret != (int)MPStateCodeEnum.OK)
                {
                    throw new OperationException(result.Msg);
                }
                // The same local query runs again after the history call, under the lock and with
                // the same boundary rules, and its result is returned.
                lock (DB.LockObject)
                {
                    //当minpm==null或者minpmid小于更换历史时间标志的时候。表示使用更改前的方式进行数据获取
                    if (minPM == null || (minPM != null && minPM.PMID < 100000000))
                    {
                        List<PM> dt = DB.Main.Query<PM>("select * from PM where PMSID = ? and IsDeleted = ? order by SendDate desc limit 0,?", new object[] { pmsID, false, 20 });
                        pmList = dt.OrderBy(n => n.SendDate).ToList();
                    }
                    else
                    {
                        List<PM> dt = DB.Main.Query<PM>(@"select * from PM where PMSID = ? and IsDeleted = ? and PMOrder < ? and SendDate <= ? 
                                                    order by PMOrder desc limit 0,?",
                                                                     new object[] { pmsID, false, minPM.PMOrder, minPM.SendDate, 20 }); ;
                        pmList = dt.OrderBy(n => n.PMOrder).ToList();
                    }
                }
                // The boundary message is filtered out of the new page too.
                if (minPM != null && minPM.PMOrder > 0)
                {
                    pmList.RemoveAll(n => { return n.PMOrder == minPM.PMOrder; });
                }
            }
            //解析Json对象
            ContentBL.ParsePMContentList(pmList);
            // Content is parsed on whichever list is returned. The list is empty when no message
            // is found in either source.
            return pmList;
        }

        /// <summary>
        /// 根据PMID获取指定的PM信息
        /// </summary>
        /// <param name="pmID"></param>
        /// <returns></returns>
        public PM GetPMLocal(long pmID)
        {
            PM pm = null;
            lock (DB.LockObject)
            {
                // There is no IsDeleted filter here, so soft-deleted messages are returned as
                // well.
                pm = DB.Main.Query<PM>("select * from PM where PMID = ?", pmID).FirstOrDefault();
            }
            if (pm != null)
            {
                // Content is parsed only when a row was found; a missing PMID returns null.
                ContentBL.ParsePMContentList(new List<PM> { pm });
            }
            return pm;
        }
        /// <summary>
        /// 获取大于maxpm的对象列表
        /// </summary>
        /// <param name="sessionID">指定的回话ID</param>
        /// <param name="maxPM"> 已有最大记录</param>
        /// <returns></returns>
        public List<PM> GetNewPMListLocal(long pmsID, PM maxPM)
        {
            // Returns messages after maxPM, used to pick up additions to an open conversation.
            List<PM> pmList;
            lock (DB.LockObject)
            {
                //当maxpm==null或者maxpmid小于更换历史时间标志的时候。表示使用更改前的方式进行数据获取
                if (maxPM == null || (maxPM != null && maxPM.PMID < 100000000))
                {
                    // With no boundary, or a PMID below 100000000, this returns the newest 20 by
                    // SendDate, the same page as the history methods, not just the messages after
                    // maxPM.
                    List<PM> dt = DB.Main.Query<PM>("select * from PM where PMSID = ? and IsDeleted = ? order by SendDate desc limit 0,?", new object[] { pmsID, false, 20 });
                    pmList = dt.OrderBy(n => n.SendDate).ToList();
                }
                else
                {
                    // Otherwise every row with a larger PMOrder and a SendDate at or after the
                    // boundary is returned, without a row limit, sorted ascending by PMOrder.
                    List<PM> dt = DB.Main.Query<PM>(@"select * from PM where PMSID = ? and IsDeleted = ? and PMOrder > ? and SendDate >= ? 
                                                    order by PMOrder desc",
                                                                 new object[] { pmsID, false, maxPM.PMOrder, maxPM.SendDate });
                    pmList = dt.OrderBy(n => n.PMOrder).ToList();
                }
            }
            // The boundary message is removed from the result by PMOrder when present.
            if (maxPM != null && maxPM.PMOrder > 0)
            {
                pmList.RemoveAll(n => { return n.PMOrder == maxPM.PMOrder; });
            }
            ContentBL.ParsePMContentList(pmList);
            return pmList;
        }

        /// <summary>
        /// 获取当前会话里面最大的PMID
        /// </summary>
        /// <param name="PMSID">会话id</param>
        /// <param name="includeMe">是否包含自己发出的消息</param>
        /// <returns></returns>
        public long GetMaxPMIDLocal(long PMSID, bool includeMe)
        {
            lock (DB.LockObject)
            {
                // The member count decides the filter: a single-member session counts its own
                // messages even when includeMe is false.
                List<PMSMember> lPMSMember = DB.Main.Query<PMSMember>("select * from PMSMember where PMSID = ?", PMSID).ToList();
                int membercount = lPMSMember == null ? 0 : lPMSMember.Count;

                PM pm = null;
                // Example: in a two-member session with includeMe false, messages sent by the
                // current user are ignored, so the result is the newest PMID received from others.
                if (includeMe || membercount == 1)
                {
                    // Rows are ordered by PMID, deleted ones included, so a local message with
                    // PMID 0 never wins over one with a server PMID.
                    pm = DB.Main.Query<PM>(@"select * from PM where PMSID = ? order by PMID desc limit 0,1", PMSID).FirstOrDefault();
                }
                else
                {
                    pm = DB.Main.Query<PM>(@"select * from PM where PMSID = ? and SendUserID <> ? order by PMID desc limit 0,1", PMSID, AppData.Main.CurrUser.UserID).FirstOrDefault();
                }
                // A result of 0 means the session has no stored message with a server PMID.
                if (pm != null && pm.PMID > 0)
                {
                    return pm.PMID;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 创建一个新的PM对象
        /// </summary>
        /// <returns></returns>
        public PM CreateNewPM(long PMSID, ContentType contentType, BaseContent pmContent)
        {
            // Null content is rejected because the JSON form is built from it below.
            if (pmContent == null)
            {
                throw new OperationException("私信内容不能为空");
            }

            PM pm = new PM();
            pm.PMSID = PMSID;
            // Sender fields are copied from the current user, so the message can be shown before
            // the server replies.
            pm.SendUserID = AppData.Main.CurrUser.UserID;
            pm.HeadPic = AppData.Main.CurrUser.HeadPic;
            pm.UserName = AppData.Main.CurrUser.UserName;
            pm.PMContent = pmContent;
            // Both forms are set: the SendPM_* upload methods read Content, and SavePMToDBLocal
            // stores nothing unless PMContent is set.
            pm.Content = JsonHelper.GetJson<BaseContent>(pmContent);
            pm.ContentType = contentType;
            // Local UTC time is used for now. After a successful send with autoSaveAfterSend,
            // SendPMWithAttachment replaces it with the server's SendDate.
            pm.SendDate = DateTime.UtcNow;
            pm.IsTimeStamp = false;
            // A fresh Guid identifies the message until the server assigns a PMID. AddPMAsync
            // copies it onto the reply, and SavePMToDBLocal matches on it.
            pm.Guid = Guid.NewGuid().ToString();
            return pm;
        }

        /// <summary>
        /// 保存一组PM到数据库中
        /// </summary>
        /// <param name="sessionID"></param>
        /// <param name="lstPM"></param>
        /// <param name="saveEvent">和对象SavePMToDBLocal相同</param>
        public void SavePMListToDBLocal(long pmsID, List<PM> lstPM, bool saveEvent = true)
        {
            // Null or empty input returns at once, without a directory update.
            if (lstPM == null || lstPM.Count == 0)
            {
                return;
            }
            // Messages are saved oldest first, so the time-bar rule in SavePMToDBLocal, which
            // looks at the previous time-barred message, already sees the earlier ones.
            lstPM = lstPM.OrderBy(n => n.SendDate).ToList();

            foreach (var objPM in lstPM)
            {
                // sdEvent is false for each message, so the directory is not updated once per
                // message; a single update follows the loop.
                SavePMToDBLocal(objPM, saveEvent, false);
            }
            //保存之后更新朋友圈的消息列表
            PBBL pbBL = PBBL.GetInstance();
            // The directory entry for the session gets the current UTC time as its date.
            pbBL.UpdateSessionDirectory(PID: 0, ID: pmsID, date: DateTime.UtcNow, isRemote: true);

        }

        /// <summary>
        /// 返回列表中本地数据库尚不存在的私信数量
        /// </summary>
        /// <param name="lstPM"></param>
        /// <returns></returns>
        public int CheckPMUpdateCount(List<PM> lstPM)
        {
            // Counts only; nothing is written, and null or empty input gives 0.
            int updataCount = 0;
            if (lstPM != null && lstPM.Count > 0)
            {
                foreach (var newpm in lstPM)
                {
                    long pmid;
                    lock (DB.LockObject)
                    {
                        // Each PMID is looked up on its own while the lock is held. FirstOrDefault
                        // gives 0 when no row matches, and that counts as new. A message with PMID
                        // 0 therefore also counts as new.
                        pmid = DB.Main.Query<long>(@"select PMID from PM where PMID = ?", newpm.PMID).FirstOrDefault();
                    }
                    if (pmid == 0)
                    {
                        updataCount++;
                    }
                }
            }
            return updataCount;
        }



        /// <summary>
        /// 保存私信到数据库
        /// 只有在PMID和Guid都是为空的时候不更新
        /// 该接口不改变Guid的值，
        /// </summary>
        /// <param name="pm"></param>
        public PM SavePMToDBLocal(PM pm, bool SaveEvent = true, bool sdEvent = true)
        {
            // A message needs a PMID or a Guid so it can be matched to stored rows; having neither
            // throws.
            if (pm.PMID == 0 && string.IsNullOrEmpty(pm.Guid))
            {
                throw new OperationException("保存失败，请重试。");
            }
            // A message with a PMID but no Guid gets a new Guid, written onto the caller's object.
            if (string.IsNullOrEmpty(pm.Guid))
            {
                pm.Guid = Guid.NewGuid().ToString();
            }
            // Without a content object nothing is stored and no event or directory update happens;
            // the message comes back unchanged.
            if (pm.PMContent == null)
            {
                return pm;
            }
            string json = ContentBL.GetJsonFromPM(pm);

            // Insert is assumed until a stored match is found; this value is passed to
            // OnPMChanged.
            DBState state = DBState.Insert;
            lock (DB.LockObject)
            {

                // Unsent local messages take the next PMOrder across the whole table, not per
                // session. Example: if the highest stored PMOrder is 41 the new one is 42, and an
                // empty table starts at 1.
                if (pm.PMID <= 0 && pm.PMOrder <= 0)
                {
                    //为这类的对象赋值一个
                    long PMOrder = 0;
                    PM maxorderPM = DB.Main.Query<PM>(@"select * from PM order by PMOrder desc limit 0,1").FirstOrDefault();
                    if (maxorderPM != null)
                    {
                        PMOrder = maxorderPM.PMOrder + 1;
                    }
                    else
                    {
                        PMOrder = 1;
                    }
                    pm.PMOrder = PMOrder;
                }

                // Once the server has assigned a PMID, PMOrder is set equal to it, here and in the
                // next check, so ordering by PMOrder follows server ids.
                if (pm.PMID > 0 && pm.PMOrder <= 0)
                {
                    pm.PMOrder = pm.PMID;
                }

                if (pm.PMID > 0 && pm.PMOrder > 0 && pm.PMID != pm.PMOrder)
                {
                    pm.PMOrder = pm.PMID;
                }

                PM oldPM = null;
                // Server messages are matched by PMID first; a Guid match is tried later only if
                // this finds nothing.
                if (pm.PMID > 0)
                {
                    oldPM = DB.Main.Query<PM>(@"select * from PM where PMID = ?", pm.PMID).FirstOrDefault();
                }
                //消息是已经删除了的则不需要进行更改操作
                if (oldPM != null && oldPM.IsDeleted)
                {
                    // A message already marked deleted stays deleted: the caller's object is
                    // flagged and returned with no write, event or directory update.
                    pm.IsDeleted = true;
                    return pm;
                }

                //为数据库的PMSendDate字段赋值，保证比已有的最大发送时间至少晚1秒
                if (pm.ID == 0 && pm.PMID == 0)
                {
                    // Only a brand-new local message, with no row ID and no PMID, is moved later.
                    // It is compared with the latest SendDate in any session. Example: latest
                    // stored 10:00:00.5, new 10:00:01.0, a 0.5 s gap, so the new SendDate becomes
                    // 10:00:01.5.
                    var maxpm = DB.Main.Query<PM>(@"select * from PM order by SendDate desc limit 0,1").FirstOrDefault();

                    if (maxpm != null)
                    {
                        TimeSpan newSendDate = new TimeSpan(pm.SendDate.Ticks);
                        TimeSpan maxSendDate = new TimeSpan(maxpm.SendDate.Ticks);

                        TimeSpan ts = newSendDate.Subtract(maxSendDate);
                        // A gap of a second or more keeps the original time; a new time earlier
                        // than the latest one gives a negative gap and is also moved.
                        if (ts.TotalSeconds < 1)
                        {
                            pm.SendDate = maxpm.SendDate.AddSeconds(1);
                        }
                    }
                }
                //对时间戳进行客户端临时维护，目前服务器端尚未完全实现功能。
                PM befPM = DB.Main.Query<PM>(@"select * from PM where PMSID = ? and IsDeleted = ? and SendDate < ?
                                               and Guid <> ? and IsTimeStamp = 1 order by SendDate desc limit 0,1",
                                             new object[] { pm.PMSID, false, pm.SendDate, pm.Guid }).FirstOrDefault();


                //当前面没有带时间戳的消息，则必须显示出来
                if (befPM == null)
                {
                    // The previous time-barred, non-deleted message in the same session, excluding
                    // this Guid, decides the flag. When there is none, this message starts a new
                    // time bar.
                    pm.IsTimeStamp = true;
                }
                else  // 当前面存在时间戳时，每10分钟显示一个时间条
                {
                    //判断跟前面的时间是否相差10分钟以上
                    TimeSpan newSendDate = new TimeSpan(pm.SendDate.Ticks);
                    TimeSpan befSendDate = new TimeSpan(befPM.SendDate.Ticks);
                    // Example: previous time bar at 12:00 and this message at 12:07 gives 420
                    // seconds, under 600, so no bar. At 12:11 the gap is 660 seconds and a bar is
                    // shown.
                    TimeSpan ts = newSendDate.Subtract(befSendDate);
                    //当距离之前的时间超过10分钟的时候显示一个横条
                    if (ts.TotalSeconds < 60 * 10)
                    {
                        pm.IsTimeStamp = false;
                    }
                    else
                    {
                        pm.IsTimeStamp = true;
                    }
                }

                //保存数据库操
                if (oldPM == null)
                {
                    // The Guid fallback catches a locally stored message that has just received
                    // its server PMID, so it is updated rather than inserted a second time.
                    oldPM = DB.Main.Query<PM>(@"select * from PM where GUID = ?", pm.Guid).FirstOrDefault();
                }

                if (oldPM == null) // 处理插入数据
                {
                    state = DBState.Insert;
                    // After the insert the row is read back by Guid to learn its database ID,
                    // which is copied onto the caller's object.
                    DB.Main.Insert(pm);

                    //获取数据的插入结果和回传记录中，需要更新id返回结果
                    PM dbPM = DB.Main.Query<PM>("select * from PM where guid = ?", pm.Guid).FirstOrDefault();


                    pm.ID = dbPM.ID;
                    pm.PMSID = dbPM.PMSID;
                }
                else  //处理更新消息
                {
                    // An update keeps the stored row ID and PMSID, so saving cannot move a message
                    // to another session.
                    state = DBState.Update;
                    pm.ID = oldPM.ID;
                    pm.PMSID = oldPM.PMSID;
                    DB.Main.Update(pm);
                }

            }

            // The event and the directory update run after the lock is released. Listeners receive
            // Insert or Update with the session id.
            if (SaveEvent && OnPMChanged != null)
            {
                OnPMChanged(this, new PMChangedEventArgs(pm.PMSID, pm, state));
            }
            // Messages still in the Sending state skip the directory update. SendPMWithAttachment
            // saves again with Success or Fail, and that save updates it.
            if (sdEvent && pm.SendState != SendState.Sending)
            {
                //保存之后更新朋友圈的消息列表
                PBBL pbBL = PBBL.GetInstance();
                pbBL.UpdateSessionDirectory(PID: 0, ID: pm.PMSID, date: DateTime.UtcNow, isRemote: true);
            }
            return pm;
        }
        /// <summary>
        /// 删除私信
        /// 更新状态为删除标志
        /// 如果为删除的消息且是时间戳标记的处理，对它的后一个消息打一个时间戳标记
        /// </summary>
        /// <param name="pm"></param>
        public void DeletePMLocal(PM pm)
        {
            lock (DB.LockObject)
            {
                // Deleting a message that shows a time bar moves the bar to the next message in
                // the session by SendDate, unless that one already has one. The search does not
                // skip deleted rows.
                if (pm.IsTimeStamp)
                {
                    PM befPM = DB.Main.Query<PM>(@"select * from PM where PMSID = ? and SendDate > ?
                                               and Guid <> ? order by SendDate limit 0,1",
                                            new object[] { pm.PMSID, pm.SendDate, pm.Guid }).FirstOrDefault();
                    if (befPM != null && !befPM.IsTimeStamp)
                    {
                        befPM.IsTimeStamp = true;
                        DB.Main.Update(befPM);
                    }
                }
                // This is a soft delete by Guid. List queries filter the row out, while PMID
                // lookups still see it and SavePMToDBLocal will not revive it.
                DB.Main.Execute(@"update PM set IsDeleted = ? where Guid = ?", true, pm.Guid);
                //修复没有PMID的私信删除的时候，会出来索引,不过这样会刷新不到。
                if (pm.PMID == 0)
                {
                    // A row that never got a server PMID is removed entirely after being flagged.
                    DB.Main.Execute(@"delete from PM where PMID = ? and Guid = ?", pm.PMID, pm.Guid);
                }
            }
            //保存之后更新朋友圈的消息列表
            PBBL pbBL = PBBL.GetInstance();
            // The directory and listeners are notified after the lock is released, with
            // DBState.Delete.
            pbBL.UpdateSessionDirectory(PID: 0, ID: pm.PMSID, date: DateTime.UtcNow, isRemote: true);

            if (OnPMChanged != null)
            {
                OnPMChanged(this, new PMChangedEventArgs(pm.PMSID, pm, DBState.Delete));
            }
        }
        /// <summary>
        /// 更新为已读
        /// </summary>
        /// <param name="pm"></param>
        public void SetIsReaded(PM pm)
        {
            lock (DB.LockObject)
            {
                // With a PMSID, every message in the session is marked read, not just this one.
                // Only when PMSID is 0 is the single message matched by Guid.
                if (pm.PMSID > 0)
                {
                    DB.Main.Execute(@"update PM set IsReaded = ? where PMSID = ?", true, pm.PMSID);
                }
                else if (!string.IsNullOrEmpty(pm.Guid))
                {
                    DB.Main.Execute(@"update PM set IsReaded = ? where Guid = ?", true, pm.Guid);
                }
                // The caller's object is updated as well, so the event carries the read state.
                pm.IsReaded = true;
            }
            if (OnPMChanged != null)
            {
                OnPMChanged(this, new PMChangedEventArgs(pm.PMSID, pm, DBState.Update));
            }
        }
        #endregion 私信列表操作(本地数据库)
        /// <summary>
        /// 发送私信
        /// </summary>
        /// <param name="pm"></param>
        /// <param name="fileCompressProcess"></param>
        /// <param name="autoSaveAfterSend"></param>
        /// <returns></returns>
        public async Task<APITResult<PM>> SendPMWithAttachment(PM pm, IFileCompressProcess fileCompressProcess, bool autoSaveAfterSend)
        {
            // Any failure, whether in an upload, a missing session or AddPMAsync, saves the
            // message with SendState Fail and is thrown again to the caller.
            try
            {
                //上传资源
                APITResult<PM> result = new APITResult<PM>(0, 0, "", pm, "");
                // Only Voice, Video and Image upload attachments. Other types keep the default
                // result, whose Ret is 0.
                switch (pm.ContentType)
                {
                    case ContentType.Voice:
                        result = await SendPM_Voice(pm, fileCompressProcess);
                        break;
                    case ContentType.Video:
                        result = await SendPM_Video(pm, fileCompressProcess);
                        break;
                    case ContentType.Image:
                        result = await SendPM_Image(pm, fileCompressProcess);
                        break;

                }

                // A non-OK upload result becomes an exception, which the catch below records as a
                // failed send.
                if (result.Ret != (int)MPStateCodeEnum.OK)
                {
                    throw new OperationException(result.Msg);
                }


                //提交信息至服务器
                PMSession pms = GetPMSessionLocal(pm.PMSID);
                // The session must already be cached locally; its PMSType selects the type sent to
                // AddPM.
                if (pms == null)
                {
                    throw new OperationException("找不到私信会话");
                }
                // The message is posted with its content already pointing at the uploaded URLs.
                result = await AddPMAsync(pm, pms.PMSType);
                if (result.Ret == (int)MPStateCodeEnum.OK)
                {
                    // A successful send clears the saved draft for this session.
                    PBBL.GetInstance().DeletePMFromDraft(pm.PMSID, false);

                    // With autoSaveAfterSend false, the local message is not updated here, and the
                    // caller handles the returned result.
                    if (autoSaveAfterSend)
                    {
                        pm.SendState = SendState.Success;
                        // The server's PMID and SendDate replace the local ones. SavePMToDBLocal
                        // then sets PMOrder to the PMID and finds the earlier row by Guid, so it
                        // updates instead of inserting.
                        pm.PMID = result.Data.PMID;
                        pm.SendDate = result.Data.SendDate;
                        SavePMToDBLocal(pm, true, true);
                    }
                }
                else
                {
                    throw new OperationException(result.Msg);
                }


                return result;
            }
            catch (Exception exp)
            {
                // The failed state is stored through a normal save, so listeners and the session
                // directory see the failure.
                pm.SendState = SendState.Fail;

                SavePMToDBLocal(pm, true, true);

                //继续抛出异常交由上一层的函数进行异常处理
                throw exp;
            }
        }
        /// <summary>
        /// 发送视频
        /// </summary>
        /// <returns></returns>
        public async Task<APITResult<PM>> SendPM_Video(PM pm, IFileCompressProcess fileCompressProcess)
        {
            // The default result counts as success and carries the unchanged message, so nothing
            // to upload is not an error.
            APITResult<PM> result = new APITResult<PM>(0, 0, "", pm, "");
            string localThumbUrl = "";
            string localDataUrl = "";
            if (pm.ContentType != ContentType.Video)
            {
                return result;
            }
            // Content is parsed again from JSON. A non-empty DataUrl means the video was already
            // uploaded, so a retry skips both uploads.
            VideoContent vc = JsonHelper.ParseFromJson<VideoContent>(pm.Content);
            if (string.IsNullOrEmpty(vc.DataUrl))
            {
                localThumbUrl = vc.LocalThumbUrl;
                // With no thumbnail path, the thumbnail is looked for next to the video, with .jpg
                // in place of .mp4.
                if (string.IsNullOrEmpty(localThumbUrl) && !string.IsNullOrEmpty(vc.LocalDataUrl))
                {
                    localThumbUrl = vc.LocalDataUrl.Replace(".mp4", ".jpg");
                }
                // A missing thumbnail file skips the thumbnail upload, but the video is still
                // uploaded.
                if (!string.IsNullOrEmpty(localThumbUrl) && File.Exists(localThumbUrl))
                {
                    Attachment attch = new Attachment();
                    attch.AttachmentType = AttachmentTypeEnum.Picture;
                    attch.ResizeMode = 1;

                    using (Stream datastream = fileCompressProcess.GetImageCompressStream(localThumbUrl, attch))
                    {
                        if (datastream == null)
                        {
                            result = new APITResult<PM>((int)MPStateCodeEnum.ERR_OTHER, 0, "上传缩略图失败", pm, "");
                            return result;
                        }
                        //上传私信缩略图
                        APITResult<Attachment> apiResult = await AttachmentBL.GetInstance().UploadAttachmentAsync(datastream, localThumbUrl, attch, AppData.Main.UserToken.Token);
                        
                        // On success the remote URL becomes ThumbImg, and both PMContent and
                        // Content are rewritten with it.
                        if (apiResult.Ret == (int)MPStateCodeEnum.OK)
                        {
                            vc.ThumbImg = apiResult.Data.AttachmentUrl;
                            pm.PMContent = vc;
                            string json = JsonHelper.GetJson<VideoContent>(vc);
                            pm.Content = json;
                        }
                        else
                        {
                            // Upload errors are returned rather than thrown; SendPMWithAttachment
                            // turns the non-OK Ret into an exception.
                            result = new APITResult<PM>(apiResult.Ret.Value, apiResult.ErrCode, apiResult.Msg, pm, "");
                            return result;

                        }
                    }
                }

                localDataUrl = vc.LocalDataUrl;
                if (!string.IsNullOrEmpty(localDataUrl))
                {
                    Attachment attch = new Attachment();
                    attch.AttachmentType = AttachmentTypeEnum.Video;
                    // The video file is opened directly from disk, without going through
                    // fileCompressProcess.
                    using (Stream datastream = new FileStream(localDataUrl, FileMode.Open))
                    {
                        if (datastream == null)
                        {
                            result = new APITResult<PM>((int)MPStateCodeEnum.ERR_OTHER, 0, "上传视频失败", pm, "");
                            return result;
                        }
                        //上传视频资源
                        APITResult<Attachment> apiResult = await AttachmentBL.GetInstance().UploadAttachmentAsync(datastream, localDataUrl, attch, AppData.Main.UserToken.Token);
                      
                        if (apiResult.Ret == (int)MPStateCodeEnum.OK)
                        {
                            // The video's remote URL is stored in DataUrl, which marks it as
                            // uploaded for later retries.
                            vc.DataUrl = apiResult.Data.AttachmentUrl;
                            pm.PMContent = vc;
                            string json = JsonHelper.GetJson<VideoContent>(vc);
                            pm.Content = json;
                        }
                        else
                        {
                            result = new APITResult<PM>(apiResult.Ret.Value, apiResult.ErrCode, apiResult.Msg, pm, "");
                            return result;
                        }

                    }
                }
            }
            return result;

        }
        /// <summary>
        /// 发送语音
        /// </summary>
        /// <returns></returns>
        public async Task<APITResult<PM>> SendPM_Voice(PM pm, IFileCompressProcess fileCompressProcess)
        {
            APITResult<PM> result = new APITResult<PM>(0, 0, "", pm, "");
            string localDataUrl = "";
            if (pm.ContentType != ContentType.Voice)
            {
                return result;
            }
            // A non-empty DataUrl means the voice clip was already uploaded, so nothing is sent
            // again.
            VoiceContent vc = JsonHelper.ParseFromJson<VoiceContent>(pm.Content);
            if (string.IsNullOrEmpty(vc.DataUrl))
            {
                localDataUrl = vc.LocalDataUrl;
                if (!string.IsNullOrEmpty(localDataUrl))
                {

                    Attachment attch = new Attachment();
                    attch.AttachmentType = AttachmentTypeEnum.Voice;

                    // The clip is compressed through fileCompressProcess; a null stream is
                    // reported as a failed upload.
                    using (Stream datastream = fileCompressProcess.GetVoiceCompressStream(localDataUrl))
                    {
                        if (datastream == null)
                        {
                            result = new APITResult<PM>((int)MPStateCodeEnum.ERR_OTHER, 0, "上传语音失败", pm, "");
                            return result;
                        }
                        //上传语音资源
                        APITResult<Attachment> apiResult = await AttachmentBL.GetInstance().UploadAttachmentAsync(datastream, localDataUrl, attch, AppData.Main.UserToken.Token);
                        
                        if (apiResult.Ret == (int)MPStateCodeEnum.OK)
                        {
                            //删除原压缩文件就文件
                            try
                            {
                                // The local recording is deleted after a successful upload. Delete
                                // errors are swallowed, so the send still succeeds.
                                File.Delete(localDataUrl);
                            }
                            catch { }
                            // Both content forms are updated with the remote URL.
                            vc.DataUrl = apiResult.Data.AttachmentUrl;
                            pm.PMContent = vc;
                            string json = JsonHelper.GetJson<VoiceContent>(vc);
                            pm.Content = json;
                        }
                        else
                        {
                            result = new APITResult<PM>(apiResult.Ret.Value, apiResult.ErrCode, apiResult.Msg, pm, "");
                            return result;
                        }
                    }
                }
            }
            return result;

        }
        /// <summary>
        /// 发送图片
        /// </summary>
        /// <returns></returns>
        public async Task<APITResult<PM>> SendPM_Image(PM pm, IFileCompressProcess fileCompressProcess)
        {
            APITResult<PM> result = new APITResult<PM>(0, 0, "", pm, "");
            string localUrl = "";
            if (pm.ContentType != ContentType.Image)
            {
                return result;
            }
            ImageContent ic = JsonHelper.ParseFromJson<ImageContent>(pm.Content);
            // A non-empty ThumbImg means the image was already uploaded, so a retry skips it.
            if (string.IsNullOrEmpty(ic.ThumbImg))
            {
                localUrl = ic.LocalUrl;
                if (!string.IsNullOrEmpty(localUrl))
                {

                    Attachment attch = new Attachment();
                    attch.AttachmentType = AttachmentTypeEnum.Picture;
                    attch.ResizeMode = 1;

                    // The image is compressed through fileCompressProcess using the attachment
                    // settings above.
                    using (Stream datastream = fileCompressProcess.GetImageCompressStream(localUrl, attch))
                    {
                        if (datastream == null)
                        {
                            result = new APITResult<PM>((int)MPStateCodeEnum.ERR_OTHER, 0, "上传图片失败", pm, "");
                            return result;
                        }
                        APITResult<Attachment> apiResult = await AttachmentBL.GetInstance().UploadAttachmentAsync(datastream, localUrl, attch, AppData.Main.UserToken.Token);
                        if (apiResult.Ret == (int)MPStateCodeEnum.OK)
                        {
                            ic.ThumbImg = apiResult.Data.AttachmentUrl;
                            // Width and Height come from the server's attachment reply, not from
                            // the local file.
                            ic.Width = apiResult.Data.AttachmentWidth;
                            ic.Height = apiResult.Data.AttachmentHeight;
                            pm.PMContent = ic;
                            string json = JsonHelper.GetJson<ImageContent>(ic);
                            pm.Content = json;
                        }
                        else
                        {
                            result = new APITResult<PM>(apiResult.Ret.Value, apiResult.ErrCode, apiResult.Msg, pm, "");
                            return result;
                        }
                    }
                }
            }
            return result;
        }
        #endregion 私信列表操作
    }
}
