/*
 * Client-side handling of the signed-in user's friend relations against the /Contact REST
 * endpoints. Each method builds a request path and awaits HttpProc, putting the access token in
 * the query string for GETs and passing it as a separate argument for POSTs, then parses the JSON
 * reply into an API result. Every method then runs the same two checks: an AccessTokenInvalid code
 * is reported to UserBL, and a Success code copies the server's data into UserInfoBL and the
 * locally saved relations, or deletes a local relation the server no longer returns. The parsed
 * result goes back to the caller whatever its code. GetAllContactsAsync chains a full contacts
 * refresh in a fixed order and stops with an OperationException at the first failing step.
 */
using System;
using System.Collections.Generic;
using JG.AppCore;
using System.Threading.Tasks;
namespace SELVADEX.BL
{
    /// <summary>
    /// 联系人业务事务层
    /// </summary>
    public partial class ContactBL : BLBase
    {
        #region 已知用户(即用户关系)
        /// <summary>
        /// 获取所有的用户关系
        /// </summary>
        /// <returns></returns>
        public async Task<APITResult<List<UserFriend>>> GetAllUserFriendsAsync()
        {
            // Fetches relations of every status in one GET, so the whole local friend list can be
            // rebuilt from this reply.
            var restUri = string.Format("/Contact/GetAllUserFriends?AccessToken={0}",AppData.Main.UserToken.Token);
            string res = await new HttpProc().GetAsync(restUri);
            var apiRet = JsonHelper.ParseFromJson<APITResult<List<UserFriend>>>(res);

            // The invalid-token notification does not stop the method: the result is still
            // returned, so callers must check Ret themselves.
            if (apiRet.Ret == (int)APIResultCode.AccessTokenInvalid)
            {
                UserBL.GetInstance().SetAccessTokenDenied(null, null);
            }

            if (apiRet.Ret == (int)APIResultCode.Success)
            {
                // Cached user info is cleared before new data is written, so entries for users no
                // longer in the list are not left behind. UserFriendStatus.None is passed here,
                // where the status-filtered variant passes its requested status.
                ClearUserInfoCacheByUserFriendList(UserFriendStatus.None); 
                UserInfoBL.GetInstance().UpdateUserInfo(apiRet.Data);
                // Saved without a status argument, unlike the filtered variant, which saves the
                // list under the status it asked for.
                SaveUserFriendListLocal(apiRet.Data);
            }   
            return apiRet;
        }

        /// <summary>
        /// 获取所有的用户关系表
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public async Task<APITResult<List<UserFriend>>> GetAllUserFriendsByStatusAsync(UserFriendStatus status)
        {
            // The status goes out as its enum member name through ToString(); for example,
            // RvForValidation is sent as "status=RvForValidation".
            var restUri = string.Format("/Contact/GetUserFriendsList?AccessToken={0}&status={1}",
                AppData.Main.UserToken.Token, status.ToString());

            string res = await new HttpProc().GetAsync(restUri);
            var apiRet = JsonHelper.ParseFromJson<APITResult<List<UserFriend>>>(res);
            if (apiRet.Ret == (int)APIResultCode.AccessTokenInvalid)
            {
                UserBL.GetInstance().SetAccessTokenDenied(null, null);
            }

            if (apiRet.Ret == (int)APIResultCode.Success)
            {
                // The order is clear, then refresh user info, then save, scoped to the same status
                // that was requested.
                ClearUserInfoCacheByUserFriendList(status);
                UserInfoBL.GetInstance().UpdateUserInfo(apiRet.Data);
                SaveUserFriendListLocal(apiRet.Data, status);  
            }
            
            return apiRet;
        }


        /// <summary>
        /// 获取联系人关系
        /// </summary>
        /// <param name="friendUserID"></param>
        /// <returns></returns>
        public async Task<APITResult<UserFriend>> GetUserFriendAsync(long friendUserID)
        {
            var restUri = string.Format("/Contact/GetUserFriend?AccessToken={0}&friendUserID={1}",
                                        AppData.Main.UserToken.Token,friendUserID);

            string res = await new HttpProc().GetAsync(restUri);
            var apiRet = JsonHelper.ParseFromJson<APITResult<UserFriend>>(res);
            if (apiRet.Ret == (int)APIResultCode.AccessTokenInvalid)
            {
                UserBL.GetInstance().SetAccessTokenDenied(null, null);
            }

            if (apiRet.Ret == (int)APIResultCode.Success)
            {
                // A successful reply with no Data means no relation exists, so the local copy for
                // friendUserID is deleted rather than kept out of date.
                if (apiRet.Data != null)
                {
                    UserInfoBL.GetInstance().UpdateUserInfo(new List<UserFriend>() { apiRet.Data });
                    SaveUserFriendLocal(apiRet.Data, friendUserID);

                    // Every call that sees RvForValidation adds 1 to the Contact_NewFriend unread
                    // count, so fetching the same pending request twice adds 2.
                    if (apiRet.Data.Status == UserFriendStatus.RvForValidation)
                    {
                        //新的好友通知个数+1
                        UnReadCountBL.GetInstance().AddMenuUnReadCount(PushUnReadKey.Contact_NewFriend.ToString(),1);
                    } 
                }
                else
                {
                    DelUserFriendLocal(friendUserID);
                } 
            }
            return apiRet;
        }

