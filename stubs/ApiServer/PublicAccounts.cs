// Stand-in for the SELVADEX backend: public accounts (MP) with their tags, menus and history, what each user follows,
// the discover section's dynamic menu and the ads, in the shapes SELVADEX.BL parses (MP, FollowMP, MPApiMenu, PM,
// DynamicMenu, AdContent).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;

namespace SELVADEX.ApiServer
{
    public enum MPType { None = 0, Sys = 1, Normal = 2, Company = 3 }

    public enum MPMenuType { None = 0, UXClient = 1, UXServer = 2, Link = 3, DevApi = 4, PM = 5 }

    /// <summary>
    /// A public account as MP reads it, with its region, company and tags; its session (PMSID, SDID) is the one each follower gets.
    /// </summary>
    public class PublicAccount
    {
        public long MPAccountID { get; set; }
        public string MPNo { get; set; }
        public string MPName { get; set; }
        public string PyCode { get; set; }
        public string HeadPic { get; set; }
        public long RegionID { get; set; }
        public string RegionDesc { get; set; }
        public string Description { get; set; }
        public MPType MPType { get; set; }
        public string WelcomeMessage { get; set; }
        public long PMSID { get; set; }
        public long SDID { get; set; }
        public bool IsFoldSD { get; set; }
        public bool IsFoldContact { get; set; }
        public bool CanCancelFollow { get; set; }
        public bool CanDeleteSD { get; set; }
        public long CompanyID { get; set; }
        public List<long> TagIDs { get; set; } = new List<long>();
    }

    public class MPTag
    {
        public long MPTagID { get; set; }
        public string TagName { get; set; }
    }

    /// <summary>
    /// An account's menu; Reply is what the account sends back for a PM menu (by its id) or a DevApi menu (by its key).
    /// </summary>
    public class MPApiMenu
    {
        public long MPApiMenuID { get; set; }
        public long ParentMenuID { get; set; }
        public long MPAccountID { get; set; }
        public string MenuName { get; set; }
        public MPMenuType MenuType { get; set; }
        public string MenuUrl { get; set; }
        public string MenuKey { get; set; }
        public string Params { get; set; }
        public short Level { get; set; }
        public short SortNo { get; set; }
        public string Reply { get; set; }
    }

    /// <summary>
    /// A text message an account sent to its followers, or an article (its title, text and address): its history.
    /// </summary>
    public class MPMessage
    {
        public long PMID { get; set; }
        public long MPAccountID { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public string Url { get; set; }
        public DateTime SendDate { get; set; }
    }

    public class DynamicMenu
    {
        public long MenuID { get; set; }
        public short GroupNo { get; set; }
        public short OrderNo { get; set; }
        public string MenuName { get; set; }
        public string MenuIcon { get; set; }
        public string TipsContent { get; set; }
        public string Command { get; set; }
    }

    /// <summary>
    /// An ad (AdContent) with its picture, title and address; AdType 2 shows over the sessions, 3 in their carousel, 4 opens at once.
    /// </summary>
    public class Ad
    {
        public long AdContentID { get; set; }
        public int AdType { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public int ShowCount { get; set; }
        public short SortNo { get; set; }
        public AdPage ADContent { get; set; }
    }

    public class AdPage
    {
        public string Title { get; set; }
        public string Desc { get; set; }
        public string ThumbImg { get; set; }
        public string ADUrl { get; set; }
    }

    public partial class Account
    {
        public List<long> FollowedMPs { get; set; } = new List<long>();
    }

    public partial class Store
    {
        public List<PublicAccount> PublicAccounts { get; set; } = new List<PublicAccount>();
        public List<MPTag> MPTags { get; set; } = new List<MPTag>();
        public List<MPApiMenu> MPMenus { get; set; } = new List<MPApiMenu>();
        public List<MPMessage> MPMessages { get; set; } = new List<MPMessage>();
        public List<DynamicMenu> DynamicMenus { get; set; } = new List<DynamicMenu>();
        public List<Ad> Ads { get; set; } = new List<Ad>();

        private long lastPMID;

        public PublicAccount MP(long mpAccountID)
        {
            return PublicAccounts.FirstOrDefault(n => n.MPAccountID == mpAccountID);
        }

        public List<PublicAccount> Followed(Account acc)
        {
            lock (locker)
            {
                return acc.FollowedMPs.Select(MP).Where(n => n != null).ToList();
            }
        }

        public void Follow(Account acc, PublicAccount mp)
        {
            lock (locker)
            {
                if (!acc.FollowedMPs.Contains(mp.MPAccountID))
                    acc.FollowedMPs.Add(mp.MPAccountID);
            }
        }

