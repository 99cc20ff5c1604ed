/*
 * Refreshes the current user's locally stored roles, session directory, contacts and related data
 * after roles or companies change. Each step awaits a call whose result carries Ret, and any
 * nonzero Ret throws OperationException, so these methods return true or throw and never return
 * false. The static overload then prunes rows that point to companies or roles no longer present,
 * all under DB.LockObject. The list overload instead fetches role types, info types and contacts
 * for each distinct company. Most paths end by raising the company-changed notification through
 * ContactBL.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using JG.AppCore;

namespace SELVADEX.BL
{
    public partial class UserBL : BLBase
    {
        public static async Task<bool> RefreshCompanyContactHomeListAsync(Role deletedRole, bool changeEvent)
        {
            // The role refresh and session directory fetch are awaited before any delete, so the
            // pruning below runs against whatever they stored, and a failure throws before any
            // local row is removed.
            var retRole = await RoleBL.GetInstance().GetAndSaveUserRolesTask(AppData.Main.CurrUser.UserID);
            if (retRole.Ret != 0)
            {
                throw new OperationException("更新身份列表失败");
            }

            var retSessionDirectory = await PBBL.GetInstance().GetSessionDirectoryListLocalAsync();
            if (retSessionDirectory.Ret != 0)
            {
                throw new OperationException("更新会话列表失败");
            }

            // All deletes run under one lock, so other code that takes DB.LockObject cannot
            // interleave with a partly pruned state.
            lock (DB.LockObject)
            {
                //级联删除企业相关数据
                DB.Main.Execute("delete from Contact where CompanyID not in (select CompanyID from Company)");
                DB.Main.Execute("delete from ContactGroup where CompanyID not in (select CompanyID from Company)");
                DB.Main.Execute("delete from ContactParent where CompanyID not in (select CompanyID from Company)");
                DB.Main.Execute("delete from Info where CompanyID not in (select CompanyID from Company)");
                DB.Main.Execute("delete from InfoComment where CompanyID not in (select CompanyID from Company)");
                DB.Main.Execute("delete from InfoFavor where CompanyID not in (select CompanyID from Company)");
                DB.Main.Execute("delete from InfoReceiveRole where CompanyID not in (select CompanyID from Company)");
                DB.Main.Execute("delete from InfoType where CompanyID not in (select CompanyID from Company)");
                DB.Main.Execute("delete from RoleType where CompanyID not in (select CompanyID from Company)");
                DB.Main.Execute("delete from TeachTask where CompanyID not in (select CompanyID from Company)");

                //级联删除角色相关数据
                DB.Main.Execute("delete from ContactGroup where CurrRoleID not in (select RoleID from Role)");
                // This runs after the ContactGroup prune on the previous line, so contacts whose
                // groups were just removed are caught too; in the reverse order they would remain.
                DB.Main.Execute("delete from Contact where GroupID not in (select GroupID from ContactGroup)");

                //删除身份列表中不存在的已修改身份
                DB.Main.Execute("delete from Contact where RoleID = ?", deletedRole.RoleID);
                DB.Main.Execute("delete from ContactGroup where CurrRoleTypeID = ?", deletedRole.RoleID);
                DB.Main.Execute("delete from ContactParent where RoleID = ?", deletedRole.RoleID);
            }

            //通知回调
            if (changeEvent)
            {
                // Raised only when changeEvent is true, with a null sender; when it is false,
                // callers get the pruned data with no notification.
                ContactBL.GetInstance().SetOnCompanyChanged(null, new CompanyChangedArgs(0));
            }

            return true;
        }

        public async Task<bool> RefreshCompanyContactHomeListAsync(List<Role> lstRole)
        {
            var retRole = await RoleBL.GetInstance().GetAndSaveUserRolesTask(AppData.Main.CurrUser.UserID);
            if (retRole.Ret != 0)
            {
                throw new OperationException("更新身份列表失败");
            }

            var retSessionDirectory = await PBBL.GetInstance().GetSessionDirectoryListLocalAsync();
            if (retSessionDirectory.Ret != 0)
            {
                throw new OperationException("更新会话列表失败");
            }


            // A List is used, and FindIndex keeps it free of duplicates: roles with CompanyIDs 5,
            // 5 and 7 give [5, 7], so each company is fetched once. A null or empty lstRole skips
            // all fetches, but the notification is still raised.
            var hashSet = new List<long>();
            if (lstRole != null && lstRole.Count > 0)
            {
                foreach (var item in lstRole)
                {
                    if (hashSet.FindIndex(n => n == item.CompanyID) < 0)
                    {
                        hashSet.Add(item.CompanyID);
                    }
                }
            }

            // Companies are processed one after another, with each company's three fetches run in
            // order. The first failure throws, so later companies are not fetched and the closing
            // notification is not raised.
            foreach (var item in hashSet)
            {
                //获取企业下用户角色列表
                var retRoleType = await PBBL.GetInstance().GetRoleTypeListAsync(item);
                if (retRoleType.Ret != 0)
                {
                    throw new OperationException("更新角色列表失败");
                }

                //获取企业下用户信息类别列表
                var retInfoType = await InfoBL.GetInstance().GetInfoTypeListAsync(item);
                if (retInfoType.Ret != 0)
                {
                    throw new OperationException("更新信息类别失败");
                }

                //刷新服务器联系人
                var isContact = await ContactBL.GetInstance().GetContactGroupListAndContactsByCompanyIDAsync(item);
                if (!isContact)
                {
                    throw new OperationException("更新联系人失败");
                }
            }

            //通知回调
            ContactBL.GetInstance().SetOnCompanyChanged(null, new CompanyChangedArgs(0));
            return true;
        }


        /// <summary>
        /// Runs the same two steps as UpdateContactParentDBsByRole: refresh roles first, then the
        /// parent list for the role's CompanyID and RoleID.
        /// </summary>
        public async Task<bool> RefreshContactParentDBs(Role role)
        {
            var ret = await RoleBL.GetInstance().GetAndSaveUserRolesTask(AppData.Main.CurrUser.UserID);
            if (ret.Ret != 0)
            {
                throw new OperationException("更新角色列表失败");
            }

            var retParents = await ContactBL.GetInstance().GetContactParentListAsync(role.CompanyID, role.RoleID);
            if (retParents.Ret != 0)
            {
                throw new OperationException("更新家属列表失败");
            }

            return true;
        }

        public async Task<bool> UpdateContactParentDBsByRole(Role role)
        {
            //刷新身份列表
            var ret = await RoleBL.GetInstance().GetAndSaveUserRolesTask(AppData.Main.CurrUser.UserID);
            if (ret.Ret != 0)
            {
                throw new OperationException("更新角色列表失败");
            }

            //刷新企业下家属列表
            var retContactParent = await ContactBL.GetInstance().GetContactParentListAsync(role.CompanyID, role.RoleID);
            if (retContactParent.Ret != 0)
            {
                throw new OperationException("更新家属列表失败");
            }

            return true;
        }

        /// <summary>
        /// Unlike the two methods above, this skips the role refresh and fetches only the parent
        /// list.
        /// </summary>
        public async Task<bool> UpdateContactParentDBsByCompany(Role role)
        {
            //刷新企业下家属列表
            var ret = await ContactBL.GetInstance().GetContactParentListAsync(role.CompanyID, role.RoleID);
            if (ret.Ret != 0)
            {
                throw new OperationException("更新家属列表失败");
            }

            return true;
        }

        /// <summary>
        /// 添加联系人
        /// </summary>
        public async Task<APITResult<List<UserAddressBook>>> AddUserAddressBook(List<UserAddressBook> contactList, long companyId)
        {
            // Created up front so that a failed company check can be returned in the same result
            // type, carrying that check's Ret and Msg.
            var ret = new APITResult<List<UserAddressBook>>();

            // The check runs synchronously, and a nonzero Ret stops the method before anything is
            // sent to the service.
            var reto = ValidAndUpdateCompanyStatus(companyId);
            if (reto.Ret != 0)
            {
                ret.Ret = reto.Ret;
                ret.Msg = reto.Msg;
                return ret;
            }

            //添加联系人
            ret = await PBBL.GetInstance().AddUserAddressBook(AppData.Main.CurrUser.UserID, companyId, contactList);
            if (ret.Ret != 0)
            {
                return ret;
            }

            //通知回调
            ContactBL.GetInstance().SetOnCompanyChanged(this, new CompanyChangedArgs(0));

            // On success the notification is raised with this as sender, unlike the static
            // overload, which passes null.
            return ret;
        }
    }
}
