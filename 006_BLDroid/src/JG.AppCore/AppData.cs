using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using SELVADEX.BL;

namespace JG.AppCore
{
    /// <summary>
    /// 应用的全局数据：接口地址、当前用户与令牌、本地系统数据
    /// </summary>
    public class AppData
    {
        private const string DefaultPreUrl = "http://127.0.0.1:5080/API";
        private const string Key_DefaultUserAccessToken = "DefaultUserAccessToken";

        private static AppData mMain = new AppData();

        private List<UserFriend> mMyFriends;
        private List<UserAddressBook> mMyAddressBook;

        public static AppData Main
        {
            get { return mMain; }
        }

        public AppData()
        {
            this.PreUrl = Environment.GetEnvironmentVariable("SELVADEX_API_URL");
            if (string.IsNullOrEmpty(this.PreUrl))
                this.PreUrl = DefaultPreUrl;
            this.PreUrl = this.PreUrl.TrimEnd('/');
            this.MPPreUrl = Environment.GetEnvironmentVariable("SELVADEX_MP_API_URL");
            this.MPPreUrl = string.IsNullOrEmpty(this.MPPreUrl) ? this.PreUrl : this.MPPreUrl.TrimEnd('/');
            this.AppEnv = "PRD";
            this.AppEnvDesc = string.Empty;
            this.SqliteDBName = "SELVADEX.db3";
            this.DeviceType = DeviceType.Android;
            this.UserToken = new UserAccessToken();
            this.CurrUser = new User();
        }

        #region 设置

        /// <summary>
        /// 接口地址(环境变量 SELVADEX_API_URL)
        /// </summary>
        public string PreUrl { get; set; }

        /// <summary>
        /// 公众号接口地址(环境变量 SELVADEX_MP_API_URL，默认同 PreUrl)
        /// </summary>
        public string MPPreUrl { get; set; }

        public string AppEnv { get; private set; }

        public string AppEnvDesc { get; private set; }

        public string SqliteDBName { get; private set; }

        public DeviceType DeviceType { get; set; }

        public string APNSDeviceToken { get; set; }

        public static bool IsSELVADEX()
        {
            return true;
        }

        /// <summary>
        /// 地址的 协议://主机 部分
        /// </summary>
        public static string GetBaseUrl(string url)
        {
            var uri = new Uri(url);
            return uri.GetLeftPart(UriPartial.Authority);
        }

        #endregion

        #region 当前用户

        public UserAccessToken UserToken { get; set; }

        public User CurrUser { get; set; }

        public User Current
        {
            get { return this.CurrUser; }
        }

        public Company SelectedCompany { get; set; }

        public Role SelectdRole { get; set; }

        /// <summary>
        /// 设置当前令牌与用户；用户信息未取到时，当前用户只知道令牌里的 UserID
        /// </summary>
        public void SetCurrAccessToken(UserAccessToken token, User user)
        {
            this.UserToken = token;
            this.CurrUser = user ?? new User() { UserID = token.UserID };
        }

        /// <summary>
        /// 保存当前用户与令牌(本地数据库)，下次启动自动登录
        /// </summary>
        public void SaveCurrUserAndToken(UserAccessToken token, User user)
        {
            this.SetCurrAccessToken(token, user);
            lock (DB.LockObject)
            {
                DB.Main.DeleteAll<User>();
                DB.Main.Insert(user);
            }
            UserInfoBL.GetInstance().UpdateUserInfo(new List<User>() { user });
            this.SaveDefaultUserAccessToken(token);
            File.WriteAllText(AppEnvFile, JsonConvert.SerializeObject(new AppEnvModel() { AppEnv = this.AppEnv, AppEnvUserID = user.UserID }));
        }

        public void SaveDefaultUserAccessToken(UserAccessToken token)
        {
            this.SetSysData(Key_DefaultUserAccessToken, JsonConvert.SerializeObject(token));
        }

        public UserAccessToken GetDefaultUserAccessToken()
        {
            string json = this.GetSysData(Key_DefaultUserAccessToken);
            return string.IsNullOrEmpty(json) ? null : JsonConvert.DeserializeObject<UserAccessToken>(json);
        }

        #endregion

        #region 应用环境

        private static string AppEnvFile
        {
            get { return Path.Combine(Util.MyDocumentsPath, "AppEnv.json"); }
        }

        /// <summary>
        /// 上次保存的应用环境，没有时为 null
        /// </summary>
        public AppEnvModel GetAppEnv()
        {
            return File.Exists(AppEnvFile) ? JsonConvert.DeserializeObject<AppEnvModel>(File.ReadAllText(AppEnvFile)) : null;
        }

        /// <summary>
        /// 按应用环境加载基本数据，打开本地数据库
        /// </summary>
        public void InitAppData(AppEnvModel appEnv)
        {
            this.AppEnv = appEnv.AppEnv;
            this.AppEnvDesc = appEnv.AppEnv == "PRD" ? string.Empty : "(" + appEnv.AppEnv + ")";
            lock (DB.LockObject)
            {
                DB.Main.RepairDB(null);
            }
        }

        #endregion

        #region 系统数据

        public string GetSysData(string key)
        {
            lock (DB.LockObject)
            {
                var data = DB.Main.Find<SysData>(key);
                return data == null ? null : data.Value;
            }
        }

        public void SetSysData(string key, string value)
        {
            lock (DB.LockObject)
            {
                DB.Main.InsertOrReplace(new SysData() { Key = key, Value = value });
            }
        }

        #endregion

        #region 缓存

        public List<UserFriend> MyFriends
        {
            get
            {
                if (mMyFriends == null)
                    lock (DB.LockObject)
                        mMyFriends = DB.Main.Query<UserFriend>("select * from UserFriend");
                return mMyFriends;
            }
        }

        public List<UserFriend> MyApplyJoinFriendList
        {
            get { return this.MyFriends.Where(n => n.Status == UserFriendStatus.SendForValidation).ToList(); }
        }

        public List<UserAddressBook> MyAllAddressBook
        {
            get
            {
                if (mMyAddressBook == null)
                    lock (DB.LockObject)
                        mMyAddressBook = DB.Main.Query<UserAddressBook>("select * from UserAddressBook");
                return mMyAddressBook;
            }
        }

        public List<UserAddressBook> MyAddressBook
        {
            get { return this.MyAllAddressBook; }
        }

        /// <summary>
        /// 切换账户后清除内存中的缓存
        /// </summary>
        public void ClearDataCache()
        {
            mMyFriends = null;
            mMyAddressBook = null;
            UserInfoBL.GetInstance().PurgeCache();
        }

        #endregion
    }

    /// <summary>
    /// 系统数据(键值)
    /// </summary>
    public class SysData
    {
        [PrimaryKey]
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
