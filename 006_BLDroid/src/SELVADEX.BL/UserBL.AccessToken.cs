/*
 * Logs a user in and loads their data for the user business layer. The two token methods build a
 * query string, send it with HttpProc, parse the JSON reply, and on success stamp the login
 * details onto the token and raise LoginSuccessEvent. The combined login method checks the
 * credentials, requests a token, then fetches user info, and stores both in AppData.Main;
 * UserBL.IsUpdating stays true for the whole call and is then put back to its earlier value.
 * InitializeCacheAsync runs a fixed series of fetches after login and then starts another contact
 * refresh on a new thread. The address-book methods read local tables under DB.LockObject, mark
 * friends, and merge the result with a caller's contact list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using JG.AppCore;
using System.Linq;
using System.Threading;
namespace SELVADEX.BL
{
    /// <summary>
    /// BL(Business Logic)；我们主张将业务逻辑(关于数据的请求、本地缓存优先、缓存过期处理等等)都放到BL中处理，这样在页面代码中就不需要处理这些，让UI的处理变的很简洁。
    /// </summary>
    public partial class UserBL : BLBase
    {
        private static object loadSettingObj = new object();
        private static object Locker = new object();

        private EventHandler<float> progressHandler = (sender, progress) => { };

        /// <summary>
        /// Null becomes an empty string, so the parameter still appears as, for example, "appVer=".
        /// Other values are percent-encoded, so "a&amp;b c" becomes "a%26b%20c" and cannot split
        /// the query into extra parameters.
        /// </summary>
        private static string EscapeQueryValue(string value)
        {
            return value == null ? string.Empty : Uri.EscapeDataString(value);
        }

        /// <summary>
        /// 访问令牌认证；
        /// </summary>
        /// <param name="appID"></param>
        /// <param name="appKey"></param>
        /// <param name="userCode"></param>
        /// <param name="password"></param>
        /// <param name="devType"></param>
        /// <param name="devSN"></param>
        /// <param name="devModel"></param>
        /// <param name="devName"></param>
        /// <param name="devOSVer"></param>
        /// <param name="appVer"></param>
        /// <returns></returns>
       public async Task<APITResult<UserAccessToken>> GetAccessTokenAsync(int appID, string appKey, string userCode, string password, DeviceType devType, string devSN, string devModel, string devName, string devOSVer, string appVer)
        {
            // appID is an int and devType is written by its enum name through ToString, so these
            // two are not escaped. The eight string arguments all go through EscapeQueryValue.
            string requestURL = string.Format("/Auth/GetAccessToken?appID={0}&appKey={1}&userCode={2}&password={3}&devType={4}&devSN={5}&devModel={6}&devName={7}&devOSVer={8}&appVer={9}", appID, EscapeQueryValue(appKey), EscapeQueryValue(userCode), EscapeQueryValue(password), devType.ToString(), EscapeQueryValue(devSN), EscapeQueryValue(devModel), EscapeQueryValue(devName), EscapeQueryValue(devOSVer), EscapeQueryValue(appVer));
            string result = await new HttpProc().GetAsync(requestURL);
            APITResult<UserAccessToken> apiResult = JsonHelper.ParseFromJson<APITResult<UserAccessToken>>(result);
            
            // Ret 0 means success. Any other value returns the parsed result unchanged and raises
            // no event.
            if (apiResult.Ret == 0)
            {
                //记录用户的登录信息；记录最后一次的登录信息；
                apiResult.Data.UserCode = userCode;
                // The password is stored exactly as the caller passed it. The combined login
                // method below passes the encoded form.
                apiResult.Data.Password = password;
                apiResult.Data.LastLoginDate = DateTime.Now;
                apiResult.Data.LastLoginDeviceType = devType;
                //请求成功之后，触发事件；
                if (LoginSuccessEvent != null)
                {
                    // Listeners get the UserID from the server and an empty string as the second
                    // argument.
                    LoginSuccessEvent(this, new UserEventArgs(apiResult.Data.UserID, string.Empty));
                }
            }
            return apiResult;
        }
        /// <summary>
        /// 访问令牌认证；
        /// </summary>
        /// <param name="appID"></param>
        /// <param name="appKey"></param>
        /// <param name="userCode"></param>
        /// <param name="password"></param>
        /// <param name="devType"></param>
        /// <param name="devSN"></param>
        /// <param name="devModel"></param>
        /// <param name="devName"></param>
        /// <param name="devOSVer"></param>
        /// <param name="appVer"></param>
        /// <returns></returns>
       public async Task<APITResult<UserAccessToken>> GetAccessTokenWithAppVerAsync(int appID, string appKey, string userCode, string password, DeviceType devType, string devSN, string devModel, string devName, string devOSVer, string appVer)
       {
           // This matches GetAccessTokenAsync except for the endpoint path. The combined login
           // method uses this variant and reads AppVerViewModel from its data.
           string requestURL = string.Format("/Auth/GetAccessTokenWithAppVer?appID={0}&appKey={1}&userCode={2}&password={3}&devType={4}&devSN={5}&devModel={6}&devName={7}&devOSVer={8}&appVer={9}", appID, EscapeQueryValue(appKey), EscapeQueryValue(userCode), EscapeQueryValue(password), devType.ToString(), EscapeQueryValue(devSN), EscapeQueryValue(devModel), EscapeQueryValue(devName), EscapeQueryValue(devOSVer), EscapeQueryValue(appVer));
           string result = await new HttpProc().GetAsync(requestURL);
           APITResult<UserAccessToken> apiResult = JsonHelper.ParseFromJson<APITResult<UserAccessToken>>(result);
           
           if (apiResult.Ret == 0)
           {
               //记录用户的登录信息；记录最后一次的登录信息；
               apiResult.Data.UserCode = userCode;
               apiResult.Data.Password = password;
               apiResult.Data.LastLoginDate = DateTime.Now;
               apiResult.Data.LastLoginDeviceType = devType;
               //请求成功之后，触发事件；
               if (LoginSuccessEvent != null)
               {
                   LoginSuccessEvent(this, new UserEventArgs(apiResult.Data.UserID, string.Empty));
               }
           }
           return apiResult;
       }

       /// <summary>
       /// 查询AccessToken,并加载UserInfo和AppVer；
       /// </summary>
       /// <param name="appID"></param>
       /// <param name="appKey"></param>
       /// <param name="userCode"></param>
       /// <param name="password"></param>
       /// <param name="devType"></param>
       /// <param name="devSN"></param>
       /// <param name="devModel"></param>
       /// <param name="devName"></param>
       /// <param name="devOSVer"></param>
       /// <param name="appVer"></param>
       /// <returns></returns>
       public async Task<APITResult<AppVer>> GetAccessTokenWithAppVerLoadCurrUserInfoAndAppVerAsync(
           int appID, string appKey, string userCode, string password, DeviceType devType, string devSN, string devModel,
           string devName, string devOSVer, string appVer)
       {
           string msg = string.Empty;
           AppVer appVerModel = new AppVer();
           // The starting result is Ret 0 with an empty AppVer. Each failure below replaces it
           // with Ret 5 and the message from the check or from the server.
           var retResult = new APITResult<AppVer>(0, 0, "", appVerModel, "");
           //校验用户名与密码；
           if (!IsUserCodeOrMobileNo(userCode, out msg))
           {
               // A failed check returns before IsUpdating is changed or any request is sent.
               retResult = new APITResult<AppVer>(5, 0, msg, appVerModel);
               return retResult;
           }
           if (!IsPassword(password, out msg))
           {
               retResult = new APITResult<AppVer>(5, 0, msg, appVerModel);
               return retResult;
           }
           // The previous value is saved so the finally block can restore it. If an outer call had
           // already set the flag, it stays true when this call ends.
           var oriIsUpdatingValue = UserBL.IsUpdating;
           UserBL.IsUpdating = true;
           try
           {
               // A 32-character password is sent as it is, as if already encoded; any other length
               // is passed through EncodePassword first. For example, an 8-character password is
               // encoded, while a 32-character one is not.
               APITResult<UserAccessToken> tokenResult =
                   await
                       this.GetAccessTokenWithAppVerAsync(appID, appKey, userCode, password.Length == 32 ? password : UserBL.EncodePassword(password), devType,
                           devSN, devModel, devName, devOSVer, appVer);
                
               
               //AccessToken 查询错误；
               if (tokenResult.Ret != 0)
               {
                   // The server's ErrCode and Msg are carried over, but the outer Ret is set to 5
                   // instead of the token result's Ret.
                   retResult = new APITResult<AppVer>(5, tokenResult.ErrCode, tokenResult.Msg, appVerModel, "");
                   return retResult;
               }

               //获取到AppVer信息；
               appVerModel = tokenResult.Data.AppVerViewModel;
               retResult = new APITResult<AppVer>(0, 0, "", appVerModel, "");
               // The token becomes current before the user-info request, which needs its UserID
               // and Token. If that request fails, the token stays current but
               // SaveCurrUserAndToken is not reached.
               AppData.Main.SetCurrAccessToken(tokenResult.Data, null);

               //获取用户信息；
               APITResult<User> userInfoResult =
                   await this.GetUserInfoAsync(tokenResult.Data.UserID, tokenResult.Data.Token);

               if (userInfoResult.Ret != 0)
               {
                   // The AppVer already received is still returned along with the error.
                   retResult = new APITResult<AppVer>(5, userInfoResult.ErrCode, userInfoResult.Msg, appVerModel);
                   return retResult;
               }

               //保存用户信息；
               AppData.Main.SaveCurrUserAndToken(tokenResult.Data, userInfoResult.Data);

           }
           finally
           {
               //回退变更状态；
               UserBL.IsUpdating = oriIsUpdatingValue;
           }
           // This line is reached only when both requests succeeded, and it returns Ret 0 with the
           // server's AppVer.
           return retResult;

       }

        
       /// <summary>
       /// 初始化；
       /// </summary>
       /// <returns></returns>
       public async Task InitializeCacheAsync(long userID, DeviceType deviceType, string appVer)
       {
           // Each step is awaited in turn and its result is not checked. An exception ends the
           // sequence inside the catch below, which skips the later steps and the background
           // thread.
           try
           {
               bool contactRefreshInBackThread = false;
               //角色；
               APITResult<List<Role>> roles = await this.GetRoleListAsync(userID);

               //会话分类；
               APITResult<List<SessionDirectory>> sessionDirectores = await this.GetSessionDirectoryListAsync(userID);

               //强制更新；
               contactRefreshInBackThread = await ContactBL.GetInstance().GetContactGroupAndContactsAsync();

               //好友；
               APITResult<List<UserFriend>> friendsResult = await this.GetUserFriendListAsync(userID);

               //用户通用更新；
               APITResult<UserAppSetting> userAppSettings = await this.GetUserAppSettingAsync(userID);

               //获取用户关注的公众号信息；
               APITResult<List<FollowMP>> folloingMps = await this.GetUserFollowMPs();

               //用户动态菜单缓存
               APITResult<List<DynamicMenu>> menus = await this.GetMenuListAsync(userID, deviceType, appVer);

               //用户通用服务器设置缓存；
               APITResult<List<UserSettingServer>> userSettingServer = await UserBL.GetInstance().GetUserSeverSettingListAsync();

               //执行外部参数；
               ThreadStart ts = new ThreadStart(async () =>
               {
                   //强制更新；
                   bool refreshed = await ContactBL.GetInstance().GetContactGroupAndContactsAsync(30f, 60f);
                   // This throw runs inside the async lambda on the new thread after the outer
                   // method may have finished, so the catch below never receives it. Its message
                   // comes from the friend-list result captured from the outer scope.
                   if (!refreshed)
                   {
                       throw new OperationException(friendsResult.Msg);
                   }
               });

               // The thread is started but never joined. InitializeCacheAsync completes without
               // waiting for the second refresh.
               new Thread(ts).Start();

           }
           catch (Exception ex)
           {
               
               
           }
       }

       /// <summary>
       /// 加载订阅公众号；
       /// </summary>
       /// <returns></returns>
       public async void LoadingFollowMPs()
       {
           // Because the method is async void, callers cannot await it or see its errors. Failures
           // are passed to Util.ReportMsg instead.
           try
           {
               //关注系统公众号；
               APITResult<List<FollowMP>> folloingMps = await MPBL.GetInstance().FollowSysMPsAsync();

               // A nonzero Ret is turned into an exception so that the catch reports the server
               // message after a fixed failure prefix.
               if (folloingMps.Ret != 0 || folloingMps.Ret == null)
               {
                   throw new OperationException("获取用户订阅号失败：" + folloingMps.Msg);
               }
           }
           catch (Exception ex)
           {
               Util.ReportMsg(ex.Message);
           }
         
       }
      
      
       /// <summary>
       /// 加载用户通用设置；
       /// </summary>
       /// <returns></returns>
       public async void LoadingByUserSetting()
       {
           try
           {
               //用户通用服务器设置缓存；
               APITResult<List<UserSettingServer>> userSettingServer = await UserBL.GetInstance().GetUserSeverSettingListAsync();

               // This uses the same pattern as LoadingFollowMPs, applied to the server setting
               // list.
               if (userSettingServer.Ret != 0 || userSettingServer.Ret == null)
               {
                   throw new OperationException("获取用户通用设置失败：" + userSettingServer.Msg);
               }
           }
           catch (Exception ex)
           {
               Util.ReportMsg(ex.Message);
           }
          
       }

       /// <summary>
       /// 获取本地联系人列表，并检查是否属于好友(用于查看那些联系人已经成为好友)
       /// </summary>
       /// <returns></returns>
       public List<UserAddressBook> GetUserAddressBookListLocal(bool checkFriend = true)
       {
           List<UserAddressBook> lstAdds;
           List<UserFriend> lstFriends;

           // Both tables are read under one lock, so code that takes DB.LockObject cannot change
           // either table between the two queries.
           lock (DB.LockObject)
           {
               lstAdds = DB.Main.Query<UserAddressBook>("select * from UserAddressBook").ToList();
               lstFriends = DB.Main.Query<UserFriend>("select * from UserFriend").ToList();
           }

           // Marking is skipped when checkFriend is false or either list is empty. In that case
           // IsFriend keeps whatever value was loaded.
           if (checkFriend && lstAdds != null && lstAdds.Count > 0 && lstFriends != null && lstFriends.Count > 0)
           {
               // Only entries with a mobile number are checked.
               foreach (var item in lstAdds.FindAll(n => !string.IsNullOrEmpty(n.MobileNo)))
               {
                   // An entry is a friend when some row has UserID equal to the entry's CUserID
                   // and FUserID equal to the current user. For example, with current user 7 and
                   // entry CUserID 42, a row with UserID 42 and FUserID 7 marks it.
                   if (lstFriends.FindIndex(n => n.UserID == item.CUserID && n.FUserID == AppData.Main.Current.UserID) >= 0)
                   {
                       item.IsFriend = true;
                   }
               }
           }

           return lstAdds;
       }

        /// <summary>
        /// 获取排序后的联系人列表；
        /// </summary>
        /// <param name="lstLocal"></param>
        /// <returns></returns>
       public List<UserAddressBook> GetSortedAddressBookListLocal(List<UserAddressBook> lstLocal)
       {
           // The stored list is read again with friend marking on, and null is replaced by an
           // empty list. lstLocal is matched against it by MobileNo.
           List<UserAddressBook> lstAdds = UserBL.GetInstance().GetUserAddressBookListLocal() ??
                                           new List<UserAddressBook>();

           //所有联系人列表；
           List<UserAddressBook> lstAllContact = new List<UserAddressBook>();

           //1-先将有用户的数据加入到列表；
           var allHasUserIDs = lstAdds.FindAll(n => n.CUserID > 0 && n.IsFriend == false)
                                      .OrderBy(n => n.CName)
                                      .ToList();

           // Group 1 holds registered non-friends sorted by CName. An entry is kept only when
           // lstLocal has the same number, and it takes the name from lstLocal.
           foreach (UserAddressBook item in allHasUserIDs)
           {
               // Find returns the first match, so if lstLocal has a number twice, the first
               // entry's name is used.
               var humanItem = lstLocal.Find(n => n.MobileNo == item.MobileNo);

               if (humanItem != null)
               {
                   item.CName = humanItem.CName;
                   lstAllContact.Add(item);
               }
           }

           //2-非应用有的用户的数据加入到列表
           var noHasUserIDs = lstLocal
               .OrderBy(n => n.CName)
               .ToList();

           // Group 2 holds lstLocal entries whose number is not stored, or whose stored entry has
           // CUserID 0. Numbers stored with CUserID above 0 are left out here because groups 1 and
           // 3 cover them.
           foreach (UserAddressBook item in noHasUserIDs)
           {
               UserAddressBook userAddressBook = lstAdds.Find(n => n.MobileNo == item.MobileNo);

               if (userAddressBook == null || (userAddressBook != null && (userAddressBook.CUserID==0)))   
               {
                   lstAllContact.Add(item);
               }
           }

           //3-已经是好友的用户数据加入到列表
           var alreadyFriends = lstAdds.FindAll(n => n.CUserID > 0 && n.IsFriend == true)
                                 .OrderBy(n => n.CName)
                                 .ToList();

           // Group 3 puts friends last. For example, with stored A (CUserID 5, not a friend), B
           // (CUserID 0) and C (CUserID 9, friend), and local numbers for A, B and D, the result
           // is A, B, D. C is dropped because its number is not in lstLocal.
           foreach (UserAddressBook item in alreadyFriends)
           {
               var humanItem = lstLocal.Find(n => n.MobileNo == item.MobileNo);

               if (humanItem != null)
               {
                   item.CName = humanItem.CName;
                   lstAllContact.Add(item);
               }
           }

           return lstAllContact;
       }

        
       /// <summary>
       /// 过滤出手机号有效的用户通讯录；
       /// </summary>
       /// <returns></returns>
       private List<UserAddressBook> FilterUserAddressBook(List<UserAddressBook> lstAdds)
       {
           // Null or empty input returns an empty list.
           List<UserAddressBook> lstRet = new List<UserAddressBook>();

           if (lstAdds != null && lstAdds.Count > 0)
           {
               string msg = string.Empty;
               string cleanMobileNo;
               foreach (UserAddressBook row in lstAdds)
               {

                   // GetMobileNo normalizes the stored number, and IsMobileNo then validates the
                   // normalized form.
                   cleanMobileNo = GetMobileNo(row.MobileNo);

                   if (IsMobileNo(cleanMobileNo, out msg))
                   {
                       // Passing rows are changed in place, so the caller's objects also get the
                       // normalized number.
                       row.MobileNo = cleanMobileNo;
                       lstRet.Add(row);
                   }
               }
           }

           return lstRet;
       }
        }
}
