/*
 * Keeps the company, contact group and role type for the group being managed in a lazily created
 * shared instance, and sends admin and member changes through ContactBL, mirroring successful
 * results in a CGPHandleAdapter. Callers must call InitData before any member that reads Company
 * or ContactGroup, and Clear drops the instance so the next Instance() call starts empty.
 * DeleteGroupMaster and AddGroupMaster are async void: each shows its own progress dialog and
 * reports errors as toasts. DeleteGroupMemberList returns a Task and lets failures reach its
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SELVADEX.BL;
using BasedComs.Droid.ToolTips;

namespace SELVADEX.APP
{
    /// <summary>
    /// 联系人组处理
    /// </summary>
    public class CGPHandle
    {
        /// <summary>
        /// Stays null until Instance() is first called, and again after Clear().
        /// </summary>
        static CGPHandle instance = null;
        public Company Company { get; set; }
        public ContactGroup ContactGroup { get; set; }
        public short RoleTypeId;

        private CGPHandle()
        {
        }

        public static CGPHandle Instance()
        {
            if (instance == null)
            {
                instance = new CGPHandle();
            }
            return instance;
        }

        public void InitData(Company cpy, ContactGroup GroupData, short RoleTypeId)
        {
            this.Company = cpy;
            this.ContactGroup = GroupData;
            this.RoleTypeId = RoleTypeId;
        }

        public static void Clear()
        {
            instance = null;
        }

        /// <summary>
        /// Parses UnionCompanyListStr as JSON and keeps companies that are not union companies and
        /// for which IsAllianceAdmin(id, 0) is true. For example, three entries with one union
        /// company and one passing admin check yield a single ID. An empty result throws instead of
        /// returning an empty list.
        /// </summary>
        public List<long> GetUnionSchoolCpyIDList()
        {
            List<long> idList = new List<long>();

            if (Company != null && !string.IsNullOrEmpty(Company.UnionCompanyListStr))
            {
                List<Company> cpyList = JsonHelper.ParseFromJson<List<Company>>(Company.UnionCompanyListStr);
                if (cpyList != null && cpyList.Count > 0)
                {
                    foreach (var cpy in cpyList)
                    {
                        if ((!cpy.IsUnionCompany) && RoleBL.GetInstance().IsAllianceAdmin(cpy.CompanyID, 0))
                        {
                            idList.Add(cpy.CompanyID);
                        }
                    }
                }
            }

            if (idList.Count < 1)
            {
                throw new JG.AppCore.OperationException("未找到联谊机构列表");
            }

            return idList;
        }

        /// <summary>
        /// Copies the group keys from ContactGroup into a GrpMember with an empty role list; a null
        /// ContactGroup throws here.
        /// </summary>
        public GrpMember CreateGrpEntity()
        {
            return new GrpMember
            {
                CompanyID = ContactGroup.CompanyID,
                GroupID = ContactGroup.GroupID,
                GroupType = ContactGroup.GroupType,
                ContactRoleTypeID = ContactGroup.CurrRoleTypeID,
                CurrRoleID = ContactGroup.CurrRoleID,
                ContactRoles = new List<Role>()
            };
        }

        public async void DeleteGroupMaster(Context context,View ackor, CGPHandleAdapter adapter, IContact contact)
        {
            // The dialog is built before the try block so the finally block can always hide it.
            var dialog = MsgDialog.Builder(context);
            try
            {
                dialog.ShowProgress("处理中...");

                var ret = await ContactBL.GetInstance()
                                         .DeleteGroupAdminAsync(ContactGroup.CompanyID, ContactGroup.GroupID,ContactGroup.GroupType, contact.GetRoleID());

                if (ret.Ret != 0 || !ret.Ret.HasValue)
                {
                    throw new JG.AppCore.OperationException(ret.Msg);
                }
                // The adapter drops the contact only after the server reports success.
                adapter.RemoveItem(contact);

                MsgToast.ShowToast(context, "删除成功");
            }
            catch (Exception err)
            {
                MsgToast.Builder(context)
                    .ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(err), MessageType.Info);
            }
            finally
            {
                dialog.Hide();
            }


        }

        public async void AddGroupMaster(Context context, View ackor, CGPHandleAdapter adapter, IContact contact)
        {
            MsgDialog dialog = null;
            try
            {
                long userid = contact.GetRoleID();
                long cpyID = contact.GetCompanyID();

                // The duplicate check runs before any network call, and a duplicate is rejected
                // through the catch toast.
                if (adapter.IsExists(this.ContactGroup.GroupID, userid))
                {
                    throw new JG.AppCore.OperationException("此用户已经是管理员用户，不能重复添加");
                }
                
                // A non-zero role ID and a positive company ID are required; otherwise the contact
                // is rejected. The dialog is created only in this branch, hence the null check in
                // finally.
                if (userid != 0 && cpyID > 0)
                {
                    dialog = MsgDialog.Builder(context);
                    dialog.ShowProgress("处理中...");

                    var ret = await SELVADEX.BL.ContactBL.GetInstance()
                                                .AddGroupAdminAsync(ContactGroup.CompanyID,ContactGroup.GroupID, ContactGroup.GroupType, userid);

                    if (ret.Ret != 0 || !ret.Ret.HasValue)
                    {
                        throw new JG.AppCore.OperationException(ret.Message);
                    }
                    // The adapter changes and the success toast appear only when the server
                    // returns Data; a zero Ret with null Data ends silently.
                    if (ret.Data != null)
                    {
                        if (!adapter.IsExists(this.ContactGroup.GroupID, userid)) // the group's change may have shown it already
                            adapter.AddItem(ret.Data);
                        MsgToast.ShowToast(context, "添加成功");
                    }
                }
                else
                {
                    throw new JG.AppCore.OperationException("只能从联盟机构列表所属的机构里添加管理员。");
                }
            }
            catch (Exception err)
            {
                MsgToast.Builder(context)
                    .ShowIconToast(JG.AppCore.ExceptionUtil.GetExceptionMsg(err), MessageType.Info);
            }
            finally
            {
                if (dialog != null)
                {
                    dialog.Hide();
                }
            }
        }

        /// <summary>
        /// Puts every selected contact into one GrpMember as a Role and deletes them all in a
        /// single request; an empty list sends an empty role list.
        /// </summary>
        public async Task DeleteGroupMemberList(Context context, View ackor, CGPHandleAdapter adapter, List<IContact> contactList)
        {
            var GrpEntity = CreateGrpEntity();
            foreach (var contact in contactList)
            {
                var role = new Role();
                role.CompanyID = ContactGroup.CompanyID;
                role.RoleID = contact.GetRoleID();
                try
                {
                    // For an IContact that is not a Contact, the failed cast is swallowed and
                    // RoleTypeID keeps its default.
                    role.RoleTypeID = ((Contact)contact).RoleTypeID;
                }
                catch (Exception)
                {
                }
                GrpEntity.ContactRoles.Add(role);  
            }

            var ret = await ContactBL.GetInstance().DeleteGroupMembersAsync(GrpEntity);
            // Failure throws to the caller, because this method shows no toast of its own.
            if (ret.Ret != 0 || !ret.Ret.HasValue)
            {
                throw new JG.AppCore.OperationException(ret.Msg);
            }
            // The adapter is notified only after the server accepts the deletion.
            adapter.DeleteCacheItemSuccess();
        }
    }
}
