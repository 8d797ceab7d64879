/*
 * Fetches exchange-hall data and shows it in a grid with paging controls, and fills the site combo
 * box. LoadCenterData builds the request on the UI thread, then queries LinkExchangeHelper and
 * stores the result in linkExchangeCenter, which ShowListData later reads to size the grid and
 * pager.
 */
using System;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.Utility;
using WinCommon;
using WinCommon.CommonControl;
using WinCommon.CommonControl.DataGridView;
using WinCommon.FormHelper;
using WinCommon.Util;
using WinControlEx;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class SubjectHall : UserControl, IMainFunction
    {
        /// <summary>
        /// 加载交换大厅数据
        /// </summary>
        private void LoadCenterData()
        {
            LinkExchangeCenterRequestInfo request = null;
            object[] args = new object[] { request, true };
            // Runs the request builder on the control's thread and passes it the args array.
            this.Invoke(new CreateRequestHandler(TryBuildRequest), args);
            // Reads the request from args[0], not the local, because only the array handed to
            // Invoke can carry a value set by the handler.
            linkExchangeCenter = LinkExchangeHelper.LinkExchangeCenterView((LinkExchangeCenterRequestInfo)args[0]);
        }

        /// <summary>
        /// 显示列表数据
        /// </summary>
        private void ShowListData()
        {
            if (this.linkExchangeCenter != null && linkExchangeCenter.SiteList != null)
            {
                // Rows cover only the current page, while NMax below takes the total across all
                // pages.
                dgvListLinks.RowCount = linkExchangeCenter.SiteList.Count;
                pageControl.NMax = linkExchangeCenter.TotalCount;
                pageControl.Bind(false);
            }
            else
            {
                // With no data the pager is left as it was.
                dgvListLinks.RowCount = 0;
            }   
            // Both paths clear the loading state and re-enable the controls.
            dgvListLinks.Loading = false;
            SetControlsEnabled(true);
        }

        /// <summary>
        /// 初始化网站大厅_加载属于我的网站数据
        /// </summary>
        private void LoadMySiteUrlList()
        {
            // Detaches the filter handler so the selection change caused by rebinding does not
            // fire a filter; it is reattached once binding finishes.
            cmbForbiddenReport.SelectedIndexChanged -= new EventHandler(Filter_SelectedIndexChanged);
            BindControlHelper.BindComboxBox<LinkMySiteUrlListResponseInfo>(cmbForbiddenReport, mySiteUrlList, "SiteUrl", "SiteName");
            cmbForbiddenReport.SelectedIndexChanged += new EventHandler(Filter_SelectedIndexChanged);
        }
    }
}
