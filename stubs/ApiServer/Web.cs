// Stand-in for the SELVADEX backend: the web pages that the app's inner browser opens (the points shop,
// /exthtml5/points/: the user's points, its rules, the rules as a file to download), served as plain
// HTML from the store, and /PB/GetUrlWebPage, which reads a page's title, description and first picture
// for sharing it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace SELVADEX.ApiServer
{
    public partial class Account
    {
        /// <summary>
        /// The user's points in the points shop.
        /// </summary>
        public int Points { get; set; }
    }

    /// <summary>
    /// A web page's summary as the app shares it (SELVADEX.BL.WebPageContent).
    /// </summary>
    public class WebPageContent
    {
        public string Title { get; set; }
        public string Desc { get; set; }
        public string ThumbImg { get; set; }
        public string Url { get; set; }
        public int Type { get; set; } = 7;
    }

    public static partial class Endpoints
    {
        // The points shop's picture: a 1x1 PNG in the app's green.
        private static readonly byte[] PointsLogo = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGPQXuQKAAIOARO+yllUAAAAAElFTkSuQmCC");

        private static readonly HttpClient Web = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };

        private static string Page(string title, string desc, string body)
        {
            return string.Format("<html><head><meta charset=\"utf-8\"><title>{0}</title><meta name=\"description\" content=\"{1}\"></head><body>{2}</body></html>",
                WebUtility.HtmlEncode(title), WebUtility.HtmlEncode(desc), body);
        }

        private const string PointsRules = "每天登录得1分，发送通知得2分。";

        /// <summary>
        /// The points shop's pages, by name, the index for the user of the access token; null for a page it has not.
        /// </summary>
        private static string PointsPage(Store store, string name, string token)
        {
            if (name == "rules.htm")
                return Page("积分规则", "积分怎样得来", "<p>" + PointsRules + "</p><a href=\"rules.txt\">下载积分规则</a>");
            if (name != "index.htm")
                return null;
            var acc = store.ByToken(token);
            if (acc == null)
                return Page("登录已失效", "", "<p>登录已失效，请重新登录</p>");
            return Page("积分商城", "用积分兑换礼品", string.Format("<img src=\"logo.png\"><p>{0}的积分：{1}</p><a href=\"rules.htm\">积分规则</a>",
                WebUtility.HtmlEncode(acc.User.UserName), acc.Points));
        }

        private static void MapWeb(WebApplication app, Store store)
        {
            app.Map("/exthtml5/points/{name}", (HttpRequest req, string name) =>
            {
                if (name == "logo.png")
                    return Results.Bytes(PointsLogo, "image/png");
                if (name == "rules.txt")
                    return Results.File(System.Text.Encoding.UTF8.GetBytes(PointsRules), "text/plain", "rules.txt");
                var html = PointsPage(store, name, Q(req, "AccessToken"));
                return html == null ? Results.NotFound() : Results.Content(html, "text/html; charset=utf-8");
            });
            app.Map("/PB/GetUrlWebPage", Authed(store, (req, acc) =>
            {
                var url = Q(req, "url");
                Uri uri;
                if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                    return Fail(ApiErr.UnknownUrl, "网址不正确");
                // A page of this server is read from the store; another is fetched.
                var own = Regex.Match(uri.AbsolutePath, "^/exthtml5/points/([^/]+)$");
                string html = null;
                if (own.Success && uri.Authority == req.Host.Value)
                    html = PointsPage(store, own.Groups[1].Value, System.Web.HttpUtility.ParseQueryString(uri.Query)["AccessToken"]);
                else
                {
                    try { html = Web.GetStringAsync(uri).Result; }
                    catch (Exception) { }
                }
                if (html == null)
                    return Fail(ApiErr.UnknownUrl, "无法打开网页");
                Func<string, string> find = pattern =>
                {
                    var m = Regex.Match(html, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value.Trim()) : "";
                };
                var img = find("<img[^>]*src=\"([^\"]+)\"");
                return Ok(new WebPageContent
                {
                    Title = find("<title>(.*?)</title>"),
                    Desc = find("<meta name=\"description\" content=\"([^\"]*)\""),
                    ThumbImg = img == "" ? "" : new Uri(uri, img).ToString(),
                    Url = url,
                });
            }));
        }
    }
}
