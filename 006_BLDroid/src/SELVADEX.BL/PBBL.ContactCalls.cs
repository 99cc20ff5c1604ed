using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SELVADEX.BL
{
    public partial class PBBL
    {
        /// <summary>
        /// 更新会话目录(按公司与关联ID)
        /// </summary>
        public bool UpdateSessionDirectory(long PID, long ID, DateTime date, bool isRemote)
        {
            return this.UpdateSessionDirectory(PID, ID, date, null, null, isRemote);
        }

        /// <summary>
        /// 添加通讯录联系人
        /// </summary>
        public async Task<APITResult<List<UserAddressBook>>> AddUserAddressBook(long userID, long companyID, List<UserAddressBook> contactList)
        {
            string json = await new HttpProc().PostAsync(string.Format("/User/AddUserAddressBook?companyID={0}", companyID), JsonHelper.GetJson(contactList), AppData.Main.UserToken.Token);
            var result = JsonHelper.ParseFromJson<APITResult<List<UserAddressBook>>>(json);
            if (result.Ret == APIReturn.AccessTokenDenied)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            return result;
        }

        public Task<APITResult<List<GroupCard>>> GetGroupListAsync(long companyID)
        {
            return ContactBL.GetInstance().GetGroupList(companyID);
        }

        public Task<APITResult<Contact>> AgreeUserRequestAsync(long companyID, long userRequestID)
        {
            return ContactBL.GetInstance().AgreeUserRequest(companyID, userRequestID);
        }

        public Task<APIResult> RejectUserRequestAsync(long companyID, long userRequestID)
        {
            return ContactBL.GetInstance().RejectUserRequest(companyID, userRequestID);
        }

        public Task<APITResult<List<UserRequest>>> GetMyRequestAsync()
        {
            return ContactBL.GetInstance().GetMyRequest();
        }

        public Task<APITResult<List<UserRequest>>> GetConfirmUserRequestAsync()
        {
            return ContactBL.GetInstance().GetConfirmUserRequest();
        }
    }
}
