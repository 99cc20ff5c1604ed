// Stand-in for the SELVADEX backend: each user's push-confirm list (/PB/GetPushConfirmList), the pushes
// that the backend keeps for him until his app pulls them. Other areas put a push in a user's list with
// Store.Push; seed.json may hold pushes already queued (their ids are given anew, in their order), and each user gets
// a GetAD push for each ad of the seed.
// The position the app reports (/User/SetUserLocation) is kept on the user's account.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Newtonsoft.Json;

namespace SELVADEX.ApiServer
{
    /// <summary>
    /// A push as PushBL parses it (SELVADEX.BL.BasePushMsg): its ID, receiver, command and message (JSON).
    /// </summary>
    public class PushMsg
    {
        public long PID { get; set; }
        public long UID { get; set; }
        public string CMD { get; set; }
        public string MSG { get; set; }
        public string Title { get; set; }
    }

    /// <summary>
    /// A user's position as the app reports it (SELVADEX.BL.UserLocation).
    /// </summary>
    public class UserLocation
    {
        public long UserID { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Description { get; set; }
        public DateTime CreateDate { get; set; }
    }

    public partial class Account
    {
        public List<PushMsg> Pushes { get; set; } = new List<PushMsg>();
        public UserLocation Location { get; set; }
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
        /// Puts a push with the command and message into the user's push-confirm list.
        /// </summary>
        public PushMsg Push(Account to, string cmd, object msg, string title = "")
        {
            lock (locker)
            {
                var push = new PushMsg
                {
                    PID = NewTimeID(),
                    UID = to.User.UserID,
                    CMD = cmd,
                    MSG = JsonConvert.SerializeObject(msg),
                    Title = title,
                };
                to.Pushes.Add(push);
                return push;
            }
        }

        /// <summary>
        /// Puts a GetAD push for each ad into the user's push-confirm list: his app fetches the ad it names (/PB/GetAD).
        /// </summary>
        public void PushAds(Account acc)
        {
            foreach (var ad in Ads)
                Push(acc, "GetAD", new { ADID = ad.AdContentID });
        }

        /// <summary>
        /// The user's pushes after the one he pulled last, oldest first, at most a page.
        /// </summary>
        public List<PushMsg> PushesAfter(Account acc, long lastMaxPushID, int pageSize)
        {
            lock (locker)
            {
                return acc.Pushes.Where(n => n.PID > lastMaxPushID).OrderBy(n => n.PID).Take(pageSize > 0 ? pageSize : 100).ToList();
            }
        }
    }

    public static partial class Endpoints
    {
        private static void MapPush(WebApplication app, Store store)
        {
            app.Map("/PB/GetPushConfirmList", Authed(store, (req, acc) =>
                Ok(store.PushesAfter(acc, QLong(req, "lastMaxPushID"), (int)QLong(req, "pageSize")))));
            app.Map("/User/SetUserLocation", Authed(store, (req, acc) =>
            {
                var loc = Body<UserLocation>(req);
                loc.UserID = acc.User.UserID;
                loc.CreateDate = DateTime.Now;
                acc.Location = loc;
                store.Sms.WriteLine("[location] {0} {1}: {2},{3} {4}", acc.User.UserID, acc.User.UserName, loc.Latitude, loc.Longitude, loc.Description);
                return Ok();
            }));
        }
    }
}
