/*
 * Calls the server's /Contact endpoints to remove friends, read contact and staff details, read
 * and refresh teaching tasks, and look up, join and create groups. Most methods build a path, call
 * HttpProc with AppData.Main.UserToken.Token (in the AccessToken query parameter for GETs, as an
 * argument for POSTs), and parse the JSON reply into APIResult or APITResult. After parsing, a Ret
 * of 3 calls UserBL.SetAccessTokenDenied, and Retcode.OK usually triggers a local save. Group
 * creation is chained: the two-argument AddGroupAsync calls the three-argument AddGroupAsync,
 * which builds two roles and calls AddGroupExAsync; that method creates the group and then posts
 * two JoinGroup requests.
 */
using System;
using System.Collections.Generic;
using JG.AppCore;

namespace SELVADEX.BL
{
    public partial class ContactBL : BLBase
    {
        /// 异步删除好友记录
        /// <param name="friendUserID">好友的用户ID</param>
        public async System.Threading.Tasks.Task<APIResult> DelUserFriendAsync(long friendUserID)
        {
            // The friend ID goes in the query string and the POST body is empty; the token is
            // passed to PostAsync separately.
            var path = string.Format("/Contact/DelUserFriend?friendUserID={0}", friendUserID);
            var ext = string.Empty;
            var jsonStr = await new HttpProc().PostAsync(path, ext, AppData.Main.UserToken.Token);
            var rs = JsonHelper.ParseFromJson<APIResult>(jsonStr);
            // A Ret of 3 marks the access token denied through UserBL, but rs is still returned to
            // the caller unchanged; the same check follows most server calls in this class.
            if (rs.Ret == 3)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            // The local friend record is removed only after the server reports OK, so a failed
            // call leaves local data as it was.
            if (rs.Ret == Retcode.OK)
            {
                DelUserFriendLocal(friendUserID);
            }
            return rs;
        }
        
        /// <summary>
        /// 异步获取联系人或下属群员详细信息
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <param name="roleID">角色ID</param>
        /// <param name="roleTitle">角色称谓名</param>
        /// <returns>联系人详情</returns>
        public async System.Threading.Tasks.Task<ContactUserInfo> GetContactUserInfoAsync(long userID, long roleID, string roleTitle)
        {
            // No request is made here; the object is built from the three arguments and its
            // InitAsync fills in the details.
            var rs = new ContactUserInfo(userID, roleID, roleTitle);
            await rs.InitAsync();
            return rs;
        }

        /// <summary>
        /// 异步获取指定的联系人或下属群员详细信息
        /// </summary>
        /// <param name="contactUserInfo">待填充的对象</param>
        /// <returns>待填充的对象</returns>
        public async System.Threading.Tasks.Task<ContactUserInfo> GetContactUserInfoAsync(ContactUserInfo contactUserInfo)
        {
            // A null argument is returned as null without any work.
            if (contactUserInfo != null)
            {
                await contactUserInfo.InitAsync();
            }
            return contactUserInfo;
        }

        /// <summary>
        /// 异步获取企业内所有员工汇总
        /// </summary>
        /// <param name="companyID">企业ID</param>
        /// <param name="roleID">当前登录用户的角色ID</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<APITResult<List<ContactParent>>> GetContactParentListAsync(long companyID, long roleID)
        {
            // For GETs the token travels in the query, and GetAsync gets an empty second argument.
            var path = string.Format("/Contact/GetContactParentList?AccessToken={0}&companyID={1}&roleID={2}", AppData.Main.UserToken.Token, companyID, roleID);
            var jsonStr = await new HttpProc().GetAsync(path, "");
            var rs = JsonHelper.ParseFromJson<APITResult<List<ContactParent>>>(jsonStr);
            if (rs.Ret == 3)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (rs.Ret == Retcode.OK)
            {
                // On OK the list is saved locally under companyID and roleID, and the same data is
                // then passed to UserInfoBL.UpdateUserInfo.
                SaveContactParentListLocal(companyID, roleID, rs.Data);
                UserInfoBL.GetInstance().UpdateUserInfo(rs.Data);
            }
            return rs;
        }

