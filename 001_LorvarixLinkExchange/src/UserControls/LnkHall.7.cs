/*
 * Asks the exchange service for matching sites, sizes a grid and pager from the reply, and fills
 * the own-site drop-down. QueryLinkHall leaves the reply in a shared field that BindQueryResult
 * later reads, so a query must run before its binding.
 */
using System;
using System.Windows.Forms;
using WinCommon.CommonControl.DataGridView;
using WinCommon.FormHelper;

using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;

using Lorvarix.Utility;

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
        private void QueryLinkHall()
        {
            BuildRequestHandler buildRequest = new BuildRequestHandler(BuildRequest);
            LinkExchangeCenterRequestInfo Request = null;
            // Invoke runs BuildRequest on the UI thread; the request is read back from args[0]
            // afterwards, because the local Request variable stays null.
            object[] args = new object[] { Request, true };
            this.Invoke(buildRequest, args);
            // Kept in a field so that BindQueryResult can size the grid and pager from this reply.
            nRawpwv8kW = ApiService.Instance.QueryLinkExchangeCenter((LinkExchangeCenterRequestInfo)args[0]);
        }

        /// <summary>
        /// 绑定查询结果
        /// </summary>
        private void BindQueryResult()
        {
            if (nRawpwv8kW != null && nRawpwv8kW.SiteList != null)
            {
                // Only the row count is set here, and rows are filled on demand.
                aXcwo0w98g.RowCount = nRawpwv8kW.SiteList.Count;
            }
            else
            {
                aXcwo0w98g.RowCount = 0;
            }

            Mltw9PbXQQ.RecordCount = nRawpwv8kW.TotalCount;
            Mltw9PbXQQ.Loading = false;
            aXcwo0w98g.Loading = false;

            SetQueryEnabled(true);
        }

        // 绑定我的网站
        private void BindMySiteComboBox()
        {
            // Detached during binding so that filling the list does not fire the selection
            // handler, then attached again.
            w5owFeu7gl.SelectedIndexChanged -= new EventHandler(cmbMySite_SelectedIndexChanged);
            BindControlHelper.BindComboxBox<LinkMySiteUrlListResponseInfo>(w5owFeu7gl, kQCwy4e7qN, "SiteUrl", "SiteUrl");
            w5owFeu7gl.SelectedIndexChanged += new EventHandler(cmbMySite_SelectedIndexChanged);
        }
    }
}
