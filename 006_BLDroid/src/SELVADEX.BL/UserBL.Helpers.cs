using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace SELVADEX.BL
{
    public partial class UserBL
    {
        /// <summary>
        /// 登录成功(取得访问令牌)后触发
        /// </summary>
        public event EventHandler<UserEventArgs> LoginSuccessEvent;

        /// <summary>
        /// 当前用户修改了自己的信息后触发(即 UserUpdated)
        /// </summary>
        private EventHandler<UserEventArgs> UserInfoChanged
        {
            get { return this.UserUpdated; }
        }

        /// <summary>
        /// 从服务器取回用户信息后触发
        /// </summary>
        public event EventHandler<UserEventArgs> UserInfoUpdated;

        /// <summary>
        /// 通讯录同步完成后触发
        /// </summary>
        public event EventHandler<EventArgs> SyncAddressBookFinishEvent;

        private EventHandler<float> ProgressChanged
        {
            get { return this.progressHandler; }
        }

        /// <summary>
        /// 接口服务器地址(协议://主机)
        /// </summary>
        public string ApiAddress
        {
            get { return AppData.GetBaseUrl(AppData.Main.PreUrl); }
        }

        public Task<APITResult<List<Role>>> GetRoleListAsync(long userID)
        {
            return RoleBL.GetInstance().GetAndSaveUserRolesTask(userID);
        }

        /// <summary>
        /// The sessions, and the notice types of the schools whose notice boxes they hold (as LoginSuccessAsync loads them).
        /// </summary>
        public async Task<APITResult<List<SessionDirectory>>> GetSessionDirectoryListAsync(long userID)
        {
            var ret = await PBBL.GetInstance().GetSessionDirectoryListLocalAsync();
            if (ret.Ret == 0)
                await InfoBL.GetInstance().GetInfoTypeListAsync();
            return ret;
        }

        public Task<APITResult<List<UserFriend>>> GetUserFriendListAsync(long userID)
        {
            return ContactBL.GetInstance().GetAllUserFriendsAsync();
        }

        public Task<APITResult<UserAppSetting>> GetUserAppSettingAsync(long userID)
        {
            return this.GetUserSettingAsync(AppData.Main.DeviceType);
        }

        public Task<APITResult<List<DynamicMenu>>> GetMenuListAsync(long userID, DeviceType deviceType, string appVer)
        {
            return PBBL.GetInstance().GetDynamicMenuListAsync(appVer);
        }

        /// <summary>
        /// 用户关注的公众号
        /// </summary>
        public async Task<APITResult<List<FollowMP>>> GetUserFollowMPs()
        {
            var mps = await MPBL.GetInstance().GetUserMPsAsync();
            var follows = mps.Data == null ? null : mps.Data.Select(n => new FollowMP() { mp = n }).ToList();
            return new APITResult<List<FollowMP>>(mps.Ret.Value, mps.ErrCode, mps.Msg, follows);
        }

        /// <summary>
        /// 本地通讯录里最后更新的一条
        /// </summary>
        public UserAddressBook GetLastModifyUserAddressBook()
        {
            lock (DB.LockObject)
            {
                return DB.Main.Query<UserAddressBook>("select * from UserAddressBook order by UserAddressBookID desc limit 1").FirstOrDefault();
            }
        }

        /// <summary>
        /// 首次运行的数据已取完
        /// </summary>
        public void SaveFirstRunSetting()
        {
            this.SetUserSetting("IsFirstRun", "0");
        }

        /// <summary>
        /// 删除本地角色；changeEvent 时经 SaveUserRoles 发出身份变更通知
        /// </summary>
        private async Task RemoveRoleByRoleIDLocal(long roleID, bool changeEvent)
        {
            if (changeEvent)
            {
                RoleBL.GetInstance().SaveUserRoles(RoleBL.GetInstance().GetRoleListLocal().FindAll(n => n.RoleID != roleID));
                return;
            }
            lock (DB.LockObject)
            {
                DB.Main.Execute("delete from Role where RoleID = ?", roleID);
            }
        }

        /// <summary>
        /// 校验公司是否可用(本地已有该公司)
        /// </summary>
        private APIResult ValidAndUpdateCompanyStatus(long companyID)
        {
            lock (DB.LockObject)
            {
                if (DB.Main.Query<Company>("select * from Company where CompanyID = ?", companyID).Count == 0)
                    return new APIResult(APIReturn.Failed, 0, "机构不存在");
            }
            return new APIResult(APIReturn.Success, 0, string.Empty);
        }

        /// <summary>
        /// 当前用户的ID
        /// </summary>
        public long UserAccountID
        {
            get { return AppData.Main.CurrUser.UserID; }
        }

        /// <summary>
        /// 当前的访问令牌
        /// </summary>
        public string SessionKey
        {
            get { return AppData.Main.UserToken.Token; }
        }

        /// <summary>
        /// 按完整地址请求接口
        /// </summary>
        private static class JSONHelper
        {
            public static async Task<string> PostFormHttpResult(HttpContent content, string uri)
            {
                using (var httpClient = new HttpClient())
                {
                    var response = await httpClient.PostAsync(uri + (uri.Contains("?") ? "&" : "?") + "AccessToken=" + AppData.Main.UserToken.Token, content);
                    return await response.Content.ReadAsStringAsync();
                }
            }

            public static async Task<string> GetHttpResultAsync(string uri, object param)
            {
                var content = new StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(param), System.Text.Encoding.UTF8, "application/json");
                return await PostFormHttpResult(content, uri);
            }

            public static APITResult<T> GetAPITResultByString<T>(string json)
            {
                return JsonHelper.ParseFromJson<APITResult<T>>(json);
            }

            public static APIResult GetAPIResultByString(string json)
            {
                return JsonHelper.ParseFromJson<APIResult>(json);
            }
        }

        // 产品、审批、通知、预约与动态应用不在本程序的本地缓存里：按角色删除时本地没有要删的。
        private class MyInCacheBL
        {
            public Task RemoveMyInProductByKeyValue(string key, object value, bool changeEvent) { return Task.CompletedTask; }
            public Task RemoveMyInApprovalByKeyValue(string key, object value, bool changeEvent) { return Task.CompletedTask; }
            public Task RemoveMyInNoticeByKeyValue(string key, object value, bool changeEvent) { return Task.CompletedTask; }
            public Task RemoveMyInBookingByKeyValue(string key, object value, bool changeEvent) { return Task.CompletedTask; }
            public Task RemoveDyApp(long dyAppID, long roleID, bool removeLocal, bool changeEvent) { return Task.CompletedTask; }
            public void UpdateDyAppBusiIDName(long roleID, string name) { }
        }

        private static class MyInProductBL { public static MyInCacheBL GetInstance() { return new MyInCacheBL(); } }
        private static class MyInApprovalBL { public static MyInCacheBL GetInstance() { return new MyInCacheBL(); } }
        private static class MyInNoticeBL { public static MyInCacheBL GetInstance() { return new MyInCacheBL(); } }
        private static class MyInBookingBL { public static MyInCacheBL GetInstance() { return new MyInCacheBL(); } }
        private static class DyAppBL { public static MyInCacheBL GetInstance() { return new MyInCacheBL(); } }
    }
}
