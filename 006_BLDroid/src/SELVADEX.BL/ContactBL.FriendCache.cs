/*
 * Keeps a local SQLite cache of the user's friends, parent-contact links and teaching tasks,
 * filled from API calls and read back for contact screens. The async methods call APIHelper and
 * pass the result to the private Save*Local methods only when ResultStatus is 1. Those methods
 * delete the matching rows and then insert the new ones. Every database access runs under
 * DB.LockObject. Friend and parent-contact writes raise MyContactsChanged or
 * ContactParentRelationChanged so listeners can re-query, and removing a friend also resets its
 * cached UserInfo fields and deletes its private-message session directory.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using System.Diagnostics;

using SQLite;
using JG.AppCore;

namespace SELVADEX.BL
{
    public partial class ContactBL : BLBase
    {

        /// <summary>
        /// Fetches the friends in one status from the server and, on success, replaces the local
        /// rows of that status. It returns the API result unchanged, so callers still see failures,
        /// and any other ResultStatus leaves the cache as it was.
        /// </summary>
        public async Task<APITResult<List<UserFriend>>> GetUserFriendsListAsync(UserFriendStatus status)
        {
            var res = await APIHelper.GetUserFriendListAsync(status);

            if (res.ResultStatus == 1)
            {
                var userFriendsList = res.Result;

                SaveUserFriendListLocal(userFriendsList,status);
            }

            return res;
        }




        //拒绝联系人请求



        private void SaveUserFriendListLocal(List<UserFriend> userFriendList, UserFriendStatus status)
        {
            // The delete and the inserts run in one transaction under the shared lock, so readers
            // never see a status half replaced. On error, the rollback restores the old rows and
            // the exception is rethrown.
            lock (DB.LockObject)
            {
                DB.Main.BeginTransaction();

                try
                {
                    // Removes every cached row of this status first, so a null or empty list
                    // clears that status entirely.
                    DB.Main.Execute("delete from UserFriend where Status = ?", status);
                    if ((userFriendList != null) && (userFriendList.Count > 0))
                    {
                        // A user can move between statuses, for example from SendForValidation to
                        // Friend. Deleting by FriendUserID drops the row kept under the old
                        // status, so InsertAll does not leave two rows for one user.
                        foreach (var item in userFriendList)
                        {
                            DB.Main.Execute("delete from UserFriend where FriendUserID = ?", item.FriendUserID);
                        }
                        DB.Main.InsertAll(userFriendList);
                    }

                    DB.Main.Commit();
                }
                catch (Exception ex)
                {
                    DB.Main.Rollback();
                    throw ex;
                }
            }

            // Raised after the lock is released, with 0 in place of a single friend's id.
            if (MyContactsChanged != null)
            {
                MyContactsChanged(this, new UserFriendChangedArgs(0));
            }
        }

        /// <summary>
        /// Replaces the whole UserFriend table, across all statuses, with the given list. Unlike
        /// the status overload, it runs without a transaction.
        /// </summary>
        private void SaveUserFriendListLocal(List<UserFriend> userFriendList)
        {
            lock (DB.LockObject)
            {
                DB.Main.Execute("delete from UserFriend");
                if ((userFriendList != null) && (userFriendList.Count > 0))
                {
                    DB.Main.InsertAll(userFriendList);
                }
            }
            if (MyContactsChanged != null)
            {
                MyContactsChanged(this, new UserFriendChangedArgs(0));
            }
        }

        /// <summary>
        /// 保存单个对象，传入对象<para />
        /// 判断对象是否为空，为空则删除<para />
        /// 不为空，保存到本地。
        /// </summary>
        /// <param name="userFriend"></param>
        /// <returns></returns>
        private UserFriend SaveUserFriendLocal(UserFriend userFriend, long friendUserID)
        {
            lock (DB.LockObject)
            {
                // The old row is deleted by the passed id, which may differ from
                // userFriend.FriendUserID. An id of zero or less skips the delete.
                if (friendUserID > 0)
                {
                    DB.Main.Execute("delete from UserFriend where FriendUserID = ?", friendUserID);
                }

                // A null object or one with FriendUserID 0 makes the call a pure delete that
                // returns null. No change event is raised in that case.
                if (userFriend == null || userFriend.FriendUserID == 0)
                {
                    return null;
                }
                DB.Main.Insert(userFriend);

                if (MyContactsChanged != null)
                {
                    // Raised while still inside the lock, carrying the passed id rather than the
                    // new object's id.
                    MyContactsChanged(this, new UserFriendChangedArgs( friendUserID));
                }

                // Reads the inserted row back from the database instead of returning the argument.
                return DB.Main.Query<UserFriend>("select * from UserFriend where FriendUserID = ?", userFriend.FriendUserID).FirstOrDefault();
            }
        }

        /// <summary>
        /// Removes the friend row if one exists and resets the cached UserInfo (remark name, friend
        /// status and friend id) even when no row existed.
        /// </summary>
        public void DelUserFriendLocal(long friendUserID)
        {
            UserFriend userFriend=null;
            lock (DB.LockObject)
            {
                userFriend = DB.Main.Query<UserFriend>("select * from UserFriend where FriendUserID = ?", friendUserID).FirstOrDefault();
                if (userFriend != null)
                {
                    DB.Main.Execute("delete from UserFriend where FriendUserID = ?", friendUserID);
                }

                // Runs under the same lock as the row delete, so the UserInfo reset happens
                // together with the removal.
                var userinfo = UserInfoBL.GetInstance().GetUserInfo(friendUserID);
                userinfo.RemarkName = "";
                userinfo.UserFriendStatus= UserFriendStatus.None;
                userinfo.UserFriendID = 0;
                UserInfoBL.GetInstance().SetUserInfo(userinfo);
            }

            // Only a row that actually existed raises the change event.
            if (MyContactsChanged != null&&userFriend!=null)
            {
                MyContactsChanged(this, new UserFriendChangedArgs(friendUserID));
            }

            // When the removed row carries a positive PMSID, the matching PM session directory is
            // deleted as well, outside the database lock.
            if (userFriend != null&& userFriend.PMSID>0)
            {
                PBBL.GetInstance().DeleteSessionDirectoryLocal(0, SDType.PM, userFriend.PMSID, true);
            }
        }

        /// <summary>
        /// Resets the same three UserInfo fields as DelUserFriendLocal for every friend stored with
        /// the given status, but leaves the UserFriend rows in place.
        /// </summary>
        private void ClearUserInfoCacheByUserFriendList(UserFriendStatus status)
        {
            var userfriendlist = GetUserFriendListLocal(status);
            if((userfriendlist != null) && (userfriendlist.Count > 0))
            {
                foreach(var userfriend in userfriendlist)
                {
                    var userinfo =UserInfoBL.GetInstance().GetUserInfo(userfriend.FriendUserID);
                    userinfo.RemarkName = "";
                    userinfo.UserFriendStatus= UserFriendStatus.None;
                    userinfo.UserFriendID = 0;
                    UserInfoBL.GetInstance().SetUserInfo(userinfo);
                }
            }
        }

        public List<UserFriend> GetUserFriendListNeedVerifyLocal()
        {
            lock (DB.LockObject)
            {
                // Returns the pending rows, meaning those with status relation deleted, received
                // for validation or sent for validation, ordered by PyCode.
                return DB.Main.Query<UserFriend>("select * from UserFriend where Status = ? or Status = ? or Status = ? order by PyCode", UserFriendStatus.RelationDeleted, UserFriendStatus.RvForValidation, UserFriendStatus.SendForValidation).ToList();
                
            }       
        }

        public UserFriend GetUserFriendLocal(long friendUserID)
        {

            lock (DB.LockObject)
            {
                return DB.Main.Query<UserFriend>("select * from UserFriend where FriendUserID = ?", friendUserID).FirstOrDefault();
            }
        }

        /// <summary>
        /// UserFriendStatus.None means all statuses here, while the default returns only confirmed
        /// friends. Both branches sort by PyCode.
        /// </summary>
        public List<UserFriend> GetUserFriendListLocal(UserFriendStatus status= UserFriendStatus.Friend)
        {
            lock (DB.LockObject)
            {
                if (status == UserFriendStatus.None)
                {
                    return DB.Main.Query<UserFriend>("select * from UserFriend order by PyCode"
                        ).ToList();
                }
                else
                {
                    return DB.Main.Query<UserFriend>("select * from UserFriend where Status = ? order by PyCode", status).ToList();
                }
                
            }
        }

        /// <summary>
        /// Counts by loading the full list for the status, which defaults to requests received for
        /// validation.
        /// </summary>
        public int GetUserFriendCountByStatus(UserFriendStatus  status= UserFriendStatus.RvForValidation)
        {
            var list = GetUserFriendListLocal(status);
            if (list == null)
            {
                return 0;
            }
            return list.Count;
        }

        /// <summary>
        /// Merges confirmed friends with the system MP entries that are not folded, then sorts
        /// everything by GetPyCode so both kinds interleave alphabetically.
        /// </summary>
        public List<IContact> GetUserFriendAndSysMPListLocal()
        {
            var userFriendList = GetUserFriendListLocal();
            var mpList = MPBL.GetInstance().GetMPListLocal();
            List<IContact> lstContact = new List<IContact>();
            if ((userFriendList != null) && (userFriendList.Count > 0))
            {
                foreach (var item in userFriendList)
                {
                    lstContact.Add(item);
                }
            }
            if ((mpList != null) && (mpList.Count > 0))
            {
                foreach (var item in mpList)
                {
                    if (!item.IsFoldContact)
                    {
                        lstContact.Add(item);
                    }
                }
            }
            var res = lstContact.OrderBy(s => s.GetPyCode());
            return res.ToList();
        }

        public List<IContact> GetFoldSysMPListLocal()
        {
            // Keeps only the folded MP entries, the ones GetUserFriendAndSysMPListLocal leaves
            // out, and sorts them the same way.
            var mpList = MPBL.GetInstance().GetMPListLocal().FindAll(n => n.IsFoldContact);
            List<IContact> lstContact = new List<IContact>();
            if ((mpList != null) && (mpList.Count > 0))
            {
                foreach (var item in mpList)
                {
                    lstContact.Add(item);
                }
            }
            var res = lstContact.OrderBy(s => s.GetPyCode());
            return res.ToList();
        }

        /// <summary>
        /// Builds the contact wrapper without any server call, so its UserInfo is whatever the
        /// constructor sets.
        /// </summary>
        public ContactUserInfo GetUserInfoForContactUI(long userID, long roleID, string roleTitle)
        {
            ContactUserInfo curContact = new ContactUserInfo( userID, roleID, roleTitle);
            return  curContact;

        }

        /// <summary>
        /// Requests fresh info for the user and role, caches it through SetUserInfo and attaches it
        /// to a new wrapper. On failure, the wrapper is returned without that info.
        /// </summary>
        public async Task<ContactUserInfo> GetUserInfoForContactUIAsync(long userID, long roleID, string roleTitle)
        {
            ContactUserInfo curContact = new ContactUserInfo(userID, roleID, roleTitle);
            var res = await APIHelper.GetUserInfoAsync(userID, roleID, "");
            if (res.ResultStatus == 1)
            {
                UserInfoBL.GetInstance().SetUserInfo(res.Result);

                curContact.UserInfo = res.Result;
            }
            return curContact;

        }

        /// <summary>
        /// Works like the overload above, but refreshes an existing wrapper in place and returns
        /// that same instance.
        /// </summary>
        public async Task<ContactUserInfo> GetUserInfoForContactUIAsync(ContactUserInfo contactUserInfo)
        {
            var res = await APIHelper.GetUserInfoAsync(contactUserInfo.GetUserID(), contactUserInfo.GetRoleID(), "");
            if (res.ResultStatus == 1)
            {
                UserInfoBL.GetInstance().SetUserInfo(res.Result);

                contactUserInfo.UserInfo = res.Result;
            }
            return contactUserInfo;
        }



        /// <summary>
        /// Replaces one parent link keyed by company, role and user, and passing null only deletes
        /// it. The event carries all three keys.
        /// </summary>
        private void SaveContactParentLocal(long companyID, long roleID, long userID, ContactParent contactParent)
        {
            lock (DB.LockObject)
            {
                DB.Main.Execute("delete from ContactParent where CompanyID = ? and RoleID = ? and UserID = ?", companyID, roleID, userID);
                if (contactParent != null)
                {
                    DB.Main.Insert(contactParent);
                }
            }

            if (ContactParentRelationChanged != null)
            {
                ContactParentRelationChanged(this, new ContactParentChangedArgs(companyID, userID, roleID));
            }
        }

        /// <summary>
        /// Replaces every parent link for a company and role. InsertOrReplace lets a later entry
        /// with the same key overwrite an earlier one in the same list, and the event passes 0 as
        /// the user id for this role-wide change.
        /// </summary>
        private void SaveContactParentListLocal(long companyID, long roleID, List<ContactParent> lstContactParent)
        {
            lock (DB.LockObject)
            {
                //角色ID和家长ID确定是唯一
                DB.Main.Execute("delete from ContactParent where CompanyID = ? and RoleID = ?", companyID, roleID);
                if ((lstContactParent != null) && (lstContactParent.Count > 0))
                {
                    foreach (var contactParent in lstContactParent)
                    {
                        DB.Main.InsertOrReplace(contactParent);
                    }
                }
            }

            if (ContactParentRelationChanged != null)
            {
                ContactParentRelationChanged(this, new ContactParentChangedArgs(companyID, 0, roleID));
            }
        }

        public List<ContactParent> GetContactParentListLocal(long companyID, long roleID)
        {
            lock (DB.LockObject)
            {
                return DB.Main.Query<ContactParent>("select * from ContactParent where CompanyID = ? and RoleID = ?", companyID, roleID).ToList();
            }
        }

        /// <summary>
        /// For each role contact returned about the current user, fetches and stores the teaching
        /// tasks of that school and role, one awaited call at a time. A failed inner call skips
        /// only that pair, and the method returns true whatever the API results are.
        /// </summary>
        public async Task<bool> GetTeachTaskListAsync()
        {
            var resRCAU = await APIHelper.GetRoleContactsAboutMeAsync();

            if (resRCAU.ResultStatus == 1)
            {
                var lstRCAM = resRCAU.Result;

                if (lstRCAM.Any())
                {
                    foreach (var curContact in lstRCAM)
                    {

                        var res = await APIHelper.GetTeachTaskListAsync(curContact.SchoolID, curContact.RoleID);

                        if (res.ResultStatus == 1)
                        {
                            var lstTaskTeach = res.Result;

                            SaveTeachTaskListLocal(lstTaskTeach, curContact.SchoolID, curContact.RoleID);
                        }
                    }
                }

            }
            return true;
        }


        private void SaveTeachTaskListLocal(List<TeachTask> teachTaskList, long companyID, long roleID)
        {
            lock (DB.LockObject)
            {
                // Deletes first, so a null or empty list clears the tasks of this company and
                // role.
                DB.Main.Execute("delete from TeachTask where CompanyID = ? and RoleID = ?", companyID, roleID);
                if ((teachTaskList != null) && (teachTaskList.Count > 0))
                {
                    #region   //防止API返回学校ID过程中发生异常，学校ID为0
                    // Overwrites each task's CompanyID with the school id used for the request, so
                    // the rows still match GetTeachTaskListLocal's filter even if the API returned
                    // 0.
                    foreach (var t in teachTaskList)
                    {
                        t.CompanyID = companyID;
                    }
                    #endregion

                    DB.Main.InsertAll(teachTaskList);
                }
            }
        }

        public List<TeachTask> GetTeachTaskListLocal(long companyID, long roleID)
        {
            lock (DB.LockObject)
            {
                return DB.Main.Query<TeachTask>("select * from TeachTask where CompanyID = ? and RoleID = ?", companyID, roleID).ToList();
            }
        }




        /// <summary>
        /// 编辑群
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="groupType"></param>
        /// <param name="groupID"></param>
        /// <param name="groupName"></param>
        /// <param name="staffGrpTypeID"></param>
        /// <param name="isAllowJoin"></param>
        /// <returns></returns>
        public async Task<APITResult<ContactGroup>> UpdateGroupAsync(long companyID, ContactGroupType groupType, long groupID, string groupName, long staffGrpTypeID, bool isAllowJoin)
        {
            // Passes the call straight to the API; group edits are not cached locally.
            var res = await APIHelper.UpdateContactGroupAsync(companyID, groupType, groupID, groupName, staffGrpTypeID, isAllowJoin);
            return res;
        }

        public async Task<APIResult> DeleteGroupAsync(long companyID, ContactGroupType groupType, long groupID)
        {
            // Passes the call straight to the API like UpdateGroupAsync, with no local cache
            // change.
            var res = await APIHelper.DeleteContactGroupAsync(companyID, groupType, groupID);
            return res;
        }




    }
}