        /// <summary>
        /// 异步获取员工详细信息
        /// </summary>
        /// <param name="companyID">企业ID</param>
        /// <param name="roleID">当前登录用户的角色ID</param>
        /// <param name="userID">查询员工的用户ID</param>
        public async System.Threading.Tasks.Task<APITResult<ContactParent>> GetContactParentAsync(long companyID, long roleID, long userID)
        {
            var path = string.Format("/Contact/GetContactParent?AccessToken={0}&companyID={1}&roleID={2}&userID={3}", AppData.Main.UserToken.Token, companyID, roleID, userID);
            var jsonStr = await new HttpProc().GetAsync(path, "");
            var rs = JsonHelper.ParseFromJson<APITResult<ContactParent>>(jsonStr);
            if (rs.Ret == 3)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (rs.Ret == Retcode.OK)
            {
                // The single record is wrapped in a one-item list so it can go through the same
                // UpdateUserInfo that takes whole lists.
                SaveContactParentLocal(companyID, roleID, userID, rs.Data);
                UserInfoBL.GetInstance().UpdateUserInfo(new List<ContactParent>() { rs.Data });
            }
            return rs;
        }

        /// <summary>
        /// 异步获取授课任务列表
        /// </summary>
        /// <param name="companyID">企业ID</param>
        /// <param name="roleID">当前登录用户的角色ID</param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task<APITResult<List<TeachTask>>> GetTeachTaskListAsync(long companyID, long roleID)
        {
            var path = string.Format("/Contact/GetTeachTaskList?AccessToken={0}&companyID={1}&roleID={2}", AppData.Main.UserToken.Token, companyID, roleID);
            var jsonStr = await new HttpProc().GetAsync(path, "");
            var rs = JsonHelper.ParseFromJson<APITResult<List<TeachTask>>>(jsonStr);
            if (rs.Ret == 3)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (rs.Ret == Retcode.OK)
            {
                // Here the data comes first, then companyID and roleID, unlike the argument order
                // of the contact-parent save methods.
                SaveTeachTaskListLocal(rs.Data, companyID, roleID);
            }
            return rs;
        }

        /// <summary>
        /// 异步更新授课任务列表缓存
        /// </summary>
        public async System.Threading.Tasks.Task<bool> UpdateTeachTaskListCacheAsync()
        {
            // Reads the locally stored session directory list with argument false, then uses each
            // entry's CompanyID and RelateID as the company and role for a teaching-task fetch.
            var sessionDirectoryList = PBBL.GetInstance().GetSessionDirectoryListLocal(false);
            if (sessionDirectoryList != null && sessionDirectoryList.Count > 0)
            {
                foreach (var sd in sessionDirectoryList)
                {
                    // Each call is awaited before the next starts, so entries are fetched one at a
                    // time; every successful fetch saves its own data, and the results are
                    // discarded here.
                    await GetTeachTaskListAsync(sd.CompanyID, sd.RelateID);
                }
            }
            // Returns true once the loop ends, including for a null or empty list or fetches that
            // returned a non-OK Ret; only an exception stops it.
            return true;
        }

        /// <summary>
        /// 异步获取群的信息
        /// </summary>
        /// <param name="groupNo">群账号</param>
        public async System.Threading.Tasks.Task<APITResult<GroupCard>> GetGroupAsync(string groupNo)
        {
            // Group lookup by group number saves nothing locally; only the Ret 3 check applies.
            var path = string.Format("/Contact/GetGroup?AccessToken={0}&groupNo={1}", AppData.Main.UserToken.Token, groupNo);
            var jsonStr = await new HttpProc().GetAsync(path, "");
            var rs = JsonHelper.ParseFromJson<APITResult<GroupCard>>(jsonStr);
            if (rs.Ret == 3)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            return rs;
        }

        /// <summary>
        /// 加入群
        /// </summary>
        /// <param name="grpMember">新成员</param>
        /// <param name="companyID">企业ID</param>
        /// <param name="groupID">群ID</param>
        /// <param name="groupType">群类型</param>
        public async System.Threading.Tasks.Task<APIResult> JoinGroupAsync(Role grpMember, long companyID, long groupID, ContactGroupType groupType)
        {
            // string.Format writes groupType as its enum member name, and the member Role is sent
            // as the JSON body.
            var path = string.Format("/Contact/JoinGroup?companyID={0}&groupID={1}&groupType={2}", companyID, groupID, groupType);
            var ext = JsonHelper.GetJson<Role>(grpMember);

            var jsonStr = await new HttpProc().PostAsync(path, ext, AppData.Main.UserToken.Token);
            var rs = JsonHelper.ParseFromJson<APIResult>(jsonStr);
            if (rs.Ret == 3)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (rs.Ret == Retcode.OK)
            {
                // After a successful join, a separate thread waits 5000 ms and then processes the
                // push confirm list; rs is returned without waiting for that thread.
                var thread = new System.Threading.Thread(async () =>
                {
                    try
                    {
                        System.Threading.Thread.Sleep(5000);
                        var confirmRs = await PushBL.GetInstance().ProcessPushConfirmListAsync();
                        // A non-OK confirm result is turned into an OperationException so the
                        // catch below reports its Msg through Util.ReportMsg; nothing from this
                        // thread reaches the caller.
                        if (confirmRs.Ret != Retcode.OK)
                        {
                            throw new JG.AppCore.OperationException(confirmRs.Msg);
                        }
                    }
                    catch (Exception e)
                    {
                        JG.AppCore.Util.ReportMsg(e.Message);
                    }
                });
                thread.Start();
            }
            return rs;
        }


