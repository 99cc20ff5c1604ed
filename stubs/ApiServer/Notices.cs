// Stand-in for the SELVADEX backend: notices (Info) that a role sends to chosen receivers of its school, with their
// types, replies (the InfoComments that "my messages" lists too), likes (InfoFavor) and each user's favourites; a
// role's notices are its notice box, an entry of the user's sessions list. What another user must see (a notice, its
// deletion, a reply, a like) goes into his push-confirm list.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace SELVADEX.ApiServer
{
    /// <summary>
    /// A type of notice that the schools (companies) of a CompanyType send.
    /// </summary>
    public class InfoType
    {
        public short InfoTypeID { get; set; }
        public int CompanyType { get; set; }
        public long CompanyID { get; set; }
        public string InfoTypeName { get; set; }
        public short OrderNo { get; set; }
    }

    /// <summary>
    /// A receiver the sender picked (ReceiveTypeID, SELVADEX.BL.ContactGroupType): a group of the school, or one role (3, 14, 15).
    /// </summary>
    public class InfoReceive
    {
        public long CompanyID { get; set; }
        public int ReceiveTypeID { get; set; }
        public long ReceiveID { get; set; }
        public short RoleTypeID { get; set; }
        public string ReceiveName { get; set; }
    }

    /// <summary>
    /// A notice as its sender wrote it (Content: the JSON of its text and pictures); Reads: when each receiving role read it.
    /// </summary>
    public class Info
    {
        public long InfoID { get; set; }
        public long CompanyID { get; set; }
        public short InfoTypeID { get; set; }
        public string SubjectName { get; set; }
        public DateTime SendDate { get; set; }
        public bool IsAllowComment { get; set; }
        public long SendUserID { get; set; }
        public long SendRoleID { get; set; }
        public int ContentType { get; set; } = 101;
        public string Content { get; set; }
        public List<InfoReceive> InfoReceiveList { get; set; } = new List<InfoReceive>();
        public Dictionary<long, DateTime> Reads { get; set; } = new Dictionary<long, DateTime>();
    }

    /// <summary>
    /// A role's like of a notice; InfoFavorCnt is the notice's count of likes when it is answered.
    /// </summary>
    public class InfoFavor
    {
        public long InfoFavorID { get; set; }
        public long InfoID { get; set; }
        public long CompanyID { get; set; }
        public long RoleID { get; set; }
        public long RoleTypeID { get; set; }
        public long UserID { get; set; }
        public string RoleName { get; set; }
        public DateTime CreateDate { get; set; }
        public int InfoFavorCnt { get; set; }
    }

    /// <summary>
    /// A user's favourite: a copy of what he kept (a notice: SourceSceneType 1, SourceSceneID its id) with where it came from.
    /// </summary>
    public class Favorite
    {
        public long FavoriteID { get; set; }
        public long UserID { get; set; }
        public long RvRoleID { get; set; }
        public int SourceSceneType { get; set; }
        public long SourceSceneID { get; set; }
        public long SourceUserID { get; set; }
        public long SourceCompanyID { get; set; }
        public short SourceRoleTypeID { get; set; }
        public long SourceRoleID { get; set; }
        public DateTime CreateDate { get; set; }
        public string SourceUserName { get; set; }
        public string SourceUserHeadPic { get; set; }
        public int ContentType { get; set; }
        public string Content { get; set; }
    }

    public partial class Store
    {
        public List<InfoType> InfoTypes { get; set; } = new List<InfoType>();
        public List<Info> Infos { get; set; } = new List<Info>();
        public List<InfoFavor> InfoFavors { get; set; } = new List<InfoFavor>();
        public List<Favorite> Favorites { get; set; } = new List<Favorite>();

        private long lastNoticesID;

        /// <summary>
        /// A new id for a notice, reply, like or favourite, above those of the seed.
        /// </summary>
        private long NewNoticesID()
        {
            if (lastNoticesID == 0)
                lastNoticesID = new[] { 100L }.Concat(Infos.Select(n => n.InfoID)).Concat(InfoComments.Select(n => n.InfoCommentID))
                    .Concat(InfoFavors.Select(n => n.InfoFavorID)).Concat(Favorites.Select(n => n.FavoriteID)).Max();
            return ++lastNoticesID;
        }

        /// <summary>
        /// The user's role of that id, or null.
        /// </summary>
        public Member RoleOf(Account acc, long roleID)
        {
            lock (locker)
            {
                return Members.FirstOrDefault(n => n.RoleID == roleID && n.UserID == acc.User.UserID);
            }
        }

        public Info InfoByID(long infoID)
        {
            lock (locker)
            {
                return Infos.FirstOrDefault(n => n.InfoID == infoID);
            }
        }

        public List<InfoType> InfoTypesOf(long companyID)
        {
            lock (locker)
            {
                var company = Companies.FirstOrDefault(n => n.CompanyID == companyID);
                return InfoTypes.Where(n => company != null && n.CompanyType == company.CompanyType).OrderBy(n => n.OrderNo)
                    .Select(n => new InfoType { InfoTypeID = n.InfoTypeID, CompanyType = n.CompanyType, CompanyID = companyID, InfoTypeName = n.InfoTypeName, OrderNo = n.OrderNo }).ToList();
            }
        }

        /// <summary>
        /// The roles of the notice's school that its receivers name, the sender's aside.
        /// </summary>
        private List<Member> Recipients(Info info)
        {
            return Members.Where(m => m.CompanyID == info.CompanyID && m.RoleID != info.SendRoleID && info.InfoReceiveList.Any(r =>
                r.ReceiveTypeID == 3 || r.ReceiveTypeID == 14 || r.ReceiveTypeID == 15 ? r.ReceiveID == m.RoleID : m.GroupIDs.Contains(r.ReceiveID))).ToList();
        }

        /// <summary>
        /// A role's notice box holds what it sent and what it received.
        /// </summary>
        private bool Sees(Info info, long roleID)
        {
            return info.SendRoleID == roleID || Recipients(info).Any(m => m.RoleID == roleID);
        }

        /// <summary>
        /// The notice as the role reads it (SELVADEX.BL.Info): names, counts, and the user's own like and favourite.
        /// </summary>
        private object Read(Info n, Account acc, long rvRoleID)
        {
            var sender = Members.FirstOrDefault(m => m.RoleID == n.SendRoleID);
            var company = Companies.FirstOrDefault(m => m.CompanyID == n.CompanyID);
            long me = acc.User.UserID;
            return new
            {
                n.InfoID, n.InfoTypeID, InfoTypeName = InfoTypes.FirstOrDefault(t => t.InfoTypeID == n.InfoTypeID && t.CompanyType == company?.CompanyType)?.InfoTypeName,
                n.SubjectName, n.SendDate, InfoReceiveDesc = string.Join(";", n.InfoReceiveList.Select(r => r.ReceiveName)),
                InfoCommentCnt = InfoComments.Count(c => c.InfoID == n.InfoID), InfoFavorCnt = InfoFavors.Count(f => f.InfoID == n.InfoID), n.IsAllowComment,
                SendRoleTypeID = sender?.RoleTypeID ?? 0, n.SendRoleID, n.SendUserID, n.CompanyID, ReceiveSum = Recipients(n).Count, ReceivedCnt = n.Reads.Count,
                RvRoleID = rvRoleID, SendCompanyName = company?.CompanySName, SendRoleName = sender?.RoleName, SendUserHeadPic = ByUserID(n.SendUserID)?.User.HeadPic,
                MyInfoFavorID = InfoFavors.FirstOrDefault(f => f.InfoID == n.InfoID && f.UserID == me)?.InfoFavorID ?? 0,
                MyFavoriteID = Favorites.FirstOrDefault(f => f.UserID == me && f.SourceSceneType == 1 && f.SourceSceneID == n.InfoID)?.FavoriteID ?? 0,
                n.ContentType, n.Content, n.InfoReceiveList,
            };
        }

        /// <summary>
        /// The notice as the role reads it, which marks it read; null when the role does not see it (or it is deleted).
        /// </summary>
        public object ReadInfo(Account acc, long infoID, long rvRoleID)
        {
            lock (locker)
            {
                var info = Infos.FirstOrDefault(n => n.InfoID == infoID);
                if (info == null || !Sees(info, rvRoleID))
                    return null;
                if (info.SendRoleID != rvRoleID && !info.Reads.ContainsKey(rvRoleID))
                    info.Reads[rvRoleID] = DateTime.UtcNow;
                return Read(info, acc, rvRoleID);
            }
        }

        /// <summary>
        /// The role's notices of the school, newest first, a page of 20 below maxID; sentBy: only those that role sent.
        /// </summary>
        public List<object> InfoBox(Account acc, long companyID, long rvRoleID, long maxID, long sentBy = 0)
        {
            lock (locker)
            {
                return Infos.Where(n => n.CompanyID == companyID && (maxID <= 0 || n.InfoID < maxID) && (sentBy == 0 || n.SendRoleID == sentBy) && Sees(n, rvRoleID))
                    .OrderByDescending(n => n.InfoID).Take(20).ToList().Select(n => Read(n, acc, rvRoleID)).ToList();
            }
        }

        /// <summary>
        /// The user's sessions list, which holds his roles' notice boxes (SDType 1), each with its newest notice.
        /// </summary>
        public List<SessionDir> WithInfoBoxes(Account acc)
        {
            lock (locker)
            {
                foreach (var m in Members.Where(m => m.UserID == acc.User.UserID).ToList())
                {
                    var company = Companies.FirstOrDefault(n => n.CompanyID == m.CompanyID);
                    var last = Infos.Where(n => n.CompanyID == m.CompanyID && Sees(n, m.RoleID)).OrderByDescending(n => n.InfoID).FirstOrDefault();
                    ShowSession(acc, new SessionDir
                    {
                        SDID = m.RoleID, SDType = 1, RelateID = m.RoleID, CompanyID = m.CompanyID, SDTitle = company?.CompanySName, SDSubTitle = m.RoleTitle, SDPic = company?.HeadPic,
                        IsAllowSend = true, UpdateTime = last?.SendDate ?? DateTime.MinValue, SDDesc = last == null ? "" : (string)JObject.Parse(last.Content)["Desc"],
                    });
                }
                return acc.SessionDirs;
            }
        }

        /// <summary>
        /// Keeps the notice that the role sends and puts it in each receiver's push-confirm list; null when it names no one.
        /// </summary>
        public object AddInfo(Account acc, Info info)
        {
            lock (locker)
            {
                info.InfoReceiveList = info.InfoReceiveList ?? new List<InfoReceive>();
                info.InfoID = NewNoticesID();
                info.SendUserID = acc.User.UserID;
                info.SendDate = DateTime.UtcNow;
                info.Reads = new Dictionary<long, DateTime>();
                var recipients = Recipients(info);
                if (!recipients.Any())
                    return null;
                Infos.Add(info);
                foreach (var m in recipients.Where(m => ByUserID(m.UserID) != null))
                    Push(ByUserID(m.UserID), "GetInfo", new { CID = info.CompanyID, info.InfoID, RID = m.RoleID }, acc.User.UserName + "发来一条通知");
                return Read(info, acc, info.SendRoleID);
            }
        }

        /// <summary>
        /// Deletes the notice that the user sent, with its replies and likes; its receivers are told. False when it is not his.
        /// </summary>
        public bool DelInfo(Account acc, long infoID)
        {
            lock (locker)
            {
                var info = Infos.FirstOrDefault(n => n.InfoID == infoID && n.SendUserID == acc.User.UserID);
                if (info == null)
                    return false;
                foreach (var m in Recipients(info).Where(m => ByUserID(m.UserID) != null))
                    Push(ByUserID(m.UserID), "DeleteInfo", new { CID = info.CompanyID, info.InfoID, RID = m.RoleID });
                Infos.Remove(info);
                InfoComments.RemoveAll(n => n.InfoID == infoID);
                InfoFavors.RemoveAll(n => n.InfoID == infoID);
                return true;
            }
        }

        /// <summary>
        /// The notice's receivers (SELVADEX.BL.InfoReceiveRole), read: true those who read it, false the others, null all; a page of pageIndex (from 1).
        /// </summary>
        public List<object> ReceiversOf(Info info, bool? read, int pageSize, int pageIndex)
        {
            lock (locker)
            {
                return Recipients(info).Where(m => read == null || info.Reads.ContainsKey(m.RoleID) == read).Skip(Math.Max(pageIndex - 1, 0) * pageSize).Take(pageSize)
                    .Select(m => (object)new
                    {
                        InfoReceiveID = m.RoleID, info.InfoID, RvRoleTypeID = m.RoleTypeID, RvRoleID = m.RoleID, RvUserID = m.UserID, m.CompanyID, ReceiveType = 1,
                        IsReceived = info.Reads.ContainsKey(m.RoleID), ReceiveDate = info.Reads.GetValueOrDefault(m.RoleID), RvRoleName = m.RoleName, RvUserHeadPic = ByUserID(m.UserID)?.User.HeadPic,
                    }).ToList();
            }
        }

        /// <summary>
        /// Keeps the role's reply to the notice (or to the reply ReplyCommentID) and tells the one replied to and the notice's
        /// sender; why it is refused otherwise.
        /// </summary>
        public string AddComment(Account acc, InfoComment cmt)
        {
            lock (locker)
            {
                var info = Infos.FirstOrDefault(n => n.InfoID == cmt.InfoID);
                if (info == null || !Sees(info, cmt.SendRoleID))
                    return "信息不存在";
                if (!info.IsAllowComment)
                    return "该信息不允许进行留言";
                var to = InfoComments.FirstOrDefault(n => n.InfoCommentID == cmt.ReplyCommentID && n.InfoID == info.InfoID);
                cmt.InfoCommentID = NewNoticesID();
                cmt.CompanyID = info.CompanyID;
                cmt.SendUserID = acc.User.UserID;
                cmt.SendDate = DateTime.UtcNow;
                cmt.RvUserID = to == null ? info.SendUserID : to.SendUserID;
                cmt.RvRoleID = to == null ? info.SendRoleID : to.SendRoleID;
                cmt.ParentContent = info.Content;
                InfoComments.Add(cmt);
                cmt.PInfoCmtCnt = InfoComments.Count(n => n.InfoID == info.InfoID);
                if (cmt.RvUserID != acc.User.UserID && ByUserID(cmt.RvUserID) != null)
                    Push(ByUserID(cmt.RvUserID), "GetInfoComment", new { CID = info.CompanyID, info.InfoID, InfoCmtID = cmt.InfoCommentID, RID = cmt.RvRoleID });
                TellSender(acc, info, "GetInfoCmtCnt");
                return null;
            }
        }

        private void TellSender(Account acc, Info info, string cmd)
        {
            if (info.SendUserID != acc.User.UserID && ByUserID(info.SendUserID) != null)
                Push(ByUserID(info.SendUserID), cmd, new { CID = info.CompanyID, info.InfoID });
        }

        public List<InfoComment> CommentsOf(long infoID, long rvRoleID, long maxID, int count)
        {
            lock (locker)
            {
                return InfoComments.Where(n => (infoID == 0 || n.InfoID == infoID) && (rvRoleID == 0 || n.RvRoleID == rvRoleID) && (maxID <= 0 || n.InfoCommentID < maxID))
                    .OrderByDescending(n => n.InfoCommentID).Take(count > 0 ? count : 20).ToList();
            }
        }

        /// <summary>
        /// The role likes the notice (once); its sender is told of the count.
        /// </summary>
        public InfoFavor Like(Account acc, Info info, Member role)
        {
            lock (locker)
            {
                var favor = InfoFavors.FirstOrDefault(n => n.InfoID == info.InfoID && n.RoleID == role.RoleID);
                if (favor == null)
                {
                    InfoFavors.Add(favor = new InfoFavor
                    {
                        InfoFavorID = NewNoticesID(), InfoID = info.InfoID, CompanyID = info.CompanyID, RoleID = role.RoleID, RoleTypeID = role.RoleTypeID,
                        UserID = acc.User.UserID, RoleName = role.RoleName, CreateDate = DateTime.UtcNow,
                    });
                    TellSender(acc, info, "GetInfoFavorCnt");
                }
                favor.InfoFavorCnt = InfoFavors.Count(n => n.InfoID == info.InfoID);
                return favor;
            }
        }

        /// <summary>
        /// Takes the role's like back; the count of likes left.
        /// </summary>
        public int Unlike(Account acc, Info info, Member role)
        {
            lock (locker)
            {
                if (InfoFavors.RemoveAll(n => n.InfoID == info.InfoID && n.RoleID == role.RoleID) > 0)
                    TellSender(acc, info, "GetInfoFavorCnt");
                return InfoFavors.Count(n => n.InfoID == info.InfoID);
            }
        }

        public List<InfoFavor> LikesOf(long infoID, long maxID)
        {
            lock (locker)
            {
                int count = InfoFavors.Count(n => n.InfoID == infoID);
                var likes = InfoFavors.Where(n => n.InfoID == infoID && (maxID <= 0 || n.InfoFavorID < maxID)).OrderByDescending(n => n.InfoFavorID).Take(20).ToList();
                likes.ForEach(n => n.InfoFavorCnt = count);
                return likes;
            }
        }

        public Favorite AddFavorite(Account acc, Favorite fav)
        {
            lock (locker)
            {
                var source = ByUserID(fav.SourceUserID)?.User;
                fav.FavoriteID = NewNoticesID();
                fav.UserID = acc.User.UserID;
                fav.CreateDate = DateTime.UtcNow;
                fav.SourceUserName = source?.UserName;
                fav.SourceUserHeadPic = source?.HeadPic;
                Favorites.Add(fav);
                return fav;
            }
        }

        public bool DelFavorite(Account acc, long favoriteID)
        {
            lock (locker)
            {
                return Favorites.RemoveAll(n => n.FavoriteID == favoriteID && n.UserID == acc.User.UserID) > 0;
            }
        }

        public List<Favorite> FavoritesOf(Account acc, long maxID)
        {
            lock (locker)
            {
                return Favorites.Where(n => n.UserID == acc.User.UserID && (maxID <= 0 || n.FavoriteID < maxID)).OrderByDescending(n => n.FavoriteID).Take(20).ToList();
            }
        }
    }

    public static partial class Endpoints
    {
        private static void MapNotices(WebApplication app, Store store)
        {
            app.Map("/Info/GetInfoTypeList", Authed(store, (req, acc) => Ok(store.InfoTypesOf(QLong(req, "companyID")))));
            app.Map("/Info/AddInfo", Authed(store, (req, acc) =>
            {
                var info = Body<Info>(req);
                if (store.RoleOf(acc, info.SendRoleID) == null)
                    return Fail(ApiErr.NotYours, "无权发送");
                var sent = store.AddInfo(acc, info);
                return sent == null ? Fail(ApiErr.EmptyValue, "没有选择发送对象") : Ok(sent);
            }));
            app.Map("/Info/GetInfo", ByRole(store, "rvRoleID", (req, acc, role) => Ok(store.ReadInfo(acc, QLong(req, "infoID"), role.RoleID))));
            app.Map("/Info/DelInfo", Authed(store, (req, acc) => store.DelInfo(acc, QLong(req, "infoID")) ? Ok() : Fail(ApiErr.NotYours, "信息不存在或无权删除")));
            app.Map("/Info/GetInfoListByReceiver", ByRole(store, "rvRoleID", (req, acc, role) =>
                Ok(store.InfoBox(acc, QLong(req, "companyID"), role.RoleID, QLong(req, "maxID")))));
            app.Map("/Info/GetInfoListBySender", ByRole(store, "rvRoleID", (req, acc, role) =>
                Ok(store.InfoBox(acc, QLong(req, "companyID"), role.RoleID, QLong(req, "maxID"), QLong(req, "sendRoleID")))));
            // The notices that pushes name (SELVADEX.BL.InfoPushMsg: CID, InfoID, RID), each as that role reads it.
            app.Map("/Info/GetInfoListByInfoIDList", Authed(store, (req, acc) =>
                Ok((Body<List<JObject>>(req) ?? new List<JObject>()).Where(n => store.RoleOf(acc, (long)n["RID"]) != null)
                    .Select(n => store.ReadInfo(acc, (long)n["InfoID"], (long)n["RID"])).Where(n => n != null).ToList())));
            app.Map("/Info/GetInfoReceiveRoleList", Authed(store, (req, acc) =>
            {
                var info = store.InfoByID(QLong(req, "infoID"));
                if (info == null || info.SendUserID != acc.User.UserID)
                    return Fail(ApiErr.NotYours, "无权查看");
                string status = Q(req, "receiveStatus");
                bool? read = status == "" || status == "All" || status == "0" ? null : status != "UnReceived" && status != "2";
                return Ok(store.ReceiversOf(info, read, (int)QLong(req, "pageSize"), (int)QLong(req, "pageIndex")));
            }));
            MapNoticeReplies(app, store);
            MapFavorites(app, store);
        }

        /// <summary>
        /// Answers what the user asks as his role named by the query's key, or refuses a role that is not his.
        /// </summary>
        private static Func<HttpRequest, IResult> ByRole(Store store, string key, Func<HttpRequest, Account, Member, IResult> handler)
        {
            return Authed(store, (req, acc) =>
            {
                var role = store.RoleOf(acc, QLong(req, key));
                return role == null ? Fail(ApiErr.NotYours, "无权查看") : handler(req, acc, role);
            });
        }

        private static void MapNoticeReplies(WebApplication app, Store store)
        {
            app.Map("/Info/AddInfoComment", Authed(store, (req, acc) =>
            {
                var cmt = Body<InfoComment>(req);
                if (store.RoleOf(acc, cmt.SendRoleID) == null)
                    return Fail(ApiErr.NotYours, "无权留言");
                var refused = store.AddComment(acc, cmt);
                return refused == null ? Ok(cmt) : Fail(ApiErr.UnknownInfo, refused);
            }));
            app.Map("/Info/GetCommentListByInfo", Authed(store, (req, acc) =>
                Ok(store.CommentsOf(QLong(req, "infoID"), 0, QLong(req, "maxID"), (int)QLong(req, "recordCount")))));
            app.Map("/Info/GetCommentListByReceiver", ByRole(store, "rvRoleID", (req, acc, role) =>
                Ok(store.CommentsOf(0, role.RoleID, QLong(req, "maxID"), 20))));
            foreach (var like in new[] { true, false })
            {
                app.Map(like ? "/Info/AddInfoFavor" : "/Info/DelInfoFavor", ByRole(store, "roleID", (req, acc, role) =>
                {
                    var info = store.InfoByID(QLong(req, "infoID"));
                    if (info == null || store.ReadInfo(acc, info.InfoID, role.RoleID) == null)
                        return Fail(ApiErr.UnknownInfo, "信息不存在");
                    return like ? Ok(store.Like(acc, info, role)) : Ok(store.Unlike(acc, info, role));
                }));
            }
            app.Map("/Info/GetInfoFavorList", Authed(store, (req, acc) => Ok(store.LikesOf(QLong(req, "infoID"), QLong(req, "maxID")))));
        }

        private static void MapFavorites(WebApplication app, Store store)
        {
            app.Map("/Favorite/AddFavorite", Authed(store, (req, acc) => Ok(store.AddFavorite(acc, Body<Favorite>(req)))));
            app.Map("/Favorite/DelFavorite", Authed(store, (req, acc) =>
                store.DelFavorite(acc, QLong(req, "favoriteID")) ? Ok() : Fail(ApiErr.NotYours, "收藏不存在")));
            app.Map("/Favorite/GetFavoriteList", Authed(store, (req, acc) => Ok(store.FavoritesOf(acc, QLong(req, "maxID")))));
        }
    }
}