        public bool Unfollow(Account acc, PublicAccount mp)
        {
            lock (locker)
            {
                return acc.FollowedMPs.Remove(mp.MPAccountID);
            }
        }

        /// <summary>
        /// A new message id, above the history's (the app tells the server's ids by their size).
        /// </summary>
        public long NewPMID()
        {
            lock (locker)
            {
                lastPMID = Math.Max(lastPMID, MPMessages.Select(n => n.PMID).DefaultIfEmpty(100000000).Max());
                return ++lastPMID;
            }
        }
    }

    public static partial class Endpoints
    {
        private const int PMSTypeMPAccount = 2, SDTypePM = 2, ContentTypeText = 1, ContentTypeArticle = 12;

        private static void MapPublicAccounts(WebApplication app, Store store)
        {
            app.Map("/MP/GetMPTags", Authed(store, (req, acc) => Ok(store.MPTags)));
            app.Map("/MP/GetTagMPAccount", Authed(store, (req, acc) => Ok(Page(req, store.PublicAccounts.Where(n => n.TagIDs.Contains(QLong(req, "tagID")))))));
            app.Map("/MP/GetLocalMPAccount", Authed(store, (req, acc) => Ok(Page(req, store.PublicAccounts.Where(n => n.RegionID == QLong(req, "regionID"))))));
            app.Map("/MP/GetMPAccountByKeyWord", Authed(store, (req, acc) =>
            {
                string keyword = Q(req, "keyword");
                return Ok(store.PublicAccounts.Where(n => n.MPName.Contains(keyword, StringComparison.OrdinalIgnoreCase) || n.MPNo.Contains(keyword, StringComparison.OrdinalIgnoreCase)).ToList());
            }));
            app.Map("/MP/GetMPAccount", Authed(store, (req, acc) =>
            {
                var mp = store.MP(QLong(req, "mpFlag")) ?? store.PublicAccounts.FirstOrDefault(n => string.Equals(n.MPNo, Q(req, "mpFlag"), StringComparison.OrdinalIgnoreCase));
                return mp == null ? Fail(ApiErr.UnknownMP, "订阅号不存在") : Ok(mp);
            }));
            app.Map("/MP/GetUserMPs", Authed(store, (req, acc) => Ok(store.Followed(acc))));
            app.Map("/MP/FollowMP", Authed(store, (req, acc) =>
            {
                var mp = store.MP(QLong(req, "mpAccountID"));
                if (mp == null)
                    return Fail(ApiErr.UnknownMP, "订阅号不存在");
                store.Follow(acc, mp);
                return Ok(FollowOf(store, acc, mp));
            }));
            app.Map("/MP/CancelFollowMP", Authed(store, (req, acc) =>
            {
                var mp = store.MP(QLong(req, "mpAccountID"));
                if (mp != null && !mp.CanCancelFollow)
                    return Fail(ApiErr.MPCannotCancelFollow, "该订阅号不能取消关注");
                return mp != null && store.Unfollow(acc, mp) ? Ok() : Fail(ApiErr.UnknownMP, "未关注该订阅号");
            }));
            app.Map("/MP/FollowSysMPs", Authed(store, (req, acc) => FollowAll(store, acc, store.PublicAccounts.Where(n => n.MPType == MPType.Sys))));
            app.Map("/MP/FollowCompanyMPs", Authed(store, (req, acc) => FollowAll(store, acc, store.Followed(acc).Where(n => n.MPType == MPType.Company))));
            app.Map("/MP/FollowSingleCompanyMPs", Authed(store, (req, acc) =>
                FollowAll(store, acc, store.PublicAccounts.Where(n => n.MPType == MPType.Company && n.CompanyID == QLong(req, "companyID")))));
            app.Map("/MP/GetMPApiMenu", Authed(store, (req, acc) => Ok(store.MPMenus.Where(n => n.MPAccountID == QLong(req, "mpAccountID")).ToList())));
            app.Map("/MP/GetMenuPMData", Authed(store, (req, acc) =>
                MenuReply(store, req, n => n.MenuType == MPMenuType.PM && n.MPApiMenuID == QLong(req, "menuID"))));
            app.Map("/MP/GetDeveloperData", Authed(store, (req, acc) =>
                MenuReply(store, req, n => n.MenuType == MPMenuType.DevApi && n.MenuKey == Q(req, "key"))));
            app.Map("/MP/GetMPHistory", Authed(store, (req, acc) =>
            {
                var mp = store.Followed(acc).FirstOrDefault(n => n.PMSID == QLong(req, "pmsID"));
                if (mp == null)
                    return Fail(ApiErr.UnknownMP, "未关注该订阅号");
                long maxID = QLong(req, "maxID");
                var older = store.MPMessages.Where(n => n.MPAccountID == mp.MPAccountID && (maxID <= 0 || n.PMID < maxID)).OrderBy(n => n.PMID);
                return Ok(older.Skip(Math.Max(0, older.Count() - 20)).Select(n => PMOf(mp, n.PMID, n.Text, n.SendDate,
                    n.Url == null ? null : new { Type = ContentTypeArticle, n.Title, Desc = n.Text, n.Url })).ToList());
            }));

            app.Map("/PB/GetDynamicMenuList", Authed(store, (req, acc) => Ok(store.DynamicMenus)));
            app.Map("/PB/GetDynamicMenu", Authed(store, (req, acc) => Ok(store.DynamicMenus.FirstOrDefault(n => n.MenuID == QLong(req, "menuID")))));
            app.Map("/PB/GetAD", Authed(store, (req, acc) =>
            {
                var ad = store.Ads.FirstOrDefault(n => n.AdContentID == QLong(req, "adID"));
                return ad == null ? Fail(ApiErr.UnknownAd, "广告不存在")
                    : Ok(new { ad.AdContentID, ad.AdType, ad.StartTime, ad.EndTime, ad.ShowCount, ad.SortNo, Content = JsonConvert.SerializeObject(ad.ADContent), ad.ADContent });
            }));
        }

