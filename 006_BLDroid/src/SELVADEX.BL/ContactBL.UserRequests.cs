/*
 * Sends contact user-request actions and lookups to a remote API and returns the parsed results.
 * Each method formats a relative URL, calls HttpProc over HTTP, and parses the JSON reply into an
 * APITResult. A Ret of 3 is reported to UserBL as a denied access token, while the parsed result
 * is still returned to the caller. Every call reads the current token from AppData.Main.UserToken,
 * so it must be set before any of these methods runs.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Threading;

namespace SELVADEX.BL
{
    public partial class ContactBL : JG.AppCore.BLBase
    {
        /// <summary>
        /// On success (Ret 0) this also starts a background refresh of the company's group list, so
        /// callers may see the new member only after that refresh finishes.
        /// </summary>
        public async Task<APITResult<Contact>> AgreeUserRequest
            (long companyID, long userRequestID)
        {
            // The body is empty because both identifiers travel in the query string; the token
            // goes to PostAsync separately rather than in the URL.
            String     relativeURL = string.Format("/Contact/AgreeUserRequest?companyID={0}&userRequestID={1}", companyID, userRequestID), strParams = string.Empty;
            string     strJson     = await new HttpProc().PostAsync(relativeURL, strParams, AppData.Main.UserToken.Token);
            string     value       = strJson;
            APITResult<Contact> rtn = JsonHelper.ParseFromJson<APITResult<Contact>>(value);
            // Any Ret other than 3 or 0 is returned without further action.
            if (3 == rtn.Ret)   // denied
            {
                UserBL.GetInstance().SetAccessTokenDenied(null, null);
            }
            else if (0 == rtn.Ret)
            {
                // Fire-and-forget: the method returns before the refresh completes, the refreshed
                // list is discarded here, and any failure goes to ReportMsg instead of the caller.
                new Thread(async delegate() { try { await this.GetGroupList(companyID); } catch (Exception e) { JG.AppCore.Util.ReportMsg(e.Message); } }).Start();
            }
            return rtn;
        }

        public async Task<APIResult> RejectUserRequest
            (long companyID, long userRequestID)
        {
            // Same request shape as AgreeUserRequest, but success triggers no group-list refresh.
            String     relativeURL = string.Format("/Contact/RejectUserRequest?companyID={0}&userRequestID={1}", companyID, userRequestID), strParams = string.Empty;
            string     strJson     = await new HttpProc().PostAsync(relativeURL, strParams, AppData.Main.UserToken.Token);
            string     value       = strJson;
            APITResult<Contact> rtn = JsonHelper.ParseFromJson<APITResult<Contact>>(value);
            if (3 == rtn.Ret)   // denied
            {
                UserBL.GetInstance().SetAccessTokenDenied(null, null);
            }
            return rtn;
        }

        public async Task<APITResult<List<GroupCard>>> GetGroupList(long companyID)
        {
            // GET calls carry the token in the query string, unlike the POST calls above.
            String strURL  = string.Format("/Contact/GetGroupList?AccessToken={0}&companyID={1}", AppData.Main.UserToken.Token, companyID);
            String strJson = await new HttpProc().GetAsync(strURL, "");
            APITResult<List<GroupCard>> rtn = JsonHelper.ParseFromJson<APITResult<List<GroupCard>>>(strJson);
            if (3 == rtn.Ret)   // denied
            {
                UserBL.GetInstance().SetAccessTokenDenied(null, null);
            }
            return rtn;
        }

        public async Task<APITResult<List<UserRequest>>> GetConfirmUserRequest()
        {
            // Takes no company argument; the token alone selects whose requests come back.
            String strURL  = string.Format("/Contact/GetConfirmUserRequest?AccessToken={0}", AppData.Main.UserToken.Token);
            String strJson = await new HttpProc().GetAsync(strURL, "");
            APITResult<List<UserRequest>> rtn = JsonHelper.ParseFromJson<APITResult<List<UserRequest>>>(strJson);
            if (3 == rtn.Ret)   // denied
            {
                UserBL.GetInstance().SetAccessTokenDenied(null, null);
            }
            return rtn;
        }

        public async Task<APITResult<List<UserRequest>>> GetMyRequest()
        {
            // Same token-only query as GetConfirmUserRequest, against a different endpoint.
            String strURL  = string.Format("/Contact/GetMyRequest?AccessToken={0}", AppData.Main.UserToken.Token);
            String strJson = await new HttpProc().GetAsync(strURL, "");
            APITResult<List<UserRequest>> rtn = JsonHelper.ParseFromJson<APITResult<List<UserRequest>>>(strJson);
            if (3 == rtn.Ret)   // denied
            {
                UserBL.GetInstance().SetAccessTokenDenied(null, null);
            }
            return rtn;
        }
    }
}
