/*
 * Handles the account side of the user business layer: what happens after a successful login,
 * registration, changing and resetting a password, and fetching the current user's profile. Each
 * server call posts to or gets from an /Auth or /User path on HttpProc, passing the session token
 * from AppData.Main.UserToken, then parses the JSON into an APIResult or APITResult. A Ret of 0
 * means success, and most methods treat a Ret of 3 by calling SetAccessTokenDenied. Bad input is
 * rejected before any request by throwing OperationException with a user-facing message.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Security.Cryptography;

using JG;
using JG.AppCore;

namespace SELVADEX.BL
{
    public partial class UserBL : BLBase
    {
        /// <summary>
        /// Runs after login. It stores the app version with the token, repairs the local database
        /// and, on a first run, loads the setup data in a fixed order. It then resets caches and
        /// records the app version as DBVer. Any failed step throws OperationException, and the
        /// remaining steps are skipped.
        /// </summary>
        public async Task LoginSuccessAsync(long userID, DeviceType deviceType, string appVer, bool contactRefreshInBackThread)
        {
            AppData.Main.UserToken.AppVer = appVer;
            // Persists the token with the new AppVer before anything else, so the version survives
            // even if a later step throws.
            AppData.Main.SaveCurrUserAndToken(AppData.Main.UserToken, AppData.Main.CurrUser);

            // Passes the DBVer saved by the previous successful login. Because DBVer is written
            // only at the very end, a login that threw partway through repairs from the same old
            // version next time.
            DB.Main.RepairDB(this.GetUserSetting("DBVer"));                     //为了扩充数据库而0.0.18又没有改什么方法

            // These flags start false. The first-run branch sets both to true, so the background
            // refreshes further down run only when the first-run branch was skipped.
            bool hasLoadUserFollowMPs = false;
            bool hasLoadUserAndItsFriendsInfo = false;

            // On a first run, progress is reported from 0 to 1, and each load must succeed before
            // the next one starts.
            if (this.IsFirstRun())
            {
                float progress = 0;
                this.ProgressChanged(this, progress);

                //初始化个人角色
                ThreadStart refreshContacts = null;
                APITResult<List<Role>> rolesResult = await RoleBL.GetInstance().GetAndSaveUserRolesTask(userID);
                if (rolesResult.Ret != 0)
                {
                    throw new OperationException(rolesResult.Msg);
                }
                this.ProgressChanged(this, 0.05f);

                //初始化Session Directory
                APITResult<List<SessionDirectory>> sessionDirectoriesResult = await PBBL.GetInstance().GetSessionDirectoryListLocalAsync();
                if (sessionDirectoriesResult.Ret != 0)
                {
                    throw new OperationException(sessionDirectoriesResult.Msg);
                }
                this.ProgressChanged(this, 0.1f);

                //初始化身份信息
                bool hasLoadRoleInfoType = await PBBL.GetInstance().GetRoleTypeListAsync();
                if (!hasLoadRoleInfoType)
                {
                    throw new OperationException("初始化身份失败");
                }
                this.ProgressChanged(this, 0.15f);

                //初始化信息类别（14-5-16）
                bool hasLoadInfoType = await InfoBL.GetInstance().GetInfoTypeListAsync();
                if (!hasLoadInfoType)
                {
                    throw new OperationException("初始化信息类别失败");
                }
                this.ProgressChanged(this, 0.2f);

                //初始化好友相关信息
                APITResult<List<UserFriend>> friendsResult = await ContactBL.GetInstance().GetAllUserFriendsAsync();
                if (friendsResult.Ret != 0)
                {
                    throw new OperationException(friendsResult.Msg);
                }
                this.ProgressChanged(this, 0.3f);

                //初始化联系人分组和联系人（14-5-16，调整 顺序）
                if (contactRefreshInBackThread)
                {
                    if (refreshContacts == null)
                    {
                        refreshContacts = () => ContactBL.GetInstance().GetContactGroupAndContactsAsync();
                    }
                    new Thread(refreshContacts).Start();
                }
                else
                {
                    // In foreground mode a failed contact load aborts the first-run setup. The
                    // values 30f and 60f are passed through as the contact step's arguments.
                    bool contactsLoaded = await ContactBL.GetInstance().GetContactGroupAndContactsAsync(30f, 60f);
                    if (!contactsLoaded)
                    {
                        throw new OperationException("初始化联系人失败");
                    }
                }

                APITResult<UserAppSetting> userSettingResult = await this.GetUserSettingAsync(deviceType);
                if (userSettingResult.Ret != 0)
                {
                    throw new OperationException("初始化用户设置失败");
                }
                this.ProgressChanged(this, 0.95f);

                if (!hasLoadUserFollowMPs)
                {
                    APITResult<List<FollowMP>> followMPsResult = await MPBL.GetInstance().FollowSysMPsAsync();
                    if (followMPsResult.Ret!=0)
                    {
                        throw new OperationException("获取用户订阅号失败");
                    }
                    hasLoadUserFollowMPs = true;
                }

                {
                    APITResult<List<DynamicMenu>> dynamicMenuResult = await PBBL.GetInstance().GetDynamicMenuListAsync(appVer);
                    if (dynamicMenuResult.Ret != 0)
                    {
                        throw new OperationException("获取软菜单失败");
                    }
                }

                if (!hasLoadUserAndItsFriendsInfo)
                {
                    APITResult<List<UserSettingServer>> serverSettingsResult = await UserBL.GetInstance().GetUserSeverSettingListAsync();
                    if (serverSettingsResult.Ret != 0)
                    {
                        throw new OperationException("获取用户通用设置失败：" + serverSettingsResult.Msg);
                    }

                    hasLoadUserAndItsFriendsInfo = true;
                }

                // IsFirstRun is cleared only after every load above has succeeded, so any failure
                // makes the next login repeat the whole first-run sequence.
                this.SetUserSetting("IsFirstRun", "0");
                this.ProgressChanged(this, 1);
            }

            // Reached only when the first-run branch did not run. The subscription fetch happens
            // on its own thread, and its result is discarded.
            if (!hasLoadUserFollowMPs)
            {
                new Thread(async () =>
                {
                    APITResult<List<FollowMP>> followMPsResult = await MPBL.GetInstance().FollowSysMPsAsync();      //获取用户订阅的系统公共平台

                    Thread.Sleep(1000);
                }).Start();
            }

            // Likewise re-fetches the user settings for the stored device type on a separate
            // thread, without checking the result.
            if (!hasLoadUserAndItsFriendsInfo)
            {
                new Thread(async () =>
                {
                    APITResult<UserAppSetting> userSettingResult = await UserBL.GetInstance().GetUserSettingAsync(AppData.Main.DeviceType);  //所需更新的局部参数

                    Thread.Sleep(1000);
                }).Start();
            }

            // The resets and cache purges run on every login, whether or not this was a first run,
            // so data from a previous account is not reused.
            PBBL.GetInstance().ResetDraft();     //重置草稿
            PushBL.GetInstance().ResetPush();

            AppData.Main.ClearDataCache();         //切换账户后，清除相关缓存
            UserInfoBL.GetInstance().PurgeCache();
            InfoBL.GetInstance().ResetInfo();
            this.ReloadGlobalSettingToCache();

            //这个应该在全部都完成后进行，但完成是有异常存在就无法重置了。（14-5-25）
            this.SetUserSetting("DBVer", appVer);
        }

        /// <summary>
        /// Trims every text field, then validates the password, mobile number, verify code, user
        /// name length and region in that order. The first failure throws. For example, a
        /// 2-character name passes, while an 11-character name or a regionID of 0 is rejected. The
        /// password is sent only after EncodePassword.
        /// </summary>
        public async Task<APITResult<User>> RegisterUserAsync(string mobileNo, string verifyCode, string userCode, string userName, Gender gender, string password, long regionID)
        {
            mobileNo = mobileNo.Trim();
            verifyCode = verifyCode.Trim();
            userCode = userCode.Trim();
            userName = userName.Trim();
            password = password.Trim();

            string errorMsg = string.Empty;
            if (!IsPassword(password, out errorMsg))
            {
                throw new OperationException(errorMsg);
            }

            if (!IsMobileNo(mobileNo, out errorMsg))
            {
                throw new OperationException(errorMsg);
            }

            if (!IsVerifyCode(verifyCode, out errorMsg))
            {
                throw new OperationException(errorMsg);
            }

            if (userName.Length < 2 || userName.Length > 10)
            {
                throw new OperationException("输入的用户名过长或过短(2-10位)");
            }

            if (regionID <= 0)
            {
                throw new OperationException("请选择所在地");
            }

            string encodedPwd = EncodePassword(password);

            string URL = string.Format("/Auth/RegisterUser?mobileNo={0}&verifyCode={1}&userCode={2}&userName={3}&gender={4}&password={5}&regionID={6}",
                mobileNo, verifyCode, userCode, userName, gender.ToString(),
                encodedPwd, regionID);      //POST方法，否则对密码中的符号支持不好

            // The body is empty; every value travels in the query string built above.
            string data = string.Empty;
            string apiResponseData = await new HttpProc().PostAsync(URL, data, AppData.Main.UserToken.Token);
            // The parsed result is returned as is. Unlike the other calls here, a Ret of 3 is not
            // treated as a denied token.
            APITResult<User> apiResult = JsonHelper.ParseFromJson<APITResult<User>>(apiResponseData);
            return apiResult;
        }

        /// <summary>
        /// The old password is sent exactly as the caller supplies it, and only the new one goes
        /// through EncodePassword. Failed validation always reports the fixed length message rather
        /// than the text from IsPassword.
        /// </summary>
        public async Task<APIResult> ChangePasswordAsync(string oldMD5Pwd, string newPwd)
        {
            string errorMsg;
            if (!IsPassword(newPwd, out errorMsg))
            {
                throw new OperationException("请输入6-16位的新密码");
            }
            string encodedPwd = EncodePassword(newPwd);

            string URL =
                string.Format("/Auth/ChangePassword?oldPwd={0}&newPwd={1}", oldMD5Pwd,
                encodedPwd);
            string data = string.Empty;
            string apiResponseData = await new HttpProc().PostAsync(URL, data, AppData.Main.UserToken.Token);
            APIResult apiResult = JsonHelper.ParseFromJson<APIResult>(apiResponseData);

            // A Ret of 3 marks the access token as denied.
            if (apiResult.Ret == 3)
            {
                this.SetAccessTokenDenied(null, null);
            }

            // On success the encoded new password is saved into the default token, so the stored
            // credentials match the server.
            if (apiResult.Ret == 0)   //成功后修改
            {
                AppData.Main.UserToken.Password = encodedPwd;
                AppData.Main.SaveDefaultUserAccessToken(AppData.Main.UserToken);
            }

            return apiResult;
        }

        /// <summary>
        /// Unlike registration, the inputs are not trimmed. On success no locally stored password
        /// is changed.
        /// </summary>
        public async Task<APIResult> ResetPasswordAsync(string mobileNo, string newPwd, string verifyCode)
        {
            string errorMsg = string.Empty;
            if (!IsPassword(newPwd, out errorMsg))
            {
                throw new OperationException(errorMsg);
            }

            string encodedPwd = EncodePassword(newPwd);

            string URL = string.Format("/Auth/ResetPassword?mobileNo={0}&newPwd={1}&verifyCode={2}", mobileNo, encodedPwd, verifyCode);
            string data = string.Empty;
            string apiResponseData = await new HttpProc().PostAsync(URL, data, AppData.Main.UserToken.Token);
            APIResult apiResult = JsonHelper.ParseFromJson<APIResult>(apiResponseData);

            if (apiResult.Ret == 3)
            {
                this.SetAccessTokenDenied(null, null);
            }

            return apiResult;
        }

        /// <summary>
        /// Uses the given token when it is non-empty and otherwise falls back to the current
        /// session token. The token is sent as a query parameter on a GET request.
        /// </summary>
        public async Task<APITResult<User>> GetCurUserInfoAsync(long userID, string token = null)
        {
            string URL = "/User/GetCurUserInfo?AccessToken={0}&userID={1}";
            URL = string.Format(URL, string.IsNullOrEmpty(token) ? AppData.Main.UserToken.Token : token, userID);

            string apiResponseData = await new HttpProc().GetAsync(URL);
            APITResult<User> apiResult = JsonHelper.ParseFromJson<APITResult<User>>(apiResponseData);

            if (apiResult.Ret == 3)
            {
                this.SetAccessTokenDenied(null, null);
            }

            // Only a returned user record is written into the UserInfoBL cache.
            if (apiResult.Ret == 0 && apiResult.Data != null)
            {
                UserInfoBL.GetInstance().UpdateUserInfo(new List<User>() { apiResult.Data });
            }

            // Subscribers to UserInfoUpdated are notified on any Ret of 0, even when Data is null.
            // The event carries the requested userID and an empty string.
            if (apiResult.Ret == 0)
            {
                if (this.UserInfoUpdated != null)
                {
                    this.UserInfoUpdated(null, new UserEventArgs(userID, string.Empty));
                }
            }

            return apiResult;
        }
    }
}
