/*
 * Stores the signed-in user's data in local database tables and talks to the server for avatar
 * upload and a paged sync of the call address book. Every table access goes through DB.Main inside
 * a lock on DB.LockObject, and the save methods raise their change events only after leaving that
 * lock. Saves mostly replace rows: they delete by key or clear the table, then insert. The
 * notification type is worked out from string flags read through GetGlobalSetting.
 * SaveUserSettingLocal ends by calling ReloadGlobalSettingToCache. The role refresh methods pass
 * deletions and updates on to other business-logic singletons in a fixed order, and a set of
 * validators checks phone numbers, passwords, codes and postal codes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace SELVADEX.BL
{
    /// <summary>
    /// 用户业务逻辑
    /// </summary>
    public partial class UserBL : JG.AppCore.BLBase
    {


        /// <summary>
        /// 上传头像
        /// </summary>
        /// <param name="imageContent"></param>
        /// <param name="fileCompressProcess"></param>
        /// <returns></returns>
        public async Task<APITResult<ImageContent>> UploadAvatar(ImageContent imageContent, IFileCompressProcess fileCompressProcess)
        {
            // Any exception thrown here, from compression, serialization or the HTTP post, is
            // logged under "UserBLEx" and turned into an error result with code -1 instead of
            // being thrown to the caller.
            try
            {
                // The zipFomat query value is sent exactly as written, with a leading "?&".
                string uri = GetInstance().ApiAddress + "/api/UserPhoto/PostUserAvatarForm?&zipFomat=gzip";
                // A null imageContent skips compression but is still serialized and posted below.
                // Compression only runs when a compressor is supplied.
                if (imageContent != null)
                {
                    if (fileCompressProcess != null)
                    {
                        // Bytes that are already loaded are reused. Otherwise the file at LocalUrl
                        // is compressed with the avatar settings to produce them.
                        if (imageContent.ContentBytes == null)
                        {
                            imageContent.ContentBytes = fileCompressProcess.CompressFile(imageContent.LocalUrl, AttachmentTypeEnum.Avatar);
                        }
                        // Each rung of this ladder runs only while the data is still larger than
                        // 512 KB (524,288 bytes), and it compresses the output of the rung before.
                        // The second argument drops through 512, 400, 300, 200 and 127 times 1024,
                        // and the third through 100, 90, 80, 70 and 70. For example, a 900 KB
                        // image that comes down to 450 KB at the first rung skips all the later
                        // ones.
                        if (imageContent.ContentBytes.Length > 1024 * 512)
                        {
                            imageContent.ContentBytes = fileCompressProcess.Compress(imageContent.ContentBytes, 1024 * 512, 100);
                        }
                        if (imageContent.ContentBytes.Length > 1024 * 512)
                        {
                            imageContent.ContentBytes = fileCompressProcess.Compress(imageContent.ContentBytes, 1024 * 400, 90);
                        }
                        if (imageContent.ContentBytes.Length > 1024 * 512)
                        {
                            imageContent.ContentBytes = fileCompressProcess.Compress(imageContent.ContentBytes, 1024 * 300, 80);
                        }
                        if (imageContent.ContentBytes.Length > 1024 * 512)
                        {
                            imageContent.ContentBytes = fileCompressProcess.Compress(imageContent.ContentBytes, 1024 * 200, 70);
                        }
                        if (imageContent.ContentBytes.Length > 1024 * 512)
                        {
                            // This is the last rung. If the data is still over 512 KB after it,
                            // that data is uploaded as it is.
                            imageContent.ContentBytes = fileCompressProcess.Compress(imageContent.ContentBytes, 1024 * 127, 70);
                        }
                       
                    }

                }


                // The form has two unnamed parts: the whole ImageContent, bytes included,
                // serialized to JSON and sent as UTF-8, and then the JSON of an empty object.
                MultipartFormDataContent content = new MultipartFormDataContent();
                content.Add(new ByteArrayContent(JsonHelper.GetJson<ImageContent>(imageContent).ToUtf8Bytes()));
                content.Add(new StringContent(JsonHelper.GetJson<object>(new object())));

                string strResult = await JSONHelper.PostFormHttpResult(content, uri);
                // The raw response string is parsed into a typed result carrying the ImageContent
                // returned by the server.
                return JSONHelper.GetAPITResultByString<ImageContent>(strResult);
            }
            catch (Exception ex)
            {
                LogUtility.SaveLog("UserBL.UploadAvatarAsync:" + ex.Message.ToString(), "UserBLEx");
                return APITResult<ImageContent>.Eror(-1, "网络异常", null);
            }
        }


        /// <summary>
        /// 获取告警类型
        /// </summary>
        /// <returns></returns>
        public WarnType GetWarnType()
        {
            // Every flag is compared as the exact strings "True" or "False", so a missing or
            // differently cased value counts as neither.
            string isAllowNotifi = GetInstance().GetGlobalSetting(UserAppSettingKey.GetIsAllowNotifiKey());

            // If notifications are switched off, the result is None and none of the other settings
            // are read.
            if (!"True".Equals(isAllowNotifi))
            {
                return WarnType.None;
            }

            string isAllowVibra = GetInstance().GetGlobalSetting(UserAppSettingKey.GetIsAllowVibraKey());
            string isAllowVoice = GetInstance().GetGlobalSetting(UserAppSettingKey.GetIsAllowVoiceKey());

            WarnType warnType = WarnType.None;
            // Only the two exact "True"/"False" pairs pick Vibrate or Bell. Any other combination,
            // including a missing value, falls through to None.
            if ("True".Equals(isAllowVibra) && "True".Equals(isAllowVoice))
            {
                warnType = WarnType.Both;
            }
            else if ("True".Equals(isAllowVibra) && "False".Equals(isAllowVoice))
            {
                warnType = WarnType.Vibrate;
            }
            else if ("False".Equals(isAllowVibra) && "True".Equals(isAllowVoice))
            {
                warnType = WarnType.Bell;
            }
            else
            {
                warnType = WarnType.None;
            }

            // The quiet-hours window is checked only when IsAllDay is exactly "False". A missing
            // IsAllDay value leaves the alert type unchanged.
            if (warnType != WarnType.None && "False".Equals(GetInstance().GetGlobalSetting(UserAppSettingKey.GetIsAllDayKey())))
            {
                string timeFrom = GetInstance().GetGlobalSetting(UserAppSettingKey.GetRvMsgTimeFromKey());
                string timeTo = GetInstance().GetGlobalSetting(UserAppSettingKey.GetRvMsgTimeToKey());

                // Both times are anchored to today's date. The start gets ":00" and the end ":59",
                // so the end minute counts in full. For example, "08:00" to "22:00" gives a window
                // from 08:00:00 to 22:00:59. ParseExact throws if a stored time is not in HH:mm
                // form.
                DateTime fromDateTime = DateTime.ParseExact(DateTime.Now.ToString("yyyy-MM-dd ") + timeFrom + ":00", "yyyy-MM-dd HH:mm:ss", null);
                DateTime toDateTime = DateTime.ParseExact(DateTime.Now.ToString("yyyy-MM-dd ") + timeTo + ":59", "yyyy-MM-dd HH:mm:ss", null);
                DateTime now = DateTime.Now;

                // When the current time falls outside today's window, the alert type becomes None.
                if (now < fromDateTime || now > toDateTime)
                {
                    warnType = WarnType.None;
                }
            }

            return warnType;
        }





        /// <summary>
        /// The UserAddressChanged event fires after the delete even when no row matched the ID. It
        /// is raised with null event arguments.
        /// </summary>
        private void DelUserAddressLocal(long userAddressID)
        {
            lock (DB.LockObject)
            {
                DB.Main.Execute("delete from UserAddress where UserAddressID = ?", userAddressID);
            }
            if (this.UserAddressChanged != null)
            {
                this.UserAddressChanged(this, null);
            }
        }

        /// <summary>
        /// This replaces one address by its ID: the old row is deleted and the new one inserted
        /// under the same lock, so no reader sees both or neither. A null address returns early and
        /// raises no event.
        /// </summary>
        private void SaveUserAddressLocal(UserAddress userAddress)
        {
            if (userAddress == null)
            {
                return;
            }
            lock (DB.LockObject)
            {
                DB.Main.Execute("delete from UserAddress where UserAddressID = ?", userAddress.UserAddressID);
                DB.Main.Insert(userAddress);
            }
            if (this.UserAddressChanged != null)
            {
                this.UserAddressChanged(this, null);
            }
        }

        /// <summary>
        /// The whole UserAddress table is replaced with the given list.
        /// </summary>
        private void SaveUserAddressListLocal(List<UserAddress> lstUserAddress)
        {
            lock (DB.LockObject)
            {
                DB.Main.Execute("delete from UserAddress");
                // When the list is null, the table is left empty and the method returns from
                // inside the lock, so UserAddressChanged is not raised in that case.
                if (lstUserAddress == null)
                {
                    return;
                } 

                DB.Main.InsertAll(lstUserAddress);
            }
            if (this.UserAddressChanged != null)
            {
                this.UserAddressChanged(this, null);
            }
        }

        public UserAddress GetUserAddressLocal(long id)
        {
            UserAddress userAddress;
            lock (DB.LockObject)
            {
                // Returns null when no row has this ID.
                userAddress = DB.Main.Query<UserAddress>("select * from UserAddress where UserAddressID = ?", id).FirstOrDefault();
            }
            return userAddress;
        }

        public List<UserAddress> GetUserAddressListLocal()
        {
            List<UserAddress> lstUserAddress;
            lock (DB.LockObject)
            {
                // The list is sorted by descending UserAddressID, so the highest ID comes first.
                lstUserAddress = DB.Main.Query<UserAddress>("select * from UserAddress Order by UserAddressID desc").ToList();
            }
            return lstUserAddress;
        }



        /// <summary>
        /// The table is treated as holding one settings row, and only the first row read is used.
        /// If there are no rows, a default object is built and returned but not stored.
        /// </summary>
        public UserAppSetting GetUserAppSettingLocal()
        {
            UserAppSetting userAppSetting;
            lock (DB.LockObject)
            {
                userAppSetting = DB.Main.Query<UserAppSetting>("select * from UserAppSetting").FirstOrDefault();
            }
            if (userAppSetting != null)
            {
                // The JSON text columns are turned back into the typed key objects. An empty
                // column leaves the matching object unset.
                if (!String.IsNullOrEmpty(userAppSetting.Content))
                {
                    userAppSetting.UAppSettingKey = JsonHelper.ParseFromJson<UserAppSettingKey>(userAppSetting.Content);
                }

                if (!String.IsNullOrEmpty(userAppSetting.GlobalContent))
                {
                    userAppSetting.GAppSettingKey = JsonHelper.ParseFromJson<GlobalAppSettingKey>(userAppSetting.GlobalContent);
                }
            }
            else
            {
                userAppSetting = CreateNewUserAppSetting();
            }
            return userAppSetting;
        }

        /// <summary>
        /// Every save replaces the whole table with one row. The UAppSettingKey and GAppSettingKey
        /// objects are the source of truth and are written back into their JSON columns before the
        /// insert.
        /// </summary>
        private void SaveUserSettingLocal(UserAppSetting userAppSetting)
        {
            if (userAppSetting != null)
            {                
                if (userAppSetting.UAppSettingKey != null)
                {
                    // The receive-message times are normalized to HH:mm before serializing, and
                    // the normalized values are written back onto the caller's object.
                    userAppSetting.UAppSettingKey.RvMsgTimeFrom = this.GetFormattedTimeStr(userAppSetting.UAppSettingKey.RvMsgTimeFrom);
                    userAppSetting.UAppSettingKey.RvMsgTimeTo = this.GetFormattedTimeStr(userAppSetting.UAppSettingKey.RvMsgTimeTo);
                    userAppSetting.Content = JsonHelper.GetJson(userAppSetting.UAppSettingKey);
                }

                if (userAppSetting.GAppSettingKey != null)
                {
                    userAppSetting.GlobalContent = JsonHelper.GetJson(userAppSetting.GAppSettingKey);
                }

                lock (DB.LockObject)
                {
                    DB.Main.Execute("delete from UserAppSetting");
                    DB.Main.Insert(userAppSetting);
                }
            }
            else
            {
                // A null argument resets the stored settings to the defaults from
                // CreateNewUserAppSetting.
                UserAppSetting userAppSetting2 = CreateNewUserAppSetting();
                if (String.IsNullOrEmpty(userAppSetting2.Content) || userAppSetting2.UAppSettingKey != null)
                {
                    userAppSetting2.Content = JsonHelper.GetJson(userAppSetting2.UAppSettingKey);
                }

                if (String.IsNullOrEmpty(userAppSetting2.GlobalContent) || userAppSetting2.GAppSettingKey != null)
                {
                    userAppSetting2.GlobalContent = JsonHelper.GetJson(userAppSetting2.GAppSettingKey);
                }

                lock (DB.LockObject)
                {
                    DB.Main.Execute("delete from UserAppSetting");
                    DB.Main.Insert(userAppSetting2);
                }
            }
            // This runs after both branches, once the new row has been written.
            this.ReloadGlobalSettingToCache();
        }

        /// <summary>
        /// The defaults need AppData.Main.CurrUser and AppData.Main.UserToken to be set, because
        /// the user ID and device type are copied from them. Each JSON column is stored together
        /// with the object it was built from.
        /// </summary>
        private UserAppSetting CreateNewUserAppSetting()
        {
            UserAppSetting userAppSetting;

            UserAppSettingKey uAppSettingKey = new UserAppSettingKey()
            {
                IsAllowNotifi = true,
                IsAllowVoice = true,
                IsAllowVibra = true,
                IsAllDay = true,
                RvMsgTimeFrom = "08:00",
                RvMsgTimeTo = "22:00",
                RejectDisturbWords = "暂时不能回复您。",
                ShareLocation = false,
            };

            GlobalAppSettingKey gAppSettingKey = new GlobalAppSettingKey()
            {
                ConfirmPushInterval = 300,
                SmsInviteWords = "我正在使用优课优信与您聊天，您也安装试试吧！",
            };

            userAppSetting = new UserAppSetting()
            {
                UserID = AppData.Main.CurrUser.UserID,
                DeviceType = AppData.Main.UserToken.LastLoginDeviceType,
                Content = JsonHelper.GetJson(uAppSettingKey),
                UAppSettingKey = uAppSettingKey,
                GlobalContent = JsonHelper.GetJson(gAppSettingKey),
                GAppSettingKey = gAppSettingKey,
                ModifyDate = DateTime.UtcNow
            };

            return userAppSetting;
        }

        /// <summary>
        /// Normalizes a time string to a zero-padded "HH:mm", falling back to "08:00" when the
        /// input is too short or has no colon after the first character.
        /// </summary>
        private String GetFormattedTimeStr(String strTime)
        {
            if (String.IsNullOrEmpty(strTime) || strTime.Trim().Length < 4 || strTime.IndexOf(":") < 1)
            {
                return "08:00";
            }

            String hour = strTime.Substring(0, strTime.IndexOf(":"));

            // Only the two characters right after the first colon are taken as the minute.
            String minute = strTime.Substring(strTime.IndexOf(":") + 1, 2);

            try
            {
                int hourInt = int.Parse(hour);
                int minInt = int.Parse(minute);

                // An hour outside 0–23 becomes 8, and a minute outside 0–59 becomes 59. For
                // example, "25:70" gives "08:59", and "9:05" gives "09:05".
                hourInt = hourInt >= 24 || hourInt < 0 ? 8 : hourInt;
                minInt = minInt >= 60 || minInt < 0 ? 59 : minInt;

                hour = hourInt > 9 ? hourInt.ToString() : "0" + hourInt.ToString();
                minute = minInt > 9 ? minInt.ToString() : "0" + minInt.ToString();

                return hour + ":" + minute;
            }
            catch (Exception)
            {
                // Input that is not numeric, such as "ab:cd", fails int.Parse and also falls back
                // to "08:00".
                return "08:00";
            }
        }



        /// <summary>
        /// This replaces the row for one KeyType, so each key type keeps at most one stored row
        /// from this method. A null setting does nothing.
        /// </summary>
        private void SaveUserSeverSettingLocal(UserSettingServer uss)
        {
            if (uss == null)
            {
                return;
            }
            lock (DB.LockObject)
            {
                DB.Main.Execute("delete from UserSettingServer where KeyType = ?", uss.KeyType);
                DB.Main.Insert(uss);
            }
        }
        /// <summary>
        /// The table is always cleared. A null or empty list leaves it empty.
        /// </summary>
        private void SaveUserSeverSettingListLocal(List<UserSettingServer> lstUSS)
        {
            lock (DB.LockObject)
            {
                DB.Main.Execute("delete from UserSettingServer");

                if (lstUSS != null && lstUSS.Count > 0)
                {
                    DB.Main.InsertAll(lstUSS);
                }              
            }
        }
        /// <summary>
        /// Returns "1" both when the key type has no row and when its stored value is empty.
        /// Callers cannot tell a missing setting from a stored "1".
        /// </summary>
        public string GetUserSeverSettingLocal(UserSettingKeyType keyType)
        {
            lock (DB.LockObject)
            {
                UserSettingServer uss =  DB.Main.Query<UserSettingServer>("select * from UserSettingServer where KeyType = ?", keyType).FirstOrDefault();

                if (uss == null)
                {
                    return "1";
                }
                else
                {
                    return String.IsNullOrEmpty(uss.KeyValue) ? "1" : uss.KeyValue;
                }
            }
        }
        public List<UserSettingServer> GetUserSeverSettingListLocal()
        {
            List<UserSettingServer> lstUSS;
            lock (DB.LockObject)
            {
                lstUSS = DB.Main.Query<UserSettingServer>("select * from UserSettingServer").ToList();
            }
            return lstUSS;
        }

        /// <summary>
        /// 删除角色后刷新数据
        /// </summary>
        /// <param name="deletedRole"></param>
        /// <param name="changeEvent"></param>
        /// <returns></returns>
        public async Task<bool> RefreshDataAfterDelRoleAsync(Role deletedRole, bool changeEvent = true)
        {
            // The role's data is removed in a fixed order: contact-role links, products,
            // approvals, notices, bookings, the role's dynamic app, the local role row, and
            // finally the contacts linked through RelateRoleID. Each step is awaited before the
            // next starts. changeEvent is passed to every removal except the first, and the method
            // returns true once all steps have finished.
            bool success = await ContactBL.GetInstance().RemoveContactRoleOfMyAbout(deletedRole.RoleID);
            await MyInProductBL.GetInstance().RemoveMyInProductByKeyValue("RoleID", deletedRole.RoleID, changeEvent);
            await MyInApprovalBL.GetInstance().RemoveMyInApprovalByKeyValue("RoleID", deletedRole.RoleID, changeEvent);
            await MyInNoticeBL.GetInstance().RemoveMyInNoticeByKeyValue("RoleID", deletedRole.RoleID, changeEvent);
            await MyInBookingBL.GetInstance().RemoveMyInBookingByKeyValue("RoleID", deletedRole.RoleID, changeEvent);
            await DyAppBL.GetInstance().RemoveDyApp(deletedRole.DyAppID, deletedRole.RoleID, true, changeEvent);
            await RemoveRoleByRoleIDLocal(deletedRole.RoleID, changeEvent);
            await ContactBL.GetInstance().RemoveContactByKeyValue("RelateRoleID", deletedRole.RoleID, changeEvent);
            return true;
        }
        /// <summary>
        /// 角色建立后刷新数据
        /// </summary>
        /// <param name="lstRole"></param>
        /// <returns></returns>
        public async Task<bool> RefreshDataAfterAddRoleAsync(List<Role> lstRole)
        {
            // Adding roles only triggers a refresh of the company contact home list for the new
            // roles.
            return await RefreshCompanyContactHomeListAsync(lstRole);
        }
        /// <summary>
        /// 变更主要担当员后刷新数据
        /// </summary>
        /// <param name="role"></param>
        /// <param name="newUserID"></param>
        /// <returns></returns>
        public async Task<bool> RefreshDataAfterChangeMasterRelateUserAsync(Role role, long newUserID)
        {
            // newUserID is not used. The refresh depends only on the role.
            return await RefreshContactParentDBs(role);
        }
        /// <summary>
        /// 删除我在对方的联系人之前的操作
        /// </summary>
        /// <param name="role"></param>
        public async Task<bool> RefreshDataAfterDelContactParentAsync(Role role)
        {
            // Contact history is matched by the role's Guid, and the later removals by RoleID.
            // Every removal here passes false for its change-event flag.
            await ContactBL.GetInstance().RemoveContactHistoryAboutRole(role.Guid);
            await MyInNoticeBL.GetInstance().RemoveMyInNoticeByKeyValue("RoleID", role.RoleID, false);
            await MyInProductBL.GetInstance().RemoveMyInProductByKeyValue("RoleID", role.RoleID, false);
            await MyInBookingBL.GetInstance().RemoveMyInBookingByKeyValue("RoleID", role.RoleID, false);
            // Bookings are removed three times, once for each field that can point to this role:
            // RoleID, AcceptRoleID, and ContactID (matched against the role's Guid).
            await MyInBookingBL.GetInstance().RemoveMyInBookingByKeyValue("AcceptRoleID", role.RoleID, false);
            await MyInBookingBL.GetInstance().RemoveMyInBookingByKeyValue("ContactID", role.Guid, false);
            await MyInApprovalBL.GetInstance().RemoveMyInApprovalByKeyValue("RoleID", role.RoleID, false);
            return true;
        }
        /// <summary>
        /// 占位，方便查询引用
        /// </summary>
        /// <param name="role"></param>
        public async Task<bool> RefreshDataAfterAddOrChangeRoleTitleContactParentAsync(Role role)
        {
            // The contact nickname is awaited first. The dynamic app's busi ID name is then
            // updated with the role's ID and name.
            await ContactBL.GetInstance().UpdateContactNickNameByRole(role);
            DyAppBL.GetInstance().UpdateDyAppBusiIDName(role.RoleID, role.RoleName);
            return true;
        }
        #region 验证函数

        /// <summary>
        /// 验证手机号码
        /// </summary>
        /// <param name="mobileNo"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool IsMobileNo(string mobileNo, out string errMsg)
        {
            // errMsg is filled in before checking, so it holds the message even when the number is
            // valid. A null mobileNo makes Regex.IsMatch throw.
            errMsg = "请输入正确的手机号";

            // Accepts exactly 11 digits: a 1, then a digit from 3 to 8, then nine more digits. For
            // example, "13812345678" passes and "12812345678" fails.
            Regex regex = new Regex(@"^[1][345678]\d{9}$");

            return regex.IsMatch(mobileNo);
        }

        /// <summary>
        /// 验证密码
        /// </summary>
        /// <param name="pwd"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool IsPassword(string pwd, out string errMsg)
        {
            errMsg = "密码必须是6-16位字母和数字组合";

            // Only the length decides the result: any string of 6 to 16 characters, or of exactly
            // 32 characters, passes. For example, a 20-character string fails.
            if (String.IsNullOrEmpty(pwd))
            {
                return false;
            }
            //密码可直接传序列号
            if (pwd.Length < 6 || pwd.Length > 16)
            {
                if (pwd.Length != 32)
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// 验证验证码
        /// </summary>
        /// <param name="verifyCode"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool IsVerifyCode(string verifyCode, out string errMsg)
        {
            errMsg = "请输入4位数字验证码";

            // Any string of at least four characters passes, including longer ones and ones that
            // are not digits.
            if (String.IsNullOrEmpty(verifyCode))
            {
                return false;
            }
            if (verifyCode.Length < 4)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 验证优信账号
        /// </summary>
        /// <param name="userCode"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool IsValidUserCode(string userCode, out string errMsg)
        {
            errMsg = "请输入正确的优信号\n(字母开头，6-16位\n字母或数值组合。\n建议姓名拼音缩写。)";

            // The pattern needs a leading ASCII letter followed by 5 to 16 word characters, so it
            // matches 6 to 17 characters in total. .NET's \w also matches underscores, digits and
            // Unicode letters.
            return Regex.IsMatch(userCode, @"^[a-zA-Z]\w{5,16}$");
        }
        /// <summary>
        /// 验证优信账号或手机号
        /// </summary>
        /// <param name="userCode"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool IsUserCodeOrMobileNo(string userCode, out string errMsg)
        {
            errMsg = "请输入正确的登陆账号(优信号或手机号)";
            // The messages from the two checks are thrown away, and errMsg always holds the
            // combined login message. The phone check runs only when the user-code check fails.
            string msg = string.Empty;

            return (this.IsValidUserCode(userCode, out msg)
                || this.IsMobileNo(userCode, out msg));
        }

        /// <summary>
        /// 验证邮政编码
        /// </summary>
        /// <param name="postalCode"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public bool IsPostalCode(string postalCode, out string errMsg)
        {
            errMsg = "请输入正确的邮政编码";

            // Accepts six digits whose first digit is not zero. For example, "100080" passes and
            // "010080" fails.
            Regex regex = new Regex(@"^[1-9][0-9]{5}$");

            return regex.IsMatch(postalCode);
        }

        /// <summary>
        /// 对密码进行编码
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public static string EncodePassword(string password)
        {
            // The password is not salted here. The hash comes straight from EncryptionUtility.MD5.
            return JG.AppCore.EncryptionUtility.MD5(password);
        }

        /// <summary>
        /// 获取处理后的手机号
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string GetMobileNo(string str)
        {
            // Null or empty input gives an empty string, so callers never get null back.
            if (String.IsNullOrEmpty(str))
            {
                return "";
            }
            // Spaces are removed first, so a spaced prefix such as "+ 86" becomes "+86" and is
            // then stripped as well. "+86" is removed wherever it appears. For example, "+86 (138)
            // 1234-5678" becomes "13812345678". Characters not listed, such as dots, are kept.
            return str.Replace(" ", "")
                        .Replace("+86", "")
                        .Replace("(", "")
                        .Replace(")", "")
                        .Replace("-", "")
                        .Replace(":", "")
                        .Replace("/", "");
        }
        #endregion

        #region 用户通话地址簿同步

        /// <summary>
        /// 获取用户通话地址簿
        /// </summary>
        /// <returns></returns>
        public async Task<APITResult<List<UserAddressBook>>> GetUserAddressBookAsync()
        {
            // Syncs the call address book in pages. A page of exactly 200 items is taken to mean
            // more may follow, and the next request starts one past the last item's UserAdder_id.
            APITResult<List<UserAddressBook>> apiResult = APITResult<List<UserAddressBook>>.Default;

            // With no local records, the sync starts the server listing at -1. Otherwise it starts
            // at the UserAdder_id of the last modified local record.
            UserAddressBook lastModifyModel = this.GetLastModifyUserAddressBook();
            if (lastModifyModel == null)
            {
                //如果本地没有，从服务端最后一位开始
                apiResult = await this.GetUserAddressBookAsync(-1);

                // The first non-empty page is saved with clearing, so it replaces the whole local
                // table. Later pages are added to it.
                if (apiResult != null && apiResult.Code >= 0 && apiResult.Result != null && apiResult.Result.Count >0)
                {
                    SaveUserAddressBookLocal(apiResult.Result);
                }

                // For example, 450 server records come back as pages of 200, 200 and 50, and the
                // loop stops after the third. With exactly 400 records, a third request returns
                // nothing, which ends the loop and saves nothing.
                while (apiResult != null && apiResult.Code >= 0 && apiResult.Result != null && apiResult.Result.Count ==200)
                {                    
                    apiResult = await this.GetUserAddressBookAsync(apiResult.Result[apiResult.Result.Count - 1].UserAdder_id+1);

                    if (apiResult != null && apiResult.Code >= 0 && apiResult.Result != null && apiResult.Result.Count > 0)
                    {
                        SaveUserAddressBookLocal(apiResult.Result, false);
                    }
                }

            }
            else
            {
                apiResult = await this.GetUserAddressBookAsync(lastModifyModel.UserAdder_id);

                if (apiResult != null && apiResult.Code >= 0 && apiResult.Result != null && apiResult.Result.Count > 0)
                {
                    // In this branch too, the first non-empty page clears the table before
                    // inserting, so only the records from this sync remain afterwards.
                    SaveUserAddressBookLocal(apiResult.Result);
                }
                while (apiResult != null && apiResult.Code >= 0 && apiResult.Result != null && apiResult.Result.Count == 200)
                {                    
                    apiResult = await this.GetUserAddressBookAsync(apiResult.Result[apiResult.Result.Count - 1].UserAdder_id + 1);

                    if (apiResult != null && apiResult.Code >= 0 && apiResult.Result != null && apiResult.Result.Count > 0)
                    {
                        SaveUserAddressBookLocal(apiResult.Result, false);
                    }
                }
            }

            // The finish event fires after both branches, even when a request failed. The result
            // returned is the one from the last page requested.
            if (SyncAddressBookFinishEvent != null) SyncAddressBookFinishEvent(this, null);
            return apiResult;
        }




        /// <summary>
        /// 更新用户通话地址簿
        /// </summary>
        /// <param name="modelList"></param>
        /// <returns></returns>
        private async Task<APIResult> UpdateUserAddressBookBySizeAsync(List<UserAddressBook> modelList)
        {
            // A network or parsing exception is logged and turned into an error result with code
            // -1.
            try
            {
                string uri = GetInstance().ApiAddress + "/api/UserAddress/UpdateUserAddressBook";
                // The list is sent as the modelList member of an anonymous object passed to
                // GetHttpResultAsync.
                var param = new { modelList = modelList };

                string strResult = await JSONHelper.GetHttpResultAsync(uri, param);
                APIResult apiResult = JSONHelper.GetAPIResultByString(strResult);

                return apiResult;
            }
            catch (Exception ex)
            {
                LogUtility.SaveLog("UserBL.UpdateUserAddressBookAsync:" + ex.Message.ToString(), "UserBLEx");
                return APITResult.Eror(-1, "网络异常");
            }
        }

        /// <summary>
        /// clear decides whether the table is emptied first: true replaces it, false adds to it.
        /// Both steps run under one lock. UserAddressBookChanged is raised afterwards, even when
        /// the list is null or empty.
        /// </summary>
        private void SaveUserAddressBookLocal(List<UserAddressBook> lstUserAddressBook, bool clear = true)
        {
            lock (DB.LockObject)
            {
                if (clear)
                {
                    DB.Main.Execute("delete from UserAddressBook");
                }

                if (lstUserAddressBook != null && lstUserAddressBook.Count > 0)
                {
                    DB.Main.InsertAll(lstUserAddressBook);
                }
            }
            if (this.UserAddressBookChanged != null)
            {
                this.UserAddressBookChanged(this, null);
            }
        }
        #endregion
    }
}
