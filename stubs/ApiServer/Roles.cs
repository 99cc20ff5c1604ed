// Stand-in for the SELVADEX backend: roles and family, companies and unions. The roles a school keeps for people who
// may not use the app yet (students, with the parent's number the school registered and their ID card), a user's
// relation to them (a Member: the student's parent, one of them the master), the class's random code that relating
// by code asks for, and the unions of companies: who belongs, who is invited and waits, kept in the store; a change
// the other side must see goes into its push-confirm list.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace SELVADEX.ApiServer
{
    /// <summary>
    /// A role the school keeps (a student: RoleTypeID 12), which users relate to: by the parent's number registered
    /// for it (MobileNos, also the numbers a parent added), by its class's random code or by its ID card.
    /// </summary>
    public class SchoolRole
    {
        public long RoleID { get; set; }
        public long CompanyID { get; set; }
        public long GroupID { get; set; }
        public short RoleTypeID { get; set; }
        public string RoleTypeName { get; set; }
        public string RoleName { get; set; }
        public string IDCard { get; set; }
        public List<string> MobileNos { get; set; } = new List<string>();
        /// <summary>The users who said it is not theirs: it is offered to them no more.</summary>
        public List<long> WrongUserIDs { get; set; } = new List<long>();
    }

    public partial class Member
    {
        public const short Student = 12;

        /// <summary>A user's relation to a student's role (its parent), as the BL's ContactParent names it.</summary>
        public long ParentID { get; set; }

        /// <summary>The company's admin: a master role that is no student's (a student's master is its master parent).</summary>
        public bool IsAdmin
        {
            get { return IsRoleMaster && RoleTypeID != Student; }
        }
    }

    /// <summary>
    /// A union's member companies (the first its master, which made it) and the companies invited that have not agreed yet.
    /// </summary>
    public partial class Company
    {
        public List<long> UnionCompanyIDs { get; set; } = new List<long>();
        public List<long> WaitingCompanyIDs { get; set; } = new List<long>();
    }

    public partial class Account
    {
        public bool IsSmsReceive { get; set; } = true;
        public string ReceiveSmsNo { get; set; }
    }

    public partial class Store
    {
        public List<SchoolRole> SchoolRoles { get; set; } = new List<SchoolRole>();

        public Company CompanyByID(long companyID)
        {
            return Companies.FirstOrDefault(n => n.CompanyID == companyID);
        }

        public bool IsAdmin(Account acc, long companyID)
        {
            lock (locker)
            {
                return Members.Any(n => n.CompanyID == companyID && n.UserID == acc.User.UserID && n.IsAdmin);
            }
        }

        private void PushTo(IEnumerable<long> userIDs, string cmd, object msg)
        {
            foreach (var to in userIDs.Distinct().Select(ByUserID).Where(n => n != null))
                Push(to, cmd, msg);
        }

        private List<long> UsersOf(long companyID)
        {
            return Members.Where(n => n.CompanyID == companyID && n.UserID > 0).Select(n => n.UserID).Distinct().ToList();
        }

        /// <summary>The roles registered with the user's number that he has not related to nor said are not his.</summary>
        public List<SchoolRole> UnRelatedRoles(Account acc)
        {
            lock (locker)
            {
                long me = acc.User.UserID;
                return SchoolRoles.Where(r => r.MobileNos.Contains(acc.User.MobileNo) && !r.WrongUserIDs.Contains(me)
                    && !Members.Any(m => m.RoleID == r.RoleID && m.UserID == me)).ToList();
            }
        }

        /// <summary>The students of the company whose name is roleName, found by their class's code or by their ID card.</summary>
        public List<SchoolRole> FindStudents(long companyID, string roleName, string randomCode, string idCard)
        {
            lock (locker)
            {
                return SchoolRoles.Where(r => r.CompanyID == companyID && r.RoleName == roleName && (idCard != null ? r.IDCard == idCard
                    : ContactGroups.Any(g => g.GroupID == r.GroupID && !string.IsNullOrEmpty(g.RandomCode) && g.RandomCode == randomCode))).ToList();
            }
        }

        /// <summary>
        /// Relates the user to the school's role with the title; its first relation is its master. The role's other
        /// users see the new parent, the user his new role. False: no such role.
        /// </summary>
        public bool Relate(long userID, long roleID, string relateTitle)
        {
            lock (locker)
            {
                var role = SchoolRoles.FirstOrDefault(n => n.RoleID == roleID);
                if (role == null)
                    return false;
                var others = Members.Where(n => n.RoleID == roleID).ToList();
                if (others.Any(n => n.UserID == userID))
                    return true;
                Members.Add(new Member
                {
                    RoleID = roleID, CompanyID = role.CompanyID, UserID = userID, RoleTypeID = role.RoleTypeID, RoleTypeName = role.RoleTypeName,
                    RoleName = role.RoleName, RoleTitle = relateTitle ?? "", IsRoleMaster = !others.Any(), GroupIDs = new List<long> { role.GroupID },
                    ParentID = NewContactsID(),
                });
                PushTo(others.Select(n => n.UserID), "GetContactAndParent", new { CID = role.CompanyID, RTypeID = role.RoleTypeID, RID = roleID, CUID = userID });
                PushTo(new[] { userID }, "GetRolesAndContactByUser", new { CID = role.CompanyID });
                return true;
            }
        }

        public void SetWrongRoles(Account acc, IEnumerable<long> roleIDs)
        {
            lock (locker)
            {
                foreach (var role in SchoolRoles.Where(n => roleIDs.Contains(n.RoleID) && !n.WrongUserIDs.Contains(acc.User.UserID)))
                    role.WrongUserIDs.Add(acc.User.UserID);
            }
        }

        /// <summary>acc's relation to the role, if he is its master parent.</summary>
        public Member MasterOf(Account acc, long roleID)
        {
            lock (locker)
            {
                return Members.FirstOrDefault(n => n.RoleID == roleID && n.UserID == acc.User.UserID && n.IsRoleMaster);
            }
        }

        /// <summary>
        /// The master parent relates the user with the mobile number to the student; a number no user has is kept on the
        /// role, so its owner finds the student to relate once he uses the app: the text to invite him by, else "".
        /// </summary>
        public ApiErr RelateByMobileNo(Account acc, long roleID, string mobileNo, string relateTitle, out string invite)
        {
            invite = "";
            lock (locker)
            {
                var role = SchoolRoles.FirstOrDefault(n => n.RoleID == roleID);
                if (role == null || MasterOf(acc, roleID) == null)
                    return ApiErr.NotYours;
                if (mobileNo == acc.User.MobileNo)
                    return ApiErr.CannotAddSelf;
                var other = ByMobileNo(mobileNo);
                if (other != null && Members.Any(n => n.RoleID == roleID && n.UserID == other.User.UserID))
                    return ApiErr.AlreadyRelated;
                if (other != null)
                    Relate(other.User.UserID, roleID, relateTitle);
                else
                {
                    if (!role.MobileNos.Contains(mobileNo))
                        role.MobileNos.Add(mobileNo);
                    invite = string.Format("{0}邀请您作为{1}的{2}加入SELVADEX，下载后用本手机号注册即可关联。", acc.User.UserName, role.RoleName, relateTitle);
                }
                return ApiErr.None;
            }
        }

        /// <summary>The master parent makes another parent the master.</summary>
        public bool ChangeMaster(Account acc, long roleID, long newUserID)
        {
            lock (locker)
            {
                var mine = MasterOf(acc, roleID);
                var theirs = Members.FirstOrDefault(n => n.RoleID == roleID && n.UserID == newUserID);
                if (mine == null || theirs == null)
                    return false;
                mine.IsRoleMaster = false;
                theirs.IsRoleMaster = true;
                PushTo(new[] { newUserID }, "GetRolesByUser", new { CID = mine.CompanyID, RTypeID = mine.RoleTypeID, RID = roleID });
                return true;
            }
        }

        /// <summary>A parent's title (妈妈, 爸爸), set by himself or by the master parent.</summary>
        public bool SetRelateTitle(Account acc, long roleID, long userID, string relateTitle)
        {
            lock (locker)
            {
                var m = Members.FirstOrDefault(n => n.RoleID == roleID && n.UserID == userID);
                if (m == null || (userID != acc.User.UserID && MasterOf(acc, roleID) == null))
                    return false;
                m.RoleTitle = relateTitle;
                if (userID != acc.User.UserID)
                    PushTo(new[] { userID }, "GetRolesByUser", new { CID = m.CompanyID, RTypeID = m.RoleTypeID, RID = roleID });
                return true;
            }
        }

        /// <summary>
        /// Ends the user's role: his own, one of the student's parents by its master, or a member by the company's admin.
        /// </summary>
        public bool UnRelate(Account acc, long companyID, long roleID, long userID)
        {
            lock (locker)
            {
                var m = Members.FirstOrDefault(n => n.CompanyID == companyID && n.RoleID == roleID && n.UserID == userID);
                if (m == null || (userID != acc.User.UserID && MasterOf(acc, roleID) == null && !IsAdmin(acc, companyID)))
                    return false;
                Members.Remove(m);
                var left = Members.Where(n => n.RoleID == roleID).ToList();
                if (m.IsRoleMaster && left.Any())
                    left[0].IsRoleMaster = true;
                PushTo(new[] { userID }.Where(n => n != acc.User.UserID), "GetRolesByUser", new { CID = companyID, RTypeID = m.RoleTypeID, RID = roleID });
                return true;
            }
        }

        /// <summary>The company's admin renames a member's role; one that no user of the app holds gets the number too.</summary>
        public bool SetRoleInfo(Account acc, long companyID, long roleID, string roleName, string mobileNo)
        {
            lock (locker)
            {
                var members = Members.Where(n => n.CompanyID == companyID && n.RoleID == roleID).ToList();
                if (!IsAdmin(acc, companyID) || !members.Any())
                    return false;
                foreach (var m in members)
                {
                    m.RoleName = roleName;
                    if (ByUserID(m.UserID) == null && !string.IsNullOrEmpty(mobileNo))
                        m.MobileNo = mobileNo;
                }
                PushTo(members.Select(n => n.UserID), "GetRolesByUser", new { CID = companyID, RID = roleID });
                return true;
            }
        }

        /// <summary>The admin renames the company or sets its picture; its members reload it.</summary>
        public bool SetCompany(Account acc, long companyID, Action<Company> set)
        {
            lock (locker)
            {
                var company = CompanyByID(companyID);
                if (company == null || !IsAdmin(acc, companyID))
                    return false;
                set(company);
                PushTo(UsersOf(companyID), "GetCompany", new { CID = companyID });
                return true;
            }
        }

        /// <summary>
        /// The staff of the company (no students' parents) become members of the union, its master company's admins its admins.
        /// </summary>
        private void AddUnionMembers(Company union, long companyID)
        {
            var master = union.UnionCompanyIDs[0];
            var group = ContactGroups.First(n => n.CompanyID == union.CompanyID && n.GroupType == 1);
            foreach (var staff in Members.Where(n => n.CompanyID == companyID && n.RoleTypeID != Member.Student).GroupBy(n => n.UserID).Select(n => n.First()).ToList())
            {
                if (Members.Any(n => n.CompanyID == union.CompanyID && n.UserID == staff.UserID))
                    continue;
                Members.Add(new Member
                {
                    RoleID = NewContactsID(), CompanyID = union.CompanyID, UserID = staff.UserID, RoleTypeID = staff.RoleTypeID, RoleTypeName = staff.RoleTypeName,
                    RoleName = staff.RoleName, RoleTitle = CompanyByID(companyID).CompanySName, IsRoleMaster = companyID == master && staff.IsAdmin,
                    GroupIDs = new List<long> { group.GroupID },
                });
            }
        }

        /// <summary>
        /// acc, admin of currCompanyID, makes a union of it (companyID 0, with the name) or, as the union's admin, invites
        /// more companies to the union; the invited companies' admins are asked to agree.
        /// </summary>
        public ApiErr AddUnion(Account acc, long currCompanyID, List<long> addCompanyIDs, string companyName, long companyID, out Company union)
        {
            lock (locker)
            {
                union = CompanyByID(companyID);
                var curr = CompanyByID(currCompanyID);
                if (curr == null || !IsAdmin(acc, currCompanyID) || (companyID > 0 && (union == null || !IsAdmin(acc, companyID))))
                    return ApiErr.NotYours;
                if (companyID <= 0 && string.IsNullOrEmpty(companyName))
                    return ApiErr.EmptyValue;
                if (union == null)
                {
                    long id = Companies.Max(n => n.CompanyID) + 1;
                    union = new Company
                    {
                        CompanyID = id, CompanyName = companyName, CompanySName = companyName, HeadPic = "", CompanyType = 99, CompanyNo = id * 100 + 1,
                        IsUnionCompany = true, RegionName = curr.RegionName, UnionCompanyIDs = new List<long> { currCompanyID },
                    };
                    Companies.Add(union);
                    ContactGroups.Add(new ContactGroup
                    {
                        CompanyID = id, GroupType = 1, GroupID = NewContactsID(), GroupName = "联谊会成员", GrpTypeName = "全体", OrderNo = 1,
                        GroupNo = id * 100 + 1, IsAllowSendInfo = true,
                    });
                    AddUnionMembers(union, currCompanyID);
                }
                var joined = union.UnionCompanyIDs.Concat(union.WaitingCompanyIDs).ToList();
                foreach (var add in addCompanyIDs.Distinct().Where(n => CompanyByID(n) != null && !joined.Contains(n)))
                {
                    union.WaitingCompanyIDs.Add(add);
                    PushTo(Members.Where(n => n.CompanyID == add && n.IsAdmin).Select(n => n.UserID), "GetCompanyForUnion", new { CID = union.CompanyID });
                }
                return ApiErr.None;
            }
        }

        /// <summary>The unions that invited a company acc is the admin of.</summary>
        public List<Company> UnionsWaitingFor(Account acc)
        {
            lock (locker)
            {
                return Companies.Where(u => u.WaitingCompanyIDs.Any(c => IsAdmin(acc, c))).ToList();
            }
        }

        /// <summary>acc, admin of the invited company, agrees: its staff join the union, whose members reload its contacts.</summary>
        public Company ConfirmUnion(Account acc, long companyID, long currCompanyID)
        {
            lock (locker)
            {
                var union = CompanyByID(companyID);
                if (union == null || !union.WaitingCompanyIDs.Contains(currCompanyID) || !IsAdmin(acc, currCompanyID))
                    return null;
                var before = UsersOf(companyID);
                union.WaitingCompanyIDs.Remove(currCompanyID);
                union.UnionCompanyIDs.Add(currCompanyID);
                AddUnionMembers(union, currCompanyID);
                PushTo(before, "GetContactList", new { CID = companyID });
                PushTo(UsersOf(companyID).Except(before), "GetRolesAndContactByUser", new { CID = companyID });
                return union;
            }
        }

        /// <summary>
        /// A company leaves the union (its admin, or the union's admin, asks): those of its staff no other member company
        /// holds leave too; the master company leaving ends the union, which keeps no members, groups or invitations.
        /// </summary>
        public Company LeaveUnion(Account acc, long companyID, long delCompanyID)
        {
            lock (locker)
            {
                var union = CompanyByID(companyID);
                if (union == null || !union.UnionCompanyIDs.Contains(delCompanyID) || (!IsAdmin(acc, companyID) && !IsAdmin(acc, delCompanyID)))
                    return null;
                var before = UsersOf(companyID);
                if (union.UnionCompanyIDs[0] == delCompanyID)
                    union.UnionCompanyIDs.Clear();
                union.UnionCompanyIDs.Remove(delCompanyID);
                var staff = Members.Where(n => union.UnionCompanyIDs.Contains(n.CompanyID) && n.RoleTypeID != Member.Student).Select(n => n.UserID).ToList();
                Members.RemoveAll(n => n.CompanyID == companyID && !staff.Contains(n.UserID));
                if (!union.UnionCompanyIDs.Any())
                {
                    union.WaitingCompanyIDs.Clear();
                    ContactGroups.RemoveAll(n => n.CompanyID == companyID);
                }
                var left = UsersOf(companyID);
                PushTo(before.Except(left), "GetRolesByUser", new { CID = companyID });
                PushTo(left, "GetContactList", new { CID = companyID });
                return union;
            }
        }
    }

    public static partial class Endpoints
    {
        private static void MapRoles(WebApplication app, Store store)
        {
            app.Map("/Role/GetUnRelateRoles", Authed(store, (req, acc) => Ok(store.UnRelatedRoles(acc).Select(n => SchoolRoleOf(store, n)).ToList())));
            app.Map("/Role/GetStudentListByRandom", Authed(store, (req, acc) =>
                Ok(store.FindStudents(QLong(req, "companyID"), Q(req, "roleName"), Q(req, "verifyCode"), null).Select(n => SchoolRoleOf(store, n)).ToList())));
            app.Map("/Role/GetRoleListByIDCard", Authed(store, (req, acc) =>
                Ok(store.FindStudents(QLong(req, "companyID"), Q(req, "roleName"), null, Q(req, "IDCard")).Select(n => SchoolRoleOf(store, n)).ToList())));
            app.Map("/Role/GetUsersByRole", Authed(store, (req, acc) =>
                Ok(store.Members.Where(n => n.RoleID == QLong(req, "roleID")).ToList().Select(n => RoleOf(store, n)).ToList())));
            app.Map("/Role/RelateCurRoles", Authed(store, (req, acc) =>
                (Body<List<RoleBody>>(req) ?? new List<RoleBody>()).All(n => store.Relate(acc.User.UserID, n.RoleID, n.RelateTitle)) ? Ok() : Fail(ApiErr.UnknownRole, "身份不存在")));
            app.Map("/Role/SetWrongRoles", Authed(store, (req, acc) =>
            {
                store.SetWrongRoles(acc, (Body<List<RoleBody>>(req) ?? new List<RoleBody>()).Select(n => n.RoleID).ToList());
                return Ok();
            }));
            app.Map("/Role/RelateMinorRoles", Authed(store, (req, acc) =>
            {
                if (store.MasterOf(acc, QLong(req, "roleID")) == null)
                    return Fail(ApiErr.NotYours, "主监护人才能添加家属");
                if (store.ByUserID(QLong(req, "userID")) == null)
                    return Fail(ApiErr.UnknownUser, "用户不存在");
                return store.Relate(QLong(req, "userID"), QLong(req, "roleID"), Q(req, "relateTitle")) ? Ok() : Fail(ApiErr.UnknownRole, "身份不存在");
            }));
            app.Map("/Role/RelateMinorRoleByMobileNo", Authed(store, (req, acc) =>
            {
                string invite;
                switch (store.RelateByMobileNo(acc, QLong(req, "roleID"), Q(req, "mobileNo"), Q(req, "relateTitle"), out invite))
                {
                    case ApiErr.NotYours: return Fail(ApiErr.NotYours, "主监护人才能添加家属");
                    case ApiErr.CannotAddSelf: return Fail(ApiErr.CannotAddSelf, "不能添加自己为家属");
                    case ApiErr.AlreadyRelated: return Fail(ApiErr.AlreadyRelated, "该手机号的用户已是家属");
                }
                return Ok(invite);
            }));
            app.Map("/Role/ChangeMasterRelateParent", Authed(store, (req, acc) =>
                store.ChangeMaster(acc, QLong(req, "roleID"), QLong(req, "newUserID")) ? Ok() : Fail(ApiErr.NotYours, "主监护人才能移交")));
            app.Map("/Role/SetRelateTitle", Authed(store, (req, acc) =>
                store.SetRelateTitle(acc, QLong(req, "roleID"), QLong(req, "userID"), Q(req, "relateTitle")) ? Ok() : Fail(ApiErr.NotYours, "无权修改该家属关系")));
            app.Map("/Role/SetRoleInfo", Authed(store, (req, acc) =>
            {
                var role = Body<RoleBody>(req) ?? new RoleBody();
                return store.SetRoleInfo(acc, QLong(req, "companyID"), role.RoleID, role.RoleName, role.MobileNo) ? Ok() : Fail(ApiErr.NotYours, "您没有权限管理该组下的人员");
            }));
            app.Map("/Role/SetSmsReceiveStatus", Authed(store, (req, acc) =>
            {
                if (QLong(req, "userID") != acc.User.UserID)
                    return Fail(ApiErr.NotYours, "只能设置自己的短信接收");
                acc.IsSmsReceive = string.Equals(Q(req, "isSmsReceive"), "true", StringComparison.OrdinalIgnoreCase);
                acc.ReceiveSmsNo = Q(req, "receiveSmsNo");
                return Ok();
            }));
            app.Map("/Role/UnRelateRoles", Authed(store, (req, acc) =>
                store.UnRelate(acc, QLong(req, "companyID"), QLong(req, "roleID"), QLong(req, "userID")) ? Ok() : Fail(ApiErr.NotYours, "无权解除该身份")));
            app.Map("/Contact/GetContactParentList", Authed(store, (req, acc) => Ok(ParentsOf(store, QLong(req, "companyID"), QLong(req, "roleID"), 0))));
            app.Map("/Contact/GetContactParent", Authed(store, (req, acc) => Ok(ParentsOf(store, QLong(req, "companyID"), QLong(req, "roleID"), QLong(req, "userID")).FirstOrDefault())));
            MapCompanies(app, store);
        }

        private static void MapCompanies(WebApplication app, Store store)
        {
            app.Map("/PB/GetCompanyByCardNo", Authed(store, (req, acc) =>
            {
                var company = store.Companies.FirstOrDefault(n => n.CompanyNo.ToString() == Q(req, "companyNo"));
                return company == null ? Fail(ApiErr.UnknownCompany, "机构不存在") : Ok(CompanyOf(store, company));
            }));
            // The role types of the company's members and roles; a company that is no more (a union ended) has none.
            app.Map("/PB/GetCompanyRoleType", Authed(store, (req, acc) =>
            {
                var company = store.CompanyByID(QLong(req, "companyID")) ?? new Company();
                return Ok(store.MembersOf(company.CompanyID).Select(n => new { n.RoleTypeID, n.RoleTypeName })
                    .Concat(store.SchoolRoles.Where(n => n.CompanyID == company.CompanyID).Select(n => new { n.RoleTypeID, n.RoleTypeName })).Distinct()
                    .Select(n => new { n.RoleTypeID, n.RoleTypeName, company.CompanyID, company.CompanyType }).ToList());
            }));
            app.Map("/PB/SetCompanyName", Authed(store, (req, acc) =>
                store.SetCompany(acc, QLong(req, "companyID"), n => n.CompanyName = n.CompanySName = Q(req, "companyName")) ? Ok() : Fail(ApiErr.NotYours, "您不是该机构的管理员")));
            app.Map("/PB/SetCompanyHeadPic", Authed(store, (req, acc) =>
                store.SetCompany(acc, QLong(req, "companyID"), n => n.HeadPic = Q(req, "headPic")) ? Ok() : Fail(ApiErr.NotYours, "您不是该机构的管理员")));
            app.Map("/PB/QueryCompanyListByKeyWord", Authed(store, (req, acc) =>
                Ok(CompaniesOf(store, n => !n.IsUnionCompany && (n.CompanyName.Contains(Q(req, "keyWord")) || n.CompanyNo.ToString() == Q(req, "keyWord"))))));
            app.Map("/PB/QuerySchoolListByKeyWord", Authed(store, (req, acc) =>
                Ok(CompaniesOf(store, n => n.CompanyType == 11 && n.CompanyName.Contains(Q(req, "keyWord"))))));
            app.Map("/PB/GetUnionCompanyList", Authed(store, (req, acc) => Ok(CompaniesOf(store, n => n.UnionCompanyIDs.Contains(QLong(req, "companyID"))))));
            app.Map("/PB/GetWaitForCompanyUnionList", Authed(store, (req, acc) => Ok(store.UnionsWaitingFor(acc).Select(n => CompanyOf(store, n)).ToList())));
            app.Map("/PB/AddUnionCompany", Authed(store, (req, acc) =>
            {
                Company union;
                switch (store.AddUnion(acc, QLong(req, "currCompanyID"), JsonConvert.DeserializeObject<List<long>>(Q(req, "addCompanyIDs")) ?? new List<long>(),
                    Q(req, "companyName"), QLong(req, "companyID"), out union))
                {
                    case ApiErr.NotYours: return Fail(ApiErr.NotYours, "您不是该机构的管理员");
                    case ApiErr.EmptyValue: return Fail(ApiErr.EmptyValue, "请输入机构名");
                }
                return Ok(CompanyOf(store, union));
            }));
            app.Map("/PB/ConfirmUnionCompany", Authed(store, (req, acc) =>
            {
                var union = store.ConfirmUnion(acc, QLong(req, "companyID"), QLong(req, "currCompanyID"));
                return union == null ? Fail(ApiErr.UnknownRequest, "邀请不存在或已处理") : Ok(CompanyOf(store, union));
            }));
            app.Map("/PB/DeleteUnionCompany", Authed(store, (req, acc) =>
            {
                var union = store.LeaveUnion(acc, QLong(req, "companyID"), QLong(req, "delCompanyID"));
                return union == null ? Fail(ApiErr.NotYours, "无权让该机构退出联谊机构") : Ok(CompanyOf(store, union));
            }));
        }

        private class RoleBody
        {
            public long RoleID { get; set; }
            public string RoleName { get; set; }
            public string RelateTitle { get; set; }
            public string MobileNo { get; set; }
        }

        /// <summary>
        /// The company as the BL's Company: its admin; a union with its member companies (the first its master), then
        /// those invited, each marked as the union's.
        /// </summary>
        private static object CompanyOf(Store store, Company c)
        {
            var admin = store.MembersOf(c.CompanyID).FirstOrDefault(n => n.IsAdmin);
            return new
            {
                c.CompanyID, c.CompanyName, c.CompanySName, c.HeadPic, c.CompanyType, c.CompanyNo, c.IsUnionCompany, c.RegionName,
                AdminUserID = admin?.UserID ?? 0, AdminStaffID = admin?.RoleID ?? 0,
                UnionCompanyList = !c.IsUnionCompany ? null : c.UnionCompanyIDs.Concat(c.WaitingCompanyIDs).Select(store.CompanyByID).Where(n => n != null).Select((n, i) => new
                {
                    n.CompanyID, n.CompanyName, n.CompanySName, n.HeadPic, n.CompanyType, n.CompanyNo, n.RegionName, IsUnionCompany = true, IsMaster = i == 0,
                }).ToList(),
            };
        }

        private static List<object> CompaniesOf(Store store, Func<Company, bool> match)
        {
            return store.Companies.Where(match).ToList().Select(n => CompanyOf(store, n)).ToList();
        }

        private static object SchoolRoleOf(Store store, SchoolRole r)
        {
            var company = store.CompanyByID(r.CompanyID);
            return new
            {
                r.RoleID, r.CompanyID, company?.CompanyType, r.RoleTypeID, r.GroupID, company?.CompanySName, CompanyHeadPic = company?.HeadPic,
                r.RoleTypeName, r.RoleName, RelateTitle = "",
            };
        }

        /// <summary>The parents of the student's role (of one user, userID > 0) as the BL's ContactParent.</summary>
        private static List<object> ParentsOf(Store store, long companyID, long roleID, long userID)
        {
            return store.MembersOf(companyID).Where(n => n.RoleID == roleID && n.RoleTypeID == Member.Student && (userID <= 0 || n.UserID == userID)).Select(m =>
            {
                var user = store.ByUserID(m.UserID)?.User;
                return (object)new
                {
                    m.ParentID, m.CompanyID, m.RoleID, m.UserID, m.IsRoleMaster, RelateTitle = m.RoleTitle, m.RoleName, user?.MobileNo, user?.UserName, user?.HeadPic, AppStatus = 1,
                };
            }).ToList();
        }
    }
}