        //设置备注名
        /// <summary>
        /// 设置备注名
        /// </summary>
        /// <param name="friendUserID">好友ID</param>
        /// <param name="remarkName">备注名</param>
        /// <returns></returns>
        public async Task<APITResult<UserFriend>> SetRemarkNameAsync(long friendUserID, string remarkName)
        {
            // A POST with both values in the query string as given and an empty body; the token
            // travels through PostAsync, not the URL.
            var restUri = string.Format("/Contact/SetRemarkName?friendUserID={0}&remarkName={1}",
                                        friendUserID, remarkName);
            
            String strContent = string.Empty;
            string res = await new HttpProc().PostAsync(restUri, strContent, AppData.Main.UserToken.Token);
            var apiRet = JsonHelper.ParseFromJson<APITResult<UserFriend>>(res);
            if (apiRet.Ret == (int)APIResultCode.AccessTokenInvalid)
            {
                UserBL.GetInstance().SetAccessTokenDenied(null, null);
            }

            if (apiRet.Ret == (int)APIResultCode.Success)
            {
                // The server returns the updated relation, which replaces the cached user info and
                // the local relation saved under friendUserID.
                UserInfoBL.GetInstance().UpdateUserInfo(new List<UserFriend>() { apiRet.Data });
                SaveUserFriendLocal(apiRet.Data, friendUserID);
            }
            return apiRet;
        }
        /// <summary>
        /// 设置黑名单
        /// </summary>
        /// <param name="friendUserID"></param>
        /// <returns></returns>
        public async Task<APITResult<UserFriend>> SetBlackListAsync(long friendUserID)
        {
            // Blocking keeps the relation: the returned record, with its new state, is saved
            // locally instead of being removed.
            var restUri = string.Format("/Contact/SetBlackList?friendUserID={0}",friendUserID);

            String strContent = string.Empty;
            string res = await new HttpProc().PostAsync(restUri, strContent,AppData.Main.UserToken.Token);
            var apiRet = JsonHelper.ParseFromJson<APITResult<UserFriend>>(res);
            if (apiRet.Ret == (int)APIResultCode.AccessTokenInvalid)
            {
                UserBL.GetInstance().SetAccessTokenDenied(null, null);
            }

            if (apiRet.Ret == (int)APIResultCode.Success)
            {
                UserInfoBL.GetInstance().UpdateUserInfo(new List<UserFriend>() { apiRet.Data });
                SaveUserFriendLocal(apiRet.Data, friendUserID);
            }
            return apiRet;
        }

        /// <summary>
        /// 取消黑名单
        /// </summary>
        /// <param name="friendUserID"></param>
        /// <returns></returns>
        public async Task<APIResult> DeleteBlackListAsync(long friendUserID)
        {
            // Unblocking returns a plain APIResult with no relation data, so on success the local
            // relation is deleted rather than updated.
            var restUri = string.Format("/Contact/DeleteBlackList?friendUserID={0}", friendUserID);

            String strContent = string.Empty;
            string res = await new HttpProc().PostAsync(restUri, strContent, AppData.Main.UserToken.Token);
            var apiRet = JsonHelper.ParseFromJson<APIResult>(res);
            if (apiRet.Ret == (int)APIResultCode.AccessTokenInvalid)
            {
                UserBL.GetInstance().SetAccessTokenDenied(null, null);
            }

            if (apiRet.Ret == (int)APIResultCode.Success)
            {
                DelUserFriendLocal(friendUserID);
            }
            return apiRet;
        }
        

        #endregion

