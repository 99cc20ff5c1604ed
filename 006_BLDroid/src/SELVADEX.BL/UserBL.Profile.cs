/*
 * Profile methods call the server's /User endpoints through HttpProc, parse each JSON reply into
 * APIResult or APITResult, and act on its Ret code. Ret 3 always calls SetAccessTokenDenied and
 * changes nothing else. On Ret 0 most setters copy the new value into AppData.Main.CurrUser, save
 * it together with the token via SaveCurrUserAndToken, and then raise UserInfoChanged with the
 * current user's ID. The two lookup methods instead hand the returned user to UserInfoBL.
 * UploadHeadPicAsync compresses a local image and uploads it through AttachmentBL, and
 * SetUserLocationAsync posts a JSON body.
 */
#region Using

using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

using JG.AppCore;

#endregion

namespace SELVADEX.BL
{
    /// <summary>
    ///     业务逻辑类User 的摘要说明
    /// </summary>
    public partial class UserBL : BLBase
    {
        #region Web API

        /// <summary>
        ///     获取用户信息
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public async Task<APITResult<User>> GetUserInfoAsync(long userID)
        {
            // The GET endpoints carry the access token in the query string, while the POST methods
            // below pass it as PostAsync's third argument instead.
            var apiUrl = string.Format("/User/GetUserInfo?AccessToken={0}&userID={1}",
                AppData.Main.UserToken.Token, userID);

            var proc = new HttpProc();

            var responseResult = await proc.GetAsync(apiUrl, "");

            // The reply is parsed before any check, so every branch below relies on Ret from the
            // parsed object.
            var apiResult = JsonHelper.ParseFromJson<APITResult<User>>(responseResult);

            //处理客户端会话超时问题
            if (apiResult.Ret == 3)
            {
                // The session-timeout case only flags the token; the user store is not touched.
                SetAccessTokenDenied();
            }
            else if (apiResult.Ret == 0 && apiResult.Data != null)
            {
                // UpdateUserInfo takes a list, so the single returned user is wrapped in a
                // one-element list.
                UserInfoBL.GetInstance().UpdateUserInfo(new List<User> {apiResult.Data});
            }

            return apiResult;
        }

