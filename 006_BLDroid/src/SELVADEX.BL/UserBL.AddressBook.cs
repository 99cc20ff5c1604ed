/*
 * Syncs the user's friend list with the server and checks contacts against in-memory lists on
 * AppData.Main. Downloads are paged by the highest ID received so far until a page has fewer than
 * 200 items, and then the merged list is saved locally. Uploads are split into chunks of 200: the
 * first chunk is added and the rest go through an update call. Each request sends the current
 * token and calls SetAccessTokenDenied when the server answers with the denied code. The check
 * methods match contacts by user ID or by raw, formatted or GetMobileNo-converted mobile numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SELVADEX.BL
{
    public partial class UserBL : JG.AppCore.BLBase
    {
        /// <summary>
        /// 获取好友列表
        /// </summary>
        public async Task<APITResult<List<UserAddressBook>>> GetUserAddressBookService ()
        {
            List<UserAddressBook> modelList = new List<UserAddressBook> ();
            long maxID = 0;

            // Each pass requests the page for the current maxID; a page of 200 or more items means
            // another pass, and anything shorter ends the loop.
            while (true)
            {
                var ret = await GetUserAddressBookAsync (maxID);
                // Any non-zero Ret aborts the whole download with an exception, so pages already
                // fetched are discarded and nothing is saved locally.
                if ((ret.Ret != 0))
                    throw new JG.AppCore.OperationException ("获取好友列表失败:" + ret.Msg);
                if ((ret.Ret == 0) && (ret.Data != null) && ret.Data.Count > 0)
                {
                    modelList = modelList.Concat (ret.Data).ToList ();
                    // maxID becomes the largest UserAddressBookID across everything collected so
                    // far; for example, pages whose top IDs are 350 and then 600 move maxID from 0
                    // to 350 to 600.
                    maxID = modelList.OrderByDescending (n => n.UserAddressBookID).FirstOrDefault ().UserAddressBookID;
                }
                if (ret.Data != null && ret.Data.Count >= 200)
                    continue;
                else
                {
                    // 本地保存好友
                    ret.Data = modelList;
                    // The returned result carries the merged list of all pages in place of the
                    // last page's data, and that same list is saved.
                    SaveUserAddressBookLocal (ret.Data);
                    return ret;
                }
            }
        }

        /// <summary>
        /// 异步请求获取好友列表
        /// </summary>
        /// <param name="maxID"></param>
        /// <returns></returns>
        private async Task<APITResult<List<UserAddressBook>>> GetUserAddressBookAsync (long maxID)
        {
            var api = string.Format ("/User/GetUserAddressBook?AccessToken={0}&maxID={1}", AppData.Main.UserToken.Token, maxID);
            var ret = await new HttpProc ().GetAsync (api);
            var modelList = JsonHelper.ParseFromJson<APITResult<List<UserAddressBook>>> (ret);
            // The denial is flagged through GetInstance() rather than this object, and the result
            // is still returned, so the caller's non-zero Ret check throws.
            if (modelList.Ret == (int)APIErrCode.AccessTokenDenied)
            {
                GetInstance ().SetAccessTokenDenied ();
            }
            return modelList;
        }

        /// <summary>
        /// 添加好友列表至网络服务器
        /// </summary>
        public async Task<APIResult> AddUserAddressBookService (List<UserAddressBook> modelList)
        {
            var filterData = FilterUserAddressBook (modelList);
            var apiResult = new APIResult { Ret = 0 };

            // A null or empty filtered list returns success (Ret 0) without sending any request.
            if (filterData == null || filterData.Count <= 0)
                return apiResult;

            /* 需要再分批分几次请求 */
            int batchCount =
                    filterData.Count <= 200
                            ? 1
                            : filterData.Count % 200 == 0 ? filterData.Count / 200 : (filterData.Count / 200) + 1;
            // batchCount is the ceiling of Count/200: 450 items give 3 chunks of 200, 200 and 50,
            // starting at indexes 0, 200 and 400.
            for (int i = 1; i <= batchCount; i++)
            {
                int index = (i - 1) * 200;//每次取200条
                int size = filterData.Count - index >= 200 ? 200 : filterData.Count - index;

                List<UserAddressBook> modelNewList = filterData.GetRange (index, size);

                /* 添加好友 */
                if (i == 1)
                    apiResult = await AddUserAddressBookAsync (modelNewList);
                else
                    apiResult = await UpdateUserAddressBookBySizeAsync (modelNewList);
            }
            // Only the last chunk's result is returned; a failure in an earlier chunk is
            // overwritten, and later chunks are still sent.
            return apiResult;
        }

        /// <summary>
        /// 异步请求添加好友列表
        /// </summary>
        /// <param name="modelList"></param>
        /// <returns></returns>
        private async Task<APIResult> AddUserAddressBookAsync (List<UserAddressBook> modelList)
        {
            var modelData = FilterUserAddressBook (modelList);
            var api = "/User/AddUserAddressBook";
            var ret = await new HttpProc ().PostAsync (api, JsonHelper.GetJson (modelData), AppData.Main.UserToken.Token);
            var apiRslt = JsonHelper.ParseFromJson<APIResult> (ret);
            if (apiRslt.Ret == (int)APIErrCode.AccessTokenDenied)
            {
                SetAccessTokenDenied ();
            }
            return apiRslt;
        }

        /// <summary>
        /// 异步请求修改好友列表
        /// </summary>
        /// <param name="modelList"></param>
        /// <returns></returns>
        public async Task<APIResult> UpdateUserAddressBookAsync (List<UserAddressBook> modelList)
        {
            // Same request shape as the add call, posting the filtered list as JSON with the
            // token, but to the update endpoint.
            var modelData = FilterUserAddressBook (modelList);
            var api = "/User/UpdateUserAddressBook";
            var ret = await new HttpProc ().PostAsync (api, JsonHelper.GetJson (modelData), AppData.Main.UserToken.Token);
            var apiRslt = JsonHelper.ParseFromJson<APIResult> (ret);
            if (apiRslt.Ret == (int)APIErrCode.AccessTokenDenied)
            {
                SetAccessTokenDenied ();
            }
            return apiRslt;
        }
    }

    #region 扩展的好友相关方法

    public partial class UserBL
    {
        /// <summary>
        /// 检查用户是否是好有
        /// </summary>
        /// <param name="item">好友/通讯录联系人</param>
        /// <returns></returns>
        public bool CheckIsFriend (UserAddressBook item)
        {
            if (item == null)
                return false;
            // Matches when the friend has the contact's positive CUserID, or a non-empty MobileNo
            // equal to the contact's raw, formatted or GetMobileNo-converted number, and the
            // friend's status is Friend, SendForValidation or RelationDeleted; a null MyFriends
            // gives false.
            return AppData.Main.MyFriends != null
                    && AppData.Main.MyFriends.Exists (n => ((item.CUserID > 0 && n.FriendUserID == item.CUserID)
                                                            ||
                                                            (!string.IsNullOrEmpty (n.MobileNo) &&
                         (n.MobileNo.Equals (item.MobileNo) 
                              || n.MobileNo.Equals (item.FormatMobileNo ?? "") ||
                         n.MobileNo.Equals (GetMobileNo (item.MobileNo))))) && (n.Status == UserFriendStatus.Friend
                         || n.Status == UserFriendStatus.SendForValidation
                         || n.Status == UserFriendStatus.RelationDeleted));
        }

        /// <summary>
        /// 从全部通讯录获取与该联系人匹配的其他联系人信息
        /// </summary>
        /// <param name="item">好友/通讯录联系人</param>
        /// <returns></returns>
        public UserAddressBook GetUserAddressBookFormAll(UserAddressBook item)
        {
            if (item == null)
                return null;
            // Returns the first entry whose number equals the contact's raw or formatted number,
            // or whose GetMobileNo-converted number equals the formatted one; returns null when
            // the list is null or nothing matches.
            return AppData.Main.MyAllAddressBook?.FirstOrDefault(n=>n.MobileNo.Equals (item.MobileNo)
                    || n.MobileNo.Equals (item.FormatMobileNo ?? "") || GetMobileNo(n.MobileNo).Equals(item.FormatMobileNo ?? ""));
            
        }

        /// <summary>
        /// 检查用户是否存在通讯录
        /// </summary>
        /// <param name="item">好友/通讯录联系人</param>
        /// <returns></returns>
        public bool CheckExitsAddressBook (UserAddressBook item)
        {
            if (item == null)
                return false;
            // Here the contact's own number is converted with GetMobileNo and compared with each
            // entry's MobileNo and FormatMobileNo, whereas the lookup methods around it convert
            // the entry's number.
            return AppData.Main.MyAddressBook != null
                    && AppData.Main.MyAddressBook.Exists (n => n.MobileNo.Equals (item.MobileNo)
                            || n.MobileNo.Equals (GetMobileNo (item.MobileNo)) || (n.FormatMobileNo ?? "").Equals (GetMobileNo (item.MobileNo)));
        }

        /// <summary>
        /// 检查用户是否已经申请
        /// </summary>
        /// <param name="item">好友/通讯录联系人</param>
        /// <returns></returns>
        public bool CheckFriendRequestApplied (UserAddressBook item)
        {
            if (item == null)
                return false;
            // Uses the same matching as GetUserAddressBookFormAll against MyApplyJoinFriendList,
            // returning a yes/no; a null list gives false.
            return AppData.Main.MyApplyJoinFriendList != null &&
                   AppData.Main.MyApplyJoinFriendList.Exists (n => n.MobileNo.Equals (item.MobileNo)
                            || n.MobileNo.Equals (item.FormatMobileNo ?? "") || GetMobileNo (n.MobileNo).Equals (item.FormatMobileNo ?? ""));
        }

    }
    #endregion
}
