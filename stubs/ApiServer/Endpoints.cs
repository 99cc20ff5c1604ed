// Stand-in for the SELVADEX backend: the endpoints that SELVADEX.BL calls through HttpProc, answering APIResult / APITResult<T> (Ret, ErrCode, Msg, InfoMsg, Data).
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace SELVADEX.ApiServer
{
    public static partial class Endpoints
    {
        // Ret (SELVADEX.BL.APIReturn): 0 success, 1 error (ErrCode tells which), 3 access token denied.
        private const int Success = 0;
        private const int Failed = 1;

        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { DateFormatHandling = DateFormatHandling.MicrosoftDateFormat };

        /// <summary>
        /// No data leaves Data out: the app's parser reads a missing Data as the default of its type (false for a bool), a null one it refuses.
        /// </summary>
        private static IResult Answer(int ret, ApiErr errCode, string msg, object data)
        {
            var json = JsonConvert.SerializeObject(data == null ? (object)new { Ret = ret, ErrCode = (int)errCode, Msg = msg, InfoMsg = "" }
                : new { Ret = ret, ErrCode = (int)errCode, Msg = msg, InfoMsg = "", Data = data }, Settings);
            return Results.Text(json, "application/json; charset=utf-8");
        }

        private static IResult Ok(object data = null)
        {
            return Answer(Success, ApiErr.None, "", data);
        }

        private static IResult Fail(ApiErr errCode, string msg)
        {
            return Answer(Failed, errCode, msg, null);
        }

        private static IResult Denied()
        {
            return Answer((int)ApiErr.AccessTokenDenied, ApiErr.AccessTokenDenied, "登录已失效，请重新登录", null);
        }

        private static string Q(HttpRequest req, string key)
        {
            return req.Query[key].ToString().Trim();
        }

        private static long QLong(HttpRequest req, string key)
        {
            long val;
            return long.TryParse(Q(req, key), out val) ? val : 0;
        }

        private static T Body<T>(HttpRequest req)
        {
            using (var reader = new StreamReader(req.Body))
            {
                return JsonConvert.DeserializeObject<T>(reader.ReadToEndAsync().Result);
            }
        }

        /// <summary>
        /// Answers with what needs the caller's access token, or denies it.
        /// </summary>
        private static Func<HttpRequest, IResult> Authed(Store store, Func<HttpRequest, Account, IResult> handler)
        {
            return req =>
            {
                var acc = store.ByToken(Q(req, "AccessToken"));
                return acc == null ? Denied() : handler(req, acc);
            };
        }

        public static void Map(WebApplication app, Store store)
        {
            MapVerifyCode(app, store);
            MapAuth(app, store);
            MapUser(app, store);
            MapSystemAndPB(app, store);
            // Each area of the app maps its endpoints from its own file beside this one.
            MapPublicAccounts(app, store);
            MapWeb(app, store);
            MapPush(app, store);
            MapLeave(app, store);
            MapMine(app, store);
            MapContacts(app, store);
            MapAttachments(app, store);
            MapGroups(app, store);
            MapMessages(app, store);
            MapNotices(app, store);
            MapRoles(app, store);
        }

        private static void MapVerifyCode(WebApplication app, Store store)
        {
            app.Map("/VerifyCode/GetVerifyCode", (HttpRequest req) =>
            {
                string mobileNo = Q(req, "mobileNo"), type = Q(req, "verifyCodeType");
                bool used = store.ByMobileNo(mobileNo) != null;
                if (used && (type.Equals("UserRegister", StringComparison.OrdinalIgnoreCase) || type.Equals("modPhoneNo", StringComparison.OrdinalIgnoreCase)))
                    return Fail(ApiErr.MobileNoUsed, "该手机号已注册");
                if (!used && type.Equals("FindPassword", StringComparison.OrdinalIgnoreCase))
                    return Fail(ApiErr.UnknownUser, "该手机号未注册");
                store.NewVerifyCode(mobileNo, Q(req, "smsMsg"));
                return Ok();
            });
            app.Map("/VerifyCode/ValidateVerifyCode", (HttpRequest req) =>
                store.IsVerifyCode(Q(req, "mobileNo"), Q(req, "verifyCode")) ? Ok() : Fail(ApiErr.WrongVerifyCode, "验证码错误"));
        }

        private static void MapAuth(WebApplication app, Store store)
        {
            app.Map("/Auth/RegisterUser", (HttpRequest req) =>
            {
                Gender gender;
                var user = new User
                {
                    MobileNo = Q(req, "mobileNo"),
                    UserCode = Q(req, "userCode"),
                    UserName = Q(req, "userName"),
                    Gender = Enum.TryParse(Q(req, "gender"), true, out gender) ? gender : Gender.None,
                    HeadPic = "",
                    UserDesc = "",
                    RegionID = QLong(req, "regionID"),
                };
                Account acc;
                switch (store.Register(user, Q(req, "password"), Q(req, "verifyCode"), out acc))
                {
                    case ApiErr.MobileNoUsed: return Fail(ApiErr.MobileNoUsed, "该手机号已注册");
                    case ApiErr.WrongVerifyCode: return Fail(ApiErr.WrongVerifyCode, "验证码错误");
                    case ApiErr.UserCodeUsed: return Fail(ApiErr.UserCodeUsed, "该优信号已被使用");
                    case ApiErr.UnknownRegion: return Fail(ApiErr.UnknownRegion, "请选择所在地");
                }
                return Ok(acc.User);
            });
            app.Map("/Auth/GetAccessToken", (HttpRequest req) => GetAccessToken(store, req, false));
            app.Map("/Auth/GetAccessTokenWithAppVer", (HttpRequest req) => GetAccessToken(store, req, true));
            app.Map("/Auth/ResetPassword", (HttpRequest req) =>
            {
                string mobileNo = Q(req, "mobileNo");
                var acc = store.ByMobileNo(mobileNo);
                if (acc == null)
                    return Fail(ApiErr.UnknownUser, "该手机号未注册");
                if (!store.IsVerifyCode(mobileNo, Q(req, "verifyCode")))
                    return Fail(ApiErr.WrongVerifyCode, "验证码错误");
                store.SetPassword(acc, Q(req, "newPwd"));
                store.UseVerifyCode(mobileNo);
                return Ok();
            });
            app.Map("/Auth/ChangePassword", Authed(store, (req, acc) =>
            {
                if (!Store.IsPassword(acc, Q(req, "oldPwd")))
                    return Fail(ApiErr.WrongPassword, "原密码错误");
                store.SetPassword(acc, Q(req, "newPwd"));
                return Ok();
            }));
        }

        private static IResult GetAccessToken(Store store, HttpRequest req, bool withAppVer)
        {
            var acc = store.ByUserCode(Q(req, "userCode"));
            if (!Store.IsPassword(acc, Q(req, "password")))
                return Fail(ApiErr.WrongPassword, "账号或密码错误");
            return Ok(new { acc.User.UserID, Token = store.NewToken(acc), AppVerViewModel = withAppVer ? FindAppVer(store, Q(req, "devType")) : null });
        }

        private static AppVer FindAppVer(Store store, string devType)
        {
            DeviceType type;
            return Enum.TryParse(devType, true, out type) ? store.AppVers.FirstOrDefault(n => n.DevType == type) : null;
        }

        private static void MapUser(WebApplication app, Store store)
        {
            app.Map("/User/GetCurUserInfo", Authed(store, (req, acc) => Ok(acc.User)));
            // A user's data, asked for with the token or without (UserBL.GetOtherUserInfoAsync sends none).
            app.Map("/User/GetUserInfo", (HttpRequest req) =>
            {
                var other = store.ByUserID(QLong(req, "userID"));
                return other == null ? Fail(ApiErr.UnknownUser, "用户不存在") : Ok(other.User);
            });
            app.Map("/User/GetUserSetting", Authed(store, (req, acc) =>
            {
                DeviceType devType;
                Enum.TryParse(Q(req, "devType"), true, out devType);
                return Ok(store.GetSetting(acc, devType));
            }));
            app.Map("/User/GetUserSeverSettingList", Authed(store, (req, acc) => Ok(acc.ServerSettings)));
            app.Map("/User/GetUserSeverSetting", Authed(store, (req, acc) =>
            {
                UserSettingKeyType keyType;
                var setting = Enum.TryParse(Q(req, "keyType"), true, out keyType) ? acc.ServerSettings.FirstOrDefault(n => n.KeyType == keyType) : null;
                return setting == null ? Fail(ApiErr.UnknownKeyType, "设置项不存在") : Ok(setting);
            }));
        }

        private static void MapSystemAndPB(WebApplication app, Store store)
        {
            app.Map("/System/GetAppVer", (HttpRequest req) =>
            {
                var appVer = FindAppVer(store, Q(req, "devType"));
                return appVer == null ? Fail(ApiErr.UnknownDevType, "不支持的设备类型") : Ok(WithDownloadUrl(req, appVer));
            });
            // Sign-up picks its region before there is a token.
            app.Map("/PB/GetRegionList", (HttpRequest req) =>
            {
                long parentID = QLong(req, "regionID");
                return Ok(store.Regions.Where(n => n.ParentRegionID == parentID).ToList());
            });
            app.Map("/PB/PushBind", Authed(store, (req, acc) => Ok(store.Bind(acc, Body<PushBind>(req)))));
            // The app unbinds as it logs out, when its token may be gone: the phone is unbound from the user it names.
            app.Map("/PB/PushUnBind", (HttpRequest req) =>
            {
                var bind = Body<PushBind>(req);
                var acc = store.ByToken(Q(req, "AccessToken")) ?? store.ByUserID(bind.UserID);
                if (acc == null)
                    return Denied();
                store.UnBind(acc, bind);
                return Ok();
            });
        }
    }
}