        /// <summary>
        ///     根据关键字获取用户列表
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        public async Task<APITResult<User>> GetUserByKeywordAsync(string keyword)
        {
            // The keyword and the token go into the query string together; the reply is typed as a
            // single User.
            var apiUrl = string.Format("/User/GetUserByKeyword?AccessToken={0}&keyword={1}",
                AppData.Main.UserToken.Token, keyword);

            var proc = new HttpProc();

            var responseResult = await proc.GetAsync(apiUrl, "");

            var apiResult = JsonHelper.ParseFromJson<APITResult<User>>(responseResult);

            //处理客户端会话超时问题
            if (apiResult.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            else if (apiResult.Ret == 0 && apiResult.Data != null)
            {
                // Because Data is one User, a keyword search caches at most that one user, and
                // only when Ret is 0 and Data is present.
                UserInfoBL.GetInstance().UpdateUserInfo(new List<User> {apiResult.Data});
            }

            return apiResult;
        }

        /// <summary>
        ///     设置用户名
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <returns></returns>
        public async Task<APIResult> SetUserNameAsync(string userName)
        {
            // Null or empty names are rejected before any request is made; IsNullOrEmpty does not
            // trim, so a whitespace-only name passes.
            if (string.IsNullOrEmpty(userName))
            {
                throw new OperationException("姓名不能为空");
            }

            // Only the new name is in the URL; the token travels through PostAsync.
            var apiUrl = string.Format("/User/SetUserName?userName={0}", userName);

            // The body is empty because the value is sent in the query string.
            var bodyString = string.Empty;

            var proc = new HttpProc();

            var responseResult = await proc.PostAsync(apiUrl, bodyString, AppData.Main.UserToken.Token);

            var apiResult = JsonHelper.ParseFromJson<APIResult>(responseResult);

            //处理客户端会话超时问题
            if (apiResult.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            else if (apiResult.Ret == 0)
            {
                // Local state changes only after the server answers Ret 0, so any other code
                // leaves CurrUser as it was.
                AppData.Main.CurrUser.UserName = userName;
                // The unchanged token is saved along with the updated user, since
                // SaveCurrUserAndToken stores both together.
                AppData.Main.SaveCurrUserAndToken(AppData.Main.UserToken, AppData.Main.CurrUser);

                //触发事件
                if (UserInfoChanged != null)
                {
                    // The event fires after the save, with a null sender, so handlers that reread
                    // the current user see the persisted name.
                    UserInfoChanged(null, new UserEventArgs(AppData.Main.CurrUser.UserID));
                }
            }

            return apiResult;
        }

        /// <summary>
        ///     设置用户所在区域
        /// </summary>
        /// <param name="regionID">区域ID</param>
        /// <param name="regionName">区域名称</param>
        /// <returns></returns>
        public async Task<APIResult> SetUserRegionAsync(long regionID, string regionName)
        {
            // Zero and negative IDs are rejected; regionName is not checked and is never sent to
            // the server, only stored locally.
            if (regionID <= 0)
            {
                throw new OperationException("所在区域不能为空");
            }

            var apiUrl = string.Format("/User/SetUserRegion?regionID={0}", regionID);

            var bodyString = string.Empty;

            var proc = new HttpProc();

            var responseResult = await proc.PostAsync(apiUrl, bodyString, AppData.Main.UserToken.Token);

            var apiResult = JsonHelper.ParseFromJson<APIResult>(responseResult);

            //处理客户端会话超时问题
            if (apiResult.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            else if (apiResult.Ret == 0)
            {
                AppData.Main.CurrUser.RegionID = regionID;
                // The name given by the caller is stored as is, so it must match regionID for
                // local data to agree with the server.
                AppData.Main.CurrUser.RegionName = regionName;
                AppData.Main.SaveCurrUserAndToken(AppData.Main.UserToken, AppData.Main.CurrUser);

                //触发事件
                if (UserInfoChanged != null)
                {
                    UserInfoChanged(null, new UserEventArgs(AppData.Main.CurrUser.UserID));
                }
            }

            return apiResult;
        }

        /// <summary>
        ///     设置用户头像
        /// </summary>
        /// <param name="headPic">用户头像</param>
        /// <returns></returns>
        public async Task<APIResult> SetUserHeadPicAsync(string headPic)
        {
            // The picture value is not validated here; it is sent as given and stored as given on
            // Ret 0.
            var apiUrl = string.Format("/User/SetUserHeadPic?headPic={0}", headPic);

            var bodyString = string.Empty;

            var proc = new HttpProc();

            var responseResult = await proc.PostAsync(apiUrl, bodyString, AppData.Main.UserToken.Token);

            var apiResult = JsonHelper.ParseFromJson<APIResult>(responseResult);

            //处理客户端会话超时问题
            if (apiResult.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            else if (apiResult.Ret == 0)
            {
                AppData.Main.CurrUser.HeadPic = headPic;
                AppData.Main.SaveCurrUserAndToken(AppData.Main.UserToken, AppData.Main.CurrUser);

                //触发事件
                if (UserInfoChanged != null)
                {
                    UserInfoChanged(null, new UserEventArgs(AppData.Main.CurrUser.UserID));
                }
            }

            return apiResult;
        }

        /// <summary>
        ///     设置用户描述
        /// </summary>
        /// <param name="userDesc">用户描述</param>
        /// <returns></returns>
        public async Task<APITResult<bool>> SetUserDescAsync(string userDesc)
        {
            // The description is passed through EscapeQueryValue before it is placed in the query
            // string.
            var apiUrl = string.Format("/User/SetUserDesc?userDesc={0}", EscapeQueryValue(userDesc));

            var bodyString = string.Empty;

            var proc = new HttpProc();

            var responseResult = await proc.PostAsync(apiUrl, bodyString, AppData.Main.UserToken.Token);

            // Success is decided by Ret alone; the boolean in Data is not consulted before the
            // local update.
            var apiResult = JsonHelper.ParseFromJson<APITResult<bool>>(responseResult);

            //处理客户端会话超时问题
            if (apiResult.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            else if (apiResult.Ret == 0)
            {
                AppData.Main.CurrUser.UserDesc = userDesc;
                AppData.Main.SaveCurrUserAndToken(AppData.Main.UserToken, AppData.Main.CurrUser);

                //触发事件
                if (UserInfoChanged != null)
                {
                    UserInfoChanged(null, new UserEventArgs(AppData.Main.CurrUser.UserID));
                }
            }

            return apiResult;
        }

        /// <summary>
        ///     更改用户代码
        /// </summary>
        /// <param name="userCode"></param>
        /// <returns></returns>
        public async Task<APITResult<bool>> ChangeUserCodeAsync(string userCode)
        {
            var errmsg = string.Empty;
            // IsValidUserCode supplies the error text, which becomes the OperationException
            // message, so no request is sent for an invalid code.
            if (!IsValidUserCode(userCode, out errmsg))
            {
                throw new OperationException(errmsg);
            }

            var apiUrl = string.Format("/User/ChangeUserCode?userCode={0}", userCode);

            var bodyString = string.Empty;

            var proc = new HttpProc();

            var responseResult = await proc.PostAsync(apiUrl, bodyString, AppData.Main.UserToken.Token);

            var apiResult = JsonHelper.ParseFromJson<APITResult<bool>>(responseResult);

            //处理客户端会话超时问题
            if (apiResult.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            else if (apiResult.Ret == 0)
            {
                AppData.Main.CurrUser.UserCode = userCode;
                // The token also records the user code, so it is updated as well, keeping the
                // saved token and user in agreement.
                UserAccessToken userToken = AppData.Main.UserToken;

                userToken.UserCode = userCode;

                AppData.Main.SaveCurrUserAndToken(userToken, AppData.Main.CurrUser);

                //触发事件
                if (UserInfoChanged != null)
                {
                    UserInfoChanged(null, new UserEventArgs(AppData.Main.CurrUser.UserID));
                }
            }

            return apiResult;
        }

        /// <summary>
        ///     更改手机号码
        /// </summary>
        /// <param name="mobileNo">手机号码</param>
        /// <param name="verifyCode">验证码</param>
        /// <returns></returns>
        public async Task<APITResult<bool>> ChangeMobileNoAsync(string mobileNo, string verifyCode)
        {
            // The verification code goes to the server with the number; only the number is kept
            // locally on Ret 0.
            var apiUrl = string.Format("/User/ChangeMobileNo?mobileNo={0}&verifyCode={1}", mobileNo, verifyCode);

            var bodyString = string.Empty;

            var proc = new HttpProc();

            var responseResult = await proc.PostAsync(apiUrl, bodyString, AppData.Main.UserToken.Token);

            var apiResult = JsonHelper.ParseFromJson<APITResult<bool>>(responseResult);

            //处理客户端会话超时问题
            if (apiResult.Ret == 3)
            {
                SetAccessTokenDenied();
            }
            else if (apiResult.Ret == 0)
            {
                AppData.Main.CurrUser.MobileNo = mobileNo;
                AppData.Main.SaveCurrUserAndToken(AppData.Main.UserToken, AppData.Main.CurrUser);

                //触发事件
                if (UserInfoChanged != null)
                {
                    UserInfoChanged(null, new UserEventArgs(AppData.Main.CurrUser.UserID));
                }
            }

            return apiResult;
        }

        /// <summary>
        ///     上载头像
        /// </summary>
        /// <param name="imageContent"></param>
        /// <param name="fileCompressProcess"></param>
        /// <returns></returns>
        public async Task<APITResult<ImageContent>> UploadHeadPicAsync(ImageContent imageContent,
            IFileCompressProcess fileCompressProcess)
        {
            // The default result is success with the caller's imageContent, so a null imageContent
            // or an empty LocalUrl returns Ret 0 without uploading.
            APITResult<ImageContent> return_result = new APITResult<ImageContent>(0, 0, "", imageContent);

            string imageLocalUri = "";

            //存在图片，则上载
            if (imageContent != null && !string.IsNullOrEmpty(imageContent.LocalUrl))
            {
                imageLocalUri = imageContent.LocalUrl;

                //压缩后上传
                Attachment attachment = new Attachment
                {
                    AttachmentType = AttachmentTypeEnum.Avatar,
                    ResizeMode = 2
                };

                // The using block disposes the compressed stream on every exit, including the
                // early returns inside it.
                using (Stream imageCompressStream = fileCompressProcess.GetImageCompressStream(imageLocalUri, attachment))
                {
                    if (imageCompressStream == null)
                    {
                        // A null stream means compression produced nothing; Ret 5 with error code
                        // 0 is returned and nothing is uploaded.
                        return_result = new APITResult<ImageContent>(5, 0,
                            "上传图片失败", imageContent);
                        return return_result;
                    }

                    //待压缩图片路径处理
                    attachment.ResizeMode = 2;

                    // The compressed stream is uploaded, while the original local path is passed
                    // alongside it.
                    var uploadResult =
                        await
                            AttachmentBL.GetInstance()
                                .UploadAttachmentAsync(imageCompressStream, imageLocalUri, attachment, AppData.Main.UserToken.Token);

                    // On success the uploaded URL is written to ThumbImg of the same imageContent
                    // held by return_result, so the default result carries it back.
                    if (uploadResult.Ret == 0)
                    {
                        //成功则更新imageContent对象中的ThumbImg属性
                        imageContent.ThumbImg = uploadResult.Data.AttachmentUrl;
                    }
                    else
                    {
                        // On failure the upload's Ret (cast to int), ErrCode and Msg are copied
                        // into a new result, still carrying the unchanged imageContent.
                        return_result = new APITResult<ImageContent>((int) uploadResult.Ret, uploadResult.ErrCode, uploadResult.Msg,
                            imageContent);

                        return return_result;
                    }
                }
            }

            return return_result;
        }

        /// <summary>
        ///     设置地址
        /// </summary>
        /// <param name="userLocation"></param>
        /// <returns></returns>
        public async Task<APIResult> SetUserLocationAsync(UserLocation userLocation)
        {
            // The token is not placed in this URL; PostAsync receives it.
            var apiUrl = "/User/SetUserLocation";

            // Unlike the other setters, the whole location object is serialized into the JSON
            // body.
            var bodyString = JsonHelper.GetJson(userLocation);

            var proc = new HttpProc();

            var responseResult = await proc.PostAsync(apiUrl, bodyString, AppData.Main.UserToken.Token);

            var apiResult = JsonHelper.ParseFromJson<APIResult>(responseResult);

            //处理客户端会话超时问题
            if (apiResult.Ret == 3)
            {
                // On success no local user data is updated and no event is raised; the caller gets
                // the parsed result only.
                SetAccessTokenDenied();
            }

            return apiResult;
        }

        #endregion
    }
}
