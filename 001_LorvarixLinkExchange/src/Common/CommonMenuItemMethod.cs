/*
 * Each action takes a site, keyword or export data from the caller and does one of four things: it
 * passes a URL to OpenIE2Url.Nav2Url, shows a modal form, posts to LinkSiteApi, or writes to the
 * clipboard. Lookup URLs come from two builders. Extension.format fills a DomainStringUtil pattern
 * with the site, while UrlSet.GetUrl combines an engine base, a numeric selector and a count of
 * 100. The methods share no state, and only the blacklist action runs asynchronously and reports
 * back through the parent control.
 */
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.LinkExchange.WebSite;
using Lorvarix.SEO.ControlHelper;
using Lorvarix.Utility.LinkExchange;
using SkinResource.SkinControl;
using WinCommon.FormHelper;
using WinCommon;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using Lorvarix.Data.Model.Proxy;
using Lorvarix.LinkExchange.Common;

namespace Lorvarix.LinkExchange.Common
{
    /// <summary>
    /// 公共菜单项调用的方法类
    /// </summary>
    public sealed class CommonMenuItemMethod
    {
        /// <summary>
        /// 打开站点
        /// </summary>
        /// <param name="siteUrl"></param>
        public static void OpenSite(string siteUrl)
        {
            OpenIE2Url.Nav2Url(siteUrl);
        }

        /// <summary>
        /// 站长综合检测
        /// </summary>
        /// <param name="siteUrl"></param>
        public static void LorvarixSEOCheck(string siteUrl)
        {
            // The site is put into the SEOCheck pattern, and the IP, link-check, link and rank
            // lookups below build their URLs the same way from their own patterns.
            OpenIE2Url.Nav2Url(Extension.format(DomainStringUtil.SEOCheck, siteUrl));
        }

        /// <summary>
        /// 网站IP查询
        /// </summary>
        /// <param name="siteUrl"></param>
        public static void LorvarixIPCheck(string siteUrl)
        {
            OpenIE2Url.Nav2Url(Extension.format(DomainStringUtil.IPLookUp, siteUrl));
        }

        /// <summary>
        /// 检测网站是否能互换友情链接
        /// </summary>
        /// <param name="siteUrl"></param>
        public static void LorvarixLinkCheck(string siteUrl)
        {
            OpenIE2Url.Nav2Url(Extension.format(DomainStringUtil.CheckLink, siteUrl));
        }

        public static void LorvarixLink(string siteUrl)
        {
            OpenIE2Url.Nav2Url(Extension.format(DomainStringUtil.LorvarixLinks, siteUrl));
        }

        public static void LorvarixBaiduRank(string siteUrl)
        {
            OpenIE2Url.Nav2Url(Extension.format(DomainStringUtil.BaiduRank, siteUrl));
        }

        public static void BaiduRecord(string siteUrl)
        {
            // The Baidu, Google China and 360 record lookups all pass selector 6 and count 100, so
            // only the engine base differs; the Baidu indexed and snapshot lookups below use
            // selectors 15 and 4 instead.
            OpenIE2Url.Nav2Url(UrlSet.GetUrl(DomainStringUtil.Baidu, 6, siteUrl, 100));
        }

        public static void BaiduIsShoulu(string siteUrl)
        {
            OpenIE2Url.Nav2Url(UrlSet.GetUrl(DomainStringUtil.Baidu, 15, siteUrl, 100));
        }

        public static void BaiduSnapshot(string siteUrl)
        {
            OpenIE2Url.Nav2Url(UrlSet.GetUrl(DomainStringUtil.Baidu, 4, siteUrl, 100));
        }

        public static void GoogleRecord(string siteUrl)
        {
            OpenIE2Url.Nav2Url(UrlSet.GetUrl(DomainStringUtil.GoogleChina, 6, siteUrl, 100));
        }

        public static void So360Record(string siteUrl)
        {
            OpenIE2Url.Nav2Url(UrlSet.GetUrl(DomainStringUtil.So360, 6, siteUrl, 100));
        }

