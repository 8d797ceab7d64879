/*
 * Asks the exchange service for matching sites, sizes a grid and pager from the reply, and fills
 * the own-site drop-down. QueryLinkHall leaves the reply in a shared field that BindQueryResult
 * later reads, so a query must run before its binding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinCommon.CommonControl.DataGridView;
using WinCommon.FormHelper;

using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;

using Lorvarix.Utility;
using Lorvarix.Utility.LinkExchange.Api;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 链接大厅
    /// 
    /// 相关接口统一使用LinkExchange.ApiService处理。
    /// </summary>
    public partial class LnkHall : System.Windows.Forms.UserControl, IMainFunction
    {
        /// <summary>
        /// 查询链接大厅
        /// </summary>
        private void QueryLinkHall(bool withPaging)
        {
            SearchRequestDataHandler buildRequest = new SearchRequestDataHandler(TryBuildRequest);
            LinkExchangeCenterRequestInfo Request = null;
            // Invoke runs BuildRequest on the UI thread; the request is read back from args[0]
            // afterwards, because the local Request variable stays null.
            object[] args = new object[] { Request, withPaging };
            this.Invoke(buildRequest, args);
            // Kept in a field so that BindQueryResult can size the grid and pager from this reply.
            _linkExchangeCenter = ApiService.Instance.QueryLinkExchangeCenter((LinkExchangeCenterRequestInfo)args[0]);
            if (_mySiteUrlList == null)
            {
                _mySiteUrlList = LinkSiteApi.MySiteUrlList(new MySiteUrlListRequestInfo { UserID = LoginInfo.CurrentUser.UserID, IsSitePage = "false" }) ?? new List<LinkMySiteUrlListResponseInfo>();
                // The blank entry first, as in SubjectHall: alone, it means the user has no site.
                _mySiteUrlList.Insert(0, new LinkMySiteUrlListResponseInfo { SiteUrl = "", SiteName = "不指定友情链接网站" });
            }
            if (_linkBaseList == null)
            {
                _linkBaseList = PublicCommon.GetLinkBaseList(false);
                // The ID 0 entry first, as SubjectHall lists them: it stands for every type, and its
                // name is the key the site-type list's check handler compares with.
                if (!_linkBaseList.Exists(x => x.ID == 0))
                {
                    _linkBaseList.Insert(0, new LinkBaseResponseInfo { ID = 0, Name = "k7mdy_88" });
                }
            }
        }

        /// <summary>
        /// 绑定查询结果
        /// </summary>
        private void BindQueryResult()
        {
            if (_linkExchangeCenter != null && _linkExchangeCenter.SiteList != null)
            {
                // Only the row count is set here, and rows are filled on demand.
                dgMain.RowCount = _linkExchangeCenter.SiteList.Count;
            }
            else
            {
                dgMain.RowCount = 0;
            }
            if (_linkExchangeCenter != null)
            {
                ucDataPage.NMax = _linkExchangeCenter.TotalCount;
                ucDataPage.Bind(false);
            }
            dgMain.Loading = false;

            if (_mySiteUrlList != null && comboBox6.DataSource == null)
            {
                BindMySiteComboBox();
            }
            if (_linkBaseList != null && ccbSiteType.Items.Count == 0)
            {
                _linkBaseList.ForEach(x => ccbSiteType.Items.Add(new ComboBoxData<int>(x.Name, x.ID)));
                // The filters in the order TryBuildRequest reads them.
                cbLinkType.SelectedIndexChanged -= new EventHandler(Filter_Changed);
                BindControlHelper.BindComboxBox<ComboBoxData<RecordEnum>>(comboBox1, _arrDateType, "Value", "Text");
                BindControlHelper.BindComboxBox<ComboBoxData<int>>(comboBox2, _arrPageRank, "Value", "Value");
                BindControlHelper.BindComboxBox<ComboBoxData<int>>(comboBox3, _arrIndexType, "Value", "Value");
                BindControlHelper.BindComboxBox<ComboBoxData<string>>(comboBox4, _arrHasSub, "Value", "Text");
                BindControlHelper.BindComboxBox<ComboBoxData<string>>(comboBox5, _arrIsHome, "Value", "Text");
                BindControlHelper.BindComboxBox<LinkBaseResponseInfo>(cbLinkType, _linkBaseList, "ID", "Name");
                cbLinkType.SelectedIndexChanged += new EventHandler(Filter_Changed);
            }
            SetControlsEnabled(true);
        }

        // 绑定我的网站
        private void BindMySiteComboBox()
        {
            // Detached during binding so that filling the list does not fire the selection
            // handler, then attached again.
            comboBox6.SelectedIndexChanged -= new EventHandler(Filter_Changed);
            BindControlHelper.BindComboxBox<LinkMySiteUrlListResponseInfo>(comboBox6, _mySiteUrlList, "SiteUrl", "SiteUrl");
            comboBox6.SelectedIndexChanged += new EventHandler(Filter_Changed);
        }
    }
}
