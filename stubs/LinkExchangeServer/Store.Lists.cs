using System;
using System.Collections.Generic;
using System.Linq;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;

namespace LinkExchangeServer
{
    /// <summary>
    /// The exchange lists of the client's exchange tab and the actions on an exchange. The client
    /// sends its tab's list key as RequestType; its keys are string-table entries, which the
    /// program's placeholder stand-in turns into "[6292]" and the like, so those are the keys
    /// understood here.
    /// </summary>
    public partial class Store
    {
        private const string KeyMyApplications = "[6292]";
        private const string KeyApplicationsToMe = "[6286]";
        private const string KeyMyLinkAwaited = "[6298]";
        private const string KeyOtherLinkAwaited = "[6304]";

        private bool Mine(ExchangeRecord x, string userId)
        {
            return x.ApplyUserID == userId || x.OtherUserID == userId;
        }

        /// <summary>Whether the link to the user's own site is up (the partner placed it).</summary>
        private static bool MyLinkUp(ExchangeRecord x, string userId)
        {
            return (x.ApplyUserID == userId ? x.ApplyUpLinkStatus : x.OtherUpLinkStatus) == 1;
        }

        private static bool OtherLinkUp(ExchangeRecord x, string userId)
        {
            return (x.ApplyUserID == userId ? x.OtherUpLinkStatus : x.ApplyUpLinkStatus) == 1;
        }

        private IEnumerable<ExchangeRecord> ListFor(string key, string userId)
        {
            switch (key)
            {
                case KeyMyApplications:
                    return Exchanges.Where(x => x.Status == 0 && x.ApplyUserID == userId);
                case KeyApplicationsToMe:
                    return Exchanges.Where(x => x.Status == 0 && x.OtherUserID == userId);
                case KeyMyLinkAwaited:
                    return Exchanges.Where(x => x.Status == 1 && Mine(x, userId) && !MyLinkUp(x, userId));
                case KeyOtherLinkAwaited:
                    return Exchanges.Where(x => x.Status == 1 && Mine(x, userId) && !OtherLinkUp(x, userId));
                default:
                    throw new ApiException("unknown list " + key);
            }
        }

        private List<ExchangeRecord> Filtered(LinkSiteRequestInfo req)
        {
            return ListFor(req.RequestType, req.UserID)
                .Where(x => string.IsNullOrEmpty(req.SiteUrl) || Host(x.ApplyUserID == req.UserID ? x.ApplySiteUrl : x.OtherSiteUrl) == Host(req.SiteUrl))
                .Where(x => string.IsNullOrEmpty(req.KeyWord) || Contains(x.ApplySiteUrl, req.KeyWord) || Contains(x.OtherSiteUrl, req.KeyWord))
                .OrderByDescending(x => x.ApplyTime).ToList();
        }

        private static string PairedKey(string key)
        {
            return key == KeyMyApplications ? KeyApplicationsToMe : key == KeyApplicationsToMe ? KeyMyApplications
                : key == KeyMyLinkAwaited ? KeyOtherLinkAwaited : KeyMyLinkAwaited;
        }

        private LinkApplyingSiteReponseInfo GetApplyingSiteList(LinkSiteRequestInfo req)
        {
            var list = Filtered(req);
            return new LinkApplyingSiteReponseInfo
            {
                TotalNum = list.Count,
                OtherNum = ListFor(PairedKey(req.RequestType), req.UserID).Count(),
                LinkList = PageOf(list, req.StartIndex, req.PageSize).Select(x =>
                {
                    // the exchange as this user sees it
                    LinkMyExchangeItem mine = ExchangeItem(x, req.UserID);
                    return new LinkApplyingSiteItem
                    {
                        ID = x.ID,
                        ExchangeID = x.ExchangeID,
                        SiteUrl = mine.MyUrl,
                        MyKeyWord = mine.MyKeyWord,
                        OtherUserID = mine.OtherUserID,
                        OtherSiteUrl = mine.OtherSiteUrl,
                        OtherSiteName = mine.OtherSiteName,
                        OtherKeyWord = mine.OtherKeyWord,
                        ExchangeType = x.ApplyUserID == req.UserID ? "我方申请" : "对方申请",
                        UserCredit = 5,
                        ApplyTime = x.ApplyTime,
                        Status = "申请中"
                    };
                }).ToList()
            };
        }

