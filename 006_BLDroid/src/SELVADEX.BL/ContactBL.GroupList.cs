/*
 * Handles the group side of the contact book: it reads group admins from the local GroupAdmin
 * table, fetches groups and paged contacts from the server, and stores them locally. IsGroupAdmin,
 * GetGroupAdmin and GetGroupAdminRoleIDs read local tables, with every GroupAdmin query run while
 * holding DB.LockObject. LoadFirstRunDataAsync walks the local session directory and calls
 * GetContactGroupListAndContactsByCompanyIDAsync once per distinct company. That method fetches
 * the company, then the groups, then every contact page, saves them, and raises CompanyChanged.
 * The friend-request methods pass straight through to PBBL.
 */
using JG.AppCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SELVADEX.BL
{
	// 通讯录
	public partial class ContactBL : BLBase
	{
		public static Dictionary<string, IContact> mContactSelectionData = new Dictionary<string, IContact>();

		/// <summary>
		/// Matches contactRoleID against StaffID, so StaffID holds role IDs in this table; a group
		/// with no admin rows returns false.
		/// </summary>
		public bool IsGroupAdmin(long groupID, long contactRoleID)
		{
			List<GroupAdmin> lstGroupAdmin;
			// ToList runs inside the lock, so the query finishes while the lock is held instead of
			// being enumerated later outside it.
			lock (DB.LockObject)
			{
				lstGroupAdmin = DB.Main.Query<GroupAdmin>("select * from GroupAdmin where StaffGroupID = ?", groupID).ToList();
			}
			if (lstGroupAdmin != null && lstGroupAdmin.Count > 0)
			{
				if (lstGroupAdmin.FindIndex(n => n.StaffID == contactRoleID) >= 0)
					return true;
			}

			return false;
		}


		/// <summary>
		/// The result can hold the same ID more than once: a role with a GroupAdmin row and
		/// AdminLevel CompanyFrtGrade is added twice, giving [5, 5] for role 5.
		/// </summary>
		public List<long> GetGroupAdminRoleIDs(long companyID, long groupID)
		{
			List<long> lstRoleIDs = new List<long>();
			List<GroupAdmin> lstGroupAdmin = GetGroupAdmin(groupID);
			// The ?? fallback lets the loop below run over an empty list when the company has no
			// local roles.
			List<Role> lstRoles = RoleBL.GetInstance().GetRoleListLocal(companyID) ?? new List<Role>();
			ContactGroup group = this.GetContactGroupLocal(groupID);

			//添加化组管理员
			if (group != null && group.GroupType == ContactGroupType.SchClassGroup && group.AdminStaffID > 0 && lstRoles != null && lstRoles.Count > 0 && lstRoles.FindIndex(n => n.RoleID == group.AdminStaffID) >= 0)
			{
				// A class group's AdminStaffID is taken only if it matches a role stored locally
				// for this company.
				lstRoleIDs.Add(group.AdminStaffID);
			}

			//添加角色和管理员级别为学校管理员的角色
			foreach (var item in lstRoles)
			{
				// GetGroupAdmin returns the result of ToList, which is never null, so FindIndex
				// needs no null check.
				if (lstGroupAdmin.FindIndex(n => n.StaffID == item.RoleID) >= 0)
				{
					lstRoleIDs.Add(item.RoleID);
				}

				// Company-level admin roles count as admins of every group, whether or not this
				// group lists them.
				if (item.AdminLevel == StaffLevel.CompanyFrtGrade || item.AdminLevel == StaffLevel.CompanyScdGrade)
				{
					lstRoleIDs.Add(item.RoleID);
				}
			}

			return lstRoleIDs;
		}

		public List<GroupAdmin> GetGroupAdmin(long groupID)
		{
			List<GroupAdmin> lstGroupAdmin;
			lock (DB.LockObject)
			{
				lstGroupAdmin = DB.Main.Query<GroupAdmin>("select * from GroupAdmin where StaffGroupID = ?", groupID).ToList();
			}
			return lstGroupAdmin;
		}

		/// <summary>
		/// Each GroupAdmin is added as an IContact, so GroupAdmin implements that interface; null
		/// or empty input gives an empty list.
		/// </summary>
		public List<IContact> GetIContactFromGroupAdmin(List<GroupAdmin> lstGroupAdmin)
		{
			List<IContact> lstContact = new List<IContact>();
			if (lstGroupAdmin != null && lstGroupAdmin.Count > 0)
			{
				foreach (GroupAdmin ga in lstGroupAdmin)
				{
					lstContact.Add(ga);
				}
			}

			return lstContact;
		}

		/// <summary>
		/// The empty delegate lets these events be raised without a subscriber check.
		/// </summary>
		public event EventHandler<UserFriendChangedArgs> UserFriendChanged = delegate { };
		public event EventHandler<ContactRoleChangedArgs> ContactRoleChanged = delegate { };
		public event EventHandler<ContactGroupChangedArgs> ContactGroupChanged = delegate { };
		private EventHandler<ContactGroupAdminChangedArgs> ContactGroupAdminChanged { get { return contactGroupAdminChangedHandler; } } // OnContactGroupAdminChanged
		private EventHandler<ContactGroupAndContactChangedArgs> ContactGroupAndContactChanged { get { return contactGroupAndContactChangedHandler; } } // OnContactGroupAndContactChanged
		public event EventHandler<ContactParentChangedArgs> ContactParentChanged = delegate { };
		public event EventHandler<CompanyChangedArgs> CompanyChanged = delegate { };

		public async Task<APITResult<Contact>> NewGroupMemberAsync(Role grpMember, long companyID, long groupID, ContactGroupType groupType, long currRoleID, short contactRoleTypeID)
		{
			MemGrpMembers grpMembers = new MemGrpMembers();
			grpMembers.CompanyID = companyID;
			grpMembers.GroupID = groupID;
			grpMembers.GroupType = groupType;
			grpMembers.CurrRoleID = currRoleID;
			grpMembers.Members = new List<ContactMember>();
			ContactMember cm = new ContactMember();
			cm.ContactRoleTypeID = contactRoleTypeID; //指的是多角色类型
			cm.RoleID = grpMember.RoleID;
			grpMembers.Members.Add(cm);

			// The server call uses the overload that takes grpMember; the MemGrpMembers built
			// above is not passed to it.
			APITResult<Contact> ret = await NewGroupMemberAsync(companyID, groupID, groupType, currRoleID, contactRoleTypeID, grpMember);

			if (ret.Data != null)
			{
				Contact contact = ret.Data;
				// The SQL filters by company and group, and the LINQ Where narrows the rows to the
				// same role type and role, so the returned contact is inserted or updated as one
				// row.
				var curr = this.Main.Query<Contact>("Select * From Contact Where CompanyID=? And GroupID=?", contact.CompanyID, contact.GroupID)
					.Where(n => n.CompanyID == contact.CompanyID && n.GroupID == contact.GroupID && n.RoleTypeID == contact.RoleTypeID && n.RoleID == contact.RoleID);

				if (curr == null || curr.Count() <= 0)
				{
					this.Main.Insert(contact);
				}
				else
				{
					// The update keeps the stored row's Syked value instead of the one returned by
					// the server.
					contact.Syked = curr.FirstOrDefault().Syked;
					this.Main.Update(contact);
				}
			}

			return ret;
		}


		// 首次运行数据加载
		public async Task<bool> LoadFirstRunDataAsync(float initProgress, float totalProgress)
		{
			// 处理相关公司ID
			// 获取相关公司列表
			List<long> lstCompanyID = new List<long>();
			List<SessionDirectory> lstSD = PBBL.GetInstance().GetSessionDirectoryListLocal(false);
			if (lstSD != null && lstSD.Count > 0)
			{
				// index counts every entry, skipped ones included, and it is a float so the
				// progress division is not integer division. With initProgress 0.2, totalProgress
				// 0.5 and 4 entries, the second entry reports 0.2 + 2/4 × 0.5 = 0.45.
				float index = 0;
				foreach (var sd in lstSD)
				{
					index++;

					if (sd.CompanyID <= 0)
						continue;

					// Several sessions can share a company; each company is loaded only once.
					if (lstCompanyID.FindIndex(n => n == sd.CompanyID) >= 0)
						continue;

					lstCompanyID.Add(sd.CompanyID);
					// An OperationException thrown here ends the whole first-run load and skips
					// the remaining companies.
					await GetContactGroupListAndContactsByCompanyIDAsync(sd.CompanyID);

					UserBL.GetInstance().SetFirstRunDataProgress(initProgress + index / lstSD.Count * totalProgress);
				}
			}

			return true;
		}

		/// <summary>
		/// The steps run in order: company, groups saved locally, all contact pages, contacts
		/// saved, count refreshed, event raised. Any non-zero Ret throws OperationException before
		/// later steps run. Only the company's Ret is checked; its data is not used here.
		/// </summary>
		public async Task<bool> GetContactGroupListAndContactsByCompanyIDAsync(long companyID)
		{
			// 首先加载公司信息
			// 获取制定公司基本信息
			//Port: 获取制定公司基本信息     API: /PB/GetCompany
			APITResult<Company> retCompany = await PBBL.GetInstance().GetCompanyAsync(companyID);
			if (retCompany.Ret != 0)
				throw new OperationException(retCompany.Msg);

			// 公司群组列表
			// 获取通讯录分组列表
			//Port: 获取通讯录分组列表     API: /Contact/GetContactGroupList
			APITResult<List<ContactGroup>> retCGList = await GetContactGroupListAsync(companyID);
			if (retCGList.Ret == 0)
				// 分组信息显示在各个 组 列表
				SaveContactGroupListLocal(retCGList.Data, companyID);
			else
				throw new OperationException(retCGList.Msg);


			// 公司通讯录成员列表
			var contactList = new List<Contact>();
			// 获取通讯录列表
			//Port: 获取通讯录列表     API: /Contact/GetContactList
			APITResult<PageView<Contact>> retContactList = await GetContactListAsync(companyID, 1);

			if (retContactList.Ret != 0)
				throw new OperationException(retContactList.Msg);
			if (retContactList.Ret == 0 && retContactList.Data != null)
			{
				//Get Other Data
				int pageSize = retContactList.Data.PageSize;
				// This is a ceiling division: 45 records with PageSize 20 gives 45/20 = 2, and the
				// remainder of 5 adds a page, making 3.
				int totalPage = ((retContactList.Data.TotalRecords % pageSize) == 0) ? retContactList.Data.TotalRecords / pageSize : retContactList.Data.TotalRecords / pageSize + 1;

				if (retContactList.Data.ViewModelList != null && retContactList.Data.ViewModelList.Count > 0)
				{
					contactList.AddRange(retContactList.Data.ViewModelList);
				}

				if (totalPage > 1)
				{
					// Page 1 is already in contactList, so the loop fetches pages 2 through
					// totalPage in order.
					for (int i = 2; i <= totalPage; i++)
					{
						APITResult<PageView<Contact>> retContactListOtherPages = await GetContactListAsync(companyID, i);
						if (retContactListOtherPages.Ret == 0)
						{
							if (retContactListOtherPages.Data.ViewModelList != null && retContactListOtherPages.Data.ViewModelList.Count > 0)
							{
								contactList.AddRange(retContactListOtherPages.Data.ViewModelList);
							}
						}
						else
							throw new OperationException(retContactListOtherPages.Msg);
					}
				}
			}

			// 保存在模块数据表
			SaveContactListLocal(contactList, companyID);
			//refresh Contact Count
			UpdateContactCountLocal(companyID);

			if (CompanyChanged != null)
				CompanyChanged(this, new CompanyChangedArgs(companyID));

			return true;
		}

		// 角色群组列表
		// 获取角色群组列表
		//Port: 获取角色群组列表     API: /Contact/GetContactGroupList?AccessToken={AccessToken}&companyID={companyID}
		public async Task<APITResult<List<ContactGroup>>> GetContactGroupListAsync(long companyID)
		{
			// The access token goes in the query string, taken from AppData.Main.UserToken at call
			// time.
			string url = string.Format("/Contact/GetContactGroupList?AccessToken={0}&companyID={1}", AppData.Main.UserToken.Token, companyID);
			string json = await new HttpProc().GetAsync(url);

			APITResult<List<ContactGroup>> ret = JsonHelper.ParseFromJson<APITResult<List<ContactGroup>>>(json);
			// Ret 3 marks the token as denied, but the result is still returned so the caller sees
			// the failure.
			if (ret.Ret == 3)
			{
				UserBL.GetInstance().SetAccessTokenDenied();
			}
			return ret;
		}

		// 获取角色群组子列表(按群类型)
		//Port: 获取角色群组子列表(按群类型)     API: /Contact/GetContactGroup
		public async Task<APITResult<List<ContactGroup>>> GetContactGroupListAsync(long companyID, ContactGroupType contactGroupType, long groupID, bool triggerEvent)
		{
			string url = string.Format("/Contact/GetContactGroup?AccessToken={0}&companyID={1}&contactGroupType={2}&groupID={3}", 
				AppData.Main.UserToken.Token, companyID, contactGroupType.ToString(), groupID);
			string json = await new HttpProc().GetAsync(url);

			APITResult<List<ContactGroup>> ret = JsonHelper.ParseFromJson<APITResult<List<ContactGroup>>>(json);
			if (ret.Ret == 3)
			{
				UserBL.GetInstance().SetAccessTokenDenied();
			}

			// Unlike the one-argument overload, this one saves the groups itself, and only when
			// Ret is 0; triggerEvent is passed to the save.
			if (ret.Ret == 0)
			{
				SaveContactGroupListByParam(companyID, contactGroupType, groupID, ret.Data, triggerEvent);
			}
			return ret;
		}

		/// <summary>
		/// Like the request methods below, this returns PBBL's result unchanged, with no local
		/// saving.
		/// </summary>
		public async Task<APITResult<List<GroupCard>>> GetGroupListAsync(long companyID)
		{
			return await PBBL.GetInstance().GetGroupListAsync(companyID);
		}

		// 获取某公司通讯录成员列表(分页获取，pageIndex:from 1,但设置0以获取全部)
		//Port: 获取某公司通讯录成员列表(分页获取，pageIndex:from 1,但设置0以获取全部)     API: /Contact/GetContactList

		// 确认或同意好友请求
		//Port: 确认或同意好友请求     API: /Contact/AgreeUserRequest
		public async Task<APITResult<Contact>> AgreeUserRequestAsync(long companyID, long userRequestID)
		{
			return await PBBL.GetInstance().AgreeUserRequestAsync(companyID, userRequestID);
		}

		// 拒绝好友请求
		//Port: 拒绝好友请求     API: /Contact/RejectUserRequest
		public async Task<APIResult> RejectUserRequestAsync(long companyID, long userRequestID)
		{
			return await PBBL.GetInstance().RejectUserRequestAsync(companyID, userRequestID);
		}

		// 返回用户为它人添加的好友请求列表
		//Port: 返回用户为它人添加的好友请求列表     API: /Contact/GetMyRequest
		public async Task<APITResult<List<UserRequest>>> GetMyRequestAsync()
		{
			return await PBBL.GetInstance().GetMyRequestAsync();
		}

		// 待确认的好友请求
		//Port: 待确认的好友请求     API: /Contact/GetConfirmUserRequest
		public async Task<APITResult<List<UserRequest>>> GetConfirmUserRequestAsync()
		{
			return await PBBL.GetInstance().GetConfirmUserRequestAsync();
		}
	}
}
