/*
 * Keeps the signed-in user's roles in step between the server and the local database, and answers
 * permission questions from that local copy. Each server call builds a URL from the access token
 * or the ids it is given, parses the JSON reply into an APIResult or APITResult, and on an
 * access-token-denied code tells UserBL before returning the reply unchanged. GetRolesByUserAsync
 * is the path that refreshes local data: it first makes sure each company is cached, then
 * SaveUserRoles replaces the Role table, writes and prunes Company rows, and raises
 * UserRoleUpdated when the role set changed. The local queries and the can-send and admin checks
 * all read the Role table under DB.LockObject, so they reflect whatever the last save wrote.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using JG.AppCore;

namespace SELVADEX.BL
{
	/// <summary>
	/// Used as one shared instance through GetInstance, so handlers attached to its two events stay
	/// attached for every caller that goes through it.
	/// </summary>
	public class RoleBL:BLBase
	{
		#region single
		private static RoleBL mRoleBL;
		/// <summary>
		/// The instance is created on the first call and the same object is handed back on each
		/// later call.
		/// </summary>
		public static RoleBL GetInstance()
		{
			if(mRoleBL == null)
			{
				mRoleBL=new RoleBL(); 
			}
			return mRoleBL;	
		}
		#endregion  

		#region event
        /// <summary>
        /// 用户身份变更事件
        /// </summary>
        public event EventHandler<UserRoleEventArgs> UserRoleUpdated = (sender,e)=>{};

        /// <summary>
        /// 用户需要关联身份
        /// </summary>
        public event EventHandler<EventArgs> UserRoleNeedRelate=(sender,e)=>{};
		#endregion

		#region public function
        
        /// <summary>
        /// 调用服务端和本地数据,获取用户身份列表-请求后无返回值
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public async void GetAndSaveUserRoles(long userID)
        {
            // Fire-and-forget wrapper: any exception from the awaited task is caught and dropped
            // here, so callers learn of the outcome only through UserRoleUpdated.
            try
            {
                await GetAndSaveUserRolesTask(userID);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 保存用户身份到本地数据库</summary>
        /// <param name="userRoles">用户身份</param>
        public void SaveUserRoles(List<Role> userRoles)
        {
            // Both counts stay zero when the stored table or the incoming list is empty or null,
            // so a null list over an empty table counts as no change.
            int oldCount=0;
            int newCount=0;
            bool needChangeNotice=false;    //是否需要发出userRole发生变化的通知
            List<Role> oldRoles = null;
            // The lock is held across the read, the wipe, the insert and the company upkeep, so
            // any reader taking the same lock sees either the old rows or the full new set, never
            // a half-written table.
            lock (DB.LockObject)
            {
                //旧身份数量(数据清理前数量)
                oldRoles = DB.Main.Query<Role>("select * from Role").ToList();
                // oldRoles is kept after the lock is released because the comparison below needs
                // the rows as they were before the delete.
                if(oldRoles!=null && oldRoles.Count>0)
                {
                    oldCount=oldRoles.Count;    
                }
                //清理身份
                DB.Main.Execute("delete from Role");
                //新身份数量(存储前数量)
                if(userRoles!=null)
                {
                    // When userRoles is null the Role table has already been emptied and the
                    // company steps are skipped, so existing Company rows stay as they are.
                    // Otherwise, after the roles are inserted and their companies written, any
                    // Company row whose CompanyID no longer appears in Role is deleted.
                    newCount=userRoles.Count;
                    //存储新身份
                    DB.Main.InsertAll(userRoles);
                    //清理、存储机构
                    foreach(var role in userRoles)
                    {
                        // Each role either creates its company row from the id, short name, head
                        // picture and type it carries, or overwrites those three fields on the
                        // existing row; when several roles share a company, the last one processed
                        // sets the fields.
                        var oldCompany=DB.Main.Query<Company>("select * from Company where CompanyID = ?",role.CompanyID).FirstOrDefault();
                        if(oldCompany==null)
                        {
                            var newCompany=new Company();
                            newCompany.CompanyID=role.CompanyID;
                            newCompany.CompanySName=role.CompanySName;
                            newCompany.HeadPic=role.CompanyHeadPic;
                            newCompany.CompanyType = role.CompanyType;
                            DB.Main.Insert(newCompany);                        
                        }
                        else
                        {
                            oldCompany.CompanySName=role.CompanySName;
                            oldCompany.HeadPic=role.CompanyHeadPic;
                            oldCompany.CompanyType = role.CompanyType;
                            DB.Main.Update(oldCompany);                                                
                        }
                    }
                    //清理不使用的机构
                    DB.Main.Execute("delete from Company where CompanyID not in (select CompanyID from Role)");
                }
            }
            //判断是否需要发出用户身份发生变化的通知
            if(newCount!=oldCount)
            {
                // A different count alone marks a change; for example two old roles and three new
                // ones notify without any id comparison.
                needChangeNotice=true;
            }
            else
            {
                // With equal non-zero counts, each new role is looked up in the old list by the
                // pair RoleID and IsRoleMaster, and one miss is enough. Example: old {role 1
                // master, role 2}, new {role 1 not master, role 2} gives counts 2 and 2, but the
                // pair for role 1 is not found, so the event fires.
                if(userRoles!=null && userRoles.Count>0 && oldRoles!=null && oldRoles.Count>0)
                {
                    foreach(var item in userRoles)
                    {
                        if(oldRoles.FindIndex(n => n.RoleID == item.RoleID && n.IsRoleMaster == item.IsRoleMaster)<0)
                        {
                            needChangeNotice=true;
                            break;
                        }
                    }
                }
            }
            //触发事件
            if (UserRoleUpdated != null)
            {
                if (needChangeNotice)
                {
				    // Raised after the lock is released, with a null sender, the current user's id
				    // from AppData and 0 as the second argument.
				    UserRoleUpdated(null, new UserRoleEventArgs(AppData.Main.CurrUser.UserID,0));
                }
            }            
        }

        /// <summary>
        /// 获取用户本地身份列表
        /// </summary>
        /// <returns></returns>
        public List<Role> GetRoleListLocal()
        {
            List<Role> userRoles;
            lock (DB.LockObject)
            {
                // Returns every stored role across all companies as a new list built by ToList,
                // which callers may change without touching the database.
                userRoles = DB.Main.Query<Role>("select * from Role").ToList();
            }
            return userRoles;
        }

        /// <summary>
        /// 获取某身份下的机构用户身份列表
        /// </summary>
        /// <returns></returns>
        public List<Role> GetRoleListLocal(long companyID)
        {
            List<Role> userRoles;
            lock (DB.LockObject)
            {
				// Same read limited to one company; an id with no stored roles yields an empty
				// list.
				userRoles = DB.Main.Query<Role>("select * from Role where CompanyID = ?",companyID).ToList();
            }
            return userRoles;
        }       

        /// <summary>发送可用先生身份</summary>
        /// <param name="companyID">机构编号</param>
        public Role GetCanSendRoleLocal(long companyID)
        {
            // Picks the first stored role in the company whose RoleTypeID is not 12; the query has
            // no ORDER BY, so with several matches the database decides which row comes back, and
            // null means none matched.
            Role userRole;
            lock (DB.LockObject)
            {
                //默认在审批通知时优先发送教务身份
				userRole = DB.Main.Query<Role>("select * from Role where CompanyID = ? and RoleTypeID <> 12",companyID).FirstOrDefault();
            }
            return userRole;            
        }
        
        /// <summary>发送是否可用先生身份</summary>
        /// <param name="companyID">机构编号</param>
        /// <param name="roleID">机构编号</param>
        public bool UserCanSendInfo(long companyID,long roleID=0)
        {
            // Works on the new list from GetRoleListLocal, so the narrowing below does not affect
            // stored data.
            var roles = this.GetRoleListLocal(companyID);
            
            // 传入了机构，剥离出该身份
            if (roles != null && roles.Count > 0 && roleID > 0)
            {
                // With roleID above zero only that role is kept; zero or below keeps all. Example:
                // a company holding role 5 of type 12 and role 6 of type 3 gives true for roleID 0
                // or 6, false for 5, and false for an id not in the company because the list
                // becomes empty.
                roles.RemoveAll(n => n.RoleID != roleID);
            }

            // 机构非空
            if (roles != null  && roles.Count>0)
            {
                //最少有一个身份，身份下有非先生的身份
                if(roles.FindIndex(n=>n.RoleTypeID != 12)!=-1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>发送是否可用先生身份-不判断角色</summary>
        public bool UserCanSendInfo()
        {
            // Takes the locally stored companies from PBBL with CompanyType.None and returns true
            // at the first company where any role passes the per-company check; each company is
            // queried separately.
            var companyList = PBBL.GetInstance().GetCompanyListLocal(CompanyType.None);

            // 机构非空
            if (companyList == null || companyList.Count == 0)
            {
                return false;
            }

            foreach (Company company in companyList)
            {
                if(this.UserCanSendInfo(company.CompanyID, 0))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>是否是机构管理员</summary>
        /// <param name="companyID">机构编号</param>
        /// <param name="roleID">身份编号</param>
        public bool IsAllianceAdmin(long companyID, long roleID = 0)
        {
            // Same narrowing by roleID as in UserCanSendInfo; afterwards a role counts as admin
            // when its AdminLevel is CompanyFrtGrade or CompanyScdGrade.
            var roles = this.GetRoleListLocal(companyID);

            // 传入了机构，剥离出该身份
            if (roles != null && roles.Count > 0 && roleID > 0)
            {
                roles.RemoveAll(n => n.RoleID != roleID);
            }

            // 机构非空
            if (roles != null && roles.Count > 0)
            {
                //最少有一个身份，身份为机构管理员
                if (roles.FindIndex(n => n.AdminLevel == StaffLevel.CompanyFrtGrade || n.AdminLevel == StaffLevel.CompanyScdGrade) != -1)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>是否是机构管理员-不判断角色</summary>
        public bool IsAllianceAdmin()
        {
            // Companies flagged IsUnionCompany are removed before the loop, so admin roles held
            // only in those companies do not make this return true, unlike the per-company
            // overload called directly with such an id.
            var companyList = PBBL.GetInstance().GetCompanyListLocal(CompanyType.None);

            // 机构非空
            if (companyList == null || companyList.Count == 0)
            {
                return false;
            }

            // 移除机构用户关联的机构
            companyList.RemoveAll(n => n.IsUnionCompany);

            // 循环判断 
            if (companyList != null && companyList.Count > 0)
            {
                foreach (Company company in companyList)
                {
                    if (this.IsAllianceAdmin(company.CompanyID, 0))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 获取机构管理员身份
        /// </summary>
        /// <param name="companyID">机构编号</param>
        /// <returns>机构管理员身份</returns>
        public List<Role> GetAllianceAdminRole(long companyID)
        {
            var roles = this.GetRoleListLocal(companyID);

            // FindAll builds a new list, so a company with no admin role gives an empty list
            // rather than null.
            roles=roles.FindAll(n => n.AdminLevel == StaffLevel.CompanyFrtGrade || n.AdminLevel == StaffLevel.CompanyScdGrade);

            return roles;
        }

        /// <summary>
        /// 获取用户在机构下身份
        /// </summary>
        /// <param name="companyID">机构编号</param>
        /// <param name="roleId">身份Id</param>
        /// <returns></returns>
        public Role GetUserRoleByRoldId(long companyID ,long roleId)
        {
            Role role;
            lock (DB.LockObject)
            {
                // Matches on both ids together; null when that pair is not stored locally.
                role = DB.Main.Query<Role>("select * from Role Where CompanyID = ? and RoleID = ?", companyID ,roleId).FirstOrDefault();
            }
            return role;
        }
		#endregion  

		#region task
		#region API
        /// <summary>
        /// 获取用户可以关联的身份
        /// </summary>
        /// <param name="userID">用户编号</param>
		/// <param name="showEvent">是否显示用户需要关联身份事件</param>
        public async Task<APITResult<List<Role>>> GetUnRelateRolesAsync(long userID,bool showEvent=false)
        {
            // The token is read from AppData at call time and is the only value placed in the
            // query string.
            var url = string.Format("/Role/GetUnRelateRoles?AccessToken={0}",AppData.Main.UserToken.Token);
            string result = await new HttpProc().GetAsync(url);
            string sJson = result;
            var response = JsonHelper.ParseFromJson<APITResult<List<Role>>>(sJson);
			// A denied token is reported to UserBL, but the parsed reply is still returned so the
			// caller sees the Ret code.
			if(response.Ret==(int)APIReturn.AccessTokenDenied)
			{
				UserBL.GetInstance().SetAccessTokenDenied(null,null);
			}
			if(showEvent)
			{
	            if (response.Ret == (int)APIReturn.Success && response.Data != null && response.Data.Count > 0)
	            {
	                // UserRoleNeedRelate is raised with null sender and args only when showEvent
	                // is set and the server returned at least one role; the local Role table is
	                // not touched here.
	                if(this.UserRoleNeedRelate!=null)
	                {
		                UserRoleNeedRelate(null, null);
	                }
	            }
			}
            return response;
        }

        /// <summary>
        /// 获取与本人相关的所有机构下用户的身份
        /// </summary>
        public async Task<APITResult<List<Role>>> GetRolesByUserAsync()
        {
            var url = string.Format("/Role/GetRolesByUser?AccessToken={0}", AppData.Main.UserToken.Token);
            var result = await new HttpProc().GetAsync(url);
            var response = JsonHelper.ParseFromJson<APITResult<List<Role>>>(result);
            if (response.Ret == (int)APIReturn.AccessTokenDenied)
                UserBL.GetInstance().SetAccessTokenDenied(null, null);

            // Only a success reply changes local data; on any other code the stored roles stay as
            // they were.
            if (response.Ret == (int)APIReturn.Success)
            {
                if (response.Data != null)
                {
                    long lastCompanyId = 0;
                    foreach (var item in response.Data)
                    {
                        // lastCompanyId skips a company only when it repeats the item just before
                        // it, so company ids [5, 5, 7, 5] lead to lookups for 5, 7 and then 5
                        // again.
                        if (lastCompanyId == item.CompanyID) continue;
                        var companyInfo = PBBL.GetInstance().GetCompanyLocal(item.CompanyID);
                        if (companyInfo == null)
                            await PBBL.GetInstance().GetCompanyAsync(item.CompanyID);
                        lastCompanyId = item.CompanyID;
                    }
                    this.SaveUserRoles(response.Data);
                }
            }

            return response;
        }

        /// <summary>
        /// 根据关键字获取身份
        /// <param name="companyID">机构编号</param>
        /// <param name="grpID">群组编号</param>
        /// <param name="grpType">群组类型</param>
        /// <param name="contactRoleTypeID">身份类型</param>
        /// <param name="strKeyWord">查询关键字</param>
        /// </summary>
        public async Task<APITResult<UserRole>> GetUserOrRolesByKeyWordAsync(long companyID, long grpID, ContactGroupType grpType, short contactRoleTypeID, string strKeyWord)
        {
            // string.Format writes grpType as its enum member name, and the keyword is placed into
            // the query as given.
            var url = string.Format("/Role/GetUserOrRolesByKeyWord?AccessToken={0}&companyID={1}&grpID={2}&grpType={3}&contactRoleTypeID={4}&strKeyWord={5}", AppData.Main.UserToken.Token, companyID, grpID, grpType, contactRoleTypeID, strKeyWord);
            var result = await new HttpProc().GetAsync(url);
            var response = JsonHelper.ParseFromJson<APITResult<UserRole>>(result);
            if (response.Ret == (int)APIReturn.AccessTokenDenied)
                UserBL.GetInstance().SetAccessTokenDenied(null, null);

            return response;
        }

        /// <summary>
        /// 根据学校编号,姓名,证件号查询学生列表
        /// </summary>
        public async Task<APITResult<List<Role>>> GetRoleListByIDCardAsync(long companyID, string roleName, string IDCard)
        {
            // Each of the three checks throws OperationException before any request is made, so a
            // rejected call never reaches the server.
            if (companyID <= 0) throw new OperationException("学校不可为空");
            if (string.IsNullOrEmpty(roleName)) throw new OperationException("学生姓名不可为空");
            if (string.IsNullOrEmpty(IDCard)) throw new OperationException("请输入有效证件号");
            var url = string.Format("/Role/GetRoleListByIDCard?AccessToken={0}&companyID={1}&roleName={2}&IDCard={3}", AppData.Main.UserToken.Token,companyID, roleName, IDCard);
            var result = await new HttpProc().GetAsync(url);
            var response = JsonHelper.ParseFromJson<APITResult<List<Role>>>(result);
            if (response.Ret == (int)APIReturn.AccessTokenDenied)
                UserBL.GetInstance().SetAccessTokenDenied(null, null);

            return response;
        }
        
        /// <summary>
        /// 根据学校编号和验证码查询学生列表
        /// </summary>
        public async Task<APITResult<List<Role>>> GetStudentListByRandomAsync(long companyID, string verifyCode, string roleName)
        {
            // Only the code and the name are checked here; companyID goes into the query whatever
            // its value.
            if (string.IsNullOrEmpty(verifyCode)) throw new OperationException("验证码不可为空");
            if (string.IsNullOrEmpty(roleName)) throw new OperationException("学生姓名不可为空");
            var url = string.Format("/Role/GetStudentListByRandom?AccessToken={0}&companyID={1}&verifyCode={2}&roleName={3}", AppData.Main.UserToken.Token, companyID, verifyCode, roleName);
            var result = await new HttpProc().GetAsync(url);
            var response = JsonHelper.ParseFromJson<APITResult<List<Role>>>(result);
            if (response.Ret == (int)APIReturn.AccessTokenDenied)
                UserBL.GetInstance().SetAccessTokenDenied(null, null);

            return response;
        }

        /// <summary>
        /// 根据身份编号获取用户列表
        /// </summary>
        /// <param name="roleID">身份ID</param>
        /// <returns>返回用户列表</returns>
        public async Task<APITResult<List<Role>>> GetUsersByRoleAsync(long roleID)
        {
            // The returned Role entries are handed back to the caller only; nothing is stored
            // locally.
            var url = string.Format("/Role/GetUsersByRole?AccessToken={0}&roleID={1}", AppData.Main.UserToken.Token, roleID);
            string result = await new HttpProc().GetAsync(url);
            string sJson = result;
            var response = JsonHelper.ParseFromJson<APITResult<List<Role>>>(sJson);
            if (response.Ret == (int)APIReturn.AccessTokenDenied)
                UserBL.GetInstance().SetAccessTokenDenied(null, null);

            return response;
        }
        
		/// <summary>
		/// 调用服务端和本地数据,获取用户身份列表
		/// </summary>
		/// <param name="userID"></param>
		/// <returns></returns>
		public async Task<APITResult<List<Role>>> GetAndSaveUserRolesTask(long userID)
		{
            // Delegates to GetRolesByUserAsync, which both fetches and saves; userID is not passed
            // on.
            var response = await this.GetRolesByUserAsync();
            return response;   
		}

        /// <summary>
        /// 本人关联公共身份
        /// <param name="roleList">身份列表</param>
        /// </summary>
        public async Task<APIResult> RelateCurRolesAsync(List<Role> roleList)
        {
            // A null or empty list throws before any request.
            if (roleList == null || roleList.Count <= 0) throw new OperationException("待关联身份不能为空");

            // The mobile number comes from the current user in AppData, while the token is passed
            // to PostAsync apart from the URL, unlike the GET calls above.
            var url = string.Format("/Role/RelateCurRoles?curMobileNo={0}", AppData.Main.CurrUser.MobileNo);
            var json = JsonHelper.GetJson<List<Role>>(roleList);
            var result = await new HttpProc().PostAsync(url, json, AppData.Main.UserToken.Token);
            var response = JsonHelper.ParseFromJson<APIResult>(result);
            if (response.Ret == (int)APIReturn.AccessTokenDenied)
                UserBL.GetInstance().SetAccessTokenDenied(null, null);

            //取出所有机构ID
            List<long> companyList = new List<long>();
            // This loop runs whatever Ret the server returned. Each distinct positive CompanyID is
            // followed once, in list order and awaited one by one; for example ids [3, 0, 3, 8]
            // follow company 3 and then company 8.
            foreach (Role r in roleList)
            {
                if (r.CompanyID <= 0)
                    continue;
                if (companyList.FindIndex(n => n == r.CompanyID) >= 0)
                    continue;
                await MPBL.GetInstance().FollowSingleCompanyMPsAsync(r.CompanyID);
                companyList.Add(r.CompanyID);
            }
            return response;
        }

        /// <summary>
        /// 本人关联错误身份
        /// <param name="roleList">身份列表</param>
        /// </summary>
        public async Task<APIResult> SetWrongRolesAsync(List<Role> roleList)
        {
            // Same request shape as RelateCurRolesAsync, sent to SetWrongRoles, without the
            // company follow-up.
            if (roleList == null || roleList.Count <= 0) throw new OperationException("错误身份不能为空");

            var url = string.Format("/Role/SetWrongRoles?curMobileNo={0}", AppData.Main.CurrUser.MobileNo);
            var json = JsonHelper.GetJson<List<Role>>(roleList);
            var result = await new HttpProc().PostAsync(url, json, AppData.Main.UserToken.Token);
            var response = JsonHelper.ParseFromJson<APIResult>(result);
            if (response.Ret == (int)APIReturn.AccessTokenDenied)
                UserBL.GetInstance().SetAccessTokenDenied(null, null);

            return response;
        }

        /// <summary>
        /// 关联用户身份
        /// </summary>
        public async Task<APIResult> RelateMinorRolesAsync(long companyID, short roleTypeID, long roleID, long userID, string relateTitle)
        {
            // Every argument goes in the query string and the body is empty; the local Role table
            // is not refreshed here, so it changes only on a later GetRolesByUserAsync.
            var url = string.Format("/Role/RelateMinorRoles?companyID={0}&roleTypeID={1}&roleID={2}&userID={3}&relateTitle={4}", companyID, roleTypeID, roleID, userID,relateTitle);
            var result = await new HttpProc().PostAsync(url, "", AppData.Main.UserToken.Token);
            var response = JsonHelper.ParseFromJson<APIResult>(result);
            if (response.Ret == (int)APIReturn.AccessTokenDenied)
                UserBL.GetInstance().SetAccessTokenDenied(null, null);

            return response;
        }
		
		/// <summary>
        /// 设置关联角色的关联身份
        /// </summary>
        public async Task<APIResult> SetRelateTitleAsync(long companyID, short roleTypeID, long roleID, long userID, string relateTitle)
        {
            // Same query-only request shape as RelateMinorRolesAsync, sent to SetRelateTitle; no
            // local data changes.
            var url = string.Format("/Role/SetRelateTitle?companyID={0}&roleTypeID={1}&roleID={2}&userID={3}&relateTitle={4}", companyID, roleTypeID, roleID, userID,relateTitle);
            var result = await new HttpProc().PostAsync(url, "", AppData.Main.UserToken.Token);
            var response = JsonHelper.ParseFromJson<APIResult>(result);
            if (response.Ret == (int)APIReturn.AccessTokenDenied)
                UserBL.GetInstance().SetAccessTokenDenied(null, null);

            return response;
        }

        /// <summary>
        /// 取消用户身份
        /// </summary>
        public async Task<APIResult> UnRelateRolesAsync(long companyID, short roleTypeID, long roleID, long userID)
        {
            // Same shape again without relateTitle; the stored roles are left as they are until
            // the next refresh.
            var url = string.Format("/Role/UnRelateRoles?companyID={0}&roleTypeID={1}&roleID={2}&userID={3}", companyID, roleTypeID, roleID, userID);
            var result = await new HttpProc().PostAsync(url, "", AppData.Main.UserToken.Token);
            var response = JsonHelper.ParseFromJson<APIResult>(result);
            if (response.Ret == (int)APIReturn.AccessTokenDenied)
                UserBL.GetInstance().SetAccessTokenDenied(null, null);

            return response;
        }

        /// <summary>
        /// 管理员移交管理权
        /// </summary>
        public async Task<APIResult> ChangeMasterRelateParentAsync(long companyID, long roleID, short roleTypeID, long newUserID)
        {
            // Only the ids go to the server, as query values with an empty body; local role data
            // is not updated here.
            var url = string.Format("/Role/ChangeMasterRelateParent?companyID={0}&roleID={1}&roleTypeID={2}&newUserID={3}", companyID, roleID, roleTypeID, newUserID);
            var result = await new HttpProc().PostAsync(url, "", AppData.Main.UserToken.Token);
            var response = JsonHelper.ParseFromJson<APIResult>(result);
            if (response.Ret == (int)APIReturn.AccessTokenDenied)
                UserBL.GetInstance().SetAccessTokenDenied(null, null);

            return response;
        }

        /// <summary>
        /// 修改身份信息
        /// </summary>
        public async Task<APIResult> SetRoleInfoAsync(Role contactRole, long companyID, long groupID, ContactGroupType groupType, long currRoleID)
        {
            var url = string.Format("/Role/SetRoleInfo?curMobileNo={0}&companyID={1}&groupID={2}&groupType={3}&currRoleID={4}", AppData.Main.CurrUser.MobileNo, companyID, groupID, groupType, currRoleID);
            // contactRole goes in the JSON body while the ids and group type go in the query; its
            // RoleTypeID and RoleID are read again after the post to refresh the local contact
            // through ContactBL, which happens whatever Ret came back.
            var json = JsonHelper.GetJson<Role>(contactRole);
            var result = await new HttpProc().PostAsync(url, json, AppData.Main.UserToken.Token);
            var response = JsonHelper.ParseFromJson<APIResult>(result);
            if (response.Ret == (int)APIReturn.AccessTokenDenied)
                UserBL.GetInstance().SetAccessTokenDenied(null, null);

            // 刷新联系人本地
            await ContactBL.GetInstance().GetContactAsync(companyID, contactRole.RoleTypeID, contactRole.RoleID);

            return response;
        }


        /// <summary>
        /// 关联直系亲属通过手机号
        /// </summary>
        /// <param name="relateTitle">关联关系</param>
        /// <param name="companyID">机构编号</param>
        /// <param name="roleID">身份编号</param>
        public async Task<APITResult<string>> RelateMinorRoleByMobileNoAsync(long companyID,long roleID,string mobileNo,string relateTitle)
        {
            // The reply is parsed with a string payload in Data rather than as a bare result.
            var url = string.Format("/Role/RelateMinorRoleByMobileNo?companyID={0}&roleID={1}&mobileNo={2}&relateTitle={3}", companyID, roleID, mobileNo, relateTitle);
            var result = await new HttpProc().PostAsync(url, "", AppData.Main.UserToken.Token);
            var response = JsonHelper.ParseFromJson<APITResult<string>>(result);
            if (response.Ret == (int)APIReturn.AccessTokenDenied)
                UserBL.GetInstance().SetAccessTokenDenied(null, null);

            return response;
        }

        /// <summary>
        /// 设置群发短信接收状态
        /// </summary>
        public async Task<APIResult> SetSmsReceiveStatusAsync(long userID,bool isSmsReceive,string receiveSmsNo="")
        {
            // string.Format writes isSmsReceive as True or False, and the default empty
            // receiveSmsNo is sent as an empty value.
            var url = string.Format("/Role/SetSmsReceiveStatus?userID={0}&isSmsReceive={1}&receiveSmsNo={2}", userID, isSmsReceive, receiveSmsNo);
            var result = await new HttpProc().PostAsync(url, "", AppData.Main.UserToken.Token);
            var response = JsonHelper.ParseFromJson<APIResult>(result);
            if (response.Ret == (int)APIReturn.AccessTokenDenied)
                UserBL.GetInstance().SetAccessTokenDenied(null, null);

            return response;
        } 
		#endregion
        
		#endregion  
	}
}
