// Stand-in for the SELVADEX backend: private messages (PM). The sessions between users (a chat of two, or of a group)
// and their messages, each user's sessions list (his session directories: other areas add theirs with Store.ShowSession),
// and the new-message push (GetPM) into the other members' push-confirm lists; a public account's session answers too.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json.Linq;

namespace SELVADEX.ApiServer
{
    /// <summary>
    /// A chat (PMSType 0 of two users, 1 of a group) with its members; its SDID is the one its entry has in each member's list.
    /// </summary>
    public class ChatSession
    {
        public long PMSID { get; set; }
        public int PMSType { get; set; }
        public string PMSName { get; set; }
        public List<long> UserIDs { get; set; } = new List<long>();
    }

    /// <summary>
    /// A message (SELVADEX.BL.PM) as it was sent: its content is the JSON of its ContentType.
    /// </summary>
    public class ChatMessage
    {
        public long PMID { get; set; }
        public long PMSID { get; set; }
        public long SendUserID { get; set; }
        public string Content { get; set; }
        public int ContentType { get; set; }
        public DateTime SendDate { get; set; }
        public string Guid { get; set; }
    }

    /// <summary>
    /// An entry of a user's sessions list (SELVADEX.BL.SessionDirectory); ExtConfig keeps what the app sets (its place on top).
    /// </summary>
    public class SessionDir
    {
        public long SDID { get; set; }
        public int SDType { get; set; }
        public long RelateID { get; set; }
        public long CompanyID { get; set; }
        public string SDTitle { get; set; }
        public string SDSubTitle { get; set; }
        public string SDPic { get; set; }
        public string SDDesc { get; set; }
        public bool IsAllowSend { get; set; }
        public DateTime UpdateTime { get; set; }
        public string ExtConfig { get; set; }
    }

    public partial class Account
    {
        public List<SessionDir> SessionDirs { get; set; } = new List<SessionDir>();

        /// <summary>
        /// The sessions the user deleted, with the last message then: older ones are not his any more.
        /// </summary>
        public Dictionary<long, long> ClearedSessions { get; set; } = new Dictionary<long, long>();
    }

    public partial class Store
    {
        public List<ChatSession> ChatSessions { get; set; } = new List<ChatSession>();
        public List<ChatMessage> ChatMessages { get; set; } = new List<ChatMessage>();

        /// <summary>
        /// Puts the entry into the user's sessions list, or brings his entry of the same session up to date.
        /// </summary>
        public void ShowSession(Account acc, SessionDir sd)
        {
            lock (locker)
            {
                var old = acc.SessionDirs.FirstOrDefault(n => n.SDType == sd.SDType && n.RelateID == sd.RelateID && n.CompanyID == sd.CompanyID);
                if (old != null)
                    sd.ExtConfig = old.ExtConfig;
                acc.SessionDirs.Remove(old);
                acc.SessionDirs.Add(sd);
            }
        }

        /// <summary>
        /// The user's chat with these users of the type, made if they have none yet.
        /// </summary>
        public ChatSession ChatOf(List<long> userIDs, int pmsType, string name)
        {
            lock (locker)
            {
                var found = ChatSessions.FirstOrDefault(n => n.PMSType == pmsType && n.UserIDs.Count == userIDs.Count && !n.UserIDs.Except(userIDs).Any());
                if (found != null)
                    return found;
                found = new ChatSession { PMSID = NewPMID(), PMSType = pmsType, PMSName = name, UserIDs = userIDs };
                ChatSessions.Add(found);
                return found;
            }
        }

        public ChatSession Chat(Account acc, long pmsID)
        {
            lock (locker)
            {
                return ChatSessions.FirstOrDefault(n => n.PMSID == pmsID && n.UserIDs.Contains(acc.User.UserID));
            }
        }

        public ChatMessage AddMessage(long pmsID, long sendUserID, string content, int contentType, string guid)
        {
            lock (locker)
            {
                var msg = new ChatMessage { PMID = NewPMID(), PMSID = pmsID, SendUserID = sendUserID, Content = content, ContentType = contentType, SendDate = DateTime.Now, Guid = guid };
                ChatMessages.Add(msg);
                return msg;
            }
        }

