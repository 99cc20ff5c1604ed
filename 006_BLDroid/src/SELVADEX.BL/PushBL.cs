/*
 * Turns push notifications into locally stored work items and applies them. Messages arrive either
 * as delimited strings from the XG push channel (ProcessXGPush) or as pages pulled from the
 * server's push pool (ProcessPushConfirmListAsync). Both paths write new rows into the BasePushMsg
 * table in Pending state and then enqueue a PushDBQueue task. ProcessPushMsg later takes one
 * stored message, checks the login and the target user, and dispatches on CMD to a handler that
 * refreshes data through other BL singletons. All database work shares DB.Main under
 * DB.LockObject, and the pull position is kept in the user settings LastMaxPushID and
 * IsFirstReqPushPool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using JG.AppCore;

namespace SELVADEX.BL
{
    /// <summary>
    /// Push业务
    /// </summary>
    public class PushBL : BLBase
    {
        /// <summary>
        /// Shared instance handed out by GetInstance; created lazily on first request and reused
        /// afterwards.
        /// </summary>
        private static PushBL mPushBL;

        /// <summary>
        /// Returns the single shared PushBL, creating it on the first call.
        /// </summary>
        public static PushBL GetInstance()
        {
            if (mPushBL == null)
            {
                mPushBL = new PushBL();
            }
            return mPushBL;
        }
            
        /// <summary>
        /// Flattens a raw push string so that PID, UID and CMD stay top-level JSON fields, while
        /// every other pair is packed as a JSON string under MSG, then parses the result into
        /// XGPushMsg. Example: "PID^5|UID^7|CMD^GetPM|PMID^9" becomes
        /// {"PID":"5","UID":"7","CMD":"GetPM","MSG":"{\"PMID\":\"9\"}"}.
        /// </summary>
        public static XGPushMsg GetXGPushMsg(string xgMsg)
        {
            string msgJson = GetJsonFromPushMsg(xgMsg, "MSG", new List<string> {
                    "PID", "UID", "CMD" });
            XGPushMsg xgPushMsg = JsonHelper.ParseFromJson<XGPushMsg>(msgJson);
            return xgPushMsg;
        }

        /// <summary>
        /// Parses "key^value" pairs separated by '|'. Keys listed in exceptKeys go into one
        /// dictionary and all other keys into a second one. When exceptKeys is non-empty, the
        /// second dictionary is serialized and stored as a string under retainKey inside the first,
        /// so the payload nests one level. With a null or empty exceptKeys, every pair ends up in
        /// one flat object.
        /// </summary>
        private static string GetJsonFromPushMsg(string pushMsg, string retainKey = "MSG", List<string> exceptKeys = null)
        {
            string json = string.Empty;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            Dictionary<string, string> dicRetain = new Dictionary<string, string>();
            // An empty input yields one empty element, which fails the two-part check. The result
            // is then "{}", or {"MSG":"{}"} when exceptKeys is given. A null input throws before
            // this point.
            string[] lstPair = pushMsg.Split('|');
            if (lstPair.Length > 0)
            {
                string[] pairArr;
                foreach (string pair in lstPair)
                {
                    pairArr = pair.Split('^');
                    // Segments without exactly one '^' are dropped silently, including values that
                    // themselves contain '^'.
                    if (pairArr.Length == 2)
                    {
                        if (exceptKeys == null || !exceptKeys.Contains(pairArr[0]))
                        {
                            // Dictionary.Add throws ArgumentException if the same key appears
                            // twice in the push string. The same happens in the retained
                            // dictionary below.
                            dic.Add(pairArr[0], pairArr[1]);
                        }
                        else
                        {
                            dicRetain.Add(pairArr[0], pairArr[1]);
                        }
                    }
                }
                string jsonAll = GetJsonFromDictionary(dic);
                // retainKey is added only here, so with no excepted keys the nested form is never
                // built and jsonAll is returned as is.
                if (exceptKeys != null && exceptKeys.Any())
                {
                    dicRetain.Add(retainKey, jsonAll);
                    json = GetJsonFromDictionary(dicRetain);
                }
                else
                {
                    json = jsonAll;
                }
            }
            return json;
        }

        /// <summary>
        /// Builds a JSON object by hand with every value emitted as a string. Only double quotes
        /// and CRLF sequences in values are escaped; keys are written unchanged. Dictionary
        /// enumeration order decides field order.
        /// </summary>
        private static string GetJsonFromDictionary(Dictionary<string, string> dic)
        {
            StringBuilder jsonBuilder = new StringBuilder();
            jsonBuilder.Append("{");
            foreach (KeyValuePair<string, string> item in dic)
            {
                // The builder length exceeds 1 once the first field has been written after "{". A
                // comma therefore precedes every field except the first.
                if (jsonBuilder.Length > 1)
                {
                    jsonBuilder.Append(",");
                }
                jsonBuilder.AppendFormat("\"{0}\":\"{1}\"", item.Key, item.Value.Replace("\"", "\\\"").Replace("\r\n", "\\r\\n"));
            }
            jsonBuilder.Append("}");
            return jsonBuilder.ToString();
        }

        /// <summary>
        /// Entry point for a batch of XG push strings. Each string is parsed into a Pending
        /// BasePushMsg tagged with pushSource. The batch is then either stored locally or replaced
        /// by a full server pull. Being async void, callers cannot await it, and any exception is
        /// only logged.
        /// </summary>
        public async void ProcessXGPush(List<string> lstXGMsg, PushSource pushSource)
        {
            try
            {
                List<BasePushMsg> lstPush = new List<BasePushMsg>();
                if (lstXGMsg != null && lstXGMsg.Count > 0)
                {
                    foreach (string xgMsg in lstXGMsg)
                    {
                        XGPushMsg xgPushMsg = PushBL.GetXGPushMsg(xgMsg);
                        // A string that parses to null is skipped, so the batch can end up smaller
                        // than the input list.
                        if (xgPushMsg != null)
                        {
                            // Fields are copied from the parsed envelope. Title is left blank and
                            // State starts at Pending, so the queue will pick the message up.
                            BasePushMsg basePushMsg = new BasePushMsg()
                            {
                                PID = xgPushMsg.PID,
                                UID = xgPushMsg.UID,
                                CMD = xgPushMsg.CMD,
                                MSG = xgPushMsg.MSG,
                                Title = "",
                                Source = pushSource,
                                State = SendState.Pending
                            };
                            lstPush.Add(basePushMsg);
                        }
                    }
                }
                // If any message in the batch has an empty MSG, the whole batch is not saved.
                // Instead, the complete pending list is pulled from the server. Otherwise the
                // pushed messages are stored directly, and an empty batch just enqueues a queue
                // task because saving returns early on an empty list.
                if (lstPush.Count > 0 && lstPush.FindIndex(n => string.IsNullOrEmpty(n.MSG)) >= 0)//大对象类型是客户端不缓存的
                {
                    APITResult<List<BasePushMsg>> apiret = await ProcessPushConfirmListAsync();//暂时解决只要有1个大对象消息，就请求消息中心的问题
                }
                else
                {
                    // Saves the parsed batch with its source and then enqueues processing.
                    ProcessPushConfirmList(lstPush, pushSource);
                }
            }
            catch (Exception ex)
            {
                // Parsing, JSON and network failures all end here and are not rethrown.
                Util.LogException("ProcessXGPush Error：", ex);
            }
        }

        //目的是让推送到消息中心，拉取最新消息

        public async Task<APITResult<List<BasePushMsg>>> ProcessPushConfirmListAsync()
        {
            // Preloaded as an invalid-session result so that the early return below has a Ret
            // value the caller can test.
            APITResult<List<BasePushMsg>> apiret = new APITResult<List<BasePushMsg>>();
            apiret.Ret = (int)Ret.InvalidSession;
            apiret.Msg = "会话无效";
            // Pulling requires a token, a current user and a non-zero UserID. Without them the
            // server is not contacted.
            if (AppData.Main.UserToken == null || AppData.Main.CurrUser == null || AppData.Main.CurrUser.UserID == 0)
            {
                return apiret;
            }
            // Pages are fetched and saved locally inside this call. A failed page surfaces as an
            // OperationException rather than a result.
            APITResult<List<BasePushMsg>> result = await PushBL.GetInstance().GetPushConfirmListAsync();
            if (result.Ret == (int)Ret.Success)
            {
                // Passing null makes the save step return immediately, since the pages were
                // already stored. Only the queue task is enqueued.
                ProcessPushConfirmList(null, PushSource.Get);
            }
            return result;
        }

        /// <summary>
        /// Stores the given messages and then enqueues a processing task stamped with the current
        /// time. A null or empty list only enqueues.
        /// </summary>
        private void ProcessPushConfirmList(List<BasePushMsg> lstPush, PushSource pushSource)
        {
            SaveBasePushMsgListLocal(lstPush,pushSource);
            PushDBQueue.GetInstance().EnqueueDBTask(DateTime.Now);//先入队，再发送，避免只运行了发送，服务器又有新的Push产生，导致未处理完成
        }

        /// <summary>
        /// Pulls pages of 100 until a page returns fewer than 100 items. Each page advances
        /// LastMaxPushID, so the next request continues after the highest PID seen. The combined
        /// list replaces result.Data. Afterwards, the local table is trimmed to the newest 500
        /// PIDs.
        /// </summary>
        private async Task<APITResult<List<BasePushMsg>>> GetPushConfirmListAsync()
        {
            List<BasePushMsg> lstPushBL = new List<BasePushMsg>();
            APITResult<List<BasePushMsg>> result = null;
            // Example: pages of 100, 100 and 37 items give three requests and 237 collected
            // messages. Three pages of exactly 100 followed by an empty page take four requests.
            do
            {
                result = await GetPushConfirmPageAsync();
                if (result.Ret != (int)Ret.Success)
                {
                    // Pages saved before the failing one stay in the database, and LastMaxPushID
                    // keeps their advance.
                    throw new OperationException("获取推送列表失败:" + result.Msg);
                }
                if (result.Ret == (int)Ret.Success && result.Data != null && result.Data.Count > 0)
                {
                    lstPushBL = lstPushBL.Concat(result.Data).ToList();
                }
            }
            while (result.Data != null && result.Data.Count >= 100);//说明还不止这么多
            result.Data = lstPushBL;
       
            //只保留最新的500条数据
            bool isLock = false;
            try
            {
                // Monitor.Enter with a ref flag sets isLock only once the lock is held, so the
                // finally block releases it only if it was acquired.
                System.Threading.Monitor.Enter(DB.LockObject, ref isLock);
                long pushID = 0;
                // The last of the up to 500 highest PIDs is the cutoff. Example: rows with PIDs
                // 1..620 give a cutoff of 121, and deleting PID < 121 leaves 500 rows. With 300
                // rows the cutoff is the smallest PID, so nothing is deleted.
                var max500List = DB.Main.Query<long>("select PID from BasePushMsg order by PID desc limit 0,500").ToList();
                if (max500List != null && max500List.Count > 0)
                {
                    pushID = max500List[max500List.Count - 1];
                }
                if (pushID > 0)
                {
                    DB.Main.Execute("delete from BasePushMsg where PID < ?", pushID);
                }
            }
            finally
            {
                if (isLock)
                {
                    System.Threading.Monitor.Exit(DB.LockObject);
                }
            }

            return result;
        }


        /// <summary>
        /// Requests one page of 100 from the push pool, starting after the stored LastMaxPushID (0
        /// when unset). On success it stores the page, advances LastMaxPushID and records the
        /// request time. The request needs AppData.Main.UserToken to be non-null.
        /// </summary>
        private async Task<APITResult<List<BasePushMsg>>> GetPushConfirmPageAsync()
        {
            long lastMaxPushID = 0;
            string maxPushID = UserBL.GetInstance().GetUserSetting("LastMaxPushID");
            if (!string.IsNullOrEmpty(maxPushID))
            {
                // long.Parse throws on a stored value that is not a plain integer.
                lastMaxPushID = long.Parse(maxPushID);
            }
            string url = string.Empty;
            string isFirstReqPushPool = UserBL.GetInstance().GetUserSetting("IsFirstReqPushPool");
            // firstGet is true for any value other than "0", including an unset setting. It
            // becomes "0" after the first successful page.
            if (!"0".Equals(isFirstReqPushPool))
            {
                url = string.Format("/PB/GetPushConfirmList?AccessToken={0}&lastMaxPushID={1}&firstGet={2}&pageSize={3}"
                    , AppData.Main.UserToken.Token, lastMaxPushID, true, 100);
            }
            else
            {
                url = string.Format("/PB/GetPushConfirmList?AccessToken={0}&lastMaxPushID={1}&firstGet={2}&pageSize={3}"
                    , AppData.Main.UserToken.Token, lastMaxPushID, false, 100);
            }
            // The access token travels in the query string, and the response is parsed as a list
            // result.
            string sResult = await new HttpProc().GetAsync(url, "", 0);
            APITResult<List<BasePushMsg>> result = JsonHelper.ParseFromJson<APITResult<List<BasePushMsg>>>(sResult);
            // An invalid session marks the stored access token as denied. The result is still
            // returned for the caller to inspect.
            if (result.Ret == (int)Ret.InvalidSession)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (result.Ret == (int)Ret.Success)
            {
                if (result.Data != null && result.Data.Count > 0)
                {
                    foreach (var pushMsg in result.Data)
                    {
                        // Server-pulled messages are tagged with the Get source before saving, so
                        // local rows show where they came from.
                        pushMsg.Source = PushSource.Get;
                    }
                    SaveBasePushMsgListLocal(result.Data, PushSource.Get);
                    // Sorting ascending and taking the last element yields the highest PID.
                    // Example: PIDs 40, 12 and 57 store "57".
                    UserBL.GetInstance().SetUserSetting("LastMaxPushID", result.Data.OrderBy(n => n.PID).ToList()[result.Data.Count - 1].PID.ToString());
                }
                // Set on every successful response, even one with no data, so later requests send
                // firstGet=false.
                UserBL.GetInstance().SetUserSetting("IsFirstReqPushPool", "0");
                UserBL.GetInstance().SetUserSetting("LastPushRequestTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            return result;
        }

        /// <summary>
        /// Inserts each message whose PID is not yet in BasePushMsg, setting it to Pending with the
        /// given source. Rows that already exist are left untouched, which keeps their current
        /// State and ErrCount. The passed objects are modified in place.
        /// </summary>
        private void SaveBasePushMsgListLocal(List<BasePushMsg> lstBasePushMsg, PushSource source)
        {
            if (lstBasePushMsg == null || lstBasePushMsg.Count == 0)
            {
                return;
            }
            BasePushMsg basePushMsgDB = null;

            bool isLock = false;
            try
            {
                System.Threading.Monitor.Enter(DB.LockObject, ref isLock);
                foreach (BasePushMsg push in lstBasePushMsg)
                {
                    // Existence is checked per PID while the lock is held, so a concurrent save
                    // cannot insert the same PID between this check and the insert.
                    basePushMsgDB = DB.Main.Query<BasePushMsg>("select * from BasePushMsg where PID = ?", push.PID).FirstOrDefault();
                    if (basePushMsgDB == null)
                    {
                        // State and Source are written onto the caller's object before the insert,
                        // so the caller sees the values that were stored.
                        push.State = SendState.Pending;
                        push.Source = source;
                        DB.Main.Insert(push);
                    }
                }
            }
            finally
            {
                if (isLock)
                {
                    System.Threading.Monitor.Exit(DB.LockObject);
                }
            }   
        }

        /// <summary>
        /// Moves every row in the Sending state to Fail in one statement. Rows in other states are
        /// unchanged.
        /// </summary>
        public void ResetPush()
        {
            bool isLock = false;
            try
            {
                System.Threading.Monitor.Enter(DB.LockObject, ref isLock);
                DB.Main.Execute("update BasePushMsg set State = ? where State = ?", SendState.Fail, SendState.Sending);
            }
            finally
            {
                if (isLock)
                {
                    System.Threading.Monitor.Exit(DB.LockObject);
                }
            }
        }

        /// <summary>
        /// Looks up one stored message by PID under the database lock. Returns null when none
        /// exists.
        /// </summary>
        public BasePushMsg GetBasePushMsgLocal(long pushID)
        {
            BasePushMsg basePushMsgDB = null;
            bool isLock = false;
            try
            {
                System.Threading.Monitor.Enter(DB.LockObject, ref isLock);
                basePushMsgDB = DB.Main.Query<BasePushMsg>("select * from BasePushMsg where PID = ?", pushID).FirstOrDefault();
            }
            finally
            {
                if (isLock)
                {
                    System.Threading.Monitor.Exit(DB.LockObject);
                }
            }
            return basePushMsgDB;
        }

        /// <summary>
        /// Writes a message with the given state, replacing any stored row with the same PID. For
        /// an existing row, ErrCount becomes the stored count plus addErrCount. A new row starts at
        /// 0, whatever addErrCount is. Example: stored ErrCount 2 with addErrCount 1 saves 3.
        /// </summary>
        public void SaveBasePushMsgLocal(BasePushMsg basePushMsg, SendState state, int addErrCount = 0)
        {
            BasePushMsg basePushMsgDB = null;
            bool isLock = false;
            try
            {
                System.Threading.Monitor.Enter(DB.LockObject, ref isLock);
                // The state is applied to the caller's object, which is the object that gets
                // inserted.
                basePushMsg.State = state;
                basePushMsgDB = DB.Main.Query<BasePushMsg>("select * from BasePushMsg where PID = ?", basePushMsg.PID).FirstOrDefault();
                if (basePushMsgDB != null)
                {
                    basePushMsg.ErrCount = basePushMsgDB.ErrCount + addErrCount;
                    // Replacement is done as delete-then-insert of the whole object, so every
                    // column takes the values of basePushMsg except the carried-over ErrCount.
                    DB.Main.Execute("delete from BasePushMsg where PID = ?", basePushMsg.PID);
                    DB.Main.Insert(basePushMsg);
                }
                else
                {
                    basePushMsg.ErrCount = 0;
                    DB.Main.Insert(basePushMsg);
                }
            }
            finally
            {
                if (isLock)
                {
                    System.Threading.Monitor.Exit(DB.LockObject);
                }
            }
        }

        /// <summary>
        /// Posts the binding model as JSON together with the current access token. On an
        /// invalid-session reply it marks the token as denied. Requires a non-null UserToken.
        /// </summary>
        public async Task<APITResult<PushBind>> PushBindAsync(PushBind pushViewModel)
        {
            APITResult<PushBind> result = null;
            string url = string.Format("/PB/PushBind");
            string param = JsonHelper.GetJson(pushViewModel);
            string sresult = await new HttpProc().PostAsync(url, param, AppData.Main.UserToken.Token, 0);
            result = JsonHelper.ParseFromJson<APITResult<PushBind>>(sresult);
            if (result.Ret == (int)Ret.InvalidSession)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            return result;
        }

        /// <summary>
        /// Posts the unbind request with the current token and returns the parsed reply as the base
        /// result type. Unlike PushBindAsync, it does not check for an invalid session.
        /// </summary>
        public async Task<APIResult> PushUnBindAsync(PushBind pushViewModel)
        {
            APITResult<Push> result = null;
            string url = string.Format("/PB/PushUnBind");
            string param = JsonHelper.GetJson(pushViewModel);
            string sresult = await new HttpProc().PostAsync(url, param, AppData.Main.UserToken.Token, 0);
            result = JsonHelper.ParseFromJson<APITResult<Push>>(sresult);
            return result;
        }

        /// <summary>
        /// Applies one stored push message. It throws OperationException if no user is logged in or
        /// if the message targets another user; UID 0 is accepted for any user. A message whose
        /// local row is already Success is skipped, with a note in ErrMsg. Otherwise MSG is parsed
        /// into the payload type for CMD and handed to its handler, and handler failures propagate
        /// as exceptions. An unknown CMD does nothing.
        /// </summary>
        public async Task ProcessPushMsg(BasePushMsg pushMsg)
        {
            if (AppData.Main.UserToken == null || AppData.Main.CurrUser == null || AppData.Main.CurrUser.UserID == 0)
            {
                throw new OperationException("应用未登录");
            }
            if (pushMsg.UID != AppData.Main.UserToken.UserID && pushMsg.UID!=0)
            {
                throw new OperationException("非当前用户Push");
            }

            BasePushMsg locPush = GetBasePushMsgLocal(pushMsg.PID);
            // Only a Success row stops reprocessing. Pending, Sending and Fail rows run again.
            if (locPush!=null && locPush.State == SendState.Success)
            {
                pushMsg.ErrMsg = "已处理成功，跳过执行";
                return;
            }
            switch (pushMsg.CMD)
            {
                case "GetCompany":
                    {
                        // Each case follows the same pattern: deserialize MSG into a typed
                        // payload, copy PID and UID from the envelope, then call the handler.
                        CompanyPushMsg companyPushMsg = JsonHelper.ParseFromJson<CompanyPushMsg>(pushMsg.MSG);
                        companyPushMsg.PID = pushMsg.PID;
                        companyPushMsg.UID = pushMsg.UID;
                        await PushGetCompany(companyPushMsg);
                        break;
                    }
                case "GetCompanyForUnion":
                    {
                        CompanyPushMsg companyPushMsg = JsonHelper.ParseFromJson<CompanyPushMsg>(pushMsg.MSG);
                        companyPushMsg.PID = pushMsg.PID;
                        companyPushMsg.UID = pushMsg.UID;
                        await PushGetCompanyForUnion(companyPushMsg);
                        break;
                    }
                case "GetFriend":
                    {
                        UserPushMsg userPushMsg = JsonHelper.ParseFromJson<UserPushMsg>(pushMsg.MSG);
                        userPushMsg.PID = pushMsg.PID;
                        userPushMsg.UID = pushMsg.UID;
                        await PushGetFriend(userPushMsg);
                        break;
                    }
                case "GetContact":
                    {
                        ContactPushMsg contactPushMsg = JsonHelper.ParseFromJson<ContactPushMsg>(pushMsg.MSG);
                        contactPushMsg.PID = pushMsg.PID;
                        contactPushMsg.UID = pushMsg.UID;
                        await PushGetContact(contactPushMsg);
                        break;
                    }
                case "GetContactList":
                    {
                        CompanyPushMsg companyPushMsg = JsonHelper.ParseFromJson<CompanyPushMsg>(pushMsg.MSG);
                        companyPushMsg.PID = pushMsg.PID;
                        companyPushMsg.UID = pushMsg.UID;
                        await PushGetContactList(companyPushMsg);
                        break;
                    }
                case "GetContactGroup":
                    {
                        ContactGroupPushMsg contactGroupPushMsg = JsonHelper.ParseFromJson<ContactGroupPushMsg>(pushMsg.MSG);
                        contactGroupPushMsg.PID = pushMsg.PID;
                        contactGroupPushMsg.UID = pushMsg.UID;
                        await PushGetContactGroup(contactGroupPushMsg);
                        break;
                    }
                case "GetContactGroupList":
                    {
                        CompanyPushMsg companyPushMsg = JsonHelper.ParseFromJson<CompanyPushMsg>(pushMsg.MSG);
                        companyPushMsg.PID = pushMsg.PID;
                        companyPushMsg.UID = pushMsg.UID;
                        await PushGetContactGroupList(companyPushMsg);
                        break;
                    }
                case "GetDirectorChangeGroup":
                    {
                        ChangeSchClassDirPushMsg changeSchClassDirPushMsg = JsonHelper.ParseFromJson<ChangeSchClassDirPushMsg>(pushMsg.MSG);
                        changeSchClassDirPushMsg.PID = pushMsg.PID;
                        changeSchClassDirPushMsg.UID = pushMsg.UID;
                        await PushGetDirectorChangeGroup(changeSchClassDirPushMsg);
                        break;
                    }
                case "GetChangeSchClassGroup":
                    {
                        ChangeStuSchClassPushMsg changeStuSchClassPushMsg = JsonHelper.ParseFromJson<ChangeStuSchClassPushMsg>(pushMsg.MSG);
                        changeStuSchClassPushMsg.PID = pushMsg.PID;
                        changeStuSchClassPushMsg.UID = pushMsg.UID;
                        await PushChangeStuSchClassPushMsg(changeStuSchClassPushMsg);
                        break;
                    }
                case "GetContactAndParent":
                    {
                        ContactParentPushMsg contactParentPushMsg = JsonHelper.ParseFromJson<ContactParentPushMsg>(pushMsg.MSG);
                        contactParentPushMsg.PID = pushMsg.PID;
                        contactParentPushMsg.UID = pushMsg.UID;
                        await PushGetContactAndParent(contactParentPushMsg);
                        break;
                    }
                case "GetContactGroupAndContact":
                    {
                        ContactGroupPushMsg contactGroupPushMsg = JsonHelper.ParseFromJson<ContactGroupPushMsg>(pushMsg.MSG);
                        contactGroupPushMsg.PID = pushMsg.PID;
                        contactGroupPushMsg.UID = pushMsg.UID;
                        await PushGetContactGroupAndContact(contactGroupPushMsg);
                        break;
                    }
                case "GetRolesByUser":
                    {
                        UserRolePushMsg userRolePushMsg = JsonHelper.ParseFromJson<UserRolePushMsg>(pushMsg.MSG);
                        userRolePushMsg.PID = pushMsg.PID;
                        userRolePushMsg.UID = pushMsg.UID;
                        await PushGetRolesByUser(userRolePushMsg, false);
                        break;
                    }
                case "GetRolesAndContactByUser":
                    {
                        CompanyPushMsg companyPushMsg = JsonHelper.ParseFromJson<CompanyPushMsg>(pushMsg.MSG);
                        companyPushMsg.PID = pushMsg.PID;
                        companyPushMsg.UID = pushMsg.UID;
                        await PushGetRolesAndContactByUser(companyPushMsg);
                        break;
                    }
                case "GetDynamicMenu":
                    {
                        DynamicMenuPushMsg dynamicMenuPushMsg = JsonHelper.ParseFromJson<DynamicMenuPushMsg>(pushMsg.MSG);
                        dynamicMenuPushMsg.PID = pushMsg.PID;
                        dynamicMenuPushMsg.UID = pushMsg.UID;
                        await PushDynamicMenuPushMsg(dynamicMenuPushMsg);
                        break;
                    }
                case "SetDynamicMenuNew":
                    {
                        DynamicMenuPushMsg dynamicMenuPushMsg = JsonHelper.ParseFromJson<DynamicMenuPushMsg>(pushMsg.MSG);
                        dynamicMenuPushMsg.PID = pushMsg.PID;
                        dynamicMenuPushMsg.UID = pushMsg.UID;
                        // Handled synchronously by PBBL, with nothing awaited.
                        PBBL.GetInstance().PushSetDynamicMenuNewPushMsg(dynamicMenuPushMsg);
                        break;
                    }
                case "GetInfo":
                    {
                        InfoPushMsg infoPushMsg = JsonHelper.ParseFromJson<InfoPushMsg>(pushMsg.MSG);
                        infoPushMsg.PID = pushMsg.PID;
                        infoPushMsg.UID = pushMsg.UID;
                        await PushGetInfo(infoPushMsg);
                        break;
                    }
                case "DeleteInfo":
                    {
                        InfoPushMsg infoPushMsg = JsonHelper.ParseFromJson<InfoPushMsg>(pushMsg.MSG);
                        infoPushMsg.PID = pushMsg.PID;
                        infoPushMsg.UID = pushMsg.UID;
                        // Local delete plus a change event, with no server call.
                        PushDeleteInfo(infoPushMsg);
                        break;
                    }
                case "GetInfoComment":
                    {
                        InfoCommentPushMsg infoCommentPushMsg = JsonHelper.ParseFromJson<InfoCommentPushMsg>(pushMsg.MSG);
                        infoCommentPushMsg.PID = pushMsg.PID;
                        infoCommentPushMsg.UID = pushMsg.UID;
                        PushGetInfoComment(infoCommentPushMsg);
                        break;
                    }
                case "GetInfoCmtCnt":
                    {
                        InfoCmtCntPushMsg infoCmtCntPushMsg = JsonHelper.ParseFromJson<InfoCmtCntPushMsg>(pushMsg.MSG);
                        // The comment-count and favor-count messages share one handler. Neither
                        // copies PID or UID, since only CID and InfoID are used.
                        await PushGetInfoCnt(infoCmtCntPushMsg.CID, infoCmtCntPushMsg.InfoID);
                        break;
                    }
                case "GetInfoFavorCnt":
                    {
                        InfoFavorCntPushMsg infoFavorCntPushMsg = JsonHelper.ParseFromJson<InfoFavorCntPushMsg>(pushMsg.MSG);
                        await PushGetInfoCnt(infoFavorCntPushMsg.CID, infoFavorCntPushMsg.InfoID);
                        break;
                    }
                case "ShowUnRelatedRoles":
                    {
                        // Commands from here to GetSQL carry no payload, or read only fields they
                        // do not need PID and UID for.
                        await ShowUnRelatedRoles();
                        break;
                    }
                case "CheckUpdate":
                    {
                        await PushCheckUpdate();
                        break;
                    }
                case "ClearCache":
                    {
                        PushClearCache();
                        break;
                    }
                case "LogOff":
                    {
                        ReLoginPushMsg reLoginPushMsg = JsonHelper.ParseFromJson<ReLoginPushMsg>(pushMsg.MSG);
                        reLoginPushMsg.PID = pushMsg.PID;
                        reLoginPushMsg.UID = pushMsg.UID;
                        // The envelope is passed as well so that the handler can write ErrMsg on
                        // it when the token check fails.
                        PushLogOff(pushMsg, reLoginPushMsg);
                        break;
                    }
                case "GetPM":
                    {
                        PMPushMsg pmPushMsg = JsonHelper.ParseFromJson<PMPushMsg>(pushMsg.MSG);
                        pmPushMsg.PID = pushMsg.PID;
                        pmPushMsg.UID = pushMsg.UID;
                        // The envelope is passed so that ErrMsg can be set when the private
                        // message already exists locally.
                        await PushGetPM(pushMsg, pmPushMsg);
                        break;
                    }
                case "GetMP":
                    {
                        MPPushMsg mpPushMsg = JsonHelper.ParseFromJson<MPPushMsg>(pushMsg.MSG);
                        mpPushMsg.PID = pushMsg.PID;
                        mpPushMsg.UID = pushMsg.UID;
                        await PushGetMP(pushMsg,mpPushMsg);
                        break;
                    }
                case "GetMPAccount":
                    {
                        MPPushMsg mpPushMsg = JsonHelper.ParseFromJson<MPPushMsg>(pushMsg.MSG);
                        mpPushMsg.PID = pushMsg.PID;
                        mpPushMsg.UID = pushMsg.UID;
                        await PushGetMPAccount(pushMsg, mpPushMsg);
                        break;
                    }
                case "GetMPApiMenu":
                    {
                        MPPushMsg mpPushMsg = JsonHelper.ParseFromJson<MPPushMsg>(pushMsg.MSG);
                        mpPushMsg.PID = pushMsg.PID;
                        mpPushMsg.UID = pushMsg.UID;
                        await PushGetMPApiMenu(pushMsg, mpPushMsg);
                        break;
                    }
                case "GetPMSession":
                    {
                        PMSessionPushMsg pmSessionPushMsg = JsonHelper.ParseFromJson<PMSessionPushMsg>(pushMsg.MSG);
                        pmSessionPushMsg.PID = pushMsg.PID;
                        pmSessionPushMsg.UID = pushMsg.UID;
                        await PushGetPMSession(pmSessionPushMsg);
                        break;
                    }
                case "GetAD":
                    {
                        ADPushMsg adPushMsg = JsonHelper.ParseFromJson<ADPushMsg>(pushMsg.MSG);
                        adPushMsg.PID = pushMsg.PID;
                        adPushMsg.UID = pushMsg.UID;
                        await PushGetAD(adPushMsg);
                        break;
                    }
                case "GetSQL":
                    {
                        SQLPushMsg sqlPushMsg = JsonHelper.ParseFromJson<SQLPushMsg>(pushMsg.MSG);
                        sqlPushMsg.PID = pushMsg.PID;
                        sqlPushMsg.UID = pushMsg.UID;
                        PushGetSQL(sqlPushMsg);
                        break;
                    }
                case "GetAddressNewFriend":
                    {
                        await PushGetAddressNewFriend();
                        break;
                    }
                case "GetConfirmUserRequest":
                    {
                        await PushGetConfirmUserRequest();
                        break;
                    }
                default:
                    break;

            }
        }

        /// <summary>
        /// Refreshes one company from the server and throws with the server message on failure.
        /// </summary>
        private async Task PushGetCompany(CompanyPushMsg companyPushMsg)
        {
            APITResult<Company> apiret = await PBBL.GetInstance().GetCompanyAsync(companyPushMsg.CID);
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Msg);
            }
        }

        /// <summary>
        /// Fetches the companies waiting for a union. If any exist, their count is added to the
        /// Contact_UnionSchool menu badge. The count is cast to short.
        /// </summary>
        private async Task PushGetCompanyForUnion(CompanyPushMsg companyPushMsg)
        {
            APITResult<List<Company>> apiret = await PBBL.GetInstance().GetWaitForCompanyUnionListAsync();
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Message);
            }
            if (apiret.Data != null && apiret.Data.Count>0)
            {
                UnReadCountBL.GetInstance().AddMenuUnReadCount(PushUnReadKey.Contact_UnionSchool.ToString(), (short)apiret.Data.Count);
            }
        }

        /// <summary>
        /// Refreshes one friend record by FUID and throws on failure.
        /// </summary>
        private async Task PushGetFriend(UserPushMsg userPushMsg)
        {
            APITResult<UserFriend> apiret = await ContactBL.GetInstance().GetUserFriendAsync(userPushMsg.FUID);
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Msg);
            }
        }

        /// <summary>
        /// Refreshes the contacts for the given company, role type and role id. It then recounts
        /// local contacts for the company and raises a company-changed event. Both follow-ups run
        /// only after a successful fetch.
        /// </summary>
        private async Task PushGetContact(ContactPushMsg contactPushMsg)
        {
            APITResult<List<Contact>> apiret = await ContactBL.GetInstance().GetContactAsync(contactPushMsg.CID, contactPushMsg.RTypeID, contactPushMsg.RID);
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Msg);
            }
            ContactBL.GetInstance().UpdateContactCountLocal(contactPushMsg.CID);
            ContactBL.GetInstance().SetOnCompanyChanged(null, new CompanyChangedArgs(contactPushMsg.CID));
        }

        /// <summary>
        /// Reloads every contact group and contact for the company; a false return becomes an
        /// exception.
        /// </summary>
        private async Task PushGetContactList(CompanyPushMsg companyPushMsg)
        {
            bool isSuccess = await ContactBL.GetInstance().GetContactGroupListAndContactsByCompanyIDAsync(companyPushMsg.CID);
            if (!isSuccess)
            {
                throw new OperationException("获取机构联系人失败");
            }
        }

        private async Task PushGetContactGroup(ContactGroupPushMsg contactGroupPushMsg)
        {
            APITResult<List<ContactGroup>> apiret = await ContactBL.GetInstance().GetContactGroupAsync(contactGroupPushMsg.CID, contactGroupPushMsg.GrpType, contactGroupPushMsg.GrpID,true);
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Msg);
            }
            ContactBL.GetInstance().UpdateContactCountLocal(contactGroupPushMsg.CID);
            ContactBL.GetInstance().SetOnCompanyChanged(null, new CompanyChangedArgs(contactGroupPushMsg.CID));
        }

        /// <summary>
        /// Performs the same full company reload as the contact-list command and differs only in
        /// its error message.
        /// </summary>
        private async Task PushGetContactGroupList(CompanyPushMsg companyPushMsg)
        {
            bool isSuccess = await ContactBL.GetInstance().GetContactGroupListAndContactsByCompanyIDAsync(companyPushMsg.CID);
            if (!isSuccess)
            {
                throw new OperationException("获取联系人组失败");
            }
        }

        /// <summary>
        /// Refreshes the contacts for the old role id and then for the new one, reloads the group,
        /// and fetches the members of every returned group. The first failure throws and skips the
        /// rest. Steps already completed remain applied.
        /// </summary>
        private async Task PushGetDirectorChangeGroup(ChangeSchClassDirPushMsg changeSchClassDirPushMsg)
        {
            APITResult<List<Contact>> oldContact = await ContactBL.GetInstance().GetContactAsync(changeSchClassDirPushMsg.CID, changeSchClassDirPushMsg.RTypeID, changeSchClassDirPushMsg.OldRID);
            if (oldContact.Ret != (int)Ret.Success)
            {
                throw new OperationException(oldContact.Msg);
            }
            APITResult<List<Contact>> newContact = await ContactBL.GetInstance().GetContactAsync(changeSchClassDirPushMsg.CID, changeSchClassDirPushMsg.RTypeID, changeSchClassDirPushMsg.NewRID);
            if (newContact.Ret != (int)Ret.Success)
            {
                throw new OperationException(newContact.Msg);
            }
            APITResult<List<ContactGroup>> apiret = await ContactBL.GetInstance().GetContactGroupAsync(changeSchClassDirPushMsg.CID, changeSchClassDirPushMsg.GrpType, changeSchClassDirPushMsg.GrpID, true);
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Msg);
            }
            if (apiret.Data != null && apiret.Data.Count > 0)
            {
                foreach (var item in apiret.Data)
                {
                    APITResult<List<Contact>> oneGroupContact = await ContactBL.GetInstance().GetContactListByGroupAsync(item.CompanyID, item.GroupType, item.GroupID, item.ContactRoleTypeID, item.CurrRoleTypeID);
                    if (oneGroupContact.Ret != (int)Ret.Success)
                    {
                        throw new OperationException(oneGroupContact.Msg);
                    }
                }
            }
            ContactBL.GetInstance().UpdateContactCountLocal(changeSchClassDirPushMsg.CID);
            ContactBL.GetInstance().SetOnCompanyChanged(null, new CompanyChangedArgs(changeSchClassDirPushMsg.CID));
        }

        /// <summary>
        /// Runs the group-and-contact refresh once for each group id in the list, using the shared
        /// CID and GrpType. Each pass already updates counts and raises the event. The final
        /// recount and event also run when the list is null or empty.
        /// </summary>
        private async Task PushChangeStuSchClassPushMsg(ChangeStuSchClassPushMsg changeStuSchClassPushMsg)
        {
            if (changeStuSchClassPushMsg.GrpIDList != null && changeStuSchClassPushMsg.GrpIDList.Count > 0)
            {
                foreach (var grpID in changeStuSchClassPushMsg.GrpIDList)
                {
                    ContactGroupPushMsg contactGroupPushMsg = new ContactGroupPushMsg()
                    {
                        CID = changeStuSchClassPushMsg.CID,
                        GrpType = changeStuSchClassPushMsg.GrpType,
                        GrpID = grpID
                    };
                    await PushGetContactGroupAndContact(contactGroupPushMsg);
                }
            }
            ContactBL.GetInstance().UpdateContactCountLocal(changeStuSchClassPushMsg.CID);
            ContactBL.GetInstance().SetOnCompanyChanged(null, new CompanyChangedArgs(changeStuSchClassPushMsg.CID));
        }

        /// <summary>
        /// Reloads the group and the contacts of each returned group. When the server returns no
        /// groups, the matching local ContactGroup row is deleted, so a group gone from the server
        /// also disappears locally. It ends with a recount and a company-changed event.
        /// </summary>
        private async Task PushGetContactGroupAndContact(ContactGroupPushMsg contactGroupPushMsg)
        {
            APITResult<List<ContactGroup>> apiret = await ContactBL.GetInstance().GetContactGroupListAsync(contactGroupPushMsg.CID, contactGroupPushMsg.GrpType, contactGroupPushMsg.GrpID, true);
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Msg);
            }
            if (apiret.Data != null && apiret.Data.Count > 0)
            {
                foreach (var item in apiret.Data)
                {
                    APITResult<List<Contact>> oneGroupContact = await ContactBL.GetInstance().GetContactListByGroupAsync(item.CompanyID, item.GroupType, item.GroupID, item.ContactRoleTypeID, item.CurrRoleTypeID);
                    if (oneGroupContact.Ret != (int)Ret.Success)
                    {
                        throw new OperationException(oneGroupContact.Msg);
                    }
                }
            }
            else
            {
                // Takes the same DB.LockObject that the Monitor-based methods use, so this delete
                // cannot interleave with their database work.
                lock (DB.LockObject)
                {
                    DB.Main.Execute("delete from ContactGroup where CompanyID = ? and GroupType = ? and GroupID = ?",
                                        contactGroupPushMsg.CID,
                                        contactGroupPushMsg.GrpType,
                                        contactGroupPushMsg.GrpID);
                }
            }
            ContactBL.GetInstance().UpdateContactCountLocal(contactGroupPushMsg.CID);
            ContactBL.GetInstance().SetOnCompanyChanged(null, new CompanyChangedArgs(contactGroupPushMsg.CID));
        }

        /// <summary>
        /// Refreshes the contact first and then its parent record for CUID. Either failure throws
        /// before the recount and the event.
        /// </summary>
        private async Task PushGetContactAndParent(ContactParentPushMsg contactParentPushMsg)
        {
            APITResult<List<Contact>> apiret1 = await ContactBL.GetInstance().GetContactAsync(contactParentPushMsg.CID, contactParentPushMsg.RTypeID, contactParentPushMsg.RID);
            if (apiret1.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret1.Msg);
            }
            APITResult<ContactParent> apiret2 = await ContactBL.GetInstance().GetContactParentAsync(contactParentPushMsg.CID, contactParentPushMsg.RID, contactParentPushMsg.CUID);
            if (apiret2.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret2.Msg);
            }
            ContactBL.GetInstance().UpdateContactCountLocal(contactParentPushMsg.CID);
            ContactBL.GetInstance().SetOnCompanyChanged(null, new CompanyChangedArgs(contactParentPushMsg.CID));
        }

        /// <summary>
        /// Reconciles local roles with the server's list, keyed on CompanyID, UserID and RoleID. A
        /// message addressed to another user returns immediately; a null message proceeds. Example:
        /// local {A,B} and remote {B,C} remove A and then add C. A null remote list counts as
        /// empty, so every local role is removed. If the remote call fails, the reconciliation is
        /// skipped but the contact refresh and the event still run.
        /// </summary>
        private async Task PushGetRolesByUser(UserRolePushMsg userRolePushMsg, bool refreshContact)
        {
            if (userRolePushMsg != null && userRolePushMsg.UID != AppData.Main.CurrUser.UserID)
            {
                return;
            }
            List<Role> lstRoleLocal = RoleBL.GetInstance().GetRoleListLocal();
            if (lstRoleLocal == null)
            {
                lstRoleLocal = new List<Role>();
            }

            APITResult<List<Role>> apiRoleRemote = await RoleBL.GetInstance().GetRolesByUserAsync();
            if (apiRoleRemote.Ret == (int)Ret.Success)
            {
                List<Role> lstRoleRemote = apiRoleRemote.Data == null ? new List<Role>() : apiRoleRemote.Data;

                foreach (var item in lstRoleLocal)
                {
                    // Each local role missing remotely is refreshed away one at a time, and the
                    // first failure aborts the remaining work.
                    if (lstRoleRemote.FindIndex(n => n.CompanyID == item.CompanyID && n.UserID == item.UserID && n.RoleID == item.RoleID) < 0)
                    {
                        //数据库更新不必通知
                        bool isSuccess = await UserBL.GetInstance().RefreshDataAfterDelRoleAsync(item,false);
                        if (!isSuccess)
                        {
                            throw new OperationException("删除角色列表后刷新失败");
                        }
                    }
                }

                List<Role> lstRoleAdd = new List<Role>();
                foreach (var item in lstRoleRemote)
                {
                    if (lstRoleLocal.FindIndex(n => n.CompanyID == item.CompanyID && n.UserID == item.UserID && n.RoleID == item.RoleID) < 0)
                    {
                        lstRoleAdd.Add(item);
                    }
                }
                // Added roles are refreshed together in a single call after all removals are done.
                if (lstRoleAdd != null && lstRoleAdd.Count > 0)
                {
                    bool isSuccess = await UserBL.GetInstance().RefreshDataAfterAddRoleAsync(lstRoleAdd);
                    if (!isSuccess)
                    {
                        throw new OperationException("增加角色后刷新失败");
                    }
                }
            }

            // The full contact reload happens only for the combined roles-and-contacts command,
            // which passes refreshContact as true, and only with a positive CID.
            if (userRolePushMsg != null && userRolePushMsg.CID > 0 && refreshContact)
            {
                bool isSuccess = await ContactBL.GetInstance().GetContactGroupListAndContactsByCompanyIDAsync(userRolePushMsg.CID);
                if (!isSuccess)
                {
                    throw new OperationException("通讯录刷新失败");
                }
            }
            //放这里，无论哪里获取角色都会跳转
            ContactBL.GetInstance().SetOnCompanyChanged(null, new CompanyChangedArgs(0));
        }

        /// <summary>
        /// Wraps the company payload as a role message carrying UID and CID, then reconciles roles
        /// with the contact reload switched on.
        /// </summary>
        private async Task PushGetRolesAndContactByUser(CompanyPushMsg companyPushMsg)
        {
            UserRolePushMsg userRolePushMsg = new UserRolePushMsg();
            userRolePushMsg.UID = companyPushMsg.UID;
            userRolePushMsg.CID = companyPushMsg.CID;
            await PushGetRolesByUser(userRolePushMsg, true);
        }
        
        /// <summary>
        /// A missing message or a MenuID of 0 or below reloads the whole dynamic menu list for the
        /// current app version. A positive MenuID reloads only that menu.
        /// </summary>
        private async Task PushDynamicMenuPushMsg(DynamicMenuPushMsg dynamicMenuPushMsg)
        {
            if (dynamicMenuPushMsg == null || dynamicMenuPushMsg.MenuID <= 0)
            {
                APITResult<List<DynamicMenu>> apiret = await PBBL.GetInstance().GetDynamicMenuListAsync(AppData.Main.UserToken.AppVer);
                if (apiret.Ret != (int)Ret.Success)
                {
                    throw new OperationException(apiret.Msg);
                }
            }
            else
            {
                APITResult<DynamicMenu> apiret = await PBBL.GetInstance().GetDynamicMenuAsync(AppData.Main.UserToken.AppVer, dynamicMenuPushMsg.MenuID);
                if (apiret.Ret != (int)Ret.Success)
                {
                    throw new OperationException(apiret.Msg);
                }
            }
        }

        /// <summary>
        /// Fetches the info for CID, InfoID and RID. On success it adds 1 to the unread count of
        /// that company and role's session directory.
        /// </summary>
        private async Task PushGetInfo(InfoPushMsg infoPushMsg)
        {
            APITResult<Info> apiret = await InfoBL.GetInstance().GetInfoAsync(infoPushMsg.CID,infoPushMsg.InfoID,infoPushMsg.RID,false);
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Msg);
            }
            UnReadCountBL.GetInstance().AddSDUnReadCount(infoPushMsg.CID, infoPushMsg.RID, 1);
        }

        /// <summary>
        /// Deletes the info locally and raises an info-changed event of type Delete for it. No
        /// server request is made.
        /// </summary>
        private void PushDeleteInfo(InfoPushMsg infoPushMsg)
        {
            InfoBL.GetInstance().DeleteInfoLocal(infoPushMsg.InfoID);
            InfoBL.GetInstance().SetOnInfoChanged(null, new InfoChangedEventArgs(
                infoPushMsg.CID, infoPushMsg.InfoID, null, InfoChangeType.Info, 
                infoPushMsg.InfoID, DBState.Delete, DBState.Insert));
        }

        /// <summary>
        /// Adds 1 to the Mine_Comment badge only when the message's UID is the current user; other
        /// comment pushes change nothing.
        /// </summary>
        private void PushGetInfoComment(InfoCommentPushMsg infoCommentPushMsg)
        {
            if (infoCommentPushMsg.UID == AppData.Main.CurrUser.UserID)
            {
                UnReadCountBL.GetInstance().AddMenuUnReadCount(PushUnReadKey.Mine_Comment.ToString(), 1);
            }
        }
        /// <summary>
        /// 信息的留言数或赞数变了：重新获取本人角色下本地保存的这条信息
        /// </summary>
        private async Task PushGetInfoCnt(long companyID, long infoID)
        {
            // The local row must belong to one of the roles stored locally. Its RvRoleID is then
            // reused for the server request.
            Info info;
            lock (DB.LockObject)
            {
                info = DB.Main.Query<Info>("select * from Info where InfoID = ? and RvRoleID in (select RoleID from Role)", infoID).FirstOrDefault();
            }
            // An info that is not stored locally needs no refresh, so the method returns without
            // error.
            if (info == null)
            {
                return;
            }
            APITResult<Info> apiret = await InfoBL.GetInstance().GetInfoAsync(companyID, infoID, info.RvRoleID, false);
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Msg);
            }
        }

        /// <summary>
        /// Fetches roles of the current user that are not yet related; the true flag is passed
        /// through unchanged.
        /// </summary>
        private async Task ShowUnRelatedRoles()
        {
            APITResult<List<Role>> apiRoleRemote = await RoleBL.GetInstance().GetUnRelateRolesAsync(AppData.Main.CurrUser.UserID,true);
            if (apiRoleRemote.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiRoleRemote.Msg);
            }
        }

        /// <summary>
        /// Asks for the app version using the device type and version from the current token, and
        /// throws on failure.
        /// </summary>
        private async Task PushCheckUpdate()
        {
            APITResult<AppVer> apiret = await SystemBL.GetInstance().GetAppVerAsync(AppData.Main.UserToken.LastLoginDeviceType
                                                                                        , AppData.Main.UserToken.AppVer, true);
            if (apiret.Ret != (int)Ret.Success)
			{
				throw new OperationException(apiret.Msg);
			}
        }
        /// <summary>
        /// Purges the image cache, clears the cached attachment files and the database cache, then
        /// logs out. The caches are emptied before the logout call.
        /// </summary>
        private void PushClearCache()
        {
            //清除图片缓存（两种缓存）
            JG.AppCore.ImageRequester.DefaultInstance.PurgeCache();
            AttachmentBL.GetInstance().ClearCacheFile("");
            DB.Main.ClearDbCache();
            UserBL.GetInstance().Logout(false, "", true);
        }

        /// <summary>
        /// Logs the device out only if the message's token equals the last 16 characters of the
        /// current token. On an empty token or a mismatch, the reason goes to ErrMsg and nothing
        /// else happens. For a login elsewhere, the alert names the time and device, falling back
        /// to a generic device label when no name is given.
        /// </summary>
        private void PushLogOff(BasePushMsg pushMsg, ReLoginPushMsg reLoginPushMsg)
        {
            if (string.IsNullOrEmpty(AppData.Main.UserToken.Token) ||
                   reLoginPushMsg.UserToken != AppData.Main.UserToken.Token.Substring(AppData.Main.UserToken.Token.Length - 16))
            {
                pushMsg.ErrMsg = "Token比较不通过";
                return;
            }
            string logoffAlert = string.Empty;
            if (reLoginPushMsg.Type == LoginType.Other)
            {
                logoffAlert = string.Format("您的账号已于{0}在{1}上登录。本设备已被自动注销，请确认是本人操作。"
                    , reLoginPushMsg.Time
                    , string.IsNullOrEmpty(reLoginPushMsg.DevName) ? "其它设备" : "设备" + reLoginPushMsg.DevName);
            }
            UserBL.GetInstance().Logout(true, logoffAlert, true);
        }

        /// <summary>
        /// Makes sure the private-chat session exists locally, fetching it when missing. It then
        /// skips the fetch if the private message is already stored. Otherwise it loads the message
        /// list from PMID, and a failure throws.
        /// </summary>
        private async Task PushGetPM(BasePushMsg pushMsg, PMPushMsg pmPushMsg)
        {
            SessionDirectory pmSession = PBBL.GetInstance().GetSessionDirectoryLocal(0, SDType.PM, pmPushMsg.PMSID);
            if(pmSession == null)
            {
                APITResult<PMSession> apiSessionret = await PMBL.GetInstance().GetPMSessionAsync(pmPushMsg.PMSID,PMSType.PrivateChat);
                if (apiSessionret.Ret != (int)Ret.Success)
                {
                    throw new OperationException(apiSessionret.Msg);
                }
            }
            PM pm = PMBL.GetInstance().GetPMLocal(pmPushMsg.PMID);
            if (pm != null)
            {
                pushMsg.ErrMsg = "本地私信已存在";
                return;
            }
            APITResult<List<PM>> apiret = await PMBL.GetInstance().GetPMListAsync(pmPushMsg.PMSID, pmPushMsg.PMID, PMSType.PrivateChat, false);
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException("获取私信失败");
            }
        }

        /// <summary>
        /// Requires the followed account to be stored locally with a session id, and throws
        /// otherwise. It fetches the session if it is not local and skips if the message already
        /// exists. Otherwise it loads messages from PMID, using the message's PMSID, or the
        /// account's PMSID when that is 0.
        /// </summary>
        private async Task PushGetMP(BasePushMsg pushMsg, MPPushMsg mpPushMsg)
        {
            MP mp = MPBL.GetInstance().GetMPLocal(mpPushMsg.MPActID);
            if (mp == null || mp.PMSID == 0)
            {
                throw new OperationException("订阅号会话获取失败");
            }
            SessionDirectory pmSession = PBBL.GetInstance().GetSessionDirectoryLocal(0, SDType.PM, mpPushMsg.PMSID);
            if (pmSession == null)
            {
                APITResult<PMSession> apiSessionRet = await PMBL.GetInstance().GetPMSessionAsync(mp.PMSID, PMSType.MPAccount);
                if (apiSessionRet.Ret != (int)Ret.Success)
                {
                    throw new OperationException(apiSessionRet.Msg);
                }
            }
            PM pm = PMBL.GetInstance().GetPMLocal(mpPushMsg.PMID);
            if (pm != null)
            {
                mpPushMsg.ErrMsg = "订阅号私信已存在";
                return;
            }
            APITResult<List<PM>> apiret = await PMBL.GetInstance().GetPMListAsync(mpPushMsg.PMSID == 0 ? mp.PMSID : mpPushMsg.PMSID
                , mpPushMsg.PMID, PMSType.MPAccount,false);
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException("获取订阅私信失败");
            }
        }

        /// <summary>
        /// Follows the account from the message through MPBL, throwing on failure.
        /// </summary>
        private async Task PushGetMPAccount(BasePushMsg pushMsg, MPPushMsg mpPushMsg)
        {
            APITResult<FollowMP> apiret = await MPBL.GetInstance().FollowMPAsync(mpPushMsg.MPActID);
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Msg);
            }
        }

        /// <summary>
        /// Reloads the API menu for the account, throwing on failure.
        /// </summary>
        private async Task PushGetMPApiMenu(BasePushMsg pushMsg, MPPushMsg mpPushMsg)
        {
            APITResult<List<MPApiMenu>> apiret = await MPBL.GetInstance().GetMPApiMenuAsync(mpPushMsg.MPActID);
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Msg);
            }
        }

        /// <summary>
        /// Refreshes one session of the type carried in the message.
        /// </summary>
        private async Task PushGetPMSession(PMSessionPushMsg pmSessionPushMsg)
        {
            APITResult<PMSession> apiret = await PMBL.GetInstance().GetPMSessionAsync(pmSessionPushMsg.PMSID,pmSessionPushMsg.PMSType);
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Msg);
            }
        }

        /// <summary>
        /// Fetches one ad by ADID, throwing on failure.
        /// </summary>
        private async Task PushGetAD(ADPushMsg adPushMsg)
        {
            APITResult<AdContent> apiret = await ADBL.GetInstance().GetADAsync(adPushMsg.ADID);
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Msg);
            }
        }

        private void PushGetSQL(SQLPushMsg sqlPushMsg)
        {
            if (!string.IsNullOrEmpty(sqlPushMsg.SQL))
            {
                bool isLock = false;
                try
                {
                    System.Threading.Monitor.Enter(DB.LockObject, ref isLock);
                    try
                    {
                        //本地数据库有些SQL可能执行失败
                        DB.Main.Execute(sqlPushMsg.SQL);
                    }
                    catch
                    {
                        DB.Main.Rollback();
                    }
                }
                finally
                {
                    if (isLock)
                    {
                        System.Threading.Monitor.Exit(DB.LockObject);
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the user's address book. The number of entries returned is added to the
        /// Contact_NewFriend badge, cast to short.
        /// </summary>
        private async Task PushGetAddressNewFriend()
        {
            APITResult<List<UserAddressBook>> apiret = await UserBL.GetInstance().GetUserAddressBookAsync();
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Msg);
            }
            if (apiret.Data != null && apiret.Data.Count > 0)
            {

                UnReadCountBL.GetInstance().AddMenuUnReadCount(PushUnReadKey.Contact_NewFriend.ToString(), (short)apiret.Data.Count);
            }
        }

        /// <summary>
        /// Sets the Contact_UnApproved badge to the number of pending requests by adding the
        /// difference from its current value. Example: a badge of 3 and 5 requests adds 2; 2
        /// requests adds -1. An empty or null list leaves the badge unchanged.
        /// </summary>
        private async Task PushGetConfirmUserRequest()
        {
            APITResult<List<UserRequest>> apiret = await ContactBL.GetInstance().GetConfirmUserRequestAsync();
            if (apiret.Ret != (int)Ret.Success)
            {
                throw new OperationException(apiret.Msg);
            }
            if (apiret.Data != null && apiret.Data.Count > 0)
            {
                short unreadCount = UnReadCountBL.GetInstance().GetMenuUnreadCount(PushUnReadKey.Contact_UnApproved.ToString());
                short toAddCount = (short)apiret.Data.Count;
                toAddCount -= unreadCount;
                UnReadCountBL.GetInstance().AddMenuUnReadCount(PushUnReadKey.Contact_UnApproved.ToString(), toAddCount);
            }
        }
    }
}
