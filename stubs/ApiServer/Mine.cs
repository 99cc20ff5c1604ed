// Stand-in for the SELVADEX backend: the Mine section's endpoints (the user's own data, addresses, settings, avatar upload, files).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Net.Http.Headers;
using Newtonsoft.Json;

namespace SELVADEX.ApiServer
{
    public class UserAddress
    {
        public long UserAddressID { get; set; }
        public long UserID { get; set; }
        public string ConsigneeName { get; set; }
        public string ConsigneeMobile { get; set; }
        public long ConsigneeRegionID { get; set; }
        public string ConsigneeRegionName { get; set; }
        public string ConsigneeAddress { get; set; }
        public string ConsigneePostalCode { get; set; }
    }

    /// <summary>
    /// The avatar upload's body and answer (SELVADEX.BL.ImageContent).
    /// </summary>
    public class ImageContent
    {
        public string ThumbImg { get; set; }
        public byte[] ContentBytes { get; set; }
    }

    public partial class Account
    {
        public List<UserAddress> Addresses { get; set; } = new List<UserAddress>();
        /// <summary>The user code can be changed once.</summary>
        public bool UserCodeChanged { get; set; }
    }

    public partial class Store
    {
        /// <summary>Files served at /Files/NAME: the uploads, and what seed.json holds (the app's new package).</summary>
        public Dictionary<string, byte[]> Files { get; set; } = new Dictionary<string, byte[]>();

        private long lastAddressID;

        public ApiErr ChangeUserCode(Account acc, string userCode)
        {
            lock (locker)
            {
                if (acc.UserCodeChanged)
                    return ApiErr.UserCodeChanged;
                if (ByUserCode(userCode) != null)
                    return ApiErr.UserCodeUsed;
                acc.User.UserCode = userCode;
                acc.UserCodeChanged = true;
                return ApiErr.None;
            }
        }

        public ApiErr ChangeMobileNo(Account acc, string mobileNo, string verifyCode)
        {
            lock (locker)
            {
                if (ByMobileNo(mobileNo) != null)
                    return ApiErr.MobileNoUsed;
                if (!IsVerifyCode(mobileNo, verifyCode))
                    return ApiErr.WrongVerifyCode;
                codes.Remove(mobileNo);
                acc.User.MobileNo = mobileNo;
                return ApiErr.None;
            }
        }

        /// <summary>Adds the address (new id) or puts it in place of the one with its id; false when there is none.</summary>
        public bool SaveAddress(Account acc, UserAddress address, bool isNew)
        {
            lock (locker)
            {
                address.UserID = acc.User.UserID;
                if (isNew)
                {
                    lastAddressID = Math.Max(lastAddressID, Accounts.SelectMany(n => n.Addresses).Select(n => n.UserAddressID).DefaultIfEmpty().Max());
                    address.UserAddressID = ++lastAddressID;
                }
                else if (acc.Addresses.RemoveAll(n => n.UserAddressID == address.UserAddressID) == 0)
                    return false;
                acc.Addresses.Add(address);
                return true;
            }
        }

        public string AddFile(string ext, byte[] data)
        {
            lock (Files)
            {
                var name = Guid.NewGuid().ToString("N") + ext;
                Files[name] = data;
                return name;
            }
        }
    }

