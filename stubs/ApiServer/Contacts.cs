// Stand-in for the SELVADEX backend: contacts and friends. Schools (companies) with their groups and members,
// the friend relations between users, the users' phone address books and the requests to join a school, kept in
// the store and answered in the shapes SELVADEX.BL parses; a change another user must see goes into his push-confirm list.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace SELVADEX.ApiServer
{
    /// <summary>
    /// A user's relation to another (UserFriendStatus): RelationDeleted is the other put in his black list;
    /// BlackListed answers a request to someone who has put the requester in his.
    /// </summary>
    public enum FriendStatus { None = 0, SendForValidation = 1, RvForValidation = 2, Friend = 3, RelationDeleted = -1, BlackListed = -2 }

    public partial class Company
    {
        public long CompanyID { get; set; }
        public string CompanyName { get; set; }
        public string CompanySName { get; set; }
        public string HeadPic { get; set; }
        public int CompanyType { get; set; }
        public long CompanyNo { get; set; }
        public bool IsUnionCompany { get; set; }
        public string RegionName { get; set; }
    }

    public partial class ContactGroup
    {
        public long CompanyID { get; set; }
        public int GroupType { get; set; }
        public short ContactRoleTypeID { get; set; }
        public long GroupID { get; set; }
        public string GroupName { get; set; }
        public long GrpTypeID { get; set; }
        public string GrpTypeName { get; set; }
        public short GrpTypeOrderNo { get; set; }
        public short OrderNo { get; set; }
        public long GroupNo { get; set; }
        public bool IsAllowSendInfo { get; set; }
    }

    /// <summary>
    /// A user's role in a school and the groups it is in; IsRoleMaster: the school's admin, who approves requests to join.
    /// </summary>
    public partial class Member
    {
        public long RoleID { get; set; }
        public long CompanyID { get; set; }
        public long UserID { get; set; }
        public short RoleTypeID { get; set; }
        public string RoleTypeName { get; set; }
        public string RoleName { get; set; }
        public string RoleTitle { get; set; }
        public bool IsRoleMaster { get; set; }
        public List<long> GroupIDs { get; set; } = new List<long>();
        // The number and initials of a member who has no account (no app yet): an SMS invites him.
        public string MobileNo { get; set; }
        public string PyCode { get; set; }
    }

    /// <summary>
    /// UserID's relation to FriendUserID, with his remark name for him.
    /// </summary>
    public class Friendship
    {
        public long UserFriendID { get; set; }
        public long UserID { get; set; }
        public long FriendUserID { get; set; }
        public FriendStatus Status { get; set; }
        public string RemarkName { get; set; }
        public string RequestWords { get; set; }
    }

    public class AddressBookEntry
    {
        public long UserAddressBookID { get; set; }
        public string MobileNo { get; set; }
        public string CName { get; set; }
        public string FormatMobileNo { get; set; }
        public long CUserID { get; set; }
        public string CUserName { get; set; }
        public string CUserHeadPic { get; set; }
    }

    /// <summary>
    /// A user's request to join a school's group (RequestType 1: the school).
    /// </summary>
    public class UserRequest
    {
        public long UserRequestID { get; set; }
        public long UserID { get; set; }
        public long CompanyID { get; set; }
        public long GroupID { get; set; }
        public int RequestType { get; set; }
        public short RoleTypeID { get; set; }
        public string RoleName { get; set; }
        public string RoleTitle { get; set; }
    }

    public partial class Account
    {
        /// <summary>
        /// The first letters of the name's pinyin, which the lists are indexed by.
        /// </summary>
        public string PyCode { get; set; }
        public List<AddressBookEntry> AddressBook { get; set; } = new List<AddressBookEntry>();
    }

    public partial class Store
    {
        public List<Company> Companies { get; set; } = new List<Company>();
        public List<ContactGroup> ContactGroups { get; set; } = new List<ContactGroup>();
        public List<Member> Members { get; set; } = new List<Member>();
        public List<Friendship> Friendships { get; set; } = new List<Friendship>();
        public List<UserRequest> UserRequests { get; set; } = new List<UserRequest>();

        private long lastContactsID;

        /// <summary>
        /// A new id for a relation or a role, above those of the seed.
        /// </summary>
        private long NewContactsID()
        {
            if (lastContactsID == 0)
                lastContactsID = new[] { 90000L }.Concat(Friendships.Select(n => n.UserFriendID)).Concat(Members.Select(n => n.RoleID)).Max();
            return ++lastContactsID;
        }

        public Friendship Relation(long userID, long friendUserID)
        {
            return Friendships.FirstOrDefault(n => n.UserID == userID && n.FriendUserID == friendUserID);
        }

        private Friendship SetRelation(long userID, long friendUserID, FriendStatus status)
        {
            var f = Relation(userID, friendUserID);
            if (f == null)
                Friendships.Add(f = new Friendship { UserFriendID = NewContactsID(), UserID = userID, FriendUserID = friendUserID });
            f.Status = status;
            return f;
        }

        /// <summary>
        /// acc asks friend to be friends, or agrees when friend asked first; the other is told through his push-confirm list.
        /// A request to oneself or to a friend is refused; one to a user who has put acc in his black list stays unsent.
        /// </summary>
        public ApiErr AddFriend(Account acc, long friendUserID, string remarkName, string requestWords, out Friendship mine)
        {
            mine = null;
            lock (locker)
            {
                long me = acc.User.UserID;
                if (friendUserID == me)
                    return ApiErr.CannotAddSelf;
                var other = Accounts.FirstOrDefault(n => n.User.UserID == friendUserID);
                if (other == null)
                    return ApiErr.UnknownUser;
                mine = Relation(me, friendUserID);
                if (mine != null && mine.Status == FriendStatus.Friend)
                    return ApiErr.AlreadyFriend;
                var theirs = Relation(friendUserID, me);
                if (theirs != null && theirs.Status == FriendStatus.RelationDeleted)
                {
                    mine = new Friendship { UserFriendID = NewContactsID(), UserID = me, FriendUserID = friendUserID, Status = FriendStatus.BlackListed, RemarkName = remarkName };
                    return ApiErr.None;
                }
                bool agree = theirs != null && (theirs.Status == FriendStatus.SendForValidation || theirs.Status == FriendStatus.Friend);
                mine = SetRelation(me, friendUserID, agree ? FriendStatus.Friend : FriendStatus.SendForValidation);
                mine.RemarkName = remarkName;
                mine.RequestWords = requestWords;
                theirs = SetRelation(friendUserID, me, agree ? FriendStatus.Friend : FriendStatus.RvForValidation);
                theirs.RequestWords = requestWords;
                Push(other, "GetFriend", new { FUID = me }, agree ? "" : acc.User.UserName + "请求添加您为好友");
                return ApiErr.None;
            }
        }

        /// <summary>
        /// Ends acc's relation to the other user and the other's to him (a friendship, a request either way),
        /// save the other's black list; the other is told.
        /// </summary>
        public void DelFriend(Account acc, long friendUserID)
        {
            lock (locker)
            {
                long me = acc.User.UserID;
                Friendships.RemoveAll(n => (n.UserID == me && n.FriendUserID == friendUserID)
                    || (n.UserID == friendUserID && n.FriendUserID == me && n.Status != FriendStatus.RelationDeleted));
                var other = ByUserID(friendUserID);
                if (other != null)
                    Push(other, "GetFriend", new { FUID = me });
            }
        }

        public Friendship SetBlackList(Account acc, long friendUserID)
        {
            lock (locker)
            {
                return SetRelation(acc.User.UserID, friendUserID, FriendStatus.RelationDeleted);
            }
        }

        public void DeleteBlackList(Account acc, long friendUserID)
        {
            lock (locker)
            {
                Friendships.RemoveAll(n => n.UserID == acc.User.UserID && n.FriendUserID == friendUserID && n.Status == FriendStatus.RelationDeleted);
            }
        }

        /// <summary>
        /// The user whose user code or mobile number is the keyword, else the first whose name is; searched by another
        /// user (searcher), not one who turned CanSearchToMe off.
        /// </summary>
        public User FindUser(string keyword, Account searcher = null)
        {
            lock (locker)
            {
                var found = Accounts.Where(n => searcher == null || n == searcher || !n.ServerSettings.Any(m => m.KeyType == UserSettingKeyType.CanSearchToMe && m.KeyValue == "0")).ToList();
                return (found.FirstOrDefault(n => string.Equals(n.User.UserCode, keyword, StringComparison.OrdinalIgnoreCase) || n.User.MobileNo == keyword)
                    ?? found.FirstOrDefault(n => n.User.UserName == keyword))?.User;
            }
        }

        /// <summary>
        /// Keeps entries as the user's address book (replace: instead of the old ones), each with a new id (the phone asks
        /// for the entries after the last it has) and the user who has its mobile number.
        /// </summary>
        public void SaveAddressBook(Account acc, IEnumerable<AddressBookEntry> entries, bool replace)
        {
            lock (locker)
            {
                if (replace)
                    acc.AddressBook.Clear();
                foreach (var e in entries ?? new AddressBookEntry[0])
                {
                    e.UserAddressBookID = NewTimeID();
                    var user = Accounts.FirstOrDefault(n => n.User.MobileNo == e.MobileNo)?.User;
                    e.CUserID = user == null ? 0 : user.UserID;
                    e.CUserName = user?.UserName;
                    e.CUserHeadPic = user?.HeadPic;
                    acc.AddressBook.Add(e);
                }
            }
        }

        public List<Member> MembersOf(long companyID)
        {
            lock (locker)
            {
                return Members.Where(n => n.CompanyID == companyID).ToList();
            }
        }

        /// <summary>
        /// The requests to join the schools that acc administers.
        /// </summary>
        public List<UserRequest> RequestsToConfirm(Account acc)
        {
            lock (locker)
            {
                var schools = Members.Where(n => n.UserID == acc.User.UserID && n.IsAdmin).Select(n => n.CompanyID).ToList();
                return UserRequests.Where(n => schools.Contains(n.CompanyID)).ToList();
            }
        }

        /// <summary>
        /// Takes the request off the list; agreed, the user becomes a member of the school's group and of all its staff
        /// (a member already joins just the group), and the members are told to reload the school's contacts; false when
        /// acc has no such request to confirm.
        /// </summary>
        public bool ConfirmRequest(Account acc, long userRequestID, bool agree, out Member member)
        {
            member = null;
            lock (locker)
            {
                var req = RequestsToConfirm(acc).FirstOrDefault(n => n.UserRequestID == userRequestID);
                if (req == null)
                    return false;
                UserRequests.Remove(req);
                if (!agree)
                    return true;
                member = Members.FirstOrDefault(n => n.CompanyID == req.CompanyID && n.UserID == req.UserID);
                if (member != null)
                    member.GroupIDs = member.GroupIDs.Append(req.GroupID).Distinct().ToList();
                else
                {
                    var allStaff = ContactGroups.Where(n => n.CompanyID == req.CompanyID && n.GroupType == 1).Select(n => n.GroupID);
                    member = new Member
                    {
                        RoleID = NewContactsID(), CompanyID = req.CompanyID, UserID = req.UserID, RoleTypeID = req.RoleTypeID, RoleTypeName = RoleTypeNameOf(req.RoleTypeID),
                        RoleName = req.RoleName, RoleTitle = req.RoleTitle, GroupIDs = allStaff.Append(req.GroupID).Distinct().ToList(),
                    };
                    Members.Add(member);
                }
                foreach (var m in MembersOf(req.CompanyID).Select(n => ByUserID(n.UserID)).Where(n => n != null).Distinct())
                    Push(m, m.User.UserID == req.UserID ? "GetRolesAndContactByUser" : "GetContactList", new { CID = req.CompanyID });
                return true;
            }
        }
    }

    public static partial class Endpoints
    {
        private static void MapContacts(WebApplication app, Store store)
        {
            app.Map("/PB/GetCompany", Authed(store, (req, acc) =>
            {
                var company = store.Companies.FirstOrDefault(n => n.CompanyID == QLong(req, "companyID"));
                return company == null ? Fail(ApiErr.UnknownCompany, "机构不存在") : Ok(CompanyOf(store, company));
            }));
            app.Map("/Contact/GetContactGroupList", Authed(store, (req, acc) =>
                Ok(store.ContactGroups.Where(n => n.CompanyID == QLong(req, "companyID")).ToList().Select(n => GroupOf(store, acc, n)).ToList())));
            app.Map("/Contact/GetGroupList", Authed(store, (req, acc) =>
                Ok(store.ContactGroups.Where(n => n.CompanyID == QLong(req, "companyID")).ToList().Select(n => GroupCardOf(store, acc, n)).ToList())));
            app.Map("/Contact/GetContactList", Authed(store, (req, acc) =>
            {
                const int pageSize = 50;
                var all = ContactsOf(store, store.MembersOf(QLong(req, "companyID")));
                int page = (int)QLong(req, "pageIndex");
                return Ok(new { ViewModelList = page <= 0 ? all : all.Skip((page - 1) * pageSize).Take(pageSize).ToList(), PageSize = pageSize, TotalRecords = all.Count });
            }));
            app.Map("/Contact/GetContact", Authed(store, (req, acc) =>
                Ok(ContactsOf(store, store.MembersOf(QLong(req, "companyID")).Where(n => n.RoleID == QLong(req, "contactRoleID"))))));
            app.Map("/Role/GetRolesByUser", Authed(store, (req, acc) =>
                Ok(store.Members.Where(n => n.UserID == acc.User.UserID).ToList().Select(n => RoleOf(store, n)).ToList())));
            app.Map("/Contact/GetRoleContactsAboutMe", Authed(store, (req, acc) =>
                Ok(store.Members.Where(n => n.UserID == acc.User.UserID && n.RoleTypeID == 11).Select(n => new { SchoolID = n.CompanyID, n.RoleID }).ToList())));
            app.Map("/Contact/GetUserAPPStatus", Authed(store, (req, acc) =>
                Ok((Body<List<long>>(req) ?? new List<long>()).Select(id => new { UserID = id, AppStatus = store.ByUserID(id) == null ? 3 : 1, WeChatStatus = 0 }).ToList())));
            MapFriends(app, store);
            MapAddressBook(app, store);
            MapUserRequests(app, store);
        }

        private static void MapFriends(WebApplication app, Store store)
        {
            app.Map("/Contact/GetAllUserFriends", Authed(store, (req, acc) => Ok(FriendsOf(store, acc, null))));
            app.Map("/Contact/GetUserFriendsList", Authed(store, (req, acc) =>
            {
                FriendStatus status;
                return Enum.TryParse(Q(req, "status"), true, out status) ? Ok(FriendsOf(store, acc, status)) : Fail(ApiErr.UnknownKeyType, "好友状态不存在");
            }));
            app.Map("/Contact/GetUserFriend", Authed(store, (req, acc) =>
            {
                var f = store.Relation(acc.User.UserID, QLong(req, "friendUserID"));
                return Ok(f == null ? null : UserFriendOf(store, f));
            }));
            app.Map("/Contact/AddUserFriend", Authed(store, (req, acc) =>
            {
                Friendship mine;
                switch (store.AddFriend(acc, QLong(req, "friendUserID"), Q(req, "remarkName"), Q(req, "requestWords"), out mine))
                {
                    case ApiErr.CannotAddSelf: return Fail(ApiErr.CannotAddSelf, "不能添加自己为好友");
                    case ApiErr.UnknownUser: return Fail(ApiErr.UnknownUser, "用户不存在");
                    case ApiErr.AlreadyFriend: return Fail(ApiErr.AlreadyFriend, "对方已是您的好友");
                }
                return Ok(UserFriendOf(store, mine));
            }));
            foreach (var path in new[] { "/Contact/DelUserFriend", "/Contact/RejectUserFriend" })
            {
                app.Map(path, Authed(store, (req, acc) =>
                {
                    store.DelFriend(acc, QLong(req, "friendUserID"));
                    return Ok();
                }));
            }
            app.Map("/Contact/SetRemarkName", Authed(store, (req, acc) =>
            {
                var f = store.Relation(acc.User.UserID, QLong(req, "friendUserID"));
                if (f == null)
                    return Fail(ApiErr.NotFriend, "对方不是您的好友");
                f.RemarkName = Q(req, "remarkName");
                return Ok(UserFriendOf(store, f));
            }));
            app.Map("/Contact/SetBlackList", Authed(store, (req, acc) => Ok(UserFriendOf(store, store.SetBlackList(acc, QLong(req, "friendUserID"))))));
            app.Map("/Contact/DeleteBlackList", Authed(store, (req, acc) =>
            {
                store.DeleteBlackList(acc, QLong(req, "friendUserID"));
                return Ok();
            }));
            app.Map("/User/GetUserByKeyword", Authed(store, (req, acc) => Ok(store.FindUser(Q(req, "keyword"), acc))));
        }

        private static void MapAddressBook(WebApplication app, Store store)
        {
            app.Map("/User/GetUserAddressBook", Authed(store, (req, acc) =>
            {
                long maxID = QLong(req, "maxID");
                return Ok(acc.AddressBook.Where(n => n.UserAddressBookID > maxID).OrderBy(n => n.UserAddressBookID).Take(200).ToList());
            }));
            app.Map("/User/UpdateUserAddressBook", Authed(store, (req, acc) =>
            {
                store.SaveAddressBook(acc, Body<List<AddressBookEntry>>(req), true);
                return Ok();
            }));
            app.Map("/User/AddUserAddressBook", Authed(store, (req, acc) =>
            {
                store.SaveAddressBook(acc, Body<List<AddressBookEntry>>(req), false);
                return Ok();
            }));
            // The full address ApiAddress + /api/UserAddress/...: the /API base takes its /api.
            app.Map("/UserAddress/UpdateUserAddressBook", Authed(store, (req, acc) =>
            {
                store.SaveAddressBook(acc, Body<AddressBookBatch>(req)?.modelList, false);
                return Ok();
            }));
        }

        private class AddressBookBatch
        {
            public List<AddressBookEntry> modelList { get; set; }
        }

        private static void MapUserRequests(WebApplication app, Store store)
        {
            app.Map("/Contact/GetConfirmUserRequest", Authed(store, (req, acc) => Ok(store.RequestsToConfirm(acc).Select(n => UserRequestOf(store, n)).ToList())));
            app.Map("/Contact/GetMyRequest", Authed(store, (req, acc) =>
                Ok(store.UserRequests.Where(n => n.UserID == acc.User.UserID).ToList().Select(n => UserRequestOf(store, n)).ToList())));
            foreach (var agree in new[] { true, false })
            {
                app.Map(agree ? "/Contact/AgreeUserRequest" : "/Contact/RejectUserRequest", Authed(store, (req, acc) =>
                {
                    Member member;
                    if (!store.ConfirmRequest(acc, QLong(req, "userRequestID"), agree, out member))
                        return Fail(ApiErr.UnknownRequest, "申请不存在或已处理");
                    return Ok(member == null ? null : ContactsOf(store, new[] { member }).FirstOrDefault());
                }));
            }
        }

        private static string PyCodeOf(Account acc)
        {
            return acc == null ? "" : acc.PyCode ?? (acc.User.UserCode ?? "").ToUpperInvariant();
        }

        /// <summary>
        /// The members as contacts (Contact): one for each group of each (or for that group only); a student once, as its master parent, with the count of its parents.
        /// </summary>
        private static List<object> ContactsOf(Store store, IEnumerable<Member> members, long groupID = 0)
        {
            return members.GroupBy(n => n.RoleID).SelectMany(parents => parents.OrderByDescending(n => n.IsRoleMaster).Take(1).SelectMany(m => m.GroupIDs.Where(g => groupID == 0 || g == groupID).Select(g =>
            {
                var user = store.ByUserID(m.UserID);
                return (object)new
                {
                    m.CompanyID, GroupID = g, m.RoleTypeID, m.RoleID, m.RoleName, m.RoleTitle, m.UserID, PyCode = user == null ? m.PyCode : PyCodeOf(user),
                    RelateUserCnt = m.RoleTypeID == Member.Student ? parents.Count() : 0,
                    AppStatus = user == null ? 2 : 1, user?.User.HeadPic, MobileNo = user?.User.MobileNo ?? m.MobileNo, user?.User.UserName,
                };
            }))).ToList();
        }

        /// <summary>
        /// The member's role (Role), in that group if he is in it.
        /// </summary>
        private static object RoleOf(Store store, Member m, long groupID = 0)
        {
            var company = store.Companies.FirstOrDefault(n => n.CompanyID == m.CompanyID);
            return new
            {
                m.RoleID, m.CompanyID, company?.CompanyType, m.RoleTypeID, m.UserID, m.IsRoleMaster, RelateTitle = m.RoleTitle, AdminLevel = m.IsAdmin ? 11 : 0,
                GroupID = m.GroupIDs.Contains(groupID) ? groupID : m.GroupIDs.FirstOrDefault(), company?.CompanySName, CompanyHeadPic = company?.HeadPic, m.RoleTypeName, m.RoleName,
                Position = m.RoleTitle, store.ByUserID(m.UserID)?.User.MobileNo,
            };
        }

        /// <summary>
        /// The relation as the owner's UserFriend: the friend's data with the owner's remark name for him.
        /// </summary>
        private static object UserFriendOf(Store store, Friendship f)
        {
            var friend = store.ByUserID(f.FriendUserID);
            var u = friend.User;
            return new
            {
                f.UserFriendID, f.FriendUserID, FriendUserCode = u.UserCode, FriendUserName = u.UserName, PyCode = PyCodeOf(friend), RemarkName = string.IsNullOrEmpty(f.RemarkName) ? u.UserName : f.RemarkName,
                FriendDesc = u.UserDesc, u.HeadPic, u.MobileNo, RegionDesc = u.RegionName, Status = (int)f.Status, RequestWords = f.RequestWords ?? "",
                UserID = f.FriendUserID, FUserID = f.UserID,
            };
        }

        private static List<object> FriendsOf(Store store, Account acc, FriendStatus? status)
        {
            return store.Friendships.Where(n => n.UserID == acc.User.UserID && (status == null || n.Status == status)).ToList().Select(n => UserFriendOf(store, n)).ToList();
        }

        private static object UserRequestOf(Store store, UserRequest r)
        {
            var user = store.ByUserID(r.UserID)?.User;
            return new
            {
                r.UserRequestID, user?.UserName, r.RequestType, user?.MobileNo, user?.HeadPic, r.CompanyID, store.Companies.FirstOrDefault(n => n.CompanyID == r.CompanyID)?.CompanySName,
                store.ContactGroups.FirstOrDefault(n => n.GroupID == r.GroupID)?.GroupName, r.RoleTypeID, r.RoleName, r.RoleTitle,
            };
        }
    }
}