        /// <summary>
        /// The session's messages the user has not deleted, up to maxID (0: the newest), the last page of them.
        /// </summary>
        public List<ChatMessage> Messages(Account acc, long pmsID, long maxID)
        {
            lock (locker)
            {
                long cleared;
                acc.ClearedSessions.TryGetValue(pmsID, out cleared);
                var list = ChatMessages.Where(n => n.PMSID == pmsID && n.PMID > cleared && (maxID <= 0 || n.PMID <= maxID)).OrderBy(n => n.PMID).ToList();
                return list.Skip(Math.Max(0, list.Count - 20)).ToList();
            }
        }

        public void DeleteSession(Account acc, long pmsID)
        {
            lock (locker)
            {
                acc.SessionDirs.RemoveAll(n => n.CompanyID == 0 && n.RelateID == pmsID);
                acc.ClearedSessions[pmsID] = ChatMessages.Where(n => n.PMSID == pmsID).Select(n => n.PMID).DefaultIfEmpty(0).Max();
            }
        }
    }

    public static partial class Endpoints
    {
        private const int PMSTypeGroupChat = 1;

        private static void MapMessages(WebApplication app, Store store)
        {
            app.Map("/PM/AddOrGetPMSession", Authed(store, (req, acc) =>
            {
                var asked = Body<JObject>(req);
                var userIDs = ((asked["PMSMemberList"] as JArray) ?? new JArray()).Select(n => (long)n["UserID"]).Append(acc.User.UserID).Distinct().ToList();
                int pmsType = PMSTypeOf(req);
                if (pmsType == PMSTypeMPAccount)
                {
                    var mp = userIDs.Select(store.MP).FirstOrDefault(n => n != null);
                    return mp == null ? Fail(ApiErr.UnknownMP, "订阅号不存在") : Ok(MPSessionOf(mp, acc));
                }
                if (userIDs.Count < 2 || userIDs.Any(n => store.ByUserID(n) == null))
                    return Fail(ApiErr.UnknownUser, "用户不存在");
                return Ok(SessionOf(store, store.ChatOf(userIDs, pmsType, (string)asked["PMSName"]), acc));
            }));
            app.Map("/PM/GetPMSession", Authed(store, (req, acc) =>
            {
                var chat = store.Chat(acc, QLong(req, "pmsID"));
                var mp = store.Followed(acc).FirstOrDefault(n => n.PMSID == QLong(req, "pmsID"));
                return chat != null ? Ok(SessionOf(store, chat, acc)) : mp != null ? Ok(MPSessionOf(mp, acc)) : Fail(ApiErr.UnknownSession, "会话不存在");
            }));
            app.Map("/PM/DeletePMSession", Authed(store, (req, acc) =>
            {
                store.DeleteSession(acc, QLong(req, "pmsID"));
                return Ok();
            }));
            app.Map("/PM/AddPM", Authed(store, (req, acc) =>
            {
                var pm = Body<ChatMessage>(req);
                var chat = store.Chat(acc, pm.PMSID);
                var mp = store.Followed(acc).FirstOrDefault(n => n.PMSID == pm.PMSID);
                if (chat == null && mp == null)
                    return Fail(ApiErr.UnknownSession, "会话不存在");
                var msg = store.AddMessage(pm.PMSID, acc.User.UserID, pm.Content, pm.ContentType, pm.Guid);
                foreach (var member in chat == null ? new List<Account>() : chat.UserIDs.Select(store.ByUserID).ToList())
                {
                    store.ShowSession(member, DirectoryOf(store, chat, member, msg));
                    if (member != acc)
                        store.Push(member, "GetPM", new { msg.PMID, msg.PMSID }, acc.User.UserName + "发来一条消息");
                }
                return Ok(MessageOf(store, msg));
            }));
            app.Map("/PM/GetPM", Authed(store, (req, acc) =>
            {
                var msg = store.ChatMessages.FirstOrDefault(n => n.PMID == QLong(req, "pmID"));
                return msg == null || store.Chat(acc, msg.PMSID) == null ? Fail(ApiErr.UnknownSession, "私信不存在") : Ok(MessageOf(store, msg));
            }));
            app.Map("/PM/GetPMList", Authed(store, (req, acc) =>
            {
                long pmsID = QLong(req, "pmsID");
                return store.Chat(acc, pmsID) == null && !store.Followed(acc).Any(n => n.PMSID == pmsID) ? Fail(ApiErr.UnknownSession, "会话不存在")
                    : Ok(store.Messages(acc, pmsID, QLong(req, "maxID")).Select(n => MessageOf(store, n)).ToList());
            }));

            app.Map("/PB/GetRoleSessionDirectoryList", Authed(store, (req, acc) => Ok(store.WithInfoBoxes(acc))));
            // A chat's entry (the app asks for it when it has none) goes back into the user's list; a public account's is its own.
            app.Map("/PB/GetSessionDirectory", Authed(store, (req, acc) =>
            {
                long relateID = QLong(req, "relateID");
                var chat = Q(req, "sdType") == "PM" ? store.Chat(acc, relateID) : null;
                var mp = Q(req, "sdType") == "PM" ? store.Followed(acc).FirstOrDefault(n => n.PMSID == relateID) : null;
                if (chat != null)
                    store.ShowSession(acc, DirectoryOf(store, chat, acc, store.Messages(acc, relateID, 0).LastOrDefault()));
                return mp != null ? Ok(MPDirectoryOf(store, mp)) : Ok(acc.SessionDirs.FirstOrDefault(n => n.RelateID == relateID && n.CompanyID == QLong(req, "companyID")));
            }));
            app.Map("/PB/SetSessionDirectory", Authed(store, (req, acc) =>
            {
                var sd = Body<SessionDir>(req);
                var mine = acc.SessionDirs.FirstOrDefault(n => n.SDID == sd.SDID);
                if (mine == null)
                    return Fail(ApiErr.UnknownSession, "会话不存在");
                mine.ExtConfig = sd.ExtConfig;
                return Ok(mine);
            }));
        }

