/*
 * Keeps a local database copy of the address book (groups, their admins and contacts) and reads it
 * back in grouped, letter-indexed form. Each write method takes DB.LockObject around its
 * statements on DB.Main. Most writes delete and then insert, so the stored rows match the list
 * passed in. Several then call UpdateContactCountLocal so each group's stored AppCount, SmsCount
 * and PeopleCount agree with the Contact table. Change events are raised after the lock body has
 * finished. The read side filters and deduplicates groups and buckets contacts, friends and MPs by
 * the first letter of their PyCode, while RefreshContact pulls app status from the server in
 * batches and writes it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using JG.AppCore;

namespace SELVADEX.BL
{
    public partial class ContactBL : BLBase
    {
        #region 通讯录 服务器

        /// <summary>
        /// 保存节点联系人
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="contactGroupType"></param>
        /// <param name="groupID"></param>
        /// <param name="lstContactGroup"></param>
        /// <param name="triggerEvent"></param>
        private void SaveContactGroupListByParam(long companyID, ContactGroupType contactGroupType, long groupID, List<ContactGroup> lstContactGroup, bool triggerEvent = true)
        {
            // Replaces the group rows of one company, group type and group ID with
            // lstContactGroup, and each listed group's admin rows with its own AdminList, all in
            // one locked block.
            lock (DB.LockObject)
            {
                // Only rows matching all three keys are removed, so the company's groups under
                // other types or IDs are left in place.
                DB.Main.Execute("delete from ContactGroup where CompanyID = ? and GroupType = ? and GroupID = ?", companyID, contactGroupType, groupID);
                // Admins of the parent groupID are cleared even when the list is null or empty,
                // which leaves that group with no admin rows.
                DB.Main.Execute("delete from GroupAdmin where StaffGroupID = ?", groupID);

                if (lstContactGroup != null && lstContactGroup.Count > 0)
                {
                    foreach (var conGroup in lstContactGroup)
                    {
                        // Each group is stamped with companyID before insert, overriding whatever
                        // company the caller set.
                        conGroup.CompanyID = companyID;

                        // Deleting per group before inserting keeps GroupAdmin from collecting
                        // repeats when the same group is saved again.
                        DB.Main.Execute("delete from GroupAdmin where StaffGroupID = ?", conGroup.GroupID);
                        if (conGroup.AdminList != null && conGroup.AdminList.Count > 0)
                        {
                            DB.Main.InsertAll(conGroup.AdminList);
                        }
                    }

                    // Groups are inserted in one batch after all their admin rows.
                    DB.Main.InsertAll(lstContactGroup);
                }
            }

            // Runs after the lock is released: it reads the groups back through
            // GetContactGroupListLocal and rewrites their counts, so the newly inserted groups get
            // totals from the current Contact table.
            UpdateContactCountLocal(companyID);
            // With triggerEvent false the counts are still refreshed, but no
            // ContactGroupChangedArgs is raised.
            if (triggerEvent && contactGroupChangedHandler != null)
            {
                this.contactGroupChangedHandler(this, new ContactGroupChangedArgs(companyID, groupID, DBState.Update));
            }
        }

        /// <summary>
        /// 保存群组里的联系人
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="groupID"></param>
        /// <param name="contactRoleTypeID"></param>
        /// <param name="lstContact"></param>
        private void SaveContactListByGroupLocal(long companyID, long groupID, short contactRoleTypeID, List<Contact> lstContact)
        {
            // Replaces the contacts of one company, group and role type.
            lock (DB.LockObject)
            {
                // The delete uses the parameters, while the duplicate check and insert below use
                // each entity's own GroupID and RoleTypeID; only CompanyID is overwritten.
                DB.Main.Execute("delete from Contact where CompanyID = ? and GroupID = ? and RoleTypeID = ?", companyID, groupID, contactRoleTypeID);

                if (lstContact != null && lstContact.Count > 0)
                {
                    foreach (var entity in lstContact)
                    {
                        entity.CompanyID = companyID;
                        // The lookup over the five key columns skips any entity whose key already
                        // exists, including a repeat earlier in the same list, so the first
                        // occurrence wins. Example: two entries with equal CompanyID, GroupID,
                        // RoleTypeID, RoleID and UserID insert one row.
                        var j = DB.Main.Query<Contact>("select * from Contact where CompanyID = ? and GroupID = ? and RoleTypeID = ? and RoleID = ? and UserID = ?",
                        entity.CompanyID, entity.GroupID, entity.RoleTypeID, entity.RoleID, entity.UserID).FirstOrDefault();
                        if (j == null)
                        {
                            DB.Main.Insert(entity);
                        }
                    }
                }
            }

            // Recounts the company's groups after the lock is released, then notifies group
            // listeners with DBState.Update.
            UpdateContactCountLocal(companyID);
            if (this.contactGroupChangedHandler != null)
            {
                this.contactGroupChangedHandler(this, new ContactGroupChangedArgs(companyID, groupID, DBState.Update));
            }
        }

        /// <summary>
        /// 保存节点资料
        /// </summary>
        /// <param name="contactGroups"></param>
        /// <param name="companyID"></param>
        private void SaveContactGroupListLocal(List<ContactGroup> contactGroups, long companyID)
        {
            // Replaces every group of the company. Unlike the other group writers it neither
            // recounts nor raises an event, so callers that need those have to do it themselves.
            lock (DB.LockObject)
            {
                DB.Main.Execute("delete from ContactGroup where CompanyID = ?", companyID);

                // A null or empty list leaves the company with no group rows; returning inside the
                // lock still releases it.
                if (contactGroups == null || contactGroups.Count <= 0)
                {
                    return;
                }

                foreach (var item in contactGroups)
                {
                    item.CompanyID = companyID;

                    // GroupAdmin rows are not scoped by company, so this clears the group ID's
                    // admins across all companies before the group's AdminList is inserted.
                    DB.Main.Execute("delete from GroupAdmin where StaffGroupID = ?", item.GroupID);
                    if (item.AdminList != null && item.AdminList.Count > 0)
                    {
                        DB.Main.InsertAll(item.AdminList);
                    }
                }

                // Groups are inserted together after every admin list has been written.
                DB.Main.InsertAll(contactGroups);
            }
        }

        /// <summary>
        /// 保存节点
        /// </summary>
        /// <param name="contactGroup"></param>
        private void SaveContactGroupLocal(ContactGroup contactGroup)
        {
            // Groups without a positive CompanyID are ignored entirely: no delete, recount or
            // event.
            if (contactGroup == null || contactGroup.CompanyID <= 0)
            {
                return;
            }
            lock (DB.LockObject)
            {
                // Deleting on company plus group ID and then inserting acts as an upsert, so
                // saving the same group twice leaves one row.
                DB.Main.Execute("delete from ContactGroup where CompanyID = ? and GroupID = ?", contactGroup.CompanyID, contactGroup.GroupID);

                DB.Main.Insert(contactGroup);

                DB.Main.Execute("delete from GroupAdmin where StaffGroupID = ?", contactGroup.GroupID);
                if (contactGroup.AdminList != null && contactGroup.AdminList.Count > 0)
                {
                    DB.Main.InsertAll(contactGroup.AdminList);
                }
            }

            UpdateContactCountLocal(contactGroup.CompanyID);
            // Raises a company-level change as well as a group change with DBState.Update.
            base.SetOnCompanyChanged(this, new CompanyChangedArgs(contactGroup.CompanyID));
            if (contactGroupChangedHandler != null)
            {
                this.contactGroupChangedHandler(this, new ContactGroupChangedArgs(contactGroup.CompanyID, contactGroup.GroupID, DBState.Update));
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="groupID"></param>
        private void DelContactGroupLocal(long companyID, long groupID)
        {
            // These deletes filter on group ID alone, so contacts, groups and admin rows with this
            // ID in any company are removed; companyID is used only for the events.
            lock (DB.LockObject)
            {
                DB.Main.Execute("delete from Contact where GroupID = ?", groupID);
                DB.Main.Execute("delete from ContactGroup where GroupID = ?", groupID);
                DB.Main.Execute("delete from GroupAdmin where StaffGroupID = ?", groupID);
            }
            // No recount follows; only the company event and a group event with DBState.Delete are
            // raised.
            base.SetOnCompanyChanged(this, new CompanyChangedArgs(companyID));
            if (this.contactGroupChangedHandler != null)
            {
                this.contactGroupChangedHandler(this, new ContactGroupChangedArgs(companyID, groupID, DBState.Delete));
            }
        }

        /// <summary>
        /// 保存联系人
        /// </summary>
        /// <param name="lstContact"></param>
        private void SaveContactLocal(List<Contact> lstContact)
        {
            // Null or empty input returns before any lock, recount or event.
            if (lstContact == null || lstContact.Count <= 0)
            {
                return;
            }

            // Collects each distinct company touched, so the recount and event run once per
            // company. Example: contacts in companies 5, 5 and 7 give [5, 7] and two recounts.
            var companys = new List<long>();
            lock (DB.LockObject)
            {
                foreach (var contact in lstContact)
                {
                    if (companys.FindIndex(n => n == contact.CompanyID) < 0)
                    {
                        companys.Add(contact.CompanyID);
                    }

                    // Removing the row with the same five-column key before inserting makes this
                    // an upsert: an existing contact is replaced and a new one is added. A later
                    // entry with the same key in the list replaces an earlier one.
                    DB.Main.Execute("delete from Contact where CompanyID = ? and GroupID = ? and RoleTypeID = ? and RoleID = ? and UserID = ?",
                            contact.CompanyID, contact.GroupID, contact.RoleTypeID, contact.RoleID, contact.UserID);
                    DB.Main.Insert(contact);
                }
            }

            // Recounts and notifies per company after the lock, so each company's group totals
            // include the inserted contacts.
            foreach (var item in companys)
            {
                UpdateContactCountLocal(item);
                base.SetOnCompanyChanged(this, new CompanyChangedArgs(item));
            }

        }

        /// <summary>
        /// 删除联系人
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="groupID"></param>
        /// <param name="currRoleID"></param>
        /// <param name="contactRoleID"></param>
        private void DeleteContactLocal(long companyID, long groupID, long currRoleID, long contactRoleID)
        {
            // Every contact row for contactRoleID in that company and group is removed, whatever
            // its RoleTypeID or UserID.
            lock (DB.LockObject)
            {
                DB.Main.Execute("delete from Contact where CompanyID = ? and GroupID = ? and RoleID = ?", companyID, groupID, contactRoleID);
            }

            // Recounts, then raises a company change; no group event is raised here.
            UpdateContactCountLocal(companyID);
            base.SetOnCompanyChanged(this, new CompanyChangedArgs(companyID));
        }

        /// <summary>
        /// 指定单位的本地联系人资料
        /// </summary>
        /// <param name="contactList"></param>
        /// <param name="companyID"></param>
        private void SaveContactListLocal(List<Contact> contactList, long companyID)
        {
            // Logs the company and list size, with 0 for a null list, before anything is written.
            Util.ReportMsg("保存机构联系人资料： companyID[{0}], contactList[{1}]", companyID, contactList == null ? 0 : contactList.Count);

            lock (DB.LockObject)
            {
                // Clears all of the company's contacts first, so null or empty input empties the
                // company; the early return still releases the lock.
                DB.Main.Execute("delete from Contact where CompanyID = ?", companyID);

                if (contactList == null || contactList.Count <= 0)
                {
                    return;
                }

                // No recount or event follows, so group counts stay as they were until
                // UpdateContactCountLocal runs.
                foreach (var entity in contactList)
                {
                    entity.CompanyID = companyID;

                    // Same five-column check as the other list savers: a key repeated in
                    // contactList is inserted once, and the first entry is kept.
                    var j = DB.Main.Query<Contact>("select * from Contact where CompanyID = ? and GroupID = ? and RoleTypeID = ? and RoleID = ? and UserID = ?",
                        entity.CompanyID, entity.GroupID, entity.RoleTypeID, entity.RoleID, entity.UserID).FirstOrDefault();
                    if (j == null)
                    {
                        DB.Main.Insert(entity);
                    }
                }
            }
        }

        /// <summary>
        /// 保存本地联系人
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="contactRoleTypeID"></param>
        /// <param name="contactRoleID"></param>
        /// <param name="contactList"></param>
        /// <returns></returns>
        private void SaveContactLocal(long companyID, short contactRoleTypeID, long contactRoleID, List<Contact> contactList)
        {
            Util.ReportMsg("SaveContactLocal companyID[{0}], contactRoleTypeID[{1}],contactRoleID[{2}]", companyID, contactRoleTypeID, contactRoleID, contactList);

            lock (DB.LockObject)
            {
                // Replaces one contact role's rows in the company across all groups; GroupID is
                // not part of this delete.
                DB.Main.Execute("delete from Contact where CompanyID = ? and RoleTypeID = ? and RoleID = ?", companyID, contactRoleTypeID, contactRoleID);
                if (contactList != null && contactList.Count > 0)
                {
                    foreach (var entity in contactList)
                    {
                        entity.CompanyID = companyID;

                        // The five-column lookup drops repeats within contactList, so only the
                        // first entry for each key is stored.
                        var j = DB.Main.Query<Contact>("select * from Contact where CompanyID = ? and GroupID = ? and RoleTypeID = ? and RoleID = ? and UserID = ?",
                            entity.CompanyID, entity.GroupID, entity.RoleTypeID, entity.RoleID, entity.UserID).FirstOrDefault();
                        if (j == null)
                        {
                            DB.Main.Insert(entity);
                        }
                    }
                }
            }

            // Notifies role listeners with the company and role ID; group counts are not
            // recomputed by this method.
            if (this.contactRoleChangedHandler != null)
            {
                this.contactRoleChangedHandler(this, new ContactRoleChangedArgs(companyID, contactRoleID));
            }
        }
        #endregion

        /// <summary>
        /// 更新节点联系人数
        /// </summary>
        /// <param name="companyID"></param>
        public void UpdateContactCountLocal(long companyID)
        {
            // The group list is read before taking the lock; with no groups there is nothing to
            // update, and the method returns.
            var lstContactGroup = GetContactGroupListLocal(companyID);
            if (lstContactGroup == null || lstContactGroup.Count <= 0)
            {
                return;
            }

            lock (DB.LockObject)
            {
                // Putting all group updates in one transaction means a failure on any group rolls
                // back the counts already written for earlier ones.
                DB.Main.BeginTransaction();
                try
                {
                    foreach (var entity in lstContactGroup)
                    {
                        // Counts only contacts whose RoleTypeID equals the group's
                        // ContactRoleTypeID, so contacts of other role types in the same group are
                        // not included.
                        var lstContact = DB.Main.Query<Contact>("select * from Contact where CompanyID = ? and GroupID = ? and RoleTypeID = ?", companyID, entity.GroupID, entity.ContactRoleTypeID).ToList();
                        if (lstContact == null || lstContact.Count <= 0)
                        {
                            entity.AppCount = 0;
                            entity.SmsCount = 0;
                            entity.PeopleCount = 0;
                        }
                        else
                        {
                            // AppCount is the number of contacts whose AppStatus is App.
                            var appCounts = lstContact.FindAll(n => n.AppStatus == ContactAppStatus.App);
                            if (appCounts == null || appCounts.Count <= 0)
                            {
                                entity.AppCount = 0;
                            }
                            else
                            {
                                entity.AppCount = appCounts.Count;
                            }

                            // SmsCount covers the other contacts that have a non-empty MobileNo;
                            // contacts with neither appear only in PeopleCount. Example: 5
                            // contacts, 2 App, 2 non-App with a number and 1 non-App without give
                            // AppCount 2, SmsCount 2, PeopleCount 5.
                            var smsCounts = lstContact.FindAll(n => n.AppStatus != ContactAppStatus.App && !string.IsNullOrEmpty(n.MobileNo));
                            if (smsCounts == null || smsCounts.Count <= 0)
                            {
                                entity.SmsCount = 0;
                            }
                            else
                            {
                                entity.SmsCount = smsCounts.Count;
                            }
                            entity.PeopleCount = lstContact.Count;
                        }

                        // Every group row is written back, including rows whose counts did not
                        // change.
                        DB.Main.Update(entity);
                    }

                    DB.Main.Commit();
                }
                catch (Exception ex)
                {
                    // Rollback undoes the partial counts, and the exception then goes on to the
                    // caller.
                    DB.Main.Rollback();
                    throw ex;
                }
            }
        }

        #region 本地

        /// <summary>
        /// 获取一个节点
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public ContactGroup GetContactGroupLocal(long groupID)
        {
            lock (DB.LockObject)
            {
                // Matches on GroupID only, so when several companies or role types share the ID,
                // the first row returned is taken; null when there is none.
                return DB.Main.Query<ContactGroup>("select * from ContactGroup where GroupID = ?", groupID).FirstOrDefault();
            }
        }

        /// <summary>
        /// 获取一个节点
        /// </summary>
        /// <param name="groupNO"></param>
        /// <returns></returns>
        public async Task<ContactGroup> GetContactGroupByGroupNoLocalAsync(long groupNO)
        {
            // Goes through the cached async query without DB.LockObject and returns the first
            // group with that GroupNO, or null.
            return (await DB.Main.QueryWithCacheAsync<ContactGroup>("select * from ContactGroup where GroupNO = ?", groupNO)).FirstOrDefault();
        }

        /// <summary>
        /// 获取一个节点，因为GroupID 有可能重复，所以要在加几个条件过滤
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="groupID"></param>
        /// <param name="groupType"></param>
        /// <param name="roleTypeID"></param>
        /// <param name="contactRoleTypeID"></param>
        /// <returns></returns>
        public ContactGroup GetContactGroupLocal(long companyID, long groupID, ContactGroupType groupType, short roleTypeID, short contactRoleTypeID)
        {
            lock (DB.LockObject)
            {
                // All five columns must match, which narrows the result when a GroupID repeats.
                return DB.Main.Query<ContactGroup>("select * from ContactGroup where CompanyID = ? and GroupID = ? and GroupType = ? and CurrRoleTypeID = ? and ContactRoleTypeID = ?",
                    companyID, groupID, groupType, roleTypeID, contactRoleTypeID).FirstOrDefault();
            }
        }

        /// <summary>
        /// 指定单位的未排序之前的节点列表
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="contactRoleTypeID"></param>
        /// <returns></returns>
        public List<ContactGroup> GetContactGroupListLocal(long companyID, short contactRoleTypeID, ContactSourceType contactSourceType)
        {
            List<ContactGroup> lstContactGroup = null;
            lock (DB.LockObject)
            {
                // Rows come sorted by group type order and then order number; the dedupe below
                // keeps this order.
                lstContactGroup = DB.Main.Query<ContactGroup>("select * from ContactGroup where CompanyID = ? and ContactRoleTypeID = ? Order by GrpTypeOrderNo,OrderNo",
                    companyID, contactRoleTypeID).ToList();
            }

            if (lstContactGroup != null && lstContactGroup.Count > 0)
            {
                if (contactSourceType != ContactSourceType.Info)
                {
                    // Both branches drop group ID -1004, so that group is removed for every source
                    // type.
                    lstContactGroup.RemoveAll(n => n.GroupID == -1004);
                }
                else
                {
                    lstContactGroup.RemoveAll(n => n.GroupID == -1004);
                }

                //发送消息的时候，不可以发送的进不去了
                if (contactSourceType == ContactSourceType.SmsInvite)
                {
                    // For SMS invitations, groups with no App contact and no SMS-capable contact
                    // are dropped; this relies on the counts stored by UpdateContactCountLocal, so
                    // stale counts give a stale filter.
                    lstContactGroup.RemoveAll(n => n.AppCount == 0 && n.SmsCount == 0);
                }
            }

            var lstResult = new List<ContactGroup>();
            if (lstContactGroup != null && lstContactGroup.Count > 0)
            {
                foreach (var entity in lstContactGroup)
                {
                    // Keeps only the first row for each GroupID, in sort order. Example: two rows
                    // with GroupID 8 under different group types leave the one with the lower
                    // GrpTypeOrderNo. The result is always a list, empty if nothing matched.
                    if (lstResult.FindIndex(n => n.GroupID == entity.GroupID) < 0)
                    {
                        lstResult.Add(entity);
                    }
                }
            }

            return lstResult;
        }

        /// <summary>
        /// 指定单位的未排序之前的节点列表
        /// </summary>
        /// <param name="companyID"></param>
        /// <returns></returns>
        public List<ContactGroup> GetContactGroupListLocal(long companyID)
        {
            lock (DB.LockObject)
            {
                // Unfiltered, so it may hold repeated GroupIDs; UpdateContactCountLocal iterates
                // these rows, and each copy gets its own counts.
                return DB.Main.Query<ContactGroup>("select * from ContactGroup where CompanyID = ? Order by GrpTypeOrderNo,OrderNo", companyID).ToList();
            }
        }

        public List<ContactGroup> GetContactGroupListLocal(long companyID, long groupID)
        {
            var lstResult = GetContactGroupListLocal(companyID);
            // Leaves only rows whose GroupID equals groupID and whose type is not SchGradeGroup;
            // for groupID 0 the result is always empty.
            lstResult.RemoveAll(n => n.GroupID == 0 || n.GroupType == ContactGroupType.SchGradeGroup || n.GroupID != groupID);

            return lstResult;
        }

        /// <summary>
        /// 指定节点的联系人
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="roleTypeID"></param>
        /// <param name="contactSourceType"></param>
        /// <returns></returns>
        public List<Contact> GetContactListByGroudIDLocal(long groupID, int roleTypeID, ContactSourceType contactSourceType = ContactSourceType.Contact)
        {
            List<Contact> lstResult = null;
            lock (DB.LockObject)
            {
                // roleTypeID selects the role filter: 0 takes every contact in the group, 12 takes
                // only RoleTypeID 12 rows, and any other value takes every row except RoleTypeID
                // 12. The query does not filter by company.
                if (roleTypeID == 0)
                {
                    lstResult = DB.Main.Query<Contact>("select * from Contact where GroupID = ? order by PyCode", groupID).ToList();
                }
                else if (roleTypeID == 12)
                {
                    lstResult = DB.Main.Query<Contact>("select * from Contact where GroupID = ? and RoleTypeID = 12 order by PyCode", groupID).ToList();
                }
                else
                {
                    lstResult = DB.Main.Query<Contact>("select * from Contact where GroupID = ? and RoleTypeID <> 12 order by PyCode", groupID).ToList();
                }
            }

            // SMS invitation lists keep only contacts that are not on the app and have a mobile
            // number, the same rule that drives SmsCount.
            if (lstResult != null && lstResult.Count > 0 && contactSourceType == ContactSourceType.SmsInvite)
            {
                lstResult = lstResult.FindAll(n => n.AppStatus != ContactAppStatus.App && !string.IsNullOrEmpty(n.MobileNo));
            }

            return lstResult;
        }

        public List<IContact> GetIContactFromContact(List<Contact> lstContact)
        {
            // Copies the contacts into an IContact list in the same order; null or empty input
            // gives an empty list.
            var conList = new List<IContact>();
            if (lstContact != null && lstContact.Count > 0)
            {
                foreach (var con in lstContact)
                {
                    conList.Add(con);
                }
            }
            return conList;
        }

        /// <summary>
        /// 获取机构资料列表
        /// </summary>
        /// <param name="returnMyContact">是否返回我的联系人的机构</param>
        /// <param name="filterNoSendCompany">过滤不能发送的机构</param>
        /// <param name="filterCompanyType">筛选</param>
        /// <returns></returns>
        public List<Company> GetCompanyListLocal(bool returnMyContact, bool filterNoSendCompany, CompanyType filterCompanyType = CompanyType.None)
        {
            // A null company list becomes empty, so the result is never null.
            var lstAll = PBBL.GetInstance().GetCompanyListLocal(filterCompanyType) ?? new List<Company>();
            if (lstAll.Count > 0)
            {
                if (filterNoSendCompany)
                {
                    // Drops each company for which RoleBL reports that the user cannot send,
                    // asking once per company with a second argument of 0.
                    lstAll.RemoveAll(n => !RoleBL.GetInstance().UserCanSendInfo(n.CompanyID, 0));
                }
            }
            if (returnMyContact)
            {
                var myCompany = new Company();
                myCompany.CompanyID = 0;
                myCompany.CompanyName = "我的联系人";
                myCompany.CompanySName = "我的联系人";
                myCompany.HeadPic = "";

                // The pseudo company with CompanyID 0 is inserted after filtering and placed
                // first, so filterNoSendCompany never removes it.
                lstAll.Insert(0, myCompany);
            }

            return lstAll;
        }

        /// <summary>
        /// 获取节点并分拣好所有的分类群
        /// </summary>
        /// <param name="companyID"></param>
        /// <param name="contactRoleTypeID"></param>
        /// <param name="contactSourceType"></param>
        /// <returns></returns>
        public Dictionary<string, List<ContactGroup>> GetContactGroupIndexLocal(long companyID, short contactRoleTypeID, ContactSourceType contactSourceType)
        {
            var dic = new Dictionary<string, List<ContactGroup>>();
            var lstAll = GetContactGroupListLocal(companyID, contactRoleTypeID, contactSourceType);
            if (lstAll != null && lstAll.Count > 0)
            {
                string startChar;
                foreach (var entity in lstAll)
                {
                    // The key is the trimmed group type name, or a single space when the name is
                    // empty; a name made only of spaces trims to an empty key, separate from the
                    // space bucket. Groups keep their sorted order inside each bucket.
                    startChar = string.IsNullOrEmpty(entity.GrpTypeName) ? " " : entity.GrpTypeName.Trim();
                    if (dic.ContainsKey(startChar))
                    {
                        dic[startChar].Add(entity);
                    }
                    else
                    {
                        var lstTemp = new List<ContactGroup>();
                        lstTemp.Add(entity);
                        dic.Add(startChar, lstTemp);
                    }
                }
            }

            return dic;
        }

        /// <summary>
        /// 获取指定节点的联系人资料，然后分拣好字母表
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="roleTypeID"></param>
        /// <param name="contactSourceType"></param>
        /// <returns></returns>
        public Dictionary<string, List<Contact>> GetContactIndexLocal(long groupID, int roleTypeID, ContactSourceType contactSourceType = ContactSourceType.Contact)
        {
            var dic = new Dictionary<string, List<Contact>>();
            // With no group row for this ID the index is empty, even if contacts with that GroupID
            // exist.
            var group = GetContactGroupLocal(groupID);
            if (group != null)
            {
                var lstAll = GetContactListByGroudIDLocal(groupID, roleTypeID, contactSourceType) ?? new List<Contact>();
                if (lstAll != null && lstAll.Count > 0)
                {
                    string startChar;
                    foreach (var entity in lstAll)
                    {
                        // The key is the first PyCode character in upper case, so "zhang" goes
                        // under "Z"; an empty PyCode goes under a single space. Contacts keep
                        // PyCode order within a bucket.
                        startChar = string.IsNullOrEmpty(entity.PyCode) ? " " : entity.PyCode.Substring(0, 1).ToUpper();
                        if (dic.ContainsKey(startChar))
                        {
                            dic[startChar].Add(entity);
                        }
                        else
                        {
                            var lstTemp = new List<Contact>();
                            lstTemp.Add(entity);
                            dic.Add(startChar, lstTemp);
                        }
                    }
                }
            }

            return dic;
        }

        /// <summary>
        /// 获取用户的分类好的字母表
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, List<UserFriend>> GetUserFriendIndexLocal()
        {
            var dic = new Dictionary<string, List<UserFriend>>();
            // Only friends with Friend status are indexed, and the dictionary is not re-sorted by
            // key.
            var lstAll = GetUserFriendListLocal(UserFriendStatus.Friend);
            if (lstAll != null && lstAll.Count > 0)
            {
                string startChar;
                foreach (var entity in lstAll)
                {
                    startChar = string.IsNullOrEmpty(entity.PyCode) ? " " : entity.PyCode.Substring(0, 1).ToUpper();
                    if (dic.ContainsKey(startChar))
                    {
                        dic[startChar].Add(entity);
                    }
                    else
                    {
                        var lstTemp = new List<UserFriend>();
                        lstTemp.Add(entity);
                        dic.Add(startChar, lstTemp);
                    }
                }
            }

            return dic;
        }

        /// <summary>
        /// 获取用户和物体的分类好的字母表
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, List<IContact>> GetUserFriendAndMPListIndexLocal()
        {
            var dic = new Dictionary<string, List<IContact>>();
            // Friends and MPs share the same letter buckets, with friends placed first within each
            // bucket.
            List<UserFriend> friendList = GetUserFriendListLocal(UserFriendStatus.Friend);
            if (friendList != null && friendList.Count > 0)
            {
                string startChar;
                foreach (var entity in friendList)
                {
                    startChar = string.IsNullOrEmpty(entity.PyCode) ? " " : entity.PyCode.Substring(0, 1).ToUpper();
                    if (dic.ContainsKey(startChar))
                    {
                        dic[startChar].Add(entity);
                    }
                    else
                    {
                        var lstTemp = new List<IContact>();
                        lstTemp.Add(entity);
                        dic.Add(startChar, lstTemp);
                    }
                }
            }

            List<MP> mpList = MPBL.GetInstance().GetMPListLocal();
            if (mpList != null && mpList.Count > 0)
            {
                string startChar;
                // MPs flagged IsFoldContact are left out here; GetFoldMPListIndexLocal indexes
                // exactly those.
                foreach (var entity in mpList)
                {
                    //有折叠联系人物体的不要
                    if (!entity.IsFoldContact)
                    {
                        startChar = string.IsNullOrEmpty(entity.GetPyCode()) ? " " : entity.GetPyCode().Substring(0, 1).ToUpper();
                        if (dic.ContainsKey(startChar))
                        {
                            dic[startChar].Add(entity);
                        }
                        else
                        {
                            var lstTemp = new List<IContact>();
                            lstTemp.Add(entity);
                            dic.Add(startChar, lstTemp);
                        }
                    }
                }
            }
            // 按键排序后返回
            return dic.OrderBy(entry => entry.Key).ToDictionary(pair => pair.Key, pair => pair.Value);
        }

        /// <summary>
        /// 获取所有有折叠联系人物体
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, List<IContact>> GetFoldMPListIndexLocal()
        {
            var dic = new Dictionary<string, List<IContact>>();

            // Filters the local MP list to folded ones and buckets them by first PyCode letter;
            // the result is not re-sorted by key.
            List<MP> foldMPList = MPBL.GetInstance().GetMPListLocal().FindAll(n => n.IsFoldContact);
            if (foldMPList != null && foldMPList.Count > 0)
            {
                string startChar;
                foreach (var entity in foldMPList)
                {
                    startChar = string.IsNullOrEmpty(entity.GetPyCode()) ? " " : entity.GetPyCode().Substring(0, 1).ToUpper();
                    if (dic.ContainsKey(startChar))
                    {
                        dic[startChar].Add(entity);
                    }
                    else
                    {
                        var lstTemp = new List<IContact>();
                        lstTemp.Add(entity);
                        dic.Add(startChar, lstTemp);
                    }
                }
            }

            return dic;
        }

        /// <summary>
        /// 为了应对:当创建了新的分群中，这个 GroupID 和当前的人的中有重复的，我要区分，只有在我是这个群组的管理员的时候，才直接显示到列表中.
        /// 在节点中找到分群，再拿自己的角色id 与管理员id（>0) 比较，不是管理员则 return null
        /// </summary>
        /// <param name="groupID"></param>
        /// <param name="roleTypeID"></param>
        /// <returns></returns>
        public ContactGroup GetContctGroupWhenIsAdmin(long groupID, short roleTypeID)
        {
            ContactGroup contactGroup;
            lock (DB.LockObject)
            {
                // Matches on ContactRoleTypeID, not CurrRoleTypeID, and takes the first row found.
                contactGroup = DB.Main.Query<ContactGroup>("select * from ContactGroup where ContactRoleTypeID = ? and GroupID = ?", roleTypeID, groupID).FirstOrDefault();
            }

            // A group with AdminStaffID 0 or less never counts as administered; otherwise the
            // admin ID has to equal the RoleID of a role in RoleBL's local role list.
            if (contactGroup != null && contactGroup.AdminStaffID > 0)
            {
                var rs = RoleBL.GetInstance().GetRoleListLocal();
                if (rs != null && rs.Count > 0)
                {
                    if (rs.FindIndex(n => n.RoleID == contactGroup.AdminStaffID) >= 0)
                    {
                        return contactGroup;
                    }
                }
            }

            return null;
        }

#region 刷新联系人状态

        public async Task RefreshContact()
        {
            // Single-chat conversations with a positive target are gathered so their cached status
            // can be updated along with the contacts.
            var allConvers = ConversationBL.GetInstance().LstConversation.Where(n => n.ConverType == (short)ConverType.SINGLE && n.TargetID > 0).ToList();

            var users = new List<long>() { };
            // Reads every contact; these objects are later edited in place and written back.
            var allContact = DB.Main.Query<Contact>("select * from Contact").ToList();
            var updateList = new List<Contact>() { };
            if (allContact != null && allContact.Count > 0) {
                // users holds every contact's UserID, repeats included, plus conversation targets
                // not yet present. When there are no contacts the whole refresh is skipped, and
                // nothing is asked of the server.
                users = allContact.Select(n => n.UserID).ToList();
                users.AddRange(allConvers.Where(n => !users.Contains(n.TargetID)).Select(n => n.TargetID));

                Util.ReportMsg($"联系人  总数{users.Count},[{string.Join("],[", users)}]");
                
                // Walks users in batches of 50 using cursor. Example: 120 IDs make requests of 50,
                // 50 and 20, and the loop stops once cursor reaches 120.
                int cursor = 0;
                while (true) {
                    var lstSubContact = users.Skip(cursor).Take(50).ToList();
                    cursor += lstSubContact.Count;


                    var result = await APIBL.GetInstance().GetUserAPPStatusAsync3(lstSubContact);
                    // A failed or empty response skips only that batch; the loop continues with
                    // the next one.
                    if (result != null && result.success && !string.IsNullOrEmpty(result.data))
                    {
                        var AppStatusData = JsonConvert.DeserializeObject<List<GetUserAPPStatusResult2>>(result.data);
                        foreach (var item in AppStatusData) {
                            // Every contact with the returned UserID takes the new app and WeChat
                            // status and is queued for update; a UserID that appears in several
                            // batches queues those contacts again.
                            foreach (var del in allContact.Where(n => n.UserID == item.UserID)) {
                                del.AppStatus =(ContactAppStatus) item.AppStatus;
                                del.WeChatStatus = (ContactWeChatStatus)item.WeChatStatus;
                                updateList.Add(del);
                            }
                            var bol = allConvers.FirstOrDefault(n => n.TargetID == item.UserID);
                            if (bol != null) {
                                // Conversations get the app status only in memory through
                                // CacheContactTemp; nothing about them is saved here.
                                bol.CacheContactTemp= (ContactAppStatus)item.AppStatus;
                            }
                        }
                    }
                    if (cursor >= users.Count)
                    {
                        break;
                    }
                }
            }

            // The requests ran without the lock, so a queued contact is written only if a row with
            // its ID still exists after any deletes made meanwhile.
            lock (DB.LockObject)
            {
                foreach (var item in updateList)
                {
                    if (DB.Main.Query<Contact>("select * from Contact where ID = ?", item.ID).Count > 0) {
                        DB.Main.Update(item);
                    }
                }
            }

            Util.ReportMsg("=========联系人状态=结束=========");
        }

#endregion

#endregion
    }
}