        #region 添加好友(请求)
        /// <summary>
        /// 添加好友(请求添加)
        /// </summary>
        /// <param name="friendUserID"></param>
        /// <param name="remarkName"></param>
        /// <param name="requestWords"></param>
        /// <returns></returns>
        public async Task<APITResult<UserFriend>> AddUserFriendAsync(long friendUserID,string remarkName,string requestWords = "")
        {
            // requestWords defaults to an empty string, so a call without it still sends
            // "requestWords=" with no value.
            var restUri =
                string.Format(
                    "/Contact/AddUserFriend?friendUserID={0}&remarkName={1}&requestWords={2}",friendUserID,remarkName,requestWords);

            String strContent = string.Empty;
            string res = await new HttpProc().PostAsync(restUri, strContent,AppData.Main.UserToken.Token);
            var apiRet = JsonHelper.ParseFromJson<APITResult<UserFriend>>(res);

            if (apiRet.Ret == (int)APIResultCode.AccessTokenInvalid)
            {
                UserBL.GetInstance().SetAccessTokenDenied(null, null);
            }

            if (apiRet.Ret == (int)APIResultCode.Success)
            {
                UserInfoBL.GetInstance().UpdateUserInfo(new List<UserFriend>() { apiRet.Data });
                // The relation the server returns for the request is stored like any other
                // single-relation update, keyed by friendUserID.
                SaveUserFriendLocal(apiRet.Data, friendUserID); 
            }
            return apiRet;
        }

        /// <summary>
        /// 拒绝添加
        /// </summary>
        /// <param name="friendUserID"></param>
        /// <param name="rejectWords"></param>
        /// <returns></returns>
        public async Task<APIResult> RejectUserFriendAsync(long friendUserID, string rejectWords)
        {
            // Rejecting returns no relation data, so on success the local relation for that user
            // is dropped.
            var restUri = string.Format("/Contact/RejectUserFriend?friendUserID={0}&rejectWords={1}",friendUserID, rejectWords);

            var strContent = string.Empty;
            string res = await new HttpProc().PostAsync(restUri, strContent, AppData.Main.UserToken.Token);
            var apiRet = JsonHelper.ParseFromJson<APIResult>(res);
            if (apiRet.Ret == (int)APIResultCode.AccessTokenInvalid)
            {
                UserBL.GetInstance().SetAccessTokenDenied(null, null);
            }

            if (apiRet.Ret == (int)APIResultCode.Success)
            {
                DelUserFriendLocal(friendUserID); 
            }
            return apiRet;
        }

        #endregion

        #region 获取更多联系人
        /// <summary>
        /// 获取更多联系人
        /// </summary>
        /// <returns></returns>
        public async Task GetAllContactsAsync()
        {
            // The user info cache is purged first so the steps below can fill it again from fresh
            // server data.
            UserInfoBL.GetInstance().PurgeCache();

            // Roles are loaded for the current user's ID; a non-success code throws with the
            // server's message and skips all later steps, so a failure part-way leaves only the
            // earlier steps applied.
            var rolesResult = await RoleBL.GetInstance().GetAndSaveUserRolesTask(AppData.Main.CurrUser.UserID);
            if (rolesResult.Ret != (int)APIResultCode.Success)
            {
                throw new OperationException(rolesResult.Msg);
            }

            // The session directory list is checked through the same Ret contract as the server
            // calls.
            var sessionDirectoriesResult = await PBBL.GetInstance().GetSessionDirectoryListLocalAsync();
            if (sessionDirectoriesResult.Ret != (int)APIResultCode.Success)
            {
                throw new OperationException(sessionDirectoriesResult.Msg);
            }

            // The role-type and info-type loaders return only a bool, so their failures throw
            // fixed messages instead of a server Msg.
            bool roleInited = await PBBL.GetInstance().GetRoleTypeListAsync();
            if (!roleInited)
            {
                throw new OperationException("初始化身份失败");
            }

            bool infoInited = await InfoBL.GetInstance().GetInfoTypeListAsync();
            if (!infoInited)
            {
                throw new OperationException("初始化信息类别失败");
            }

            // Calls GetAllUserFriendsAsync through the singleton. On success that method has
            // already cleared and rebuilt the local friend list.
            var friendsResult =await  ContactBL.GetInstance().GetAllUserFriendsAsync();
            if (friendsResult.Ret != (int)APIResultCode.Success)
            {
                throw new OperationException(friendsResult.Msg);
            }

            // The groups and contacts refresh is the last step and runs only after every earlier
            // step has succeeded; 0f and 100f are passed as they stand, and a false result throws.
            var rst = await ContactBL.GetInstance().GetContactGroupAndContactsAsync(0f, 100f);
            if (!rst)
            {
                throw new OperationException("更新联系人失败");
            }
        }
        #endregion
    }
}
