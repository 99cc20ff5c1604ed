// Stand-in for the SELVADEX backend: its in-memory store, seeded from seed.json, with the entities in the shapes SELVADEX.BL parses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace SELVADEX.ApiServer
{
    /// <summary>The BL names Android also Noraml (DeviceType.ToString() may give either).</summary>
    public enum DeviceType { Web = 1, Ios = 2, Android = 3, Noraml = Android, WindowsPhone = 4 }

    public enum Gender { Male = 1, Female = 0, None = -1 }

    public enum UserSettingKeyType { IsGetByAddressBook = 11, IsRecommendAddressBookFriend = 12, MobileMatchingEnable = 13, CanSearchToMe = 14, CanRecommendByFriends = 15 }

    /// <summary>
    /// ErrCode of a failed answer; AccessTokenDenied is also its Ret, the value the BL checks.
    /// </summary>
    public enum ApiErr { None = 0, AccessTokenDenied = 3, WrongPassword = 101, MobileNoUsed = 102, UserCodeUsed = 103, WrongVerifyCode = 104, UnknownUser = 105, UnknownRegion = 106, UnknownDevType = 107, UnknownKeyType = 108, UnknownMP = 109, MPCannotCancelFollow = 110, UnknownAd = 111, UnknownUrl = 112, NotYours = 113, UserCodeChanged = 114, EmptyValue = 115, UnknownAddress = 116, CannotAddSelf = 117, AlreadyFriend = 118, NotFriend = 119, UnknownCompany = 120, UnknownRequest = 121, UnknownSession = 122, UnknownInfo = 123, NotGroupAdmin = 124, UnknownGroup = 125, AlreadyMember = 126, NotAllowJoin = 127, AlreadyRequested = 128, UnknownMember = 129, UnknownRole = 130, AlreadyRelated = 131 }

    public class User
    {
        public long UserID { get; set; }
        public string UserCode { get; set; }
        public string UserName { get; set; }
        public string MobileNo { get; set; }
        public Gender Gender { get; set; }
        public string HeadPic { get; set; }
        public string UserDesc { get; set; }
        public long RegionID { get; set; }
        public string RegionName { get; set; }
    }

    public class Region
    {
        public long RegionID { get; set; }
        public string RegionCode { get; set; }
        public string RegionName { get; set; }
        public short RegionType { get; set; }
        public long ParentRegionID { get; set; }
        public string FullRegionName { get; set; }
    }

    public class AppVer
    {
        public DeviceType DevType { get; set; }
        public string MinAppVer { get; set; }
        public string CurAppVer { get; set; }
        public string AppDownloadUrl { get; set; }
        public string CurVerUpdateWords { get; set; }
        public string MinVerUpdateWords { get; set; }
    }

    public class UserSettingServer
    {
        public int ID { get; set; }
        public UserSettingKeyType KeyType { get; set; }
        public string KeyValue { get; set; }
    }

    public class UserAppSetting
    {
        public long UserAppSettingID { get; set; }
        public long UserID { get; set; }
        public DeviceType DeviceType { get; set; }
        public string Content { get; set; }
        public string GlobalContent { get; set; }
        public DateTime ModifyDate { get; set; }
    }

    public class PushBind
    {
        public long UserID { get; set; }
        public DeviceType DeviceType { get; set; }
        public string PushUserID { get; set; }
        public string PushChannelID { get; set; }
        public string DeviceSN { get; set; }
    }

    /// <summary>
    /// A user with what the server keeps for him; Password is the MD5 the app sends.
    /// </summary>
    public partial class Account
    {
        public User User { get; set; }
        public string Password { get; set; }
        public List<UserSettingServer> ServerSettings { get; set; }
        public UserAppSetting Setting { get; set; }
        public List<PushBind> PushBinds { get; set; } = new List<PushBind>();
    }

    public partial class Store
    {
        public List<Account> Accounts { get; set; } = new List<Account>();
        public List<Region> Regions { get; set; } = new List<Region>();
        public List<AppVer> AppVers { get; set; } = new List<AppVer>();
        public List<UserSettingServer> ServerSettings { get; set; } = new List<UserSettingServer>();

        /// <summary>
        /// Where the SMS gateway's texts go (ApiServerHost.Start: the console).
        /// </summary>
        public TextWriter Sms { get; set; }

        private readonly Dictionary<string, Account> tokens = new Dictionary<string, Account>();
        private readonly Dictionary<string, string> codes = new Dictionary<string, string>();
        private readonly object locker = new object();

        /// <summary>
        /// Reads the seed file; its passwords are plain and are kept as their MD5, its pushes get ids above any given before, and each user the pushes of the ads.
        /// </summary>
        public static Store Load(string path)
        {
            var store = JsonConvert.DeserializeObject<Store>(File.ReadAllText(path));
            foreach (var acc in store.Accounts)
            {
                acc.Password = MD5(acc.Password);
                acc.ServerSettings = acc.ServerSettings ?? store.NewServerSettings();
                acc.Pushes.ForEach(n => n.PID = NewTimeID());
                store.PushAds(acc);
            }
            return store;
        }

        public static string MD5(string text)
        {
            return Convert.ToHexString(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(text ?? ""))).ToLowerInvariant();
        }

        private List<UserSettingServer> NewServerSettings()
        {
            return ServerSettings.Select(n => new UserSettingServer { ID = n.ID, KeyType = n.KeyType, KeyValue = n.KeyValue }).ToList();
        }

        public Account ByToken(string token)
        {
            lock (locker)
            {
                Account acc;
                return !string.IsNullOrEmpty(token) && tokens.TryGetValue(token, out acc) ? acc : null;
            }
        }

        public Account ByMobileNo(string mobileNo)
        {
            lock (locker)
            {
                return Accounts.FirstOrDefault(n => n.User.MobileNo == mobileNo);
            }
        }

        public Account ByUserID(long userID)
        {
            lock (locker)
            {
                return Accounts.FirstOrDefault(n => n.User.UserID == userID);
            }
        }

        /// <summary>
        /// The account that a log-in names, by its user code or mobile number.
        /// </summary>
        public Account ByUserCode(string userCode)
        {
            lock (locker)
            {
                return string.IsNullOrEmpty(userCode) ? null
                    : Accounts.FirstOrDefault(n => string.Equals(n.User.UserCode, userCode, StringComparison.OrdinalIgnoreCase) || n.User.MobileNo == userCode);
            }
        }

        /// <summary>
        /// The app sends the MD5 of the password; the plain password is taken too.
        /// </summary>
        public static bool IsPassword(Account acc, string password)
        {
            return acc != null && !string.IsNullOrEmpty(password)
                && (string.Equals(acc.Password, password, StringComparison.OrdinalIgnoreCase) || acc.Password == MD5(password));
        }

        public void SetPassword(Account acc, string password)
        {
            lock (locker)
            {
                acc.Password = password.Length == 32 ? password.ToLowerInvariant() : MD5(password);
            }
        }

        public string NewToken(Account acc)
        {
            lock (locker)
            {
                var token = Guid.NewGuid().ToString("N");
                tokens[token] = acc;
                return token;
            }
        }

        /// <summary>
        /// Makes a new 4-digit code for the mobile number and prints it: the SMS gateway's part.
        /// </summary>
        public string NewVerifyCode(string mobileNo, string smsMsg)
        {
            var code = RandomNumberGenerator.GetInt32(0, 10000).ToString("D4");
            lock (locker)
            {
                codes[mobileNo] = code;
            }
            Sms.WriteLine("[sms] to {0}: verify code {1} {2}", mobileNo, code, smsMsg);
            return code;
        }

        public bool IsVerifyCode(string mobileNo, string code)
        {
            lock (locker)
            {
                string sent;
                return !string.IsNullOrEmpty(code) && codes.TryGetValue(mobileNo ?? "", out sent) && sent == code.Trim();
            }
        }

        /// <summary>
        /// Adds the user when the code is the one sent to his number and his number and user code are free.
        /// </summary>
        public ApiErr Register(User user, string password, string verifyCode, out Account acc)
        {
            acc = null;
            lock (locker)
            {
                if (Accounts.Any(n => n.User.MobileNo == user.MobileNo))
                    return ApiErr.MobileNoUsed;
                if (!IsVerifyCode(user.MobileNo, verifyCode))
                    return ApiErr.WrongVerifyCode;
                if (!string.IsNullOrEmpty(user.UserCode) && ByUserCode(user.UserCode) != null)
                    return ApiErr.UserCodeUsed;
                var region = Regions.FirstOrDefault(n => n.RegionID == user.RegionID);
                if (region == null)
                    return ApiErr.UnknownRegion;
                user.RegionName = region.RegionName;
                user.UserID = Accounts.Count == 0 ? 10001 : Accounts.Max(n => n.User.UserID) + 1;
                acc = new Account { User = user, ServerSettings = NewServerSettings() };
                SetPassword(acc, password);
                codes.Remove(user.MobileNo);
                Accounts.Add(acc);
                PushAds(acc);
                return ApiErr.None;
            }
        }

        public void UseVerifyCode(string mobileNo)
        {
            lock (locker)
            {
                codes.Remove(mobileNo);
            }
        }

        public UserAppSetting GetSetting(Account acc, DeviceType devType)
        {
            lock (locker)
            {
                return acc.Setting = acc.Setting ?? new UserAppSetting { UserAppSettingID = acc.User.UserID, UserID = acc.User.UserID, DeviceType = devType, Content = "", GlobalContent = "", ModifyDate = DateTime.Now };
            }
        }

        public PushBind Bind(Account acc, PushBind bind)
        {
            lock (locker)
            {
                bind.UserID = acc.User.UserID;
                acc.PushBinds.RemoveAll(n => n.DeviceSN == bind.DeviceSN);
                acc.PushBinds.Add(bind);
                Sms.WriteLine("[push] {0} {1}: phone {2} bound (push token {3})", acc.User.UserID, acc.User.UserName, bind.DeviceSN, bind.PushUserID);
                return bind;
            }
        }

        public void UnBind(Account acc, PushBind bind)
        {
            lock (locker)
            {
                if (acc.PushBinds.RemoveAll(n => n.DeviceSN == bind.DeviceSN) > 0)
                    Sms.WriteLine("[push] {0} {1}: phone {2} unbound", acc.User.UserID, acc.User.UserName, bind.DeviceSN);
            }
        }
    }
}
