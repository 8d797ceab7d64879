using System;
using System.Collections.Generic;
using System.Linq;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;

namespace LinkExchangeServer
{
    public class ExchangeRecord
    {
        public int ID { get; set; }
        public string ExchangeID { get; set; }
        public string ApplyUserID { get; set; }
        public string ApplySiteUrl { get; set; }
        /// <summary>The anchor the applicant wants on the other site.</summary>
        public string ApplyKeyWord { get; set; }
        public string OtherUserID { get; set; }
        public string OtherSiteUrl { get; set; }
        /// <summary>The anchor the other side wants on the applicant's site.</summary>
        public string OtherKeyWord { get; set; }
        /// <summary>0 applying, 1 agreed, 2 finished, -1 cancelled, -2 taken down, -3 rejected, -6 withdrawn.</summary>
        public int Status { get; set; }
        /// <summary>1 once the applicant's link to the other site is up.</summary>
        public short ApplyUpLinkStatus { get; set; }
        /// <summary>1 once the other side's link to the applicant's site is up.</summary>
        public short OtherUpLinkStatus { get; set; }
        public DateTime ApplyTime { get; set; }
        public DateTime AgreeTime { get; set; }
        public DateTime FinishTime { get; set; }
        public string Reason { get; set; }
    }

    public partial class Store
    {
        public List<ExchangeRecord> Exchanges { get; set; } = new List<ExchangeRecord>();

        private bool Blocked(string userId, string otherUserId, string mySiteUrl, string otherSiteUrl)
        {
            return BlackSites.Any(b => (b.UserID == userId && Host(b.SiteUrl) == Host(otherSiteUrl))
                || (b.UserID == otherUserId && Host(b.SiteUrl) == Host(mySiteUrl)));
        }

        private bool PostLinkApply(LinkApplyExchangeRequestInfo req)
        {
            SiteRecord mine = Site(req.UserID, req.SiteUrl);
            SiteRecord other = AnySite(req.OtherSiteUrl);
            if (mine == null)
            {
                throw new ApiException("请先选择自己的网站");
            }
            if (other == null)
            {
                throw new ApiException("对方网站不存在");
            }
            if (other.UserID == req.UserID)
            {
                throw new ApiException("不能申请与自己的网站交换");
            }
            if (string.IsNullOrWhiteSpace(req.ApplyKeyWord))
            {
                throw new ApiException("请选择交换关键词");
            }
            if (Blocked(req.UserID, other.UserID, mine.SiteUrl, other.SiteUrl))
            {
                throw new ApiException("对方网站在黑名单中，不能申请交换");
            }
            if (Exchanges.Any(x => x.Status >= 0 && ((Host(x.ApplySiteUrl) == Host(mine.SiteUrl) && Host(x.OtherSiteUrl) == Host(other.SiteUrl))
                || (Host(x.ApplySiteUrl) == Host(other.SiteUrl) && Host(x.OtherSiteUrl) == Host(mine.SiteUrl)))))
            {
                throw new ApiException("已经申请过与该网站交换");
            }
            var exchange = new ExchangeRecord
            {
                ID = Exchanges.Count == 0 ? 1 : Exchanges.Max(x => x.ID) + 1,
                ExchangeID = Guid.NewGuid().ToString("N"),
                ApplyUserID = req.UserID,
                ApplySiteUrl = mine.SiteUrl,
                ApplyKeyWord = req.ApplyKeyWord.Trim(),
                OtherUserID = other.UserID,
                OtherSiteUrl = other.SiteUrl,
                ApplyTime = DateTime.Now
            };
            Exchanges.Add(exchange);
            Notify(other.UserID, 0, "新的交换申请", mine.SiteUrl + " 申请与您的网站 " + other.SiteUrl + " 交换友情链接");
            return true;
        }

        private bool UpdateLinkKeyWord(LinkSiteKeyWordRequestInfo req)
        {
            if (string.IsNullOrWhiteSpace(req.KeyWord))
            {
                throw new ApiException("关键词不能为空");
            }
            ExchangeRecord x = Exchanges.LastOrDefault(e => e.Status >= 0 && e.Status <= 2
                && ((e.ApplyUserID == req.UserID && Host(e.ApplySiteUrl) == Host(req.SiteUrl) && Host(e.OtherSiteUrl) == Host(req.OtherSiteUrl))
                 || (e.OtherUserID == req.UserID && Host(e.OtherSiteUrl) == Host(req.SiteUrl) && Host(e.ApplySiteUrl) == Host(req.OtherSiteUrl))));
            if (x == null)
            {
                throw new ApiException("交换不存在");
            }
            if (x.ApplyUserID == req.UserID)
            {
                x.ApplyKeyWord = req.KeyWord.Trim();
            }
            else
            {
                x.OtherKeyWord = req.KeyWord.Trim();
            }
            return true;
        }

        private LinkMyExchangeResponseInfo GetMyExchangeList(LinkSiteRequestInfo req)
        {
            var list = Exchanges.Where(x => (x.Status == 2 || x.Status == -2) && (x.ApplyUserID == req.UserID || x.OtherUserID == req.UserID))
                .Select(x => ExchangeItem(x, req.UserID))
                .Where(i => string.IsNullOrEmpty(req.SiteUrl) || Host(i.MyUrl) == Host(req.SiteUrl))
                .Where(i => string.IsNullOrEmpty(req.KeyWord) || Contains(i.OtherSiteUrl, req.KeyWord) || Contains(i.MyUrl, req.KeyWord))
                .ToList();
            return new LinkMyExchangeResponseInfo { TotalNum = list.Count, SiteList = PageOf(list, req.StartIndex, req.PageSize) };
        }

        /// <summary>An exchange as the given user sees it: "my" side and the other side.</summary>
        private LinkMyExchangeItem ExchangeItem(ExchangeRecord x, string userId)
        {
            bool applicant = x.ApplyUserID == userId;
            SiteRecord other = AnySite(applicant ? x.OtherSiteUrl : x.ApplySiteUrl);
            UserRecord otherUser = User(applicant ? x.OtherUserID : x.ApplyUserID);
            return new LinkMyExchangeItem
            {
                ID = x.ID,
                ExchangeID = x.ExchangeID,
                MyUrl = applicant ? x.ApplySiteUrl : x.OtherSiteUrl,
                MyKeyWord = applicant ? x.ApplyKeyWord : x.OtherKeyWord,
                OtherUserID = applicant ? x.OtherUserID : x.ApplyUserID,
                OtherSiteUrl = applicant ? x.OtherSiteUrl : x.ApplySiteUrl,
                OtherSiteName = other == null ? "" : other.SiteName,
                OtherKeyWord = applicant ? x.OtherKeyWord : x.ApplyKeyWord,
                OtherQQ = otherUser.UserQQ,
                Status = x.Status,
                Reason = x.Reason,
                ExchangeTime = x.FinishTime.ToString("yyyy-MM-dd HH:mm")
            };
        }
    }
}
