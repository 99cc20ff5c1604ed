// The return codes of the backend (APIResult.Ret) go by several names in the BL files; all name this class.
global using RetCode = SELVADEX.BL.APIReturn;
global using Retcode = SELVADEX.BL.APIReturn;
global using Ret = SELVADEX.BL.APIReturn;
global using APIResultCode = SELVADEX.BL.APIReturn;
global using APITResultCode = SELVADEX.BL.APIReturn;
global using APIErrCode = SELVADEX.BL.APIReturn;
global using MPStateCodeEnum = SELVADEX.BL.APIReturn;
global using MsgRetCode = SELVADEX.BL.APIReturn;

namespace SELVADEX.BL
{
    /// <summary>
    /// 接口返回码(APIResult.Ret)
    /// </summary>
    public static class APIReturn
    {
        /// <summary>
        /// 成功
        /// </summary>
        public const int Success = 0;
        public const int SUCC = Success;
        public const int Succ = Success;
        public const int OK = Success;
        public const int msgrcOK = Success;

        /// <summary>
        /// 系统级别的错误
        /// </summary>
        public const int SysError = 1;
        public const int SVR_ERR = SysError;

        /// <summary>
        /// 系统级别的警告
        /// </summary>
        public const int SysWarning = 2;

        /// <summary>
        /// 访问令牌无效或过期，需要重新登录
        /// </summary>
        public const int AccessTokenDenied = 3;
        public const int AccessTokenInvalid = AccessTokenDenied;
        public const int UserTokenInviald = AccessTokenDenied;
        public const int TOKEN_EXPIRED = AccessTokenDenied;
        public const int NotLogin = AccessTokenDenied;
        public const int InvalidSession = AccessTokenDenied;
        public const int ERR_TOKEN_INVALIDATE = AccessTokenDenied;

        /// <summary>
        /// 本地的失败(未请求成功、上传失败等)
        /// </summary>
        public const int Failed = 5;
        public const int UPLOAD_FILE_FAIL = Failed;
        public const int UploadFailed = Failed;
        public const int ERR_OTHER = Failed;
    }
}
