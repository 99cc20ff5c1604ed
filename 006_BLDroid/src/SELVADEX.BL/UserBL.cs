/*
 * Manages the signed-in user's session and settings through one lazily created UserBL instance.
 * Login fetches a token, stores it in AppData.Main as both the default and the current token, and
 * then asks AppVerBL for the version by location. Logout replaces the token with one that keeps
 * only UserCode and Password, and resets ScheduleTaskBL timestamps. Startup rebuilds the session
 * from the stored token and the local User row. Settings live in AppData.Main sys-data under key
 * prefixes, and user settings are backed by the UserSetting table under DB.LockObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using System.IO;
using System.Reflection;
using JG.AppCore;

namespace SELVADEX.BL
{
    public partial class UserBL : BLBase
    {

        #region "属性&变量"

        //token天数
        private const int AccessTokenValidDays = 15;
        /// <summary>
        /// Reset to false only when the singleton is first created.
        /// </summary>
        public static bool IsUpdating { get; private set; }

        private static UserBL mUserBL;

        /// <summary>
        /// Builds the instance on first call and returns that same object on every later call.
        /// </summary>
        public static UserBL GetInstance()
        {
            if (mUserBL == null)
            {
                IsUpdating = false;
                mUserBL = new UserBL();
            }
            return mUserBL;
        }

        #endregion

        #region "Events"

        /// <summary>
        /// 用户退出登录的回调事件
        /// </summary>
        public event EventHandler<UserEventArgs> UserLogouted;

        /// <summary>
        /// 获取UserAccessToken后触发的 回调事件
        /// </summary>
        public event EventHandler<UserEventArgs> UserGetAccessToken;

        /// <summary>
        /// 用户信息修改后触发的事件
        /// </summary>
        public event EventHandler<UserEventArgs> UserUpdated;

        /// <summary>
        /// 通讯录变动回调事件
        /// </summary>
        public event EventHandler<EventArgs> UserAddressBookChanged;

        /// <summary>
        /// 关注/取消关注 变动回调事件
        /// </summary>
        public event EventHandler<EventArgs> UserAddressChanged;

        /// <summary>
        /// 登录信息无效(Token过期等情况)时触发的事件，外部监听此方法跳转登录页面
        /// </summary>
        public event EventHandler<EventArgs> AccessTokenDenied;


        /// <summary>
        /// 设置登录信息无效(Token过期等情况)时触发的事件，外部监听此方法跳转登录页面
        /// </summary>
        public void SetAccessTokenDenied(object sender = null, EventArgs args = null)
        {
            // Deleting the saved token file comes before raising the event, so listeners never see
            // the old file. Any IO error is swallowed and the event still fires.
            try
            {
                string fileName = Path.Combine(Util.MyDocumentsPath, "UserAccessToken.xml");
                if (File.Exists(fileName))
                    File.Delete(fileName);
            }
            catch
            {
            }

            // Callers may pass no args; listeners always get EventArgs.Empty rather than null.
            if (args == null)
                args = EventArgs.Empty;

            if (this.AccessTokenDenied != null)
                this.AccessTokenDenied(sender, args);
        }





        /// <summary>
        /// 获取地理位置相关的事件
        /// </summary>
        public event EventHandler<EventArgs> OnLocationSuccessed;

        /// <summary>
        /// 设置获取地理位置相关的事件，外部监听此方法获取地址位置等相关
        /// </summary>
        public void SetOnLocationSuccessed(object sender = null, EventArgs args = null)
        {
            // Only raises the event and stores nothing, so a listener that subscribes later misses
            // earlier calls.
            if (args == null)
                args = EventArgs.Empty;

            if (this.OnLocationSuccessed != null)
                this.OnLocationSuccessed(sender, args);
        }



        #endregion

        #region "界面展示接口"

        /// <summary>
        /// 全局参数设置 缓存key
        /// </summary>
        private const string CacheKeyPre_GSK = "GSK_";
        // 用户设置
        private const string CacheKeyPre_USK = "USK_";

        /// <summary>
        /// Copies every public property of the parsed user and global setting models into sys-data
        /// as strings under the GSK_ prefix. Locking on loadSettingObj keeps two reloads from
        /// interleaving their writes.
        /// </summary>
        public void ReloadGlobalSettingToCache()
        {
            lock (loadSettingObj)
            {
                UserAppSetting appSet = UserBL.GetInstance().GetUserAppSettingLocal();
                if (appSet != null)
                {
                    // Content must be longer than 3 characters before parsing. An empty JSON
                    // object such as "{}" is 2 characters, so it is skipped.
                    if (!string.IsNullOrEmpty(appSet.Content) && appSet.Content.Length > 3)
                    {
                        UserAppSettingKey userModel = JsonHelper.ParseFromJson<UserAppSettingKey>(appSet.Content);
                        if (userModel != null)
                        {
                            #region 更新配置

                            Type oServiceType = typeof(UserAppSettingKey);
                            Activator.CreateInstance(oServiceType);
                            PropertyInfo[] servicesProperties = oServiceType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                            foreach (PropertyInfo service in servicesProperties)
                            {
                                // User-level values are also written with the GSK_ prefix. They
                                // are read back through GetGlobalSetting, not GetUserSetting.
                                AppData.Main.SetSysData(CacheKeyPre_GSK + service.Name, service.GetValue(userModel, null).ToString());
                            }

                            #endregion

                        }
                    }
                    // The global block runs after the user block, so a global property with the
                    // same name overwrites the user value under the same GSK_ key.
                    if (!string.IsNullOrEmpty(appSet.GlobalContent) && appSet.GlobalContent.Length > 3)
                    {
                        GlobalAppSettingKey globalModel = JsonHelper.ParseFromJson<GlobalAppSettingKey>(appSet.GlobalContent);
                        if (globalModel != null)
                        {
                            #region 更新配置

                            Type oServiceType = typeof(GlobalAppSettingKey);
                            Activator.CreateInstance(oServiceType);
                            PropertyInfo[] servicesProperties = oServiceType.GetProperties(BindingFlags.Instance | BindingFlags.Public);
                            foreach (PropertyInfo service in servicesProperties)
                            {
                                AppData.Main.SetSysData(CacheKeyPre_GSK + service.Name, service.GetValue(globalModel, null).ToString());
                            }

                            #endregion
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 获取 全局参数设置 多个值以逗号 , 分隔
        /// </summary>
        /// <param name="keyName"></param>
        /// <returns></returns>
        public string GetGlobalSetting(string keyName)
        {
            // Reads only the cache and never falls back to storage. Before
            // ReloadGlobalSettingToCache has run, it returns whatever GetSysData yields for a
            // missing key.
            string val = AppData.Main.GetSysData(CacheKeyPre_GSK + keyName);
            return val;
        }

        /// <summary>
        /// Read-through cache: looks in sys-data under USK_ first and queries UserSetting on a
        /// miss. It caches the row's value and returns string.Empty when no row exists.
        /// </summary>
        public string GetUserSetting(string keyName)
        {
            string val = AppData.Main.GetSysData(CacheKeyPre_USK + keyName);
            // An empty cached value counts as a miss. A setting stored as empty therefore goes to
            // the database on every read.
            if (string.IsNullOrEmpty(val))
            {
                lock (DB.LockObject)
                {
                    UserSetting setting = DB.Main.Query<UserSetting>("select * from UserSetting where KeyName = ?", keyName).FirstOrDefault();
                    if (setting != null)
                    {
                        AppData.Main.SetSysData(CacheKeyPre_USK + keyName, setting.KeyValue);
                        return setting.KeyValue;
                    }
                    return string.Empty;
                }
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Writes the cache first, then updates or inserts the UserSetting row matched by KeyName.
        /// Exceptions are swallowed, so after a failed DB write the cache can hold a value the
        /// table lacks.
        /// </summary>
        public void SetUserSetting(string keyName, string keyValue)
        {
            try
            {
                // An empty key or value returns without any change. A setting cannot be cleared to
                // an empty string through this method.
                if (string.IsNullOrEmpty(keyName) || string.IsNullOrEmpty(keyValue)) return;
                AppData.Main.SetSysData(CacheKeyPre_USK + keyName, keyValue);//更新缓存 首先保证一个用户能够使用

                lock (DB.LockObject)
                {
                    // Update-or-insert runs inside DB.LockObject, so two callers cannot both miss
                    // the row and insert duplicates for one key.
                    UserSetting setting = DB.Main.Query<UserSetting>("select * from UserSetting where KeyName = ?", keyName).FirstOrDefault();
                    if (setting != null)
                    {
                        setting.KeyValue = keyValue;
                        DB.Main.Update(setting);
                    }
                    else
                    {
                        setting = new UserSetting();
                        setting.KeyName = keyName;
                        setting.KeyValue = keyValue;
                        DB.Main.Insert(setting);
                    }
                }

            }
            catch
            {

            }
        }

        #endregion

        #region 启动时 数据预初始化

        /// <summary>
        /// Runs InitAndLoadAppData on the thread pool without awaiting it. The returned token is
        /// discarded and exceptions are only logged, so callers get no result or failure signal.
        /// </summary>
        public void DoBackgroundInGuidPage()
        {
            Util.ReportMsg("DoSomething In GuidPage BackgoundThread");
            Task.Run(() =>
            {
                try
                {
                    UserBL.GetInstance().InitAndLoadAppData();
                }
                catch (Exception ex)
                {
                    Util.LogException("DoSomething In GuidPage BackgoundThread", ex);
                }
            });
        }

        /// <summary>
        /// 检查输入是否正确 不正确则抛自定义异常结束检查，或者返回true
        /// </summary>
        /// <param name="userStr"></param>
        /// <param name="passStr"></param>
        /// <returns></returns>
        public bool CheckLoginInput(string userStr, string passStr)
        {
            // Returns true only when both checks pass. Otherwise it throws OperationException
            // carrying the first failing validator's message and never returns false.
            string msg = string.Empty;
            if (!IsValidUserCode(userStr, out msg))
            {
                throw new OperationException(msg);
            }
            if (!IsPassword(passStr, out msg))
            {
                throw new OperationException(msg);
            }

            return true;
        }

        #endregion

        #region 登录




        /// <summary>
        /// 异步 获取accesstoken
        /// 获取用户accessToken后，同步更新服务区域配置
        /// </summary>
        /// <returns></returns>
        public async Task<APITResult<AppVer>> GetAccessTokenAndSetAppDataAsync(int appID, string appKey, string userCode, string password, SELVADEX.BL.DeviceType devType, string devSN, string devModel, string devName, string devOSVer, string appVer)
        {
            // A non-zero Ret copies Ret, ErrCode and Msg into an AppVer result with no value. A
            // null result leads to a null return.
            APITResult<UserAccessToken> tokenResult = await this.GetAccessTokenAsync(appID, appKey, userCode, password, devType,
                  devSN, devModel, devName, devOSVer, appVer);
            if (tokenResult != null && tokenResult.Ret != 0)
            {
                return new APITResult<AppVer>(tokenResult.Ret.Value, tokenResult.ErrCode, tokenResult.Msg, null);
            }
            if (tokenResult != null)
            {
                // The token is saved as the default and set as current before the version request,
                // so that request already runs with the new token.
                AppData.Main.SaveDefaultUserAccessToken(tokenResult.Value);
                AppData.Main.SetCurrAccessToken(tokenResult.Value, null);
                return await SELVADEX.BL.AppVerBL.GetInstance().GetAppVerByLocationAsync();
            }
            else
            {
                return null;
            }
        }


        /// <summary>
        /// 退出登录
        /// </summary>
        /// <param name="emptyPassword">是否清空密码 清空密码需要重新登录</param>
        /// <param name="msg">提示信息 用于提示用户为何需要退出登录</param>
        ///<param name="triggerEvent">是否触发事件</param>
        public void Logout(bool emptyPassword = false, string msg = "", bool triggerEvent = true)
        {
            // When a token exists, user is the same object as AppData.Main.UserToken. Clearing
            // Password and Token below therefore changes the token that is then saved.
            UserAccessToken user = AppData.Main.UserToken ?? new UserAccessToken();
            if (emptyPassword)
            {
                user.Password = "";
                user.Token = "";
                AppData.Main.SaveDefaultUserAccessToken(AppData.Main.UserToken);
            }
            // UserLogouted is raised before the token and CurrUser are replaced, so listeners can
            // still read the old session state.
            if (triggerEvent && UserLogouted != null)
            {
                var args = new UserEventArgs(user.UserID, msg);
                UserLogouted(this, args);
            }
            // The new token carries only UserCode and Password; Token, UserID and all other fields
            // are dropped.
            AppData.Main.UserToken = new UserAccessToken() { UserCode = user.UserCode, Password = user.Password };
            AppData.Main.CurrUser = new User();
            //退出后都需要更新
            ScheduleTaskBL.GetInstance().LastSDChangedTime = DateTime.MinValue;
            ScheduleTaskBL.GetInstance().LastClearCacheTime = DateTime.MinValue;
            ScheduleTaskBL.GetInstance().LastGetPushConfirmTime = DateTime.MinValue;
            ScheduleTaskBL.GetInstance().LastUploadLocationTime = DateTime.MinValue;
            ScheduleTaskBL.GetInstance().LastGetLocationTime = DateTime.MinValue;
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        /// <param name="emptyPassword"></param>
        public void LoginOut(bool emptyPassword = false)
        {

            // Same steps as Logout with triggerEvent false: UserLogouted is never raised and no
            // message is passed.
            UserAccessToken user = AppData.Main.UserToken ?? new UserAccessToken();
            if (emptyPassword)
            {
                user.Password = "";
                user.Token = "";
                AppData.Main.SaveDefaultUserAccessToken(AppData.Main.UserToken);
            }
            AppData.Main.UserToken = new UserAccessToken() { UserCode = user.UserCode, Password = user.Password };
            AppData.Main.CurrUser = new User();
            //退出后都需要更新
            ScheduleTaskBL.GetInstance().LastSDChangedTime = DateTime.MinValue;
            ScheduleTaskBL.GetInstance().LastClearCacheTime = DateTime.MinValue;
            ScheduleTaskBL.GetInstance().LastGetPushConfirmTime = DateTime.MinValue;
            ScheduleTaskBL.GetInstance().LastUploadLocationTime = DateTime.MinValue;
            ScheduleTaskBL.GetInstance().LastGetLocationTime = DateTime.MinValue;
        }

        /// <summary>
        /// Rebuilds the session from local data. It returns null when AppEnvUserID is 0, and
        /// otherwise returns the stored default token, which may be null.
        /// </summary>
        public UserAccessToken InitAndLoadAppData()
        {
            AppEnvModel appEnv = AppData.Main.GetAppEnv();
            if (appEnv == null || string.IsNullOrEmpty(appEnv.AppEnv))
            {
                // A missing env or empty AppEnv falls back to "PRD" with AppEnvUserID 0. That ID
                // makes the token restore below skip.
                appEnv = new AppEnvModel() { AppEnv = "PRD", AppEnvUserID = 0 };
            }
            AppData.Main.InitAppData(appEnv);//加载基本的数据 没有读取配置文件 没有初始化UserToken 等 所以完全可以纯粹的放在后台线程执行
            UserAccessToken lastUserToken = null;
            User user = null;
            if (appEnv.AppEnvUserID != 0)
            {
                lastUserToken = AppData.Main.GetDefaultUserAccessToken();
                if (lastUserToken != null && !String.IsNullOrEmpty(lastUserToken.Token))
                {
                    //设置是否登录成功 通过本地的相关的登录信息判断 用户信息不为空 登录时间在30天内

                    if (lastUserToken.LastLoginDate >= DateTime.Now.AddDays(-30))
                    {
                        //确认已经登录成功
                        //获取新的用户的信息  并且 缓存用户信息
                        user = this.GetCurrLocalUserInfo();
                        // The token counts as logged in only if LastLoginDate is within the last
                        // 30 days and a local User row exists. For example, a login 31 days ago
                        // returns the token but never sets it as current.
                        if (user != null)
                        {
                            AppData.Main.SetCurrAccessToken(lastUserToken, user);
                        }
                        else
                        {
                            // Without a local User row, the token is returned with Token emptied,
                            // so callers see it as not logged in.
                            lastUserToken.Token = String.Empty;
                        }
                    }
                }
            }
            return lastUserToken;
        }

        #endregion

        #region  "获取第一次初始化数据以及进度"

        /// <summary>
        /// 第一次获取数据时进度改变触发的时间...
        /// </summary>
        public event EventHandler<float> OnGetFirstRunDataProgressChanged;

        /// <summary>
        /// 设置第一次获取数据的进度默认给界面调用即可
        /// </summary>
        /// <param name="progress"></param>
        public void SetFirstRunDataProgress(float progress)
        {
            // Callers pass percentages and listeners get a 0–1 fraction, e.g. 56f becomes 0.56.
            OnGetFirstRunDataProgressChanged?.Invoke(this, progress/100);
        }

        public bool IsFirstRun()
        {
            try
            {
                string val = GetUserSetting("IsFirstRun");
                // Only the stored value "0" means not first run. A missing setting gives
                // string.Empty from GetUserSetting and yields true, as does any exception.
                return !("0".Equals(val));
            }
            catch
            {
                return true;
            }
        }


        /// <summary>
        /// Only reports progress steps and calls SaveFirstRunSetting; userID, deviceType and appVer
        /// are not read. Both branches reach 90, then 95, then 100 after the setting is saved.
        /// </summary>
        public async Task GetFirstRunData(long userID, DeviceType deviceType, string appVer, bool contactRefreshInBackThread = false)
        {
            //开始 初始化用户 数据 系统 更新项目 逐步增加 进度...
            this.SetFirstRunDataProgress(56f);
            if (contactRefreshInBackThread)
            {
                this.SetFirstRunDataProgress(86f);

                this.SetFirstRunDataProgress(90f);
            }
            else
            {
                this.SetFirstRunDataProgress(60f);

                this.SetFirstRunDataProgress(70f);

                this.SetFirstRunDataProgress(80f);

                this.SetFirstRunDataProgress(90f);
            }
            this.SetFirstRunDataProgress(95f);

            this.SaveFirstRunSetting();

            this.SetFirstRunDataProgress(100f);
        }



        #endregion

        #region "当前用户 用户账号 相关操作"

        /// <summary>
        /// 获取本地缓存的用户信息信息
        /// </summary>
        /// <returns></returns>
        public User GetCurrLocalUserInfo()
        {
            lock (DB.LockObject)
            {
                // The User table is read as a single-row store: the first row, or null when empty,
                // is taken as the current user.
                return DB.Main.Query<User>("select * from User").FirstOrDefault();
            }
        }

        /// <summary>
        /// 保存更新 当前登录用户的信息
        /// </summary>
        /// <param name="userInfo"></param>
        public void SaveUserInfo(User userInfo)
        {
            lock (DB.LockObject)
            {
                // InsertOrReplace replaces any row with the same primary key, so saving the same
                // user twice keeps one row.
                DB.Main.InsertOrReplace(userInfo);
            }
        }


        #endregion

        #region "当前账号修改密码 重置密码 相关操作"






        #endregion

        #region "操作或设置当前登录用户信息"

        /// <summary>
        /// 异步地获取登录用户的资料
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="token"></param>
        /// <returns></returns>
        public async Task<APITResult<User>> GetUserInfoAsync(long userID, string token)
        {
            APITResult<User> ret = null;
            // Builds the GetUserInfo URL with UserID and Token parameters, fetches it as a string
            // and parses it via Result<User>.
            string json = await AsyncGetStringAsync(
                          this.GetAPIUrl(Constant.API_GetUserInfo,
                                         Constant.Param_UserID, userID,
                                         Constant.Param_Token, token));
            ret = Result<User>(json);
            return ret;
        }

        #endregion

        #region "获取UserID 获取用户的基础信息"
        /// <summary>
        /// 异步获取用户的基础信息
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>

        public async Task<APITResult<User>> GetOtherUserInfoAsync(long userID)
        {
            var ret = new APITResult<User>();
            string json = await AsyncGetStringAsync(
                GetAPIUrl(Constant.API_GetOtherUserInfo, "UserID", userID));
            ret = Result<User>(json);
            // Only a zero Ret with data updates the UserInfoBL cache; failures are returned
            // unchanged.
            if (ret.Ret == 0 && ret.Data != null)
                UserInfoBL.GetInstance().UpdateUserInfo(new List<User> { ret.Data });
            return ret;
        }
        #endregion

        #region "根据关键字获取用户列表"


        #endregion

        #region "操作或设置用户资料"





        #endregion
    }
}