        private LinkAgreeApplySiteResponseInfo GetAgreeApplySiteList(LinkSiteRequestInfo req)
        {
            var list = Filtered(req);
            return new LinkAgreeApplySiteResponseInfo
            {
                TotalNum = list.Count,
                OtherNum = ListFor(PairedKey(req.RequestType), req.UserID).Count(),
                LinkList = PageOf(list, req.StartIndex, req.PageSize).Select(x =>
                {
                    LinkMyExchangeItem mine = ExchangeItem(x, req.UserID);
                    return new LinkAgreeApplySiteItem
                    {
                        ID = x.ID,
                        ExchangeID = x.ExchangeID,
                        UserID = req.UserID,
                        SiteUrl = mine.MyUrl,
                        MyKeyWord = mine.MyKeyWord,
                        OtherUserID = mine.OtherUserID,
                        OtherSiteUrl = mine.OtherSiteUrl,
                        OtherSiteName = mine.OtherSiteName,
                        OtherKeyWord = mine.OtherKeyWord,
                        OtherQQ = mine.OtherQQ,
                        ExchangeType = x.ApplyUserID == req.UserID ? "我方申请" : "对方申请",
                        UpLinkStatus = (short)(MyLinkUp(x, req.UserID) ? 4 : 3),
                        OtherUpLinkStatus = (short)(OtherLinkUp(x, req.UserID) ? 4 : 3),
                        ApplyTime = x.ApplyTime,
                        CountDown = Math.Max(0, (int)(x.AgreeTime.AddDays(3) - DateTime.Now).TotalHours),
                        Status = "待上链"
                    };
                }).ToList()
            };
        }

        private LinkMySiteResponseInfo MySite(MySiteRequestInfo req)
        {
            SiteRecord site = Site(req.UserID, req.SiteUrl);
            if (site == null)
            {
                throw new ApiException("网站不存在");
            }
            return new LinkMySiteResponseInfo { SiteUrl = site.SiteUrl, SiteName = site.SiteName, KeyWords = string.Join(",", site.KeyWords), SiteType = site.SiteTypeId.ToString(), LinkType = site.LinkTypeId.ToString(), Description = site.Description, IsOnLine = site.SiteStatus };
        }

        private bool LinkExchangeAction(LinkExchangeActionRequestInfo req)
        {
            // The exchange's id names it; without one, its number among the user's own.
            ExchangeRecord x = string.IsNullOrEmpty(req.ExchangeID)
                ? Exchanges.FirstOrDefault(e => e.ID == req.ID && Mine(e, req.UserID))
                : Exchanges.FirstOrDefault(e => e.ExchangeID == req.ExchangeID);
            Require(x != null, "交换不存在");
            bool applicant = x.ApplyUserID == req.UserID;
            string partner = applicant ? x.OtherUserID : x.ApplyUserID;
            switch (req.ActionType)
            {
                case -1:
                    Require(x.Status == 0 && applicant, "只能取消自己的申请");
                    x.Status = -1;
                    break;
                case 0:
                case 1:
                    Require(x.Status == 0 && x.OtherUserID == req.UserID, "只能同意对方的申请");
                    // A plain agree takes the first keyword of the agreeing site.
                    string keyWord = req.KeyWord;
                    if (req.ActionType == 0)
                    {
                        SiteRecord mine = AnySite(x.OtherSiteUrl);
                        keyWord = mine == null ? "" : mine.KeyWords.FirstOrDefault() ?? "";
                    }
                    Require(!string.IsNullOrWhiteSpace(keyWord), "请选择关键词");
                    x.OtherKeyWord = keyWord.Trim();
                    x.Status = 1;
                    x.AgreeTime = DateTime.Now;
                    Notify(partner, 0, "交换申请已同意", x.OtherSiteUrl + " 同意了与 " + x.ApplySiteUrl + " 的交换");
                    break;
                case -3:
                    Require(x.Status == 0 && x.OtherUserID == req.UserID, "只能拒绝对方的申请");
                    x.Status = -3;
                    Notify(partner, 0, "交换申请被拒绝", x.OtherSiteUrl + " 拒绝了与 " + x.ApplySiteUrl + " 的交换");
                    break;
                case 2:
                    // The link to SiteUrl, placed on the other site, is up.
                    Require(x.Status == 1, "交换不在待上链状态");
                    if (Host(req.SiteUrl) == Host(x.ApplySiteUrl))
                    {
                        x.ApplyUpLinkStatus = 1;
                    }
                    else
                    {
                        x.OtherUpLinkStatus = 1;
                    }
                    if (x.ApplyUpLinkStatus == 1 && x.OtherUpLinkStatus == 1)
                    {
                        x.Status = 2;
                        x.FinishTime = DateTime.Now;
                    }
                    break;
                case -2:
                    Require(x.Status == 2, "只能撤销已完成的交换");
                    Require(!string.IsNullOrWhiteSpace(req.Reason), "请输入撤销理由");
                    x.Status = -2;
                    x.Reason = req.Reason;
                    Notify(partner, 0, "友情链接被撤销", req.Reason);
                    break;
                case -6:
                    Require(x.Status == 1 && req.IsAuto && x.ApplyTime.AddDays(3) < DateTime.Now, "只能撤回超过三天的交换");
                    x.Status = -6;
                    break;
                default:
                    throw new ApiException("unknown action " + req.ActionType);
            }
            return true;
        }

        private static void Require(bool condition, string message)
        {
            if (!condition)
            {
                throw new ApiException(message);
            }
        }
    }
}
