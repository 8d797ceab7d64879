using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Newtonsoft.Json.Linq;

namespace LinkExchangeServer
{
    /// <summary>
    /// Own sites: delete, refresh, ownership check; and the search engines' result pages, made
    /// from the figures held for each site.
    /// </summary>
    public partial class Store
    {
        private bool DelSite(LinkSiteDelRequestInfo req)
        {
            SiteRecord site = Site(req.UserID, req.SiteUrl);
            Require(site != null, "网站不存在");
            Require(!Exchanges.Any(x => x.Status >= 0 && x.Status <= 2 && (Host(x.ApplySiteUrl) == Host(site.SiteUrl) || Host(x.OtherSiteUrl) == Host(site.SiteUrl))), "该网站有进行中的交换，不能删除");
            Sites.Remove(site);
            return true;
        }

        /// <summary>Opens a verified site for exchanges.</summary>
        private bool SiteStatus(LinkSiteStatusRequestInfo req)
        {
            SiteRecord site = Site(req.UserID, req.SiteUrl);
            Require(site != null, "网站不存在");
            Require(site.AuthStatus, "请先验证网站");
            site.SiteStatus = true;
            return true;
        }

        private bool SetFriendlinkUpdate(JToken body)
        {
            SiteRecord site = Site((string)body["UserID"], (string)body["SiteUrl"]);
            Require(site != null, "网站不存在");
            site.UpdateTime = DateTime.Now;
            return true;
        }

        /// <summary>The code the owner puts in a meta tag named lorvarix-site-verification.</summary>
        private static string AuthCode(string userId, string siteUrl)
        {
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(userId + "|" + Host(siteUrl)));
                return BitConverter.ToString(hash, 0, 8).Replace("-", "").ToLower();
            }
        }

        private string SiteAuthCode(MySiteRequestInfo req)
        {
            Require(Site(req.UserID, req.SiteUrl) != null, "网站不存在");
            return AuthCode(req.UserID, req.SiteUrl);
        }

        /// <summary>Reads the site's home page and looks for the owner's code.</summary>
        private bool SiteAuth(MySiteRequestInfo req)
        {
            SiteRecord site = Site(req.UserID, req.SiteUrl);
            Require(site != null, "网站不存在");
            string url = site.SiteUrl.Contains("://") ? site.SiteUrl : "http://" + site.SiteUrl;
            string html;
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    html = client.DownloadString(url);
                }
            }
            catch (WebException ex)
            {
                throw new ApiException("无法访问网站：" + ex.Message);
            }
            Require(html.Contains(AuthCode(req.UserID, site.SiteUrl)), "网站首页没有找到验证代码");
            site.AuthStatus = true;
            return true;
        }

        /// <summary>
        /// A result page of an engine: for "site:" how many pages it holds of the site; for a
        /// keyword, the sites with that keyword as result rows, the higher weight first.
        /// </summary>
        private string Search(NameValueCollection query)
        {
            string q = query["q"] ?? "";
            if (!q.StartsWith("site:") && !q.Contains("."))
            {
                var rows = Sites.Where(s => s.KeyWords != null && s.KeyWords.Contains(q)).OrderByDescending(s => s.BaiduRank)
                    .Select(s => "<div class=\"result\"><h3 class=\"t\"><a href=\"http://" + Host(s.SiteUrl) + "/\">" + WebUtility.HtmlEncode(s.SiteName) + "</a></h3></div>");
                return rows.Any() ? "<html><body>" + string.Concat(rows) + "</body></html>"
                    : "<html><body><div class=\"nors\">没有找到与 " + WebUtility.HtmlEncode(q) + " 相关的网页</div></body></html>";
            }
            string host = Host(q.StartsWith("site:") ? q.Substring(5) : q);
            SiteRecord site = Sites.FirstOrDefault(s => Host(s.SiteUrl) == host);
            int count = site == null ? 0 : query["engine"] == "google" ? site.GoogleIndex : query["engine"] == "so360" ? site.So360Index : site.BaiduIndex;
            if (count == 0)
            {
                return "<html><body><div class=\"nors\">没有找到与 " + WebUtility.HtmlEncode(q) + " 相关的网页</div></body></html>";
            }
            return query["engine"] == "google"
                ? "<html><body><div id=\"result-stats\">About " + count.ToString("N0") + " results</div></body></html>"
                : "<html><body><div class=\"nums\">找到相关结果约" + count.ToString("N0") + "个</div></body></html>";
        }
    }
}
