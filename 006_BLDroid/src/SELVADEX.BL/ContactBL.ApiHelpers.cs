using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace SELVADEX.BL
{
    // Calls that some ContactBL pieces make through the names of other client generations
    // (APIHelper, Utils.APIInvoke, APIBL, ConversationBL); each goes to the same backend through HttpProc.
    public partial class ContactBL
    {
        private static class APIHelper
        {
            public static Task<APITResult<List<UserFriend>>> GetUserFriendListAsync(UserFriendStatus status)
            {
                return ContactBL.GetInstance().GetAllUserFriendsByStatusAsync(status);
            }

            public static async Task<APITResult<UserInfo>> GetUserInfoAsync(long userID, long roleID, string roleTitle)
            {
                string json = await new HttpProc().GetAsync(string.Format("/User/GetUserInfo?userID={0}&roleID={1}", userID, roleID), AppData.Main.UserToken.Token);
                return JsonHelper.ParseFromJson<APITResult<UserInfo>>(json);
            }

            public static async Task<APITResult<List<RoleContactAboutMe>>> GetRoleContactsAboutMeAsync()
            {
                string json = await new HttpProc().GetAsync("/Contact/GetRoleContactsAboutMe", AppData.Main.UserToken.Token);
                return JsonHelper.ParseFromJson<APITResult<List<RoleContactAboutMe>>>(json);
            }

            public static Task<APITResult<List<TeachTask>>> GetTeachTaskListAsync(long schoolID, long roleID)
            {
                return ContactBL.GetInstance().GetTeachTaskListAsync(schoolID, roleID);
            }

            public static Task<APITResult<ContactGroup>> UpdateContactGroupAsync(long companyID, ContactGroupType groupType, long groupID, string groupName, long staffGrpTypeID, bool isAllowJoin)
            {
                return ContactBL.GetInstance().UpdateContactGroupAsync(companyID, groupType, groupID, groupName, staffGrpTypeID, isAllowJoin);
            }

            public static Task<APIResult> DeleteContactGroupAsync(long companyID, ContactGroupType groupType, long groupID)
            {
                return ContactBL.GetInstance().DeleteContactGroupAsync(companyID, groupType, groupID);
            }
        }

        /// <summary>
        /// 与我相关的角色联系人(学校与角色)
        /// </summary>
        public class RoleContactAboutMe
        {
            public long SchoolID { get; set; }
            public long RoleID { get; set; }
        }

        private static class DBConfig
        {
            public const string mBaseAPIURL = "/Contact";
        }

        private static class Domain
        {
            public static class Contact
            {
                public class GetContactGroupArgs
                {
                    public long CompanyID { get; set; }
                    public long AccountID { get; set; }
                    public string SessionKey { get; set; }
                    public ContactGroupType GroupType { get; set; }
                    public long GroupID { get; set; }
                }

                public class GetContactListByGroupArgs : GetContactGroupArgs
                {
                }
            }
        }

        private static class Utils
        {
            /// <summary>
            /// 以 JSON 提交参数，解析结果
            /// </summary>
            public static async Task<APITResult<T>> APIInvoke<T>(string apiURL, object args)
            {
                string json = await new HttpProc().PostAsync(apiURL, JsonConvert.SerializeObject(args), AppData.Main.UserToken.Token);
                return JsonHelper.ParseFromJson<APITResult<T>>(json);
            }
        }

        private class ConversationBL
        {
            private static readonly ConversationBL mConversationBL = new ConversationBL();

            public static ConversationBL GetInstance()
            {
                return mConversationBL;
            }

            /// <summary>
            /// 会话列表(本程序的会话在 PMSession，这里没有另外的会话)
            /// </summary>
            public List<Conversation> LstConversation { get; } = new List<Conversation>();
        }

        private class Conversation
        {
            public short ConverType { get; set; }
            public long TargetID { get; set; }
            public ContactAppStatus CacheContactTemp { get; set; }
        }

        private enum ConverType
        {
            SINGLE = 1,
        }

        private class APIBL
        {
            private static readonly APIBL mAPIBL = new APIBL();

            public static APIBL GetInstance()
            {
                return mAPIBL;
            }

            /// <summary>
            /// 用户的 APP 与微信状态
            /// </summary>
            public async Task<APIBLResult> GetUserAPPStatusAsync3(List<long> userIDs)
            {
                string json = await new HttpProc().PostAsync("/Contact/GetUserAPPStatus", JsonConvert.SerializeObject(userIDs), AppData.Main.UserToken.Token);
                var result = JsonHelper.ParseFromJson<APITResult<List<GetUserAPPStatusResult2>>>(json);
                return new APIBLResult() { success = result.Ret == APIReturn.Success, data = JsonConvert.SerializeObject(result.Data) };
            }
        }

        private class APIBLResult
        {
            public bool success { get; set; }
            public string data { get; set; }
        }

        public class GetUserAPPStatusResult2
        {
            public long UserID { get; set; }
            public int AppStatus { get; set; }
            public int WeChatStatus { get; set; }
        }
    }
}
