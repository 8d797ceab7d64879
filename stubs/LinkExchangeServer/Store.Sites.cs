using System;
using System.Collections.Generic;
using System.Linq;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;

namespace LinkExchangeServer
{
    public class SiteRecord
    {
        public int SiteId { get; set; }
        public string UserID { get; set; }
        public string SiteUrl { get; set; }
        public string SiteName { get; set; }
        public bool IsSitePage { get; set; }
        public int SiteTypeId { get; set; }
        public int LinkTypeId { get; set; }
        public List<string> KeyWords { get; set; } = new List<string>();
        public string Description { get; set; }
        public int BaiduRank { get; set; }
        public int Pr { get; set; }
        public int BaiduIndex { get; set; }
        public int GoogleIndex { get; set; }
        public int So360Index { get; set; }
        public int ExportLinkNum { get; set; }
        public int BackLink { get; set; }
        public int Price { get; set; }
        public bool AuthStatus { get; set; }
        public bool SiteStatus { get; set; } = true;
        public DateTime AddTime { get; set; } = DateTime.Now;
        public DateTime UpdateTime { get; set; } = DateTime.Now;
    }

    public class BaseItem
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    public partial class Store
    {
        public List<SiteRecord> Sites { get; set; } = new List<SiteRecord>();
        public List<BaseItem> SiteTypes { get; set; } = new List<BaseItem>();
        public List<BaseItem> LinkTypes { get; set; } = new List<BaseItem>();

        private SiteRecord Site(string userId, string siteUrl)
        {
            string host = Host(siteUrl);
            return Sites.FirstOrDefault(s => s.UserID == userId && Host(s.SiteUrl) == host);
        }

        private SiteRecord AnySite(string siteUrl)
        {
            string host = Host(siteUrl);
            return Sites.FirstOrDefault(s => Host(s.SiteUrl) == host);
        }

        private string TypeName(List<BaseItem> list, int id)
        {
            BaseItem item = list.FirstOrDefault(t => t.ID == id);
            return item == null ? "" : item.Name;
        }

        private static bool Contains(string text, string part)
        {
            return (text ?? "").IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        #region 我的网站

        private string AddEditSite(LinkAddSiteRequestInfo req)
        {
            string userId = req.user_id.ToString();
            string url = Host(req.site_url);
            if (req.user_id <= 0 || url.Length == 0 || string.IsNullOrEmpty(req.site_name))
            {
                throw new ApiException("网站地址和名称不能为空");
            }
            SiteRecord site = Site(userId, url);
            if (req.is_add)
            {
                if (site != null)
                {
                    return "response:link_site_repeat";
                }
                SiteRecord taken = AnySite(url);
                if (taken != null)
                {
                    throw new ApiException("该网站已被其他用户添加");
                }
                // New ids are the largest SiteId plus one, so they stay unique after deletions;
                // for example, ids 1, 2 and 5 give 6.
                site = new SiteRecord { SiteId = Sites.Count == 0 ? 1 : Sites.Max(s => s.SiteId) + 1, UserID = userId, SiteUrl = url };
                Sites.Add(site);
            }
            else if (site == null)
            {
                throw new ApiException("网站不存在");
            }
            site.SiteName = req.site_name;
            // The stored host decides the kind: "a.com/news" counts as a page, and "a.com" counts
            // as a whole site. The list calls below keep the two kinds apart.
            site.IsSitePage = url.Contains("/");
            site.SiteTypeId = req.cooperation_deposit;
            site.LinkTypeId = req.site_property_flag;
            site.Description = req.site_intro;
            // Both ASCII and full-width commas separate keywords, and blanks are dropped, so "a，
            // b,,c" gives a, b and c.
            site.KeyWords = (req.site_keywords ?? "").Replace("，", ",").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()).Where(k => k.Length > 0).ToList();
            site.UpdateTime = DateTime.Now;
            return "0";
        }

        private List<LinkMySiteUrlListResponseInfo> MySiteUrlList(MySiteUrlListRequestInfo req)
        {
            bool pages = req.IsSitePage == "true" || req.IsSitePage == "1";
            return Sites.Where(s => s.UserID == req.UserID && s.IsSitePage == pages)
                .Select(s => new LinkMySiteUrlListResponseInfo { SiteUrl = s.SiteUrl, SiteName = s.SiteName }).ToList();
        }

        private LinkMySiteKeyWordsResponseInfo MySiteKeyWords(MySiteRequestInfo req)
        {
            SiteRecord site = Site(req.UserID, req.SiteUrl);
            return new LinkMySiteKeyWordsResponseInfo { KeyWords = site == null ? new List<string>() : site.KeyWords.ToList() };
        }

        private LinkMySiteListResponseInfo GetMySiteList(LinkSiteRequestInfo req)
        {
            bool pages = req.IsSitePage == "true" || req.IsSitePage == "1";
            var list = Sites.Where(s => s.UserID == req.UserID && s.IsSitePage == pages
                    && (string.IsNullOrEmpty(req.KeyWord) || Contains(s.SiteUrl, req.KeyWord) || Contains(s.SiteName, req.KeyWord)))
                .OrderBy(s => s.SiteId).ToList();
            return new LinkMySiteListResponseInfo
            {
                TotalNum = list.Count,
                SiteList = PageOf(list, req.StartIndex, req.PageSize).Select(s => new LinkMySiteItem
                {
                    SiteUrl = s.SiteUrl,
                    SiteName = s.SiteName,
                    SiteType = TypeName(SiteTypes, s.SiteTypeId),
                    LinkType = TypeName(LinkTypes, s.LinkTypeId),
                    BaiduRank = s.BaiduRank.ToString(),
                    Baidu_Shoulu = s.BaiduIndex.ToString(),
                    Google_Shoulu = s.GoogleIndex.ToString(),
                    So360_Shoulu = s.So360Index.ToString(),
                    GooglePR = s.Pr.ToString(),
                    LorvarixWordsNum = s.KeyWords.Count.ToString(),
                    ExportLinkNum = s.ExportLinkNum,
                    BackLink = s.BackLink,
                    LastUpdateTime = s.UpdateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    AuthStatus = s.AuthStatus,
                    MustSiteAuth = !s.AuthStatus,
                    SiteStatus = s.SiteStatus
                }).ToList()
            };
        }

        #endregion

        #region 交换大厅

        /// <summary>The state of the asking user's applications to a site.</summary>
        private string HallStatus(string uid, SiteRecord site)
        {
            // Exchanges in either direction count, and the last one with a non-negative status
            // decides the text.
            ExchangeRecord exchange = Exchanges.LastOrDefault(x => x.Status >= 0
                && ((x.ApplyUserID == uid && Host(x.OtherSiteUrl) == Host(site.SiteUrl)) || (x.OtherUserID == uid && Host(x.ApplySiteUrl) == Host(site.SiteUrl))));
            if (exchange == null) return "可申请";
            switch (exchange.Status)
            {
                case 0: return "已申请";
                case 1: return "待上链";
                default: return "已交换";
            }
        }

        private IEnumerable<SiteRecord> HallSites(LinkExchangeCenterRequestInfo req, bool pages)
        {
            var blocked = new HashSet<string>(BlackSites.Where(b => b.UserID == req.uid).Select(b => Host(b.SiteUrl)));
            // Zeros are dropped, so a sitetype of "3,0,5" keeps types 3 and 5.
            var types = (req.sitetype ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).Where(t => t > 0).ToList();
            // The second clause also hides a site whose owner has blacklisted any of the asking
            // user's own sites.
            var sites = Sites.Where(s => s.UserID != req.uid && s.IsSitePage == pages && s.SiteStatus && !blocked.Contains(Host(s.SiteUrl))
                && !BlackSites.Any(b => b.UserID == s.UserID && Sites.Any(m => m.UserID == req.uid && Host(m.SiteUrl) == Host(b.SiteUrl))));
            if (types.Count > 0) sites = sites.Where(s => types.Contains(s.SiteTypeId));
            if (req.category > 0) sites = sites.Where(s => s.SiteTypeId == req.category);
            if (!string.IsNullOrEmpty(req.keyword))
                sites = sites.Where(s => Contains(s.SiteUrl, req.keyword) || Contains(s.SiteName, req.keyword) || s.KeyWords.Any(k => Contains(k, req.keyword)));
            // the link hall's price pair is its exported-links range; the subject hall's is the page's price
            Func<SiteRecord, int> price = s => pages ? s.Price : s.ExportLinkNum;
            // A zero bound is open on that side: min 5 with max 0 keeps 5 and up, and min 0 with
            // max 10 keeps 0 to 10.
            if (req.maxprice > 0 || req.minprice > 0) sites = sites.Where(s => price(s) >= req.minprice && (req.maxprice == 0 || price(s) <= req.maxprice));
            if (req.maxweight > 0 || req.minweight > 0) sites = sites.Where(s => s.Pr >= req.minweight && (req.maxweight == 0 || s.Pr <= req.maxweight));
            if (req.baiduweight > 0) sites = sites.Where(s => s.BaiduRank >= req.baiduweight);
            if (req.googlepr > 0) sites = sites.Where(s => s.Pr >= req.googlepr);
            return sites;
        }

        private static readonly Dictionary<string, Func<SiteRecord, object>> SortKeys = new Dictionary<string, Func<SiteRecord, object>>
        {
            { "colText1", s => s.BaiduRank }, { "colText2", s => s.SiteId }, { "colText3", s => s.BaiduIndex },
            { "colText4", s => s.SiteName }, { "colText5", s => s.Pr }, { "colText7", s => s.ExportLinkNum },
            { "colText9", s => s.AddTime }, { "colText10", s => s.SiteTypeId },
            // the subject hall's columns, by the keys its grid is named with
            { "unreadable_2916", s => s.BaiduIndex }, { "unreadable_2878", s => s.Pr }, { "unreadable_2820", s => s.UpdateTime },
            { "unreadable_2192", s => s.SiteName }, { "unreadable_3094", s => s.Description }
        };

        private LinkExchangeCenterResponseInfo QueryHall(LinkExchangeCenterRequestInfo req, bool pages)
        {
            var sites = HallSites(req, pages);
            Func<SiteRecord, object> key;
            // An empty or unknown orderby falls back to ascending SiteId.
            if (!string.IsNullOrEmpty(req.orderby) && SortKeys.TryGetValue(req.orderby, out key))
                sites = req.asc ? sites.OrderBy(key) : sites.OrderByDescending(key);
            else
                sites = sites.OrderBy(s => s.SiteId);
            var list = sites.ToList();
            return new LinkExchangeCenterResponseInfo
            {
                TotalCount = list.Count,
                SiteList = PageOf(list, req.start, req.size).Select(s => new LinkExchangeCenterItem
                {
                    Id = s.SiteId,
                    UserID = s.UserID,
                    Url = s.SiteUrl,
                    Domain = Host(s.SiteUrl),
                    SiteName = s.SiteName,
                    Title = s.SiteName,
                    Keywords = string.Join(",", s.KeyWords),
                    Remark = s.Description,
                    Pr = s.Pr,
                    GooglePr = s.Pr,
                    BaiduRank = s.BaiduRank,
                    Baidu = s.BaiduIndex,
                    BaiduIndex = s.BaiduIndex,
                    ExportLinkNum = s.ExportLinkNum,
                    OnlineDays = (int)(DateTime.Now - s.AddTime).TotalDays,
                    SiteTypeName = TypeName(SiteTypes, s.SiteTypeId),
                    TypeId = s.SiteTypeId,
                    LinkTypeName = TypeName(LinkTypes, s.LinkTypeId),
                    ExchangeSuccessTimes = Exchanges.Count(x => x.Status == 2 && (Host(x.ApplySiteUrl) == Host(s.SiteUrl) || Host(x.OtherSiteUrl) == Host(s.SiteUrl))),
                    LinkCount = Exchanges.Count(x => x.Status == 2 && (Host(x.ApplySiteUrl) == Host(s.SiteUrl) || Host(x.OtherSiteUrl) == Host(s.SiteUrl))),
                    Status = HallStatus(req.uid, s),
                    AddTime = s.AddTime,
                    UpdateTime = s.UpdateTime
                }).ToList()
            };
        }

        private LinkApplySiteResponseInfo GetApplySiteInfo(LinkApplySiteRequestInfo req)
        {
            SiteRecord target = AnySite(req.SiteUrl);
            if (target == null)
            {
                throw new ApiException("网站不存在");
            }
            return new LinkApplySiteResponseInfo
            {
                SiteUrl = target.SiteUrl,
                SiteName = target.SiteName,
                UserID = target.UserID,
                Remark = target.Description,
                BaiduRank = target.BaiduRank,
                ExchangeSuccessTimes = Exchanges.Count(x => x.Status == 2 && (Host(x.ApplySiteUrl) == Host(target.SiteUrl) || Host(x.OtherSiteUrl) == Host(target.SiteUrl))),
                MyUrlList = Sites.Where(s => s.UserID == req.ApplyUserID && s.IsSitePage == target.IsSitePage
                        && (!req.UseFilter || s.SiteTypeId == target.SiteTypeId))
                    .Select(s => new LinkApplySite_MySiteUrl { SiteUrl = s.SiteUrl, SiteName = s.SiteName, SuperApply = s.BaiduRank < target.BaiduRank })
                    .ToList()
            };
        }

        private List<LinkBaseResponseInfo> BaseList(List<BaseItem> items)
        {
            return items.Select(t => new LinkBaseResponseInfo { ID = t.ID, Name = t.Name }).ToList();
        }

        #endregion
    }
}
