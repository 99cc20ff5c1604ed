// Stand-in for the SELVADEX backend: a school's groups beyond its contacts (Contacts.cs keeps the groups and members):
// creating, altering and deleting them, their members and admins, the group number and random code, joining one.
// Only the school's admin (IsRoleMaster) creates groups; a group is altered by him or by one of its admins.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace SELVADEX.ApiServer
{
    public partial class ContactGroup
    {
        public bool IsAllowJoin { get; set; }
        public List<long> AdminRoleIDs { get; set; } = new List<long>();
        /// <summary>The group's random code (a class's: the code that parents relate to its students by).</summary>
        public string RandomCode { get; set; }
    }

    /// <summary>
    /// A school's kind of group (部门, ...), which a group is filed under.
    /// </summary>
    public class StaffGrpType
    {
        public long StaffGroupTypeID { get; set; }
        public long CompanyID { get; set; }
        public string StaffGroupTypeName { get; set; }
        public short OrderNo { get; set; }
    }

    /// <summary>
    /// A role as the app sends it (Role): one to add or to join with.
    /// </summary>
    public class GivenRole
    {
        public long RoleID { get; set; }
        public short RoleTypeID { get; set; }
        public string RoleName { get; set; }
        public string RelateTitle { get; set; }
        public string MobileNo { get; set; }
        /// <summary>The position one new to the school asks to join a group with.</summary>
        public string Position { get; set; }
    }

    /// <summary>
    /// What a group's members are changed with (the app's GrpMember: the roles in ContactRoles), or the one role given.
    /// </summary>
    public class GroupMembers : GivenRole
    {
        public long GroupID { get; set; }
        public List<GivenRole> ContactRoles { get; set; } = new List<GivenRole>();
    }

    public partial class Store
    {
        public List<StaffGrpType> StaffGrpTypes { get; set; } = new List<StaffGrpType>();

        public Member RoleIn(Account acc, long companyID)
        {
            lock (locker)
            {
                return Members.FirstOrDefault(n => n.CompanyID == companyID && n.UserID == acc.User.UserID);
            }
        }

        public ContactGroup Group(long groupID)
        {
            lock (locker)
            {
                return ContactGroups.FirstOrDefault(n => n.GroupID == groupID);
            }
        }

        /// <summary>
        /// The group, when acc may alter it: the school's admin or one of the group's admins.
        /// </summary>
        public ContactGroup AdminsGroup(Account acc, long groupID)
        {
            var g = Group(groupID);
            var role = g == null ? null : RoleIn(acc, g.CompanyID);
            return role != null && (role.IsRoleMaster || g.AdminRoleIDs.Contains(role.RoleID)) ? g : null;
        }

        /// <summary>
        /// A new group of the school that acc administers, acc its first admin.
        /// </summary>
        public ApiErr AddGroup(Account acc, long companyID, int groupType, string name, long grpTypeID, bool isAllowJoin, out ContactGroup group)
        {
            group = null;
            lock (locker)
            {
                var role = RoleIn(acc, companyID);
                if (role == null || !role.IsRoleMaster)
                    return ApiErr.NotGroupAdmin;
                if (string.IsNullOrEmpty(name))
                    return ApiErr.EmptyValue;
                var type = StaffGrpTypes.FirstOrDefault(n => n.StaffGroupTypeID == grpTypeID);
                group = new ContactGroup
                {
                    CompanyID = companyID, GroupType = groupType, ContactRoleTypeID = role.RoleTypeID, GroupID = ContactGroups.Max(n => n.GroupID) + 1,
                    GroupName = name, GrpTypeID = grpTypeID, GrpTypeName = type?.StaffGroupTypeName, GrpTypeOrderNo = type?.OrderNo ?? 99,
                    OrderNo = (short)(ContactGroups.Count + 1), GroupNo = ContactGroups.Where(n => n.CompanyID == companyID).Max(n => n.GroupNo) + 1, IsAllowSendInfo = true, IsAllowJoin = isAllowJoin,
                };
                group.AdminRoleIDs.Add(role.RoleID);
                ContactGroups.Add(group);
                return ApiErr.None;
            }
        }

        public void DeleteGroup(ContactGroup g)
        {
            lock (locker)
            {
                ContactGroups.Remove(g);
                Members.ForEach(n => n.GroupIDs.Remove(g.GroupID));
                UserRequests.RemoveAll(n => n.GroupID == g.GroupID);
            }
        }

        /// <summary>
        /// Puts the member into the group; he is told through his push-confirm list.
        /// </summary>
        public void AddToGroup(ContactGroup g, Member m)
        {
            lock (locker)
            {
                if (!m.GroupIDs.Contains(g.GroupID))
                    m.GroupIDs.Add(g.GroupID);
                var user = ByUserID(m.UserID);
                if (user != null)
                    Push(user, "GetContactGroupAndContact", new { CID = g.CompanyID, GrpType = g.GroupType, GrpID = g.GroupID });
            }
        }

        /// <summary>
        /// The member of the group's school who is the user (or the person with no account) with that mobile number,
        /// made one (in the whole staff) if he is none yet.
        /// </summary>
        public Member NewMember(ContactGroup g, GivenRole given)
        {
            lock (locker)
            {
                var user = ByMobileNo(given.MobileNo);
                var m = user != null ? RoleIn(user, g.CompanyID) : Members.FirstOrDefault(n => n.CompanyID == g.CompanyID && n.UserID == 0 && !string.IsNullOrEmpty(n.MobileNo) && n.MobileNo == given.MobileNo);
                if (m == null)
                {
                    var roleTypeID = given.RoleTypeID > 0 ? given.RoleTypeID : g.ContactRoleTypeID;
                    Members.Add(m = new Member
                    {
                        RoleID = NewContactsID(), CompanyID = g.CompanyID, UserID = user?.User.UserID ?? 0, RoleTypeID = roleTypeID, RoleTypeName = RoleTypeNameOf(roleTypeID),
                        RoleName = given.RoleName, RoleTitle = given.RelateTitle, GroupIDs = ContactGroups.Where(n => n.CompanyID == g.CompanyID && n.GroupType == 1).Select(n => n.GroupID).ToList(),
                        MobileNo = user == null ? given.MobileNo : null,
                    });
                }
                return m;
            }
        }

        /// <summary>
        /// The name of the role type, as the seed's members and school roles carry it.
        /// </summary>
        public string RoleTypeNameOf(short roleTypeID)
        {
            return Members.Where(n => n.RoleTypeID == roleTypeID).Select(n => n.RoleTypeName).Concat(SchoolRoles.Where(n => n.RoleTypeID == roleTypeID).Select(n => n.RoleTypeName))
                .FirstOrDefault(n => !string.IsNullOrEmpty(n));
        }

        /// <summary>
        /// acc asks to join the group; its school's admin confirms the request.
        /// </summary>
        public ApiErr JoinGroup(Account acc, long groupID, GivenRole given)
        {
            lock (locker)
            {
                var g = Group(groupID);
                var role = g == null ? null : RoleIn(acc, g.CompanyID);
                if (g == null)
                    return ApiErr.UnknownGroup;
                if (role != null && role.GroupIDs.Contains(groupID))
                    return ApiErr.AlreadyMember;
                if (!g.IsAllowJoin)
                    return ApiErr.NotAllowJoin;
                if (UserRequests.Any(n => n.UserID == acc.User.UserID && n.GroupID == groupID))
                    return ApiErr.AlreadyRequested;
                UserRequests.Add(new UserRequest
                {
                    UserRequestID = NewContactsID(), UserID = acc.User.UserID, CompanyID = g.CompanyID, GroupID = groupID, RequestType = 1,
                    RoleTypeID = role?.RoleTypeID ?? g.ContactRoleTypeID, RoleName = role?.RoleName ?? given?.RoleName ?? acc.User.UserName, RoleTitle = role?.RoleTitle ?? given?.RelateTitle ?? given?.Position,
                });
                return ApiErr.None;
            }
        }
    }

    public static partial class Endpoints
    {
        private static void MapGroups(WebApplication app, Store store)
        {
            app.Map("/PB/GetStaffGrpType", Authed(store, (req, acc) => Ok(store.StaffGrpTypes.Where(n => n.CompanyID == QLong(req, "companyID")).ToList())));
            app.Map("/Contact/GetContactGroup", Authed(store, (req, acc) =>
                Ok(store.ContactGroups.Where(n => n.GroupID == QLong(req, "groupID")).ToList().Select(n => GroupOf(store, acc, n)).ToList())));
            app.Map("/Contact/GetGroup", Authed(store, (req, acc) =>
            {
                var g = store.ContactGroups.FirstOrDefault(n => n.GroupNo.ToString() == Q(req, "groupNo"));
                return g == null ? Fail(ApiErr.UnknownGroup, "未找到该组/班级") : Ok(GroupCardOf(store, acc, g));
            }));
            foreach (var path in new[] { "/Contact/AddGroup", "/Contact/AddGroupExt" })
            {
                app.Map(path, Authed(store, (req, acc) =>
                {
                    ContactGroup g;
                    switch (store.AddGroup(acc, QLong(req, "companyID"), GroupTypeOf(req), Q(req, "groupName"), QLong(req, "staffGrpTypeID"), QBool(req, "isAllowJoin"), out g))
                    {
                        case ApiErr.NotGroupAdmin: return Fail(ApiErr.NotGroupAdmin, "只有机构管理员才能创建组");
                        case ApiErr.EmptyValue: return Fail(ApiErr.EmptyValue, "请输入组名称");
                    }
                    return Ok(GroupOf(store, acc, g));
                }));
            }
            MapGroupAdmin(app, store, "/Contact/UpdateGroup", (req, acc, g) =>
            {
                if (Q(req, "groupName") == "")
                    return Fail(ApiErr.EmptyValue, "请输入组名称");
                var type = store.StaffGrpTypes.FirstOrDefault(n => n.StaffGroupTypeID == QLong(req, "staffGrpTypeID"));
                g.GroupName = Q(req, "groupName");
                g.IsAllowJoin = QBool(req, "isAllowJoin");
                if (type != null)
                {
                    g.GrpTypeID = type.StaffGroupTypeID;
                    g.GrpTypeName = type.StaffGroupTypeName;
                    g.GrpTypeOrderNo = type.OrderNo;
                }
                return Ok(GroupOf(store, acc, g));
            });
            MapGroupAdmin(app, store, "/Contact/DeleteGroup", (req, acc, g) =>
            {
                if (g.GroupType == 1)
                    return Fail(ApiErr.NotGroupAdmin, "全体组不能删除");
                store.DeleteGroup(g);
                return Ok();
            });
            MapGroupAdmin(app, store, "/Contact/GetGroupRandomCode", (req, acc, g) =>
            {
                if (string.IsNullOrEmpty(g.RandomCode) || QBool(req, "isRefresh"))
                    g.RandomCode = Random.Shared.Next(100000, 1000000).ToString();
                return Ok(g.RandomCode);
            });
            app.Map("/Contact/JoinGroup", Authed(store, (req, acc) =>
            {
                switch (store.JoinGroup(acc, QLong(req, "groupID"), Body<GivenRole>(req)))
                {
                    case ApiErr.UnknownGroup: return Fail(ApiErr.UnknownGroup, "未找到该组/班级");
                    case ApiErr.AlreadyMember: return Fail(ApiErr.AlreadyMember, "您已是该组成员");
                    case ApiErr.NotAllowJoin: return Fail(ApiErr.NotAllowJoin, "该组不允许加入");
                    case ApiErr.AlreadyRequested: return Fail(ApiErr.AlreadyRequested, "您已申请加入该组，请等待管理员审核");
                }
                return Ok();
            }));
            MapGroupMembers(app, store);
        }

        private static void MapGroupMembers(WebApplication app, Store store)
        {
            app.Map("/Contact/GetContactListByGroup", Authed(store, (req, acc) =>
            {
                long groupID = QLong(req, "groupID"), roleTypeID = QLong(req, "contactRoleTypeID");
                return Ok(ContactsOf(store, store.Members.Where(n => n.GroupIDs.Contains(groupID) && (roleTypeID == 0 || n.RoleTypeID == roleTypeID)).ToList(), groupID));
            }));
            MapGroupAdmin(app, store, "/Contact/AddGroupMember", (req, acc, g, body) =>
            {
                var members = body.ContactRoles.Select(r => store.Members.FirstOrDefault(n => n.RoleID == r.RoleID && n.CompanyID == g.CompanyID)).ToList();
                if (members.Contains(null))
                    return Fail(ApiErr.UnknownMember, "人员不存在");
                members.ForEach(m => store.AddToGroup(g, m));
                return Ok(ContactsOf(store, members, g.GroupID));
            });
            MapGroupAdmin(app, store, "/Contact/NewGroupMember", (req, acc, g, body) =>
            {
                var m = body.RoleID > 0 ? store.Members.FirstOrDefault(n => n.RoleID == body.RoleID && n.CompanyID == g.CompanyID) : store.NewMember(g, body);
                if (m == null)
                    return Fail(ApiErr.UnknownMember, "人员不存在");
                store.AddToGroup(g, m);
                return Ok(ContactsOf(store, new[] { m }, g.GroupID)[0]);
            });
            MapGroupAdmin(app, store, "/Contact/DeleteGroupMembers", (req, acc, g, body) =>
            {
                var ids = body.ContactRoles.Select(n => n.RoleID).Append(QLong(req, "contactRoleID")).ToList();
                store.Members.Where(n => ids.Contains(n.RoleID)).ToList().ForEach(n => n.GroupIDs.Remove(g.GroupID));
                g.AdminRoleIDs.RemoveAll(ids.Contains);
                return Ok();
            }, "/Contact/DeleteGroupMember");
            MapGroupAdmin(app, store, "/Contact/AddGroupAdmin", (req, acc, g) =>
            {
                var m = store.Members.FirstOrDefault(n => n.RoleID == QLong(req, "contactRoleID") && n.GroupIDs.Contains(g.GroupID));
                if (m == null)
                    return Fail(ApiErr.UnknownMember, "只能设置本组成员为管理员");
                if (g.AdminRoleIDs.Contains(m.RoleID))
                    return Fail(ApiErr.AlreadyMember, "此用户已经是管理员用户，不能重复添加");
                g.AdminRoleIDs.Add(m.RoleID);
                return Ok(ContactsOf(store, new[] { m }, g.GroupID)[0]);
            });
            MapGroupAdmin(app, store, "/Contact/DeleteGroupAdmin", (req, acc, g) =>
            {
                g.AdminRoleIDs.Remove(QLong(req, "contactRoleID"));
                return Ok();
            });
            app.Map("/Role/GetUserOrRolesByKeyWord", Authed(store, (req, acc) =>
            {
                var user = store.FindUser(Q(req, "strKeyWord"));
                long roleTypeID = QLong(req, "contactRoleTypeID");
                return user == null ? Ok() : Ok(new
                {
                    User = user,
                    Roles = store.Members.Where(n => n.UserID == user.UserID && n.CompanyID == QLong(req, "companyID") && (roleTypeID == 0 || n.RoleTypeID == roleTypeID)).ToList().Select(m => RoleOf(store, m, QLong(req, "grpID"))).ToList(),
                });
            }));
        }

        /// <summary>
        /// Maps the path(s) to the handler when the caller may alter the group named by groupID (query or body).
        /// </summary>
        private static void MapGroupAdmin(WebApplication app, Store store, string path, Func<HttpRequest, Account, ContactGroup, GroupMembers, IResult> handler, string otherPath = null)
        {
            foreach (var p in new[] { path, otherPath }.Where(n => n != null))
            {
                app.Map(p, Authed(store, (req, acc) =>
                {
                    var body = req.ContentLength > 0 ? Body<GroupMembers>(req) : null;
                    var g = store.AdminsGroup(acc, QLong(req, "groupID") > 0 ? QLong(req, "groupID") : body?.GroupID ?? 0);
                    return g == null ? Fail(ApiErr.NotGroupAdmin, "您没有权限管理该组") : handler(req, acc, g, body ?? new GroupMembers());
                }));
            }
        }

        private static void MapGroupAdmin(WebApplication app, Store store, string path, Func<HttpRequest, Account, ContactGroup, IResult> handler)
        {
            MapGroupAdmin(app, store, path, (req, acc, g, body) => handler(req, acc, g));
        }

        private static bool QBool(HttpRequest req, string key)
        {
            return Q(req, key).Equals("true", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The app names the group type by its enum name or number; an unknown one is a custom group (21).
        /// </summary>
        private static int GroupTypeOf(HttpRequest req)
        {
            int type;
            return int.TryParse(Q(req, "groupType"), out type) ? type : 21;
        }

        /// <summary>
        /// The group as the app keeps it (ContactGroup): with its admins and the caller's role in its school.
        /// </summary>
        private static object GroupOf(Store store, Account acc, ContactGroup g)
        {
            var mine = store.RoleIn(acc, g.CompanyID);
            return new
            {
                g.CompanyID, g.GroupType, g.ContactRoleTypeID, g.GroupID, g.GroupName, g.GrpTypeID, g.GrpTypeName, g.GrpTypeOrderNo, g.OrderNo, g.GroupNo,
                g.IsAllowSendInfo, g.IsAllowJoin, CurrRoleID = mine?.RoleID ?? 0, CurrRoleTypeID = mine?.RoleTypeID ?? 0,
                AdminList = store.Members.Where(n => g.AdminRoleIDs.Contains(n.RoleID)).ToList()
                    .Select(n => new { StaffID = n.RoleID, StaffGroupID = g.GroupID, StaffName = n.RoleName, store.ByUserID(n.UserID)?.User.HeadPic }).ToList(),
            };
        }

        /// <summary>
        /// The group's card (GroupCard): whether the caller is in it, in its school, or has asked to join.
        /// </summary>
        private static object GroupCardOf(Store store, Account acc, ContactGroup g)
        {
            var company = store.Companies.FirstOrDefault(n => n.CompanyID == g.CompanyID);
            var mine = store.RoleIn(acc, g.CompanyID);
            return new
            {
                g.CompanyID, company?.CompanySName, company?.HeadPic, g.GroupType, g.GroupID, g.GroupName, g.GroupNo, g.GrpTypeName, g.IsAllowJoin,
                IsCurGroupMember = mine != null && mine.GroupIDs.Contains(g.GroupID), IsCurCompanyRole = mine != null,
                IsRequest = store.UserRequests.Any(n => n.UserID == acc.User.UserID && n.GroupID == g.GroupID),
            };
        }
    }
}
