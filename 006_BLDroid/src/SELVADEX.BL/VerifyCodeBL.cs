/*
 * Requests SMS verification codes and checks entered codes against a remote service through one
 * lazily created shared instance. Each method validates its inputs with UserBL and throws
 * OperationException carrying UserBL's message on failure. It then sends a GET query with the
 * current user's access token and parses the JSON reply into APIResult. When Ret is 3, it marks
 * the token denied before returning the result.
 */
using System;
using System.Threading.Tasks;
using System.Net.Http;
using System.Runtime.CompilerServices;
using JG.AppCore;

namespace SELVADEX.BL
{
    public class VerifyCodeBL : BLBase
    {
        private static VerifyCodeBL mVerifyCodeBL;
        /// <summary>
        /// Creates the instance on first call and returns that same object on later calls.
        /// </summary>
        public static VerifyCodeBL GetInstance()
        {
            if (mVerifyCodeBL == null)
            {
                mVerifyCodeBL = new VerifyCodeBL();
            }

            return mVerifyCodeBL;
        }

        /// <param name="verifyCodeType">驗證碼類別</param>
        /// <param name="mobileNo">行動電話</param>
        /// <param name="smsMsg">簡訊訊息</param>
        public async Task<APIResult> GetVerifyCodeAsync(VerifyCodeType verifyCodeType, string devSN, string mobileNo, string smsMsg = "")
        {
            string err = string.Empty;

            if (!UserBL.GetInstance().IsMobileNo(mobileNo, out err))
            {
                throw new OperationException(err);
            }

            // smsMsg defaults to an empty string, so the query then ends with an smsMsg parameter
            // that has no value.
            string getWSMethod = string.Format("/VerifyCode/GetVerifyCode?AccessToken={0}&verifyCodeType={1}&devSN={2}&mobileNo={3}&smsMsg={4}", AppData.Main.UserToken.Token, verifyCodeType.ToString(), devSN, mobileNo, smsMsg);

            string responseContent = await new HttpProc().GetAsync(getWSMethod, "");

            APIResult result = JsonHelper.ParseFromJson<APIResult>(responseContent);

            if (result.Ret.HasValue && result.Ret == 3)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            return result;
        }

        /// <param name="verifyCode">驗證碼</param>
        public async Task<APIResult> ValidateVerifyCodeAsync(string mobileNo, string verifyCode)
        {
            string err = string.Empty;

            if (!UserBL.GetInstance().IsMobileNo(mobileNo, out err))
            {
                throw new OperationException(err);
            }

            // Both checks run before any request, so invalid input never reaches the service. The
            // mobile number is checked first, so its message is the one thrown when both inputs
            // are bad.
            if (!UserBL.GetInstance().IsVerifyCode(verifyCode, out err))
            {
                throw new OperationException(err);
            }

            string getWSMethod = string.Format("/VerifyCode/ValidateVerifyCode?AccessToken={0}&mobileNo={1}&verifyCode={2}", AppData.Main.UserToken.Token, mobileNo, verifyCode);

            string responseContent = await new HttpProc().GetAsync(getWSMethod, "");

            APIResult result = JsonHelper.ParseFromJson<APIResult>(responseContent);

            if (result.Ret.HasValue && result.Ret == 3)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }

            return result;
        }
    }
}