        /// <summary>
        /// 历史遗留方法：异步添加一个群主创建的普通群到指定企业中。
        /// 注意：建议客户端使用AddGroupAsync方法。
        /// </summary>
        /// <param name="companyID">企业ID</param>
        /// <param name="groupType">群类型</param>
        /// <param name="groupName">群名称</param>
        /// <param name="staffGrpTypeID">角色群类型ID</param>
        /// <param name="isAllowJoin">是否允许邀请新员工加入</param>
        [Obsolete("请使用 System.Threading.Tasks.Task<APIResult<ContactGroup>> AddGroupAsync(ContactGroup contactGroup, Role groupOwner)")]
        public async System.Threading.Tasks.Task<APITResult<ContactGroup>> AddGroupAsync(long companyID, ContactGroupType groupType, string groupName, long staffGrpTypeID, bool isAllowJoin)
        {
            // A null groupName becomes an empty string before escaping, so groupName= is still
            // sent; groupType is formatted as its enum name.
            var path = string.Format("/Contact/AddGroup?companyID={0}&groupType={1}&groupName={2}&staffGrpTypeID={3}&isAllowJoin={4}", companyID, groupType, Uri.EscapeDataString(groupName ?? string.Empty), staffGrpTypeID, isAllowJoin);
            var ext = string.Empty;
            var jsonStr = await new HttpProc().PostAsync(path, ext, AppData.Main.UserToken.Token);
            var rs = JsonHelper.ParseFromJson<APITResult<ContactGroup>>(jsonStr);
            if (rs.Ret == 3)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (rs.Ret == Retcode.OK)
            {
                SaveContactGroupLocal(rs.Data);
            }
            return rs;
        }

        /// <summary>
        /// 历史遗留方法：异步添加一个App Service创建的特有群到指定企业中。
        /// 注意：建议客户端使用AddGroupAsync方法。
        /// </summary>
        /// <param name="companyID">企业ID</param>
        /// <param name="groupType">群类型</param>
        /// <param name="groupID">群ID</param>
        /// <param name="groupName">群名称</param>
        /// <param name="staffGrpTypeID">角色群类型ID</param>
        /// <param name="isAllowJoin">是否允许邀请新员工加入</param>
        [Obsolete("请使用 System.Threading.Tasks.Task<APIResult<ContactGroup>> AddGroupExAsync(ContactGroup contactGroup, Role groupOwner, long groupID)")]
        public async System.Threading.Tasks.Task<APITResult<ContactGroup>> AddGroupExtAsync(long companyID, ContactGroupType groupType, long groupID, string groupName, long staffGrpTypeID, bool isAllowJoin)
        {
            // Here groupType is cast to int, so its numeric value is sent, and groupID goes last
            // in the query.
            var path = string.Format("/Contact/AddGroupExt?companyID={0}&groupType={1}&groupName={2}&staffGrpTypeID={3}&isAllowJoin={4}&groupID={5}",
                companyID, (int)groupType, Uri.EscapeDataString(groupName ?? string.Empty), staffGrpTypeID, isAllowJoin, groupID);
            var ext = string.Empty;
            var jsonStr = await new HttpProc().PostAsync(path, ext, AppData.Main.UserToken.Token);
            var rs = JsonHelper.ParseFromJson<APITResult<ContactGroup>>(jsonStr);
            if (rs.Ret == 3)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (rs.Ret == Retcode.OK)
            {
                SaveContactGroupLocal(rs.Data);
            }
            return rs;
        }