        /// <summary>
        /// 把网站添加到黑名单
        /// </summary>
        /// <param name="siteUrl"></param>
        /// <param name="siteName"></param>
        public static void AddToBlacklist(string siteUrl, string siteName, Control parent, MethodInvoker extFunc)
        {
            // The request carries the current user's ID, so LoginInfo.CurrentUser must be set
            // before this runs, and IsAdd is true for every request sent to Add_DelBlackSite from
            // here.
            var blackSiteAddRequestInfo = new LinkBlackSiteAddRequestInfo();
            blackSiteAddRequestInfo.SiteUrl = siteUrl;
            blackSiteAddRequestInfo.SiteName = siteName;
            blackSiteAddRequestInfo.UserID = LoginInfo.CurrentUser.UserID;
            blackSiteAddRequestInfo.IsAdd = true;

            // The first delegate writes this flag and the second reads it through the shared
            // closure, so the result check must run after the API call has finished; because it
            // starts false, a call that never assigns it counts as a failure.
            bool apiPostSuc = false;

            var asyncMethodInvokeHelper = new AsyncMethodInvokeHelper(() => { apiPostSuc = LinkSiteApi.Add_DelBlackSite(blackSiteAddRequestInfo); }, () =>
            {
                if (apiPostSuc)
                {
                    // extFunc is passed only to the success toast and is never invoked on the
                    // failure path.
                    ToastNotificationManager.Show(parent, "网站已成功添加到黑名单！", 1, extFunc);
                }
                else
                {
                    MessageExUtil.ShowTips("在成功处理后，您添加的网站将不会再显示！");
                }
            }, parent);

            // The method returns right after starting the work, so callers cannot assume the
            // blacklist has been updated when it returns.
            asyncMethodInvokeHelper.BeginInvoke();
        }

        /// <summary>
        /// 黑名单管理
        /// </summary>
        public static void BlacklistManage()
        {
            // ShowDialog blocks the caller until the form is closed.
            new BlackSiteList().ShowDialog();
        }


        public static string EditLinkKeyWord(string siteUrl, string keyword, string otherSiteUrl)
        {
            var form = new AgreeLinkExchange_EditKeyWord();
            form.Init(siteUrl, keyword, otherSiteUrl);
            // The dialog result is not checked, so the caller gets whatever NewKeyWord holds once
            // the modal form closes.
            form.ShowDialog();
            return form.NewKeyWord;
        }

        /// <summary>
        /// 对客户投诉自己
        /// </summary>
        /// <param name="otherUserID"></param>
        /// <param name="otherSiteUrl"></param>
        /// <param name="otherKeyWord"></param>
        public static void PostCustomerComplain(string otherUserID, string otherSiteUrl, string otherKeyWord)
        {
            var form = new CustomerComplain();
            form.Init(otherUserID, otherSiteUrl, otherKeyWord);
            form.ShowDialog();
        }

        /// <summary>
        /// 关键字或网址复制到粘贴板
        /// </summary>
        /// <param name="keyword"></param>
        public static void CopyKeyword(string keyword)
        {
            // SetDataObject needs an STA thread and throws ArgumentNullException for a null
            // argument; this overload does not keep the text on the clipboard after the
            // application exits, and the same holds for the two copy methods below.
            Clipboard.SetDataObject(keyword);
        }

        /// <summary>
        /// 关键字或网址复制到粘贴板
        /// </summary>
        /// <param name="url"></param>
        public static void CopyLink(string url)
        {
            Clipboard.SetDataObject(url);
        }

        /// <summary>
        /// 网址QQ号复制到粘贴板
        /// </summary>
        /// <param name="qq"></param>
        public static void CopyQQ(string qq)
        {
            Clipboard.SetDataObject(qq);
        }

        public static void OpenExportForm(LinkSiteExportParam exportParam)
        {
            // The export parameters go straight to the form's constructor, and the call blocks
            // until the dialog closes.
            new LinkDataExport(exportParam).ShowDialog();
        }
    }
}
