/*
 * Keeps the service's data in lists that Load fills from a JSON seed file. Handle maps each call
 * name to a method, turns the JSON body into that method's request type and runs it under the sync
 * lock. Page serves the non-API pages under the same lock. An unknown call throws ApiException,
 * and an unknown page path sets status 404.
 */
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

    public class MessageRecord
    {
        public int ID { get; set; }
        public string ToUserID { get; set; }
        public string MsgTitle { get; set; }
        public string MsgContent { get; set; }
        public string MsgLink { get; set; }
        public DateTime MsgTime { get; set; }
        public short Readed { get; set; }
        public short MsgType { get; set; }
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
        public List<MessageRecord> Messages { get; set; } = new List<MessageRecord>();
        public List<JObject> Logs { get; set; } = new List<JObject>();

        /// <summary>The version the update page offers.</summary>
        public string LatestVersion { get; set; } = "1.0.0.0";

        public static Store Load(string seedFile)
        {
            return JsonConvert.DeserializeObject<Store>(File.ReadAllText(seedFile)) ?? new Store();
        }

        public object Handle(string action, JToken body, string remoteIp = "")
        {
            lock (sync)
            {
                switch (action)
                {
                    case "LinkSiteApi/GetMyBlackSiteList":
                        return GetMyBlackSiteList(body.ToObject<LinkSiteRequestInfo>());
                    case "LinkSiteApi/Add_DelBlackSite":
                        return AddDelBlackSite(body.ToObject<LinkBlackSiteAddRequestInfo>());
                    case "LinkMsgApi/GetAllMsg":
                        return GetAllMsg((string)body["UserID"]);
                    case "LinkMsgApi/GetNewMsg":
                        // GetAllMsg sorts the messages newest first, so LastOrDefault picks the
                        // oldest unread one.
                        return GetAllMsg((string)body["UserID"]).LastOrDefault(m => m.Readed == 0);
                    case "LinkMsgApi/SetRead":
                        // The assignment inside Select runs only when Any enumerates it. The
                        // result is true when a message with that id exists.
                        return Messages.Where(m => m.ID == body.ToObject<int>()).Select(m => m.Readed = 1).Any();
                    case "LinkUserApi/GetUserInfo":
                        return GetUserInfo((string)body["UserName"], (string)body["Password"]);
                    case "LinkMsgApi/EraseMessage":
                        return EraseMessage(body.ToObject<List<int>>());
                    case "LinkSiteApi/AddEditSite":
                        return AddEditSite(body.ToObject<LinkAddSiteRequestInfo>());
                    case "LinkSiteApi/MySiteUrlList":
                        return MySiteUrlList(body.ToObject<MySiteUrlListRequestInfo>());
                    case "LinkSiteApi/MySiteKeyWords":
                        return MySiteKeyWords(body.ToObject<MySiteRequestInfo>());
                    case "LinkSiteApi/GetMySiteList":
                        return GetMySiteList(body.ToObject<LinkSiteRequestInfo>());
                    case "LinkSiteApi/GetApplySiteInfo":
                        return GetApplySiteInfo(body.ToObject<LinkApplySiteRequestInfo>());
                    case "ApiService/QueryLinkExchangeCenter":
                        return QueryHall(body.ToObject<LinkExchangeCenterRequestInfo>(), false);
                    case "LinkExchangeHelper/LinkExchangeCenterView":
                        return QueryHall(body.ToObject<LinkExchangeCenterRequestInfo>(), true);
                    case "LinkBaseInfoApi/GetLinkSiteType":
                        return BaseList(SiteTypes);
                    case "LinkBaseInfoApi/GetLinkType":
                        return BaseList(LinkTypes);
                    case "LinkExchangeApi/PostLinkApply":
                        return PostLinkApply(body.ToObject<LinkApplyExchangeRequestInfo>());
                    case "LinkExchangeApi/UpdateLinkKeyWord":
                        return UpdateLinkKeyWord(body.ToObject<LinkSiteKeyWordRequestInfo>());
                    case "LinkExchangeApi/GetApplyingSiteList":
                        return GetApplyingSiteList(body.ToObject<LinkSiteRequestInfo>());
                    case "LinkExchangeApi/GetAgreeApplySiteList":
                        return GetAgreeApplySiteList(body.ToObject<LinkSiteRequestInfo>());
                    case "LinkExchangeApi/LinkExchangeAction":
                        return LinkExchangeAction(body.ToObject<LinkExchangeActionRequestInfo>());
                    case "LinkSiteApi/SiteStatus":
                        return SiteStatus(body.ToObject<LinkSiteStatusRequestInfo>());
                    case "LinkSiteApi/DelSite":
                        return DelSite(body.ToObject<LinkSiteDelRequestInfo>());
                    case "LinkSiteApi/SetFriendlinkUpdate":
                        return SetFriendlinkUpdate(body);
                    case "LinkSiteApi/SiteAuthCode":
                        return SiteAuthCode(body.ToObject<MySiteRequestInfo>());
                    case "LinkSiteApi/SiteAuth":
                        return SiteAuth(body.ToObject<MySiteRequestInfo>());
                    case "LinkSiteApi/MySite":
                        return MySite(body.ToObject<MySiteRequestInfo>());
                    case "LinkExchangeApi/GetMyExchangeList":
                        return GetMyExchangeList(body.ToObject<LinkSiteRequestInfo>());
                    case "UserAdvice/PostLog":
                        return PostLog((JObject)body);
                    case "IPApi/GetPublicIP":
                        return remoteIp;
                    case "LinkUserApi/PostUserQQ":
                        return PostUserQQ((string)body["UserID"], (string)body["UserQQ"]);
                    default:
                        throw new ApiException("unknown call " + action);
                }
            }
        }

        /// <summary>
        /// Pages that are not API calls: the update page (lt.html) and the posted logs (logs).
        /// </summary>
        public string Page(string path, NameValueCollection query, out int status)
        {
            status = 200;
            lock (sync)
            {
                switch (path)
                {
                    case "lt.html":
                        return "<html><body>最新版本：" + LatestVersion + " <a href=\"http://127.0.0.1/download\">下载</a></body></html>";
                    case "search":
                        return Search(query);
                    case "logs":
                        return JsonConvert.SerializeObject(Logs);
                }
            }
            status = 404;
            return "<html><body>not found</body></html>";
        }

        private static List<T> PageOf<T>(IEnumerable<T> items, int start, int size)
        {
            // A negative start counts as 0, and a size of 0 or less takes the rest. For example,
            // start 10 with size 0 returns everything from the eleventh item on.
            return items.Skip(Math.Max(0, start)).Take(size > 0 ? size : int.MaxValue).ToList();
        }

        private static string Host(string url)
        {
            url = (url ?? "").Trim().ToLower();
            int scheme = url.IndexOf("://", StringComparison.Ordinal);
            if (scheme >= 0) url = url.Substring(scheme + 3);
            return url.TrimEnd('/');
        }

        #region 用户

        /// <summary>
        /// An unknown id gets a new record, so PostUserQQ works for an id that has never signed in.
        /// </summary>
        private UserRecord User(string userId)
        {
            UserRecord user = Users.FirstOrDefault(u => u.UserID == userId);
            if (user == null)
            {
                user = new UserRecord { UserID = userId, UserName = userId };
                Users.Add(user);
            }
            return user;
        }

        /// <summary>
        /// The sign-in stand-in: any name with a password signs in; a name not yet known becomes a
        /// new free user. Every user is served by line 1.
        /// </summary>
        private object GetUserInfo(string userName, string password)
        {
            if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrEmpty(password))
            {
                throw new ApiException("请输入用户名和密码");
            }
            UserRecord user = Users.FirstOrDefault(u => u.UserName == userName);
            if (user == null)
            {
                // With no users, DefaultIfEmpty gives 1000, so the first id is 1001. Ids that are
                // not numbers count as 0, so ids "1001" and "abc" give 1002.
                user = new UserRecord { UserID = (Users.Select(u => int.TryParse(u.UserID, out int id) ? id : 0).DefaultIfEmpty(1000).Max() + 1).ToString(), UserName = userName };
                Users.Add(user);
            }
            return new { user.UserID, user.UserName, user.VipType, Vip_expire_date = user.VipExpireDays, user.UserQQ, user.Email, ServiceLine = "1" };
        }

        private bool PostUserQQ(string userId, string qq)
        {
            if (string.IsNullOrEmpty(userId) || string.IsNullOrEmpty(qq) || qq.Length > 20)
            {
                throw new ApiException("QQ号码不正确");
            }
            User(userId).UserQQ = qq;
            return true;
        }

        private bool PostLog(JObject log)
        {
            log["Time"] = DateTime.Now;
            Logs.Add(log);
            return true;
        }

        #endregion

        #region 消息

        /// <summary>Sends a message to a user.</summary>
        private void Notify(string toUserId, short type, string title, string content, string link = "")
        {
            Messages.Add(new MessageRecord
            {
                ID = Messages.Count == 0 ? 1 : Messages.Max(m => m.ID) + 1,
                ToUserID = toUserId,
                MsgType = type,
                MsgTitle = title,
                MsgContent = content,
                MsgLink = link,
                MsgTime = DateTime.Now
            });
        }

        private List<LinkMsgResponseInfo> GetAllMsg(string userId)
        {
            return Messages.Where(m => m.ToUserID == userId).OrderByDescending(m => m.ID).Select(m => new LinkMsgResponseInfo
            {
                ID = m.ID,
                ToUserID = m.ToUserID,
                MsgTitle = m.MsgTitle,
                MsgContent = m.MsgContent,
                MsgLink = m.MsgLink,
                MsgTime = m.MsgTime,
                Readed = m.Readed,
                MsgType = m.MsgType
            }).ToList();
        }

        private bool EraseMessage(List<int> ids)
        {
            return Messages.RemoveAll(m => ids.Contains(m.ID)) > 0;
        }

        #endregion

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
            // The lookup matches by host, while the record keeps the URL as posted.
            BlackSiteRecord existing = BlackSites.FirstOrDefault(b => b.UserID == req.UserID && Host(b.SiteUrl) == host);
            if (req.IsAdd)
            {
                if (existing == null)
                {
                    BlackSites.Add(new BlackSiteRecord { UserID = req.UserID, SiteUrl = req.SiteUrl, SiteName = req.SiteName, BlackTime = DateTime.Now });
                }
                return true;
            }
            // Adding a site that is already listed still returns true. Removing a host that isn't
            // listed returns false.
            return existing != null && BlackSites.Remove(existing);
        }

        #endregion
    }
}