        /// <summary>
        /// 异步添加一个群到指定企业中。
        /// </summary>
        /// <param name="contactGroup">要添加的群信息</param>
        /// <param name="groupOwner">群主角色</param>
        public async System.Threading.Tasks.Task<APITResult<ContactGroup>> AddGroupAsync(ContactGroup contactGroup, Role groupOwner)
        {
            // Passing null makes AddGroupExAsync send an empty groupID value.
            return await AddGroupAsync(contactGroup, groupOwner, null);        
        }

        /// <summary>
        /// 异步添加一个App Service创建的特有群到指定企业中。
        /// </summary>
        /// <param name="contactGroup">要添加的群信息</param>
        /// <param name="groupOwner">群主角色</param>
        /// <param name="groupID">群ID</param>
        public async System.Threading.Tasks.Task<APITResult<ContactGroup>> AddGroupAsync(ContactGroup contactGroup, Role groupOwner, long? groupID)
        {
            // myRole pairs the owner's CompanyID and SourceID with the TargetID of the currently
            // selected role, while grpMyRole keeps the owner's own TargetID; both are joined to
            // the new group once it exists.
            var myRole = new Role() { CompanyID = groupOwner.CompanyID, SourceID = groupOwner.SourceID, TargetID = AppData.Main.SelectdRole.TargetID };
            var grpMyRole = new Role() { CompanyID = groupOwner.CompanyID, SourceID = groupOwner.SourceID, TargetID = groupOwner.TargetID };

            return await AddGroupExAsync(contactGroup, groupOwner, groupID, myRole, grpMyRole);
        }

        /// <summary>
        /// 异步添加一个App Service创建的特有群到指定企业中。
        /// </summary>
        /// <param name="contactGroup">要添加的群信息</param>
        /// <param name="groupOwner">群主角色</param>
        /// <param name="groupID">群ID</param>
        /// <param name="myRole">在新群中的个人群内互称</param>
        /// <param name="grpMyRole">在新群中的个人对群的互称</param>
        public async System.Threading.Tasks.Task<APITResult<ContactGroup>> AddGroupExAsync(ContactGroup contactGroup, Role groupOwner, long? groupID, Role myRole, Role grpMyRole)
        {
            // companyID comes from groupOwner rather than contactGroup, and the owner Role is sent
            // as the JSON body. A null groupID yields groupID= and a value of 42 yields
            // groupID=42.
            var path = string.Format("/Contact/AddGroup?companyID={0}&groupType={1}&groupName={2}&staffGrpTypeID={3}&isAllowJoin={4}&groupID={5}",
                groupOwner.CompanyID,
                contactGroup.GroupType,
                Uri.EscapeDataString(contactGroup.GroupName ?? string.Empty),
                contactGroup.GrpTypeID,
                contactGroup.IsAllowJoin,
                groupID == null ? "" : ((long)groupID).ToString());
            var ext = JsonHelper.GetJson(groupOwner);

            // One HttpProc instance serves the create call and both join calls below.
            HttpProc httpProc = new HttpProc();
            var jsonStr = await httpProc.PostAsync(path, ext, AppData.Main.UserToken.Token);
            var rs = JsonHelper.ParseFromJson<APITResult<ContactGroup>>(jsonStr);
            if (rs.Ret == 3)
            {
                UserBL.GetInstance().SetAccessTokenDenied();
            }
            if (rs.Ret == Retcode.OK)
            {
                SaveContactGroupLocal(rs.Data);

                // groupID is overwritten with the ID in the server's reply; a missing Data or ID
                // gives 0, which skips both joins.
                groupID = rs.Data == null || rs.Data.ID == null ? 0 : (long)rs.Data.ID;
                if (groupID > 0)
                {
                    // Both joins send ContactGroupType.Util whatever the new group's own type is;
                    // their replies are not parsed, so rs reflects only the create call.
                    await httpProc.PostAsync(string.Format("/Contact/JoinGroup?companyID={0}&groupID={1}&groupType={2}", groupOwner.CompanyID, (long)groupID, ContactGroupType.Util), 
                        JsonHelper.GetJson<Role>(myRole), 
                        AppData.Main.UserToken.Token);
                    // The second join posts grpMyRole, and it starts only after the myRole join
                    // has completed.
                    await httpProc.PostAsync(string.Format("/Contact/JoinGroup?companyID={0}&groupID={1}&groupType={2}", groupOwner.CompanyID, (long)groupID, ContactGroupType.Util), 
                        JsonHelper.GetJson<Role>(grpMyRole), 
                        AppData.Main.UserToken.Token);
                }

            }
            return rs;
        }
    }
}
