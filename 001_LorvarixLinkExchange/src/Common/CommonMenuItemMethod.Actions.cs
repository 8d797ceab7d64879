/*
 * Static helpers behind the menu actions on link-exchange rows. Some open a query page for a site
 * through OpenIE2Url.Nav2Url, some put text on the clipboard, some show modal dialogs, and one
 * posts a blacklist request through a helper. Query addresses come either from a fixed format
 * string with the site URL substituted or from UrlSet.GetUrl by key. The methods share no state
 * and act only on their arguments.
 */
using System.Windows.Forms;

using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.Data.Model.Proxy;
using Lorvarix.SEO.ControlHelper;
using Lorvarix.Utility.LinkExchange.Api;
using WinCommon.FormHelper;
using WinCommon;
using SkinResource.SkinControl;

namespace Lorvarix.LinkExchange.Common
{
    public sealed class CommonMenuItemMethod
    {
        #region "跳转"

        public static void OpenSite(string siteUrl)
        {
            OpenIE2Url.Nav2Url(siteUrl);
        }

        public static void LorvarixSEOCheck(string siteUrl)
        {
            OpenIE2Url.Nav2Url("http://seo.chinaz.com/?host={0}".format(siteUrl));
        }

        public static void LorvarixIPCheck(string siteUrl)
        {
            OpenIE2Url.Nav2Url("http://ping.chinaz.com/{0}".format(siteUrl));
        }

        public static void LorvarixLinkCheck(string siteUrl)
        {
            OpenIE2Url.Nav2Url("http://link.chinaz.com/?url={0}".format(siteUrl));
        }

        public static void LorvarixLink(string siteUrl)
        {
            // Builds exactly the same address as LorvarixLinkCheck, so both menu entries open one
            // page.
            OpenIE2Url.Nav2Url("http://link.chinaz.com/?url={0}".format(siteUrl));
        }

        public static void LorvarixBaiduRank(string siteUrl)
        {
            OpenIE2Url.Nav2Url("http://coffer.chinaz.com/business/baidu/query.html?url={0}".format(siteUrl));
        }

        public static void BaiduRecord(string siteUrl)
        {
            // These three calls share the "ProxyBaiduRecord_100" key and differ only in the second
            // argument (6, 15, 4); the site URL and 100 are passed the same way in all of them.
            OpenIE2Url.Nav2Url(UrlSet.GetUrl("ProxyBaiduRecord_100", 6, siteUrl, 100));
        }

        public static void BaiduIsShoulu(string siteUrl)
        {
            OpenIE2Url.Nav2Url(UrlSet.GetUrl("ProxyBaiduRecord_100", 15, siteUrl, 100));
        }

        public static void BaiduSnapshot(string siteUrl)
        {
            OpenIE2Url.Nav2Url(UrlSet.GetUrl("ProxyBaiduRecord_100", 4, siteUrl, 100));
        }

        public static void GoogleRecord(string siteUrl)
        {
            OpenIE2Url.Nav2Url(UrlSet.GetUrl("ProxyGoogleRecord_100", 6, siteUrl, 100));
        }

        public static void So360Record(string siteUrl)
        {
            OpenIE2Url.Nav2Url(UrlSet.GetUrl("Proxy360Record_100", 6, siteUrl, 100));
        }

        #endregion


        #region "加入黑名单"

        public static void AddToBlacklist(string siteUrl, string siteName, Control parent, MethodInvoker extFunc)
        {
            // The request records the current user, so LoginInfo.CurrentUser must be set before
            // this is called; IsAdd is true so the request adds the site.
            LinkBlackSiteAddRequestInfo blackSiteAddRequestInfo = new LinkBlackSiteAddRequestInfo()
            {
                SiteUrl = siteUrl,
                SiteName = siteName,
                UserID = LoginInfo.CurrentUser.UserID,
                IsAdd = true
            };
            // Captured by both delegates: the first stores the API result and the second reads it,
            // so it stays false unless the call returns true.
            bool apiPostSuc = false;
            AsyncMethodInvokeHelper asyncMethod = new AsyncMethodInvokeHelper(() =>
            {
                apiPostSuc = LinkSiteApi.Add_DelBlackSite(blackSiteAddRequestInfo);
            }, () =>
            {
                if (apiPostSuc)
                {
                    // Only the success path passes extFunc on, to the toast shown on parent; the
                    // failure path shows a tip and does not use extFunc.
                    SkinResource.SkinControl.ToastNotificationManager.Show(parent, "添加到黑名单成功【对方将看不到你给他的链接】", 1, extFunc);
                }
                else
                {
                    MessageExUtil.ShowTips("添加黑名单失败");
                }
                
            }, parent);
            
            // The helper is only built above; this call starts it.
            asyncMethod.BeginInvoke();
        }

        /// <summary>
        /// 黑名单管理
        /// </summary>
        public static void BlacklistManage()
        {
            new BlackSiteList().ShowDialog();
        }

        #endregion


        #region "换链控制"

        /// <summary>
        /// 修改换链中的关键词
        /// </summary>
        public static string EditLinkKeyWord(string siteUrl, string keyword, string otherSiteUrl)
        {
            AgreeLinkExchange_EditKeyWord frm = new AgreeLinkExchange_EditKeyWord();
            // Init must run before ShowDialog so the dialog opens with these values; NewKeyWord is
            // read after the dialog closes, however it was closed.
            frm.Init(siteUrl, keyword, otherSiteUrl);
            frm.ShowDialog();
            return frm.NewKeyWord;
        }

        /// <summary>
        /// 举报
        /// </summary>
        public static void PostCustomerComplain(string otherUserID, string otherSiteUrl, string otherKeyWord)
        {
            CustomerComplain frm = new CustomerComplain();
            frm.Init(otherUserID, otherSiteUrl, otherKeyWord);
            frm.ShowDialog();
        }

        #endregion


        #region "复制"

        /// <summary>
        /// 复制关键词
        /// </summary>
        public static void CopyKeyword(string keyword)
        {
            // Each copy method puts the given string on the clipboard unchanged and differs only
            // in what the caller passes.
            Clipboard.SetDataObject(keyword);
        }

        /// <summary>
        /// 复制链接
        /// </summary>
        public static void CopyLink(string url)
        {
            Clipboard.SetDataObject(url);
        }

        /// <summary>
        /// 复制QQ
        /// </summary>
        public static void CopyQQ(string qq)
        {
            Clipboard.SetDataObject(qq);
        }

        #endregion


        #region "交换范围导出"

        /// <summary>
        /// 交换范围导出
        /// </summary>
        public static void OpenExportForm(LinkSiteExportParam exportParam)
        {
            // The export settings reach the form only through its constructor.
            LinkDataExport exportForm = new LinkDataExport(exportParam);
            exportForm.ShowDialog();
        }

        #endregion

    }
}