    public static partial class Endpoints
    {
        private static void MapMine(WebApplication app, Store store)
        {
            app.Map("/User/SetUserName", Authed(store, (req, acc) =>
            {
                if (Q(req, "userName").Length == 0)
                    return Fail(ApiErr.EmptyValue, "姓名不能为空");
                acc.User.UserName = Q(req, "userName");
                return Ok();
            }));
            app.Map("/User/SetUserDesc", Authed(store, (req, acc) =>
            {
                acc.User.UserDesc = Q(req, "userDesc");
                return Ok(true);
            }));
            app.Map("/User/SetUserRegion", Authed(store, (req, acc) =>
            {
                var region = store.Regions.FirstOrDefault(n => n.RegionID == QLong(req, "regionID"));
                if (region == null)
                    return Fail(ApiErr.UnknownRegion, "请选择所在地");
                acc.User.RegionID = region.RegionID;
                acc.User.RegionName = region.RegionName;
                return Ok();
            }));
            app.Map("/User/SetUserHeadPic", Authed(store, (req, acc) =>
            {
                acc.User.HeadPic = Q(req, "headPic");
                return Ok();
            }));
            app.Map("/User/ChangeUserCode", Authed(store, (req, acc) =>
            {
                switch (store.ChangeUserCode(acc, Q(req, "userCode")))
                {
                    case ApiErr.UserCodeChanged: return Fail(ApiErr.UserCodeChanged, "优信号只能修改一次");
                    case ApiErr.UserCodeUsed: return Fail(ApiErr.UserCodeUsed, "该优信号已被使用");
                }
                return Ok(true);
            }));
            app.Map("/User/ChangeMobileNo", Authed(store, (req, acc) =>
            {
                switch (store.ChangeMobileNo(acc, Q(req, "mobileNo"), Q(req, "verifyCode")))
                {
                    case ApiErr.MobileNoUsed: return Fail(ApiErr.MobileNoUsed, "该手机号已注册");
                    case ApiErr.WrongVerifyCode: return Fail(ApiErr.WrongVerifyCode, "验证码错误");
                }
                return Ok(true);
            }));
            app.Map("/User/GetUserAddressList", Authed(store, (req, acc) => Ok(acc.Addresses.OrderByDescending(n => n.UserAddressID).ToList())));
            app.Map("/User/AddUserAddress", Authed(store, (req, acc) =>
            {
                var address = Body<UserAddress>(req);
                store.SaveAddress(acc, address, true);
                return Ok(address);
            }));
            app.Map("/User/UpdateUserAddress", Authed(store, (req, acc) =>
                store.SaveAddress(acc, Body<UserAddress>(req), false) ? Ok() : Fail(ApiErr.UnknownAddress, "地址不存在")));
            app.Map("/User/DelUserAddress", Authed(store, (req, acc) =>
                acc.Addresses.RemoveAll(n => n.UserAddressID == QLong(req, "id")) > 0 ? Ok() : Fail(ApiErr.UnknownAddress, "地址不存在")));
            app.Map("/User/SetUserSetting", Authed(store, (req, acc) =>
            {
                var body = Body<UserAppSetting>(req);
                var setting = store.GetSetting(acc, body.DeviceType);
                setting.Content = body.Content;
                setting.GlobalContent = body.GlobalContent;
                setting.ModifyDate = DateTime.Now;
                return Ok();
            }));
            app.Map("/User/SetUserSeverSetting", Authed(store, (req, acc) =>
            {
                var body = Body<UserSettingServer>(req);
                acc.ServerSettings.RemoveAll(n => n.KeyType == body.KeyType);
                acc.ServerSettings.Add(body);
                return Ok();
            }));
            // The app posts the picture as the JSON of an ImageContent, the first part of a multipart form.
            app.Map("/UserPhoto/PostUserAvatarForm", Authed(store, (req, acc) =>
            {
                var boundary = HeaderUtilities.RemoveQuotes(MediaTypeHeaderValue.Parse(req.ContentType).Boundary).Value;
                var section = new MultipartReader(boundary, req.Body).ReadNextSectionAsync().Result;
                var image = JsonConvert.DeserializeObject<ImageContent>(new StreamReader(section.Body).ReadToEndAsync().Result);
                if (image == null || image.ContentBytes == null || image.ContentBytes.Length == 0)
                    return Fail(ApiErr.EmptyValue, "图片为空");
                image.ThumbImg = FileUrl(req, store.AddFile(".jpg", image.ContentBytes));
                image.ContentBytes = null;
                return Ok(image);
            }));
            app.Map("/Files/{name}", (string name) =>
            {
                byte[] data;
                lock (store.Files)
                    data = store.Files.GetValueOrDefault(name);
                return data == null ? Results.NotFound() : Results.Bytes(data, "application/octet-stream");
            });
        }

        /// <summary>
        /// The app version; a download that this server keeps (a name in Files) as the address it is served at.
        /// </summary>
        private static AppVer WithDownloadUrl(HttpRequest req, AppVer appVer)
        {
            if (string.IsNullOrEmpty(appVer.AppDownloadUrl) || appVer.AppDownloadUrl.Contains("://"))
                return appVer;
            var copy = JsonConvert.DeserializeObject<AppVer>(JsonConvert.SerializeObject(appVer));
            copy.AppDownloadUrl = FileUrl(req, appVer.AppDownloadUrl);
            return copy;
        }

        /// <summary>
        /// The address at which this server serves the file.
        /// </summary>
        private static string FileUrl(HttpRequest req, string name)
        {
            return string.Format("{0}://{1}/Files/{2}", req.Scheme, req.Host, name);
        }
    }
}
