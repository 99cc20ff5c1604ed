/*
 * Wraps the server's user-settings and delivery-address endpoints. Each method builds a request
 * path, sends it through a new HttpProc using the shared token in AppData.Main.UserToken, and
 * parses the JSON reply into an APIResult or APITResult. Every method then checks Ret the same
 * way: 3 calls SetAccessTokenDenied, and 0 mirrors the change into local storage through a
 * matching Save or Del method. GET calls put the token in the query string, while POST calls pass
 * it as a separate argument. Every call reads AppData.Main.UserToken, so a token object must be in
 * place first.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using JG.AppCore;

namespace SELVADEX.BL
{
    public partial class UserBL : BLBase
    {
        #region  
        /// <summary>
        ///  获取Server端设置列表（只含服务端）
        /// </summary>
        /// <returns></returns>
        public async Task<APITResult<List<UserSettingServer>>> GetUserSeverSettingListAsync()
        {
            var body = string.Format("/User/GetUserSeverSettingList?AccessToken={0}",
                AppData.Main.UserToken.Token);
            var strContent = await new HttpProc().GetAsync(body, "");
            var result = JsonHelper.ParseFromJson<APITResult<List<UserSettingServer>>>(strContent);
            // Only Ret 0 and Ret 3 cause side effects. Any other value returns the result without
            // touching local data.
            if (result.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            if (result.Ret == 0)
            {
                // The server list is cached locally only on success. A failed call leaves whatever
                // was stored earlier.
                SaveUserSeverSettingListLocal(result.Data);
            }
            return result;
        }
        #endregion
        #region  
        /// <summary>
        ///  获取Server端设置
        /// </summary>
        /// <param name="keyType"></param>
        /// <returns></returns>
        public async Task<APITResult<UserSettingServer>> GetUserSeverSettingAsync(UserSettingKeyType keyType)
        {
            // string.Format writes keyType's member name, not its number, when the enum value is
            // defined.
            var body = string.Format("/User/GetUserSeverSetting?AccessToken={0}&keyType={1}",
                AppData.Main.UserToken.Token,keyType);
            var strContent = await new HttpProc().GetAsync(body, "");
            var result = JsonHelper.ParseFromJson<APITResult<UserSettingServer>>(strContent);
            if (result.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            if (result.Ret == 0)
            {
                SaveUserSeverSettingLocal(result.Data);
            }
            return result;
        }
        /// <summary>
        /// 设置server设置
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public async Task<APIResult> SetUserSeverSettingAsync(UserSettingServer model)
        {
            var body = "/User/SetUserSeverSetting";
            // The whole model is serialized as the POST body.
            var param = JsonHelper.GetJson(model);

            var strContent = await new HttpProc().PostAsync(body, param, AppData.Main.UserToken.Token); //网络接口读取失败返回null
            var result = JsonHelper.ParseFromJson<APIResult>(strContent);
            if (result.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            if (result.Ret == 0)
            {
                // The sent model is cached rather than a server copy, because APIResult carries no
                // data.
                SaveUserSeverSettingLocal(model);
            }

            return result;
        }
        #endregion
        #region  
        /// <summary>
        ///  已废弃，请使用GetUserSeverSettingListAsync
        /// </summary>
        /// <param name="devType"></param>
        /// <returns></returns>
        public async Task<APITResult<UserAppSetting>> GetUserSettingAsync(DeviceType devType)
        {
            var body = string.Format("/User/GetUserSetting?AccessToken={0}&devType={1}",
                AppData.Main.UserToken.Token, devType);
            var strContent = await new HttpProc().GetAsync(body, "");
            var result = JsonHelper.ParseFromJson<APITResult<UserAppSetting>>(strContent);
            if (result.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            // Ret 0 with null Data is treated like a failure and falls to the else branch.
            if (result.Ret == 0 && result.Data != null)
            {
                // A freshly created setting supplies fallback Content and GlobalContent when the
                // server sends them empty. Both key objects are then parsed from that fallback
                // JSON instead of being left unset.
                var model = CreateNewUserAppSetting();
                if (!string.IsNullOrEmpty(result.Data.Content))
                {
                    result.Data.UAppSettingKey = JsonHelper.ParseFromJson<UserAppSettingKey>(result.Data.Content);
                }
                else
                {
                    result.Data.Content = model.Content;
                    result.Data.UAppSettingKey = JsonHelper.ParseFromJson<UserAppSettingKey>(result.Data.Content);
                }
                // Same fallback as for Content, applied to the global part independently. One part
                // can come from the server while the other comes from the default.
                if (!string.IsNullOrEmpty(result.Data.GlobalContent))
                {
                    result.Data.GAppSettingKey = JsonHelper.ParseFromJson<GlobalAppSettingKey>(result.Data.GlobalContent);
                }
                else
                {
                    result.Data.GlobalContent = model.GlobalContent;
                    result.Data.GAppSettingKey = JsonHelper.ParseFromJson<GlobalAppSettingKey>(result.Data.GlobalContent);
                }
                SaveUserSettingLocal(result.Data);
            }
            else
            {
                // Any failure, including Ret 3 or missing Data, passes null to local storage.
                SaveUserSettingLocal(null);
            }
            return result;
        }
        /// <summary>
        ///  已废弃，请使用SetUserSeverSettingAsync
        /// </summary>
        /// <exception cref="OperationException">开始时段不小于结束时段</exception>
        public async Task<APIResult> SetUserSettingAsync(UserAppSetting appSettingModel)
        {
            var body = "/User/SetUserSetting";
            // Keeps the key objects so they can be put back after the body is serialized without
            // them.
            var uKeyModel = appSettingModel.UAppSettingKey;
            var gKeyModel = appSettingModel.GAppSettingKey;
            if (appSettingModel.UAppSettingKey != null)
            {
                // Both times go through GetFormattedTimeStr before being written into Content and
                // before the range check.
                appSettingModel.UAppSettingKey.RvMsgTimeFrom = this.GetFormattedTimeStr(appSettingModel.UAppSettingKey.RvMsgTimeFrom);
                appSettingModel.UAppSettingKey.RvMsgTimeTo = this.GetFormattedTimeStr(appSettingModel.UAppSettingKey.RvMsgTimeTo);
                appSettingModel.Content = JsonHelper.GetJson(appSettingModel.UAppSettingKey);
            }
            // Compares the strings, not parsed times, so equal values also throw. For example, a
            // window that starts and ends at the same time is rejected. The order holds only where
            // the formatted strings sort the same way as the times they stand for.
            if (string.Compare(appSettingModel.UAppSettingKey.RvMsgTimeFrom, appSettingModel.UAppSettingKey.RvMsgTimeTo) >= 0)
            {
                throw new OperationException("开始时段必须小于结束时段");
            }
            if (appSettingModel.GAppSettingKey != null)
            {
                appSettingModel.GlobalContent = JsonHelper.GetJson(appSettingModel.GAppSettingKey);
            }


            // The key objects are nulled so the posted JSON carries only the Content and
            // GlobalContent strings. Restoring them right after serialization keeps the caller's
            // object complete, and keeps the copy saved locally on success complete too.
            appSettingModel.UAppSettingKey = null;
            appSettingModel.GAppSettingKey = null;
            var param = JsonHelper.GetJson(appSettingModel);
            appSettingModel.UAppSettingKey = uKeyModel;
            appSettingModel.GAppSettingKey = gKeyModel;
            var strContent = await new HttpProc().PostAsync(body, param, AppData.Main.UserToken.Token); //网络接口读取失败返回null
            var result = JsonHelper.ParseFromJson<APIResult>(strContent);
            if (result.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            if (result.Ret == 0)
            {
                // Saved with the restored key objects, so the local copy holds both the JSON
                // strings and the parsed keys.
                SaveUserSettingLocal(appSettingModel);
            }

            return result;
        }
        #endregion

        #region 收货地址
        public async Task<APITResult<List<UserAddress>>> GetUserAddressListAsync()
        {
            var body = string.Format("/User/GetUserAddressList?AccessToken={0}", AppData.Main.UserToken.Token);
            var strContent = await new HttpProc().GetAsync(body, "");
            var result = JsonHelper.ParseFromJson<APITResult<List<UserAddress>>>(strContent);
            if (result.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            if (result.Ret == 0)
            {
                // The list is cached only on success.
                SaveUserAddressListLocal(result.Data);
            }
            return result;
        }
        public async Task<APITResult<UserAddress>> AddUserAddressAsync(UserAddress model)
        {
            var body = "/User/AddUserAddress";
            var param = JsonHelper.GetJson(model);
            var strContent = await new HttpProc().PostAsync(body, param, AppData.Main.UserToken.Token); //网络接口读取失败返回null
            var result = JsonHelper.ParseFromJson<APITResult<UserAddress>>(strContent);
            if (result.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            if (result.Ret == 0)
            {
                // Caches the address the server returned, not the one passed in, so the local copy
                // matches the server's version.
                SaveUserAddressLocal(result.Data);
            }

            return result;
        }
        public async Task<APIResult> UpdateUserAddressAsync(UserAddress model)
        {
            var body = "/User/UpdateUserAddress";
            var param = JsonHelper.GetJson(model);

            var strContent = await new HttpProc().PostAsync(body, param, AppData.Main.UserToken.Token); //网络接口读取失败返回null
            var result = JsonHelper.ParseFromJson<APIResult>(strContent);
            if (result.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            if (result.Ret == 0)
            {
                // Caches the sent model, since APIResult returns no address.
                SaveUserAddressLocal(model);
            }

            return result;
        }
        public async Task<APIResult> DelUserAddressAsync(long id)
        {
            // The id travels in the query string. The body is an empty string, and the token still
            // goes as its own argument.
            var body = string.Format("/User/DelUserAddress?id={0}", id);
            var param = string.Empty;
            var strContent = await new HttpProc().PostAsync(body, param, AppData.Main.UserToken.Token); //网络接口读取失败返回null
            var result = JsonHelper.ParseFromJson<APIResult>(strContent);
            if (result.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            if (result.Ret == 0)
            {
                // The local copy with the same id is removed only after the server confirms the
                // delete.
                DelUserAddressLocal(id);
            }

            return result;
        }
        #endregion
    }
}
