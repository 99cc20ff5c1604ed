// Stand-in for the SELVADEX backend: each user's push-confirm list. What the backend would push to a user
// (a friend request, a message, a notice...) is queued for him here; his app pulls it through /PB/GetPushConfirmList.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json;

namespace SELVADEX.ApiServer
{
    /// <summary>
    /// A push (BasePushMsg): its command and the command's data as JSON (e.g. GetFriend with {"FUID":...}).
    /// </summary>
    public class PushMsg
    {
        public long PID { get; set; }
        public long UID { get; set; }
        public string CMD { get; set; }
        public string MSG { get; set; }
    }

    public partial class Account
    {
        public List<PushMsg> Pushes { get; set; } = new List<PushMsg>();
    }

    public partial class Store
    {
        private static long lastTimeID;
        private static readonly object timeIDLocker = new object();

        /// <summary>
        /// An id above all given before, also by an earlier server: it grows with time, so that a phone that keeps the
        /// last id it got (of a push, of an address book entry) still gets what a new server adds.
        /// </summary>
        public static long NewTimeID()
        {
            lock (timeIDLocker)
            {
                return lastTimeID = Math.Max(lastTimeID + 1, DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            }
        }

        /// <summary>
        /// Queues the command for the user.
        /// </summary>
        public PushMsg Push(Account to, string cmd, object msg)
        {
            lock (locker)
            {
                var push = new PushMsg { PID = NewTimeID(), UID = to.User.UserID, CMD = cmd, MSG = JsonConvert.SerializeObject(msg) };
                to.Pushes.Add(push);
                return push;
            }
        }

        /// <summary>
        /// The user's pushes after lastMaxPushID (all of them on the phone's first pull), oldest first.
        /// </summary>
        public List<PushMsg> PushesAfter(Account acc, long lastMaxPushID, bool firstGet, int pageSize)
        {
            lock (locker)
            {
                return acc.Pushes.Where(n => firstGet || n.PID > lastMaxPushID).OrderBy(n => n.PID).Take(pageSize > 0 ? pageSize : 100).ToList();
            }
        }
    }

    public static partial class Endpoints
    {
        private static void MapPush(WebApplication app, Store store)
        {
            app.Map("/PB/GetPushConfirmList", Authed(store, (req, acc) =>
                Ok(store.PushesAfter(acc, QLong(req, "lastMaxPushID"), Q(req, "firstGet").Equals("true", StringComparison.OrdinalIgnoreCase), (int)QLong(req, "pageSize")))));
        }
    }
}
