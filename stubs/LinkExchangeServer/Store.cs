using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LinkExchangeServer
{
    public class UserRecord
    {
        public string UserID { get; set; }
        public string UserName { get; set; }
        public int VipType { get; set; }
        public int VipExpireDays { get; set; }
        public string UserQQ { get; set; }
        public string Email { get; set; }
    }

    public class BlackSiteRecord
    {
        public string UserID { get; set; }
        public string SiteUrl { get; set; }
        public string SiteName { get; set; }
        public DateTime BlackTime { get; set; }
    }

    /// <summary>
    /// The service's state and the work of each call. All calls run under one lock.
    /// </summary>
    public partial class Store
    {
        private readonly object sync = new object();

        public List<UserRecord> Users { get; set; } = new List<UserRecord>();
        public List<BlackSiteRecord> BlackSites { get; set; } = new List<BlackSiteRecord>();

        public static Store Load(string seedFile)
        {
            return JsonConvert.DeserializeObject<Store>(File.ReadAllText(seedFile)) ?? new Store();
        }

        public object Handle(string action, JObject body)
        {
            lock (sync)
            {
                switch (action)
                {
                    case "LinkSiteApi/GetMyBlackSiteList":
                        return GetMyBlackSiteList(body.ToObject<LinkSiteRequestInfo>());
                    case "LinkSiteApi/Add_DelBlackSite":
                        return AddDelBlackSite(body.ToObject<LinkBlackSiteAddRequestInfo>());
                    default:
                        throw new ApiException("unknown call " + action);
                }
            }
        }

        /// <summary>Pages that are not API calls; none yet.</summary>
        public string Page(string path, NameValueCollection query, out int status)
        {
            status = 404;
            return "<html><body>not found</body></html>";
        }

        private static List<T> PageOf<T>(IEnumerable<T> items, int start, int size)
        {
            return items.Skip(Math.Max(0, start)).Take(size > 0 ? size : int.MaxValue).ToList();
        }

        private static string Host(string url)
        {
            url = (url ?? "").Trim().ToLower();
            int scheme = url.IndexOf("://", StringComparison.Ordinal);
            if (scheme >= 0) url = url.Substring(scheme + 3);
            return url.TrimEnd('/');
        }

        #region 黑名单

        private LinkBlackSiteResponseInfo GetMyBlackSiteList(LinkSiteRequestInfo req)
        {
            var list = BlackSites.Where(b => b.UserID == req.UserID).OrderByDescending(b => b.BlackTime).ToList();
            return new LinkBlackSiteResponseInfo
            {
                TotalNum = list.Count,
                SiteList = PageOf(list, req.StartIndex, req.PageSize).Select(b => new LinkBlackSiteItem
                {
                    SiteUrl = b.SiteUrl,
                    SiteName = b.SiteName,
                    BlackTime = b.BlackTime.ToString("yyyy-MM-dd HH:mm")
                }).ToList()
            };
        }

        private bool AddDelBlackSite(LinkBlackSiteAddRequestInfo req)
        {
            string host = Host(req.SiteUrl);
            if (string.IsNullOrEmpty(req.UserID) || host.Length == 0)
            {
                throw new ApiException("参数错误");
            }
            BlackSiteRecord existing = BlackSites.FirstOrDefault(b => b.UserID == req.UserID && Host(b.SiteUrl) == host);
            if (req.IsAdd)
            {
                if (existing == null)
                {
                    BlackSites.Add(new BlackSiteRecord { UserID = req.UserID, SiteUrl = req.SiteUrl, SiteName = req.SiteName, BlackTime = DateTime.Now });
                }
                return true;
            }
            return existing != null && BlackSites.Remove(existing);
        }

        #endregion
    }
}