        private static int PMSTypeOf(HttpRequest req)
        {
            string type = Q(req, "pmsType");
            return type == "MPAccount" ? PMSTypeMPAccount : type == "GroupChat" ? PMSTypeGroupChat : (int)QLong(req, "pmsType");
        }

        /// <summary>
        /// The others of a chat of two as the user sees them: its name and picture are the other's.
        /// </summary>
        private static User OtherIn(Store store, ChatSession chat, Account acc)
        {
            var other = chat.PMSType == PMSTypeGroupChat ? null : store.ByUserID(chat.UserIDs.FirstOrDefault(n => n != acc.User.UserID));
            return other == null ? new User { UserName = chat.PMSName, HeadPic = "" } : other.User;
        }

        private static object SessionOf(Store store, ChatSession chat, Account acc)
        {
            var other = OtherIn(store, chat, acc);
            return new { chat.PMSID, SDID = chat.PMSID, PMSName = other.UserName, chat.PMSType, other.HeadPic, PMSMemberList = MembersOf(chat.PMSID, chat.UserIDs) };
        }

        private static IEnumerable<object> MembersOf(long pmsID, IEnumerable<long> userIDs)
        {
            return userIDs.Select(id => new { PMSMemberID = pmsID * 1000000 + id, PMSID = pmsID, UserID = id }).ToList();
        }

        /// <summary>
        /// The chat's entry in the member's list, with its last message (msg).
        /// </summary>
        private static SessionDir DirectoryOf(Store store, ChatSession chat, Account member, ChatMessage msg)
        {
            var other = OtherIn(store, chat, member);
            var desc = msg == null ? null : JObject.Parse(msg.Content ?? "{}");
            return new SessionDir
            {
                SDID = chat.PMSID, SDType = SDTypePM, RelateID = chat.PMSID, SDTitle = other.UserName, SDPic = other.HeadPic, IsAllowSend = true,
                SDDesc = desc == null ? "" : (string)desc["Desc"] ?? (string)desc["Title"], UpdateTime = msg == null ? DateTime.Now : msg.SendDate,
            };
        }

        private static object MessageOf(Store store, ChatMessage msg)
        {
            var sender = store.ByUserID(msg.SendUserID);
            return new
            {
                msg.PMID, msg.PMSID, SDID = msg.PMSID, msg.SendUserID, sender.User.UserName, sender.User.HeadPic,
                msg.Content, msg.ContentType, msg.SendDate, PMOrder = msg.PMID, msg.Guid,
            };
        }
    }
}
