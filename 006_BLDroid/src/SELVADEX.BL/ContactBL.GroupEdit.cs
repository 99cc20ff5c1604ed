/*
 * Group-editing calls for contacts. Each public method builds a /Contact/ endpoint URI, with its
 * arguments in the query string or serialized as a JSON body, posts it with the current user token
 * through HttpProc, and parses the reply into an APIResult or APITResult. A Ret of 3 marks the
 * access token as denied through UserBL. A Ret of 0 triggers a local update, such as saving or
 * deleting group, contact or admin rows or reloading a list from the server, and then raises
 * ContactGroupAdminChanged or ContactGroupAndContactChanged so listeners can refresh. Local data
 * is touched only after the server reports success. ProcContactPushConfirmAsync waits five seconds
 * and then asks PushBL to process pending push confirmations.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;

using Android.App;
using Android.OS;
using Android.Content;

using JG.AppCore;
using System.Threading;


namespace SELVADEX.BL
{
    public partial class ContactBL : BLBase
    {
        public async Task<APITResult<ContactGroup>> UpdateContactGroupAsync (long companyID, ContactGroupType groupType, long groupID,
			string groupName, long staffGrpTypeID,bool isAllowJoin)
        {
            // groupName is free text, so it is escaped and null becomes empty. For example, "A&B"
            // is sent as "A%26B" and cannot split the query. The groupType enum is formatted by
            // string.Format as its name.
            var uri = string.Format ("/Contact/UpdateGroup?companyID={0}&groupType={1}&groupID={2}&groupName={3}&staffGrpTypeID={4}&isAllowJoin={5}",
				companyID, groupType, groupID, Uri.EscapeDataString(groupName ?? string.Empty), staffGrpTypeID, isAllowJoin);

            // Every argument travels in the query string, so the posted body is empty.
            var postContents = string.Empty;
            var strValue = await new HttpProc().PostAsync(uri, postContents , AppData.Main.UserToken.Token);

            var result = JsonHelper.ParseFromJson<APITResult<ContactGroup>>(strValue);

            // The denied-token check runs before the success check. A reply with Ret 3 only marks
            // the token and is returned unchanged.
            if (result.Ret == 3)
                UserBL.GetInstance().SetAccessTokenDenied();

            // The group returned by the server is stored locally only on success, so the local
            // copy matches what the server accepted.
            if (result.Ret == 0)
                SaveContactGroupLocal(result.Data);

            return result;
        }

        public async Task<APIResult> DeleteContactGroupAsync(long companyID, ContactGroupType groupType, long groupID)
        {
			var uri = string.Format("/Contact/DeleteGroup?companyID={0}&groupType={1}&groupID={2}", companyID, groupType, groupID);

			var postContents = string.Empty;
			var strValue = await new HttpProc().PostAsync(uri, postContents, AppData.Main.UserToken.Token);

			var result = JsonHelper.ParseFromJson<APIResult>(strValue);

			if (result.Ret == 3)
				UserBL.GetInstance().SetAccessTokenDenied();

			// The local group is removed only once the server confirms the delete. On failure the
			// local row stays.
			if (result.Ret == 0)
				DelContactGroupLocal(companyID,groupID);

			return result;
        }

        public async Task<APITResult<Contact>> AddGroupAdminAsync(long companyID, long groupID, ContactGroupType groupType, long contactRoleID)
        {
			var uri = string.Format("/Contact/AddGroupAdmin?companyID={0}&groupID={1}&groupType={2}&contactRoleID={3}", 
                companyID, groupID, groupType, contactRoleID);
			
			var postContents = string.Empty;
			var strValue = await new HttpProc().PostAsync(uri, postContents, AppData.Main.UserToken.Token);
			var result = JsonHelper.ParseFromJson<APITResult<Contact>>(strValue);

			if (result.Ret == 3)
				UserBL.GetInstance().SetAccessTokenDenied();

			if (result.Ret == 0)
			{
				// The returned contact is saved first, so the admin's record exists locally before
				// the group list is reloaded.
				if (result.Data != null)
					SaveContactLocal(new List<Contact>() { result.Data });
                try
                {
					// The group list is reloaded from the server. A failed reload is only reported
					// or logged and never changes the returned result, because the admin was
					// already added on the server.
					var groupRet = await this.GetContactGroupListAsync(companyID, groupType, groupID, false);
					if (groupRet.Ret != 0)
						Util.ReportMsg(groupRet.Msg);
				}catch(Exception e){
					Util.LogException ("AddGroupAdminAsync", e);
				}
				
				// Both events are raised whether or not the reload above succeeded.
				if (ContactGroupAdminChanged != null)
					ContactGroupAdminChanged(this, new ContactGroupAdminChangedArgs(companyID, groupID,contactRoleID, DBState.Insert));

				if (ContactGroupAndContactChanged != null)
					ContactGroupAndContactChanged(this, new ContactGroupAndContactChangedArgs(companyID, groupID, DBState.Insert));
			}

			return result;          
        }

		public async Task<APIResult> DeleteGroupAdminAsync(long companyID,long groupID,ContactGroupType groupType,long contactRoleID)
		{
			var uri = string.Format("/Contact/DeleteGroupAdmin?companyID={0}&groupID={1}&groupType={2}&contactRoleID={3}",
				companyID, groupID, groupType, contactRoleID);
			var postContents = string.Empty;
			var strValue = await new HttpProc().PostAsync(uri, postContents, AppData.Main.UserToken.Token);

			var result = JsonHelper.ParseFromJson<APIResult>(strValue);

			if (result.Ret == 3)
				UserBL.GetInstance().SetAccessTokenDenied();

			if (result.Ret == 0)
			{
				// DB.LockObject serializes access to the shared DB.Main connection. contactRoleID
				// is matched against the StaffID column.
				lock (DB.LockObject)
					DB.Main.Execute("delete from GroupAdmin where StaffGroupID = ? and StaffID = ?", groupID, contactRoleID);

				if (ContactGroupAdminChanged != null)
					ContactGroupAdminChanged(this, new ContactGroupAdminChangedArgs(companyID, groupID, contactRoleID, DBState.Delete));
			}

			return result;
		}

		public async Task<APITResult<List<Contact>>> AddGroupMemberAsync(GrpMember groupMembers)
		{
			var uri = string.Format("/Contact/AddGroupMember");
			var postContents = JsonHelper.GetJson(groupMembers);
			var strValue = await new HttpProc().PostAsync(uri, postContents, AppData.Main.UserToken.Token, 0);
			var result = JsonHelper.ParseFromJson<APITResult<List<Contact>>>(strValue);

			if (result.Ret == 3)
				UserBL.GetInstance().SetAccessTokenDenied();

			// Contacts are saved and the event is raised only when the server returns at least one
			// contact. An empty or null list still returns a success result, but no event is
			// raised.
			if (result.Ret == 0 && result.Data != null && result.Data.Count > 0)
			{			
					SaveContactLocal(result.Data);

				if (ContactGroupAndContactChanged != null)
					ContactGroupAndContactChanged(this, new ContactGroupAndContactChangedArgs(groupMembers.CompanyID, groupMembers.GroupID, DBState.Insert));
			}

			return result;
		}

		public async Task<APIResult> DeleteGroupMemberAsync(long companyID,long groupID, ContactGroupType groupType,long currRoleID, long contactRoleID, short contactRoleTypeID)
		{
			var uri = string.Format("/Contact/DeleteGroupMember?companyID={0}&groupID={1}&groupType={2}&currRoleID={3}&contactRoleID={4}&contactRoleTypeID={5}",
				companyID,groupID, groupType,currRoleID, contactRoleID, contactRoleTypeID);
			var postContents = string.Empty;
			var strValue = await new HttpProc().PostAsync(uri, postContents, AppData.Main.UserToken.Token);
			var result = JsonHelper.ParseFromJson<APIResult>(strValue);

			if (result.Ret == 3)
				UserBL.GetInstance().SetAccessTokenDenied();

			if (result.Ret == 0)
			{
				// The member is removed from local data with both the acting role and the removed
				// role, mirroring the server request.
				this.DeleteContactLocal(companyID,groupID, currRoleID, contactRoleID);
				if (ContactGroupAndContactChanged != null)
					ContactGroupAndContactChanged(this, new ContactGroupAndContactChangedArgs(companyID,groupID, DBState.Delete));
			}
			return result;
		}

		public async Task<APIResult> DeleteGroupMembersAsync(GrpMember grpMembers)
		{
			var uri = string.Format("/Contact/DeleteGroupMembers");
			var postContents = JsonHelper.GetJson(grpMembers);
			var strValue = await new HttpProc().PostAsync(uri, postContents, AppData.Main.UserToken.Token);

			var result = JsonHelper.ParseFromJson<APIResult>(strValue);

			if (result.Ret == 3)
				UserBL.GetInstance().SetAccessTokenDenied();

			if (result.Ret == 0)
			{
				// Instead of deleting each member locally, the group's member list is reloaded
				// from the server.
				var retData = await GetContactListByGroupAsync(grpMembers.CompanyID, grpMembers.GroupType, grpMembers.GroupID, grpMembers.ContactRoleTypeID, 0);
				if (retData.Ret != 0)
				{
					// If the reload fails, its result replaces the success result, so the caller
					// sees the failure even though the server deleted the members.
					result = retData;
				}

				// The event is raised even when the reload above failed.
				if (ContactGroupAndContactChanged != null)
					ContactGroupAndContactChanged(this, new ContactGroupAndContactChangedArgs(grpMembers.CompanyID, grpMembers.GroupID, DBState.Delete));
			}
			return result;
		}

		public async Task<APITResult<Contact>> NewGroupMemberAsync(long companyID, long groupID, ContactGroupType groupType, long currRoleID,short contactRoleTypeID,Role grpMember)			
		{
			var uri = string.Format(
				"/Contact/NewGroupMember?companyID={0}&groupID={1}&groupType={2}&currRoleID={3}&contactRoleTypeID={4}",
				companyID, groupID,groupType,currRoleID, contactRoleTypeID);
			// The new member's Role is sent as the JSON body. The group and role identifiers stay
			// in the query string.
			var postContents = JsonHelper.GetJson(grpMember);
			var strValue = await new HttpProc().PostAsync(uri, postContents, AppData.Main.UserToken.Token);

			var result = JsonHelper.ParseFromJson<APITResult<Contact>>(strValue);

			if (result.Ret == 3)
				UserBL.GetInstance().SetAccessTokenDenied();

			if (result.Ret == 0 && result.Data != null)
			{			
				SaveContactLocal(new List<Contact>() {result.Data});					

				if (ContactGroupAndContactChanged != null)
					ContactGroupAndContactChanged(this, new ContactGroupAndContactChangedArgs(companyID, groupID, DBState.Insert));
			}
			return result;
		}

        /// <summary>
        /// Because the method is async void, exceptions cannot reach the caller, so everything is
        /// caught and reported here.
        /// </summary>
        private async void ProcContactPushConfirmAsync()
        {
            try
            {
                // Thread.Sleep runs before the first await, so the calling thread is blocked for
                // the full five seconds.
                Thread.Sleep(5 * 1000);
                var listRst = await PushBL.GetInstance().ProcessPushConfirmListAsync();
                // A non-zero Ret is turned into an OperationException, so it is reported through
                // the same catch as thrown errors.
                if (listRst.Ret != 0)
                    throw new OperationException(listRst.Msg);
            }
            catch (Exception e)
            {
                Util.ReportMsg(e.Message);
            }
        }
    }
}