        private static List<PublicAccount> Page(HttpRequest req, IEnumerable<PublicAccount> list)
        {
            int size = (int)QLong(req, "pageSize"), index = (int)Math.Max(1, QLong(req, "pageIndex"));
            return list.Skip(size * (index - 1)).Take(size).ToList();
        }

        private static IResult FollowAll(Store store, Account acc, IEnumerable<PublicAccount> mps)
        {
            var follows = new List<object>();
            foreach (var mp in mps.ToList())
            {
                store.Follow(acc, mp);
                follows.Add(FollowOf(store, acc, mp));
            }
            return Ok(follows);
        }

        /// <summary>
        /// FollowMP: the account, the follower's session with it (the two its members) and its entry in the sessions list, and its menu.
        /// </summary>
        private static object FollowOf(Store store, Account acc, PublicAccount mp)
        {
            return new { mp, pmSession = MPSessionOf(mp, acc), sessionDirectory = MPDirectoryOf(store, mp), apiMenu = store.MPMenus.Where(n => n.MPAccountID == mp.MPAccountID).ToList() };
        }

        /// <summary>
        /// The follower's session with the account (the two its members).
        /// </summary>
        private static object MPSessionOf(PublicAccount mp, Account acc)
        {
            return new { mp.PMSID, mp.SDID, PMSName = mp.MPName, PMSType = PMSTypeMPAccount, mp.HeadPic, PMSMemberList = MembersOf(mp.PMSID, new[] { acc.User.UserID, mp.MPAccountID }) };
        }

        /// <summary>
        /// The account's entry in the sessions list, with its last message.
        /// </summary>
        private static object MPDirectoryOf(Store store, PublicAccount mp)
        {
            var last = store.MPMessages.Where(n => n.MPAccountID == mp.MPAccountID).OrderBy(n => n.PMID).LastOrDefault();
            return new
            {
                mp.SDID, SDType = SDTypePM, RelateID = mp.PMSID, SDTitle = mp.MPName, SDPic = mp.HeadPic,
                SDDesc = last == null ? mp.WelcomeMessage : last.Text, IsAllowSend = true,
                UpdateTime = last == null ? DateTime.Now : last.SendDate, mp.IsFoldSD, MpType = mp.MPType,
            };
        }

        private static object PMOf(PublicAccount mp, long pmID, string text, DateTime sendDate, object article = null)
        {
            return new
            {
                PMID = pmID, mp.PMSID, mp.SDID, SendUserID = mp.MPAccountID, UserName = mp.MPName, mp.HeadPic,
                Content = JsonConvert.SerializeObject(article ?? new { Type = ContentTypeText, Desc = text }), ContentType = article == null ? ContentTypeText : ContentTypeArticle,
                SendDate = sendDate, PMOrder = pmID, Guid = Guid.NewGuid().ToString(),
            };
        }

        /// <summary>
        /// The message an account's menu answers with, sent now in the follower's session.
        /// </summary>
        private static IResult MenuReply(Store store, HttpRequest req, Func<MPApiMenu, bool> which)
        {
            var mp = store.MP(QLong(req, "mpAccountID"));
            var menu = store.MPMenus.FirstOrDefault(n => n.MPAccountID == QLong(req, "mpAccountID") && which(n));
            return mp == null || menu == null ? Fail(ApiErr.UnknownMP, "菜单不存在") : Ok(PMOf(mp, store.NewPMID(), menu.Reply, DateTime.Now));
        }
    }
}
