/*
 * Lets the user pick an .xlsx destination, then fetches the chosen kind of site list through the
 * API in pages on a worker and passes the rows to LinkSiteExport. The fields carry state between
 * the handlers. BtnSelectPath_Click must set exportFilePath before ExportData will start. The
 * worker writes exportTotalNum, which ShowProgress and the completion callback then read.
 * ShowProgress can be called from any thread and moves itself to the UI thread, and the completion
 * callback restores the controls and then either reports errMsg or offers to open the file and
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility.Common;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using WinCommon;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class LinkDataExport : CCWin.CCSkinMain
    {
        /// <summary>
        /// Replaced by the constructor argument; its ExportType picks both the default file name
        /// and which API is paged.
        /// </summary>
        private LinkSiteExportParam _exportParam = new LinkSiteExportParam();
        /// <summary>
        /// Empty until a save location is chosen; ExportData refuses to start while its length is
        /// zero.
        /// </summary>
        private string exportFilePath = string.Empty;
        /// <summary>
        /// Set from the server-reported total on the first page; it is the divisor in ShowProgress
        /// and the count in the success message.
        /// </summary>
        private int exportTotalNum = 0;

        public LinkDataExport(LinkSiteExportParam exportParam)
        {
            InitializeComponent();
            _exportParam = exportParam;
            SkinHelper.SetSkin(this);
            SkinHelper.SetButtonSkin(new [] { btnClose, btnExportData, btnSelectPath });
        }

        private void LinkDataExport_Load(object sender, EventArgs e)
        {
            // Clears the designer's placeholder text so the label stays blank until a path is
            // picked.
            lblDescription.Text = string.Empty;
        }

        // 保存地址切换
        private void BtnSelectPath_Click(object sender, EventArgs e)
        {
            var sfd = new SaveFileDialog();
            sfd.AddExtension = true;
            sfd.CheckPathExists = true;
            sfd.DefaultExt = ".xlsx";
            sfd.Filter = "Excel文件(*.xlsx)|*.xlsx";
            String fileName = string.Empty;

            // The default name is a prefix chosen by export type plus today's date as yyyyMMdd in
            // brackets; for an exchange export with a non-empty SiteUrl, the format puts argument
            // {1} (the URL) before the bracketed date {0}.
            switch (_exportParam.ExportType)
            {
                case LinkSiteExportType.MySite:
                    fileName = _exportParam.IsSitePage
                        ? string.Format("链站有工具_站点数据管理_我的站点导出({0})", DateTime.Now.ToString("yyyyMMdd"))
                        : string.Format("链站有工具_站点数据管理_站点导出({0})", DateTime.Now.ToString("yyyyMMdd"));
                    break;
                case LinkSiteExportType.ExchangeSite:
                    fileName = string.IsNullOrEmpty(_exportParam.SiteUrl)
                        ? string.Format("换链站点列表({0})", DateTime.Now.ToString("yyyyMMdd"))
                        : string.Format("换链站点列表_{1}({0})", DateTime.Now.ToString("yyyyMMdd"), _exportParam.SiteUrl);
                    break;
                case LinkSiteExportType.MonitorSite:
                    fileName = string.Format("监控站点({0})", DateTime.Now.ToString("yyyyMMdd")); break;
            }
            sfd.FileName = fileName;

            // Cancelling keeps any previously chosen path; only when none exists yet does the
            // tooltip prompt the user to choose one.
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                if (exportFilePath.Length == 0)
                {
                    toolTip1.SetToolTip(lblDescription, @"选择保存位置");
                }
                return;
            }
            exportFilePath = sfd.FileName;
            // The label shows at most 30 characters followed by "...", and the tooltip carries the
            // full path.
            lblDescription.Text = exportFilePath.Length > 30 ? exportFilePath.Substring(0, 30) + "..." : exportFilePath;
            toolTip1.SetToolTip(lblDescription, exportFilePath);//工具提示内容
            // The designer places the button at x 177, beside the label at x 139; once a path is
            // shown it moves to x 365 so the longer text is not covered.
            btnSelectPath.Location = new System.Drawing.Point(365, 16);
        }
        
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnExportData_Click(object sender, EventArgs e)
        {
            ExportData();
        }

        /// <summary>
        /// 导出站点数据
        /// </summary>
        private void ExportData()
        {
            if (exportFilePath.Length == 0)
            {
                MessageExUtil.ShowTips("请先选择保存位置");
                return;
            }

            if (!FileSuffixValidator.FileSuffixCheck(exportFilePath, ".xlsx"))
            {
                MessageExUtil.ShowTips("导出文件格式不正确，文件名以\".xlsx\"结尾");
                return;
            }

            // Passed to every LinkSiteExport call; the suffix is compared ignoring case.
            bool isXlsx = exportFilePath.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase);
            progressBar1.Visible = true;
            lblProgress.Visible = true;
            progressBar1.Value = 0;
            string errMsg = string.Empty;
            // Disabled so a second click cannot start another worker while this one runs; the
            // completion callback re-enables it.
            btnExportData.Enabled = false;
            btnExportData.Text = @"正在导出...";

            // These lists and errMsg are captured by both lambdas: the worker fills them, and the
            // completion callback reads errMsg.
            var exchangeSiteList = new List<LinkMyExchangeItem>();
            var mySiteList = new List<LinkMySiteItem>();
            // Sent as PageSize and also added to StartIndex to request the next page.
            int exportPageSize = 2000;
            // The first delegate fetches and writes the data; the second runs after it and updates
            // the form's controls.
            new AsyncMethodInvokeHelper(() =>
            {
                switch (_exportParam.ExportType)
                {
                    // 导出换链站点列表
                    case LinkSiteExportType.ExchangeSite:
                        try
                        {
                            var request = new LinkSiteRequestInfo();
                            request.SiteUrl = _exportParam.SiteUrl;
                            request.UserID = LoginInfo.CurrentUser.UserID;
                            request.PageSize = exportPageSize;
                            request.StartIndex = 0;
                            request.RequestType = "normal";
                            LinkMyExchangeResponseInfo exchangeResponse;
                            do
                            {
                                exchangeResponse = LinkExchangeApi.GetMyExchangeList(request);
                                if (exchangeResponse != null && exchangeResponse.SiteList != null)
                                {
                                    // Only the first page's TotalNum is kept, so the success
                                    // message reports the server's total rather than the number of
                                    // rows collected.
                                    if (request.StartIndex == 0)
                                    {
                                        exportTotalNum = exchangeResponse.TotalNum;
                                    }

                                    foreach (var site in exchangeResponse.SiteList)
                                    {
                                        exchangeSiteList.Add(site);
                                    }
                                    ShowProgress(exchangeResponse.SiteList.Count);
                                    if (request.StartIndex + request.PageSize >= exportTotalNum)
                                    {
                                        break;
                                    }
                                    request.StartIndex = request.StartIndex + exportPageSize;
                                }
                                else
                                {
                                    break;
                                }
                            } while (exchangeResponse != null);
                            // The loop ends without a break only on a null response, which is
                            // reported as having no data; the export call below still runs with
                            // the rows already collected.
                            if (exchangeResponse == null)
                                errMsg = "没有符合条件的数据可以导出";
                            LinkSiteExport.ExportExchangeSiteList(exchangeSiteList, exportFilePath, isXlsx);
                            // After the file is written, the whole total is reported, which
                            // ShowProgress turns into a full bar.
                            ShowProgress(exportTotalNum);
                        }
                        catch (Exception exception)
                        {
                            // Any failure in fetching or writing becomes errMsg, so the completion
                            // callback shows it and leaves the dialog open for another attempt.
                            errMsg = @"导出数据发生异常：" + exception.Message + @"。请联系客服";
                        }
                        break;
                    // 导出我的站点列表
                    case LinkSiteExportType.MySite:
                        try
                        {
                            var request = new LinkSiteRequestInfo();
                            request.KeyWord = _exportParam.KeyWord;
                            request.UserID = LoginInfo.CurrentUser.UserID;
                            request.PageSize = exportPageSize;
                            // The flag is sent as the string "true" or "false" and is passed again
                            // as a bool to ExportMySiteList.
                            request.IsSitePage = _exportParam.IsSitePage ? "true" : "false";
                            request.StartIndex = 0;
                            request.RequestType = "normal";
                            LinkMySiteListResponseInfo exchangeResponse;
                            do
                            {
                                exchangeResponse = LinkSiteApi.GetMySiteList(request);
                                if (exchangeResponse != null && exchangeResponse.SiteList != null)
                                {
                                    if (request.StartIndex == 0)
                                    {
                                        exportTotalNum = exchangeResponse.TotalNum;
                                    }

                                    foreach (var site in exchangeResponse.SiteList)
                                    {
                                        mySiteList.Add(site);
                                    }
                                    ShowProgress(exchangeResponse.SiteList.Count);
                                    if (request.StartIndex + request.PageSize >= exportTotalNum)
                                    {
                                        break;
                                    }
                                    request.StartIndex = request.StartIndex + exportPageSize;
                                }
                                else
                                {
                                    break;
                                }
                            } while (exchangeResponse != null);
                            if (exchangeResponse == null)
                                errMsg = "没有符合条件的数据可以导出";
                            LinkSiteExport.ExportMySiteList(mySiteList, _exportParam.IsSitePage, exportFilePath, isXlsx);
                            ShowProgress(exportTotalNum);
                        }
                        catch (Exception exception)
                        {
                            errMsg = @"导出数据发生异常：" + exception.Message + "。请联系客服";
                        }
                        break;
                    // 导出监控站点
                    case LinkSiteExportType.MonitorSite:
                        try
                        {
                            var request = new LinkMonitorRequestInfo();
                            request.StartIndex = 0;
                            request.PageSize = exportPageSize;
                            request.UserID = LoginInfo.CurrentUser.UserID;
                            // The monitor list is requested with GroupCode "all" and without a
                            // SiteUrl.
                            request.GroupCode = "all";
                            var totalNum = 0;
                            List<LinkMonitorSiteInfo> monitorSiteList = new List<LinkMonitorSiteInfo>();
                            while (true)
                            {
                                // totalNum is filled through ref, and only the first page's value
                                // is kept.
                                List<LinkMonitorSiteInfo> page = LinkMonitorSite.GetMonitorSiteList(request, ref totalNum);
                                if (page != null)
                                {
                                    if (request.StartIndex == 0)
                                    {
                                        exportTotalNum = totalNum;
                                    }
                                    monitorSiteList.AddRange(page);
                                    ShowProgress(page.Count);
                                    if (request.StartIndex + request.PageSize >= exportTotalNum)
                                    {
                                        break;
                                    }
                                    request.StartIndex = request.StartIndex + exportPageSize;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            LinkSiteExport.ExportMonitorList(monitorSiteList, exportFilePath, isXlsx);
                            ShowProgress(exportTotalNum);
                        }
                        catch (Exception exception)
                        {
                            errMsg = @"导出数据发生异常：" + exception.Message + @"。请联系客服";
                        }
                        break;
                }
            }, () =>
            {
                // If the form's window handle no longer exists, the callback returns without
                // touching any controls.
                if (!IsHandleCreated)
                {
                    return;
                }
                btnExportData.Enabled = true;
                btnExportData.Text = @"导出";
                progressBar1.Visible = false;
                lblProgress.Visible = false;
                // A non-empty errMsg from the worker means failure; the form then stays open with
                // the export button usable again.
                if (errMsg.Length > 0)
                {
                    MessageExUtil.ShowTips(errMsg);
                }
                else
                {
                    if (DialogResult.Yes == MessageExUtil.ShowYesNoAndTips("数据导出成功，是否立即打开？",
                            string.Format("共导出{0}条数据", exportTotalNum)))
                    {
                        // Quotes the path so that a path containing spaces reaches explorer.exe as
                        // a single argument.
                        System.Diagnostics.Process.Start("explorer.exe", "\"" + exportFilePath + "\"");
                    }
                    // Closes the dialog after a successful export, whether or not the user chose
                    // to open the file.
                    Close();
                }
            }, this).BeginInvoke();
        }

        /// <summary>
        /// Matches ShowProgress's signature so the method can be handed to Control.Invoke.
        /// </summary>
        public delegate void ShowProgressDelegate(int totalNum);

        private void ShowProgress(int totalNum)
        {
            // Calls from the worker are redispatched through Invoke, which blocks until the UI
            // thread has set the bar.
            if (InvokeRequired)
            {
                ShowProgressDelegate runShowProgress = ShowProgress;
                Invoke(runShowProgress, new object[] {totalNum});
            }
            else
            {
                int progressValue;

                if (exportTotalNum > 0)
                {
                    // The value is the percentage of exportTotalNum multiplied by 1.1 and floored;
                    // e.g. a total of 1000 with 500 rows gives 50 × 1.1 = 55, while 1000 rows
                    // gives 110, which is capped to 100 below.
                    progressValue = Convert.ToInt32(Math.Floor(totalNum*100.0/exportTotalNum*1.1));
                    if (progressValue >= 100)
                    {
                        progressValue = 100;
                    }
                }
                else
                {
                    // While no positive total is known, the bar stays at 0 and the division is
                    // never performed.
                    progressValue = 0;
                }
                progressBar1.Value = progressValue;
            }
        }
    }
}
