/*
 * Lets the user choose a target file and then export one of three site lists to an Excel or HTML
 * file; which list is exported depends on the LinkSiteExportParam given to the constructor.
 * btnSelectFile_Click suggests a file name that depends on the export type and stores the chosen
 * path in filePath. btnExport_Click checks that path, then resets errMsg, the lists and the
 * progress bar. It hands ExportData and ExportCompleted to AsyncMethodInvokeHelper. ExportData
 * pages through the service 2000 items at a time, takes totalCount from the first page, writes the
 * file and leaves any failure text in errMsg. ExportCompleted restores the controls and either
 * shows errMsg or offers to open the file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.Common;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility.LinkExchange.Api;
using WinCommon;

namespace Lorvarix.LinkExchange.Forms
{
	/// <summary>
	/// 数据导出窗体
	/// </summary>
	public partial class LinkDataExport : CCSkinMain
	{
		/// <summary>
		/// Replaced by the constructor argument; its ExportType picks both the suggested file name
		/// and the branch taken in ExportData.
		/// </summary>
		LinkSiteExportParam siteParam = new LinkSiteExportParam();

		/// <summary>
		/// Empty means success; btnExport_Click clears it before each run and ExportCompleted tests
		/// its length.
		/// </summary>
		private string errMsg = string.Empty;
		/// <summary>
		/// Set from the chosen path's extension, ignoring case, and passed to each LinkSiteExport
		/// writer.
		/// </summary>
		private bool isXlsx;
		/// <summary>
		/// Both lists are rebuilt empty by btnExport_Click so rows from an earlier export are not
		/// written again.
		/// </summary>
		private List<LinkMyExchangeItem> exchangeSiteList = new List<LinkMyExchangeItem>();
		private List<LinkMySiteItem> mySiteList = new List<LinkMySiteItem>();

		/// <summary>
		/// 
		/// </summary>
		/// <param name="exportParam">导出参数</param>
		public LinkDataExport(LinkSiteExportParam exportParam)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// An empty path marks that no target has been chosen; btnExport_Click and the
			// cancelled-dialog branch test its length.
			filePath = string.Empty;

			siteParam = exportParam;

			SkinHelper.SetSkin(this);

			SkinHelper.SetButtonSkin(new SkinButton[]{btnCancel,btnExport,btnSelectFile});
		}

		#region 导出到文件Click

		private void btnSelectFile_Click(object sender, EventArgs e)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.AddExtension = true;
			sfd.CheckPathExists = true;
			sfd.DefaultExt = "xls";
			// The filter offers only .xls and .htm, while btnExport_Click also accepts .xlsx.
			sfd.Filter = "EXCEL文件列表(*.xls)|*.xls|网页文件列表(*.htm)|*.htm";

			string fileName = string.Empty;
			LinkSiteExportType exportType=siteParam.ExportType;
			switch (exportType)
			{
				case LinkSiteExportType.ExchangeSite:
					// Without a site URL the name is a generic title plus the date as yyyyMMdd;
					// with one, the URL comes first, then an underscore and the date.
					if (string.IsNullOrEmpty(siteParam.SiteUrl))
					{
						fileName = string.Format("我的交换列表{0}", DateTime.Now.ToString("yyyyMMdd"));
					}
					else
					{
						fileName = string.Format("{1}_{0}", DateTime.Now.ToString("yyyyMMdd"), siteParam.SiteUrl);
					}
					break;
				case LinkSiteExportType.PublishSite:
					if (siteParam.IsSitePage)
					{
						fileName = string.Format("我的网站页面列表{0}", DateTime.Now.ToString("yyyyMMdd"));
					}
					else
					{
						fileName = string.Format("我的网站列表{0}", DateTime.Now.ToString("yyyyMMdd"));
					}
					break;
				case LinkSiteExportType.QueryLogSite:
					fileName = string.Format("导航站点列表{0}", DateTime.Now.ToString("yyyyMMdd"));
					break;
				default:
					break;
			}

			// The default branch leaves the suggested name empty.
			sfd.FileName = fileName;
			if (sfd.ShowDialog() == DialogResult.OK)
			{
				filePath = sfd.FileName;
				// Paths longer than 30 characters show their first 30 plus an ellipsis; the
				// tooltip carries the full path in both branches.
				if (filePath.Length > 30)
				{
					lblFilePath.Text = filePath.Substring(0, 30) + "...";
					toolTip1.SetToolTip(lblFilePath, filePath);
				}
				else
				{
					lblFilePath.Text = filePath;
					toolTip1.SetToolTip(lblFilePath, filePath);
				}
				btnSelectFile.Location = new Point(365, 16);
			}
			else if (filePath.Length == 0)
			{
				// Reached only when the dialog is cancelled and no path was chosen before, so an
				// earlier choice keeps its tooltip.
				toolTip1.SetToolTip(lblFilePath, "请点[...]选择导出文件保存的位置");
			}
		}

		#endregion

		private void frmUserManage_Load(object sender, EventArgs e)
        {
	        // Clears the designer's placeholder text so the label stays blank until a file is
	        // chosen.
	        lblFilePath.Text = string.Empty;
        }

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		#region 导出Click

		private void btnExport_Click(object sender, EventArgs e)
		{
			// Both checks return before any state changes, so the form stays ready for another
			// attempt.
			if (filePath.Length == 0)
			{
				string tips="亲爱滴,请点[...]选择文件保存对话框,先选择导出文件保存到哪里！";
				MessageExUtil.ShowTips(tips);
				return;
			}

			if (!FileSuffixValidator.FileSuffixCheck(filePath, ".xls|.xlsx|.htm"))
			{
				MessageExUtil.ShowTips("导出文件的格式不正确，请重新选择！");
				return;
			}

			isXlsx = filePath.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase);

			this.pbProgress.Visible = true;
			this.lblTips.Visible = true;
			this.pbProgress.Value = 0;

			errMsg = string.Empty;
			// Keeps a second export from starting while this one runs, since both would share the
			// lists, errMsg and totalCount.
			btnExport.Enabled = false;
			btnExport.Text = "导出中...";
			exchangeSiteList = new List<LinkMyExchangeItem>();
			mySiteList = new List<LinkMySiteItem>();

			// ExportData is passed as the work and ExportCompleted as the completion callback,
			// with this form as the third argument.
			new WinCommon.FormHelper.AsyncMethodInvokeHelper(new MethodInvoker(ExportData), new MethodInvoker(ExportCompleted), this).BeginInvoke();
		}

		#endregion

		private void ShowProgress(int count)
		{
			// Called off the UI thread, it re-enters itself through Invoke so the progress bar is
			// touched only on the thread that owns it.
			if (this.InvokeRequired)
			{
				ShowProgressDelegate showProgress = new ShowProgressDelegate(ShowProgress);
				this.Invoke(showProgress, new object[] { count });
				return;
			}

			// A zero or negative totalCount shows an empty bar; dividing by zero would give an
			// infinite or NaN value that Convert.ToInt32 rejects.
			if (totalCount <= 0)
			{
				pbProgress.Value = 0;
				return;
			}

			// Progress is split so that downloaded pages fill about 100/1.1 ≈ 91% of the bar and
			// the final ShowProgress call fills the rest. For example, with totalCount
			// 1000 and one page of 1000 items, floor(1000 * 100 / 1000 * 1.1) = 110, which is
			// capped to 100.
			int value = Convert.ToInt32(Math.Floor(count * 100d / totalCount * 1.1));
			if (value >= 100)
			{
				value = 100;
			}
			pbProgress.Value = value;
		}

		private void ExportData()
		{
			// Each branch requests pages of this size and advances StartIndex by it; with
			// totalCount 4500, StartIndex goes 0, 2000, 4000 and stops there because 6000 >= 4500.
			int exportPageSize = 2000;

			LinkSiteExportType exportType = siteParam.ExportType;
			switch (exportType)
			{
				case LinkSiteExportType.ExchangeSite:	//我的交换列表
					#region
					try
					{
						LinkSiteRequestInfo reqExchangeSite = new LinkSiteRequestInfo();					
						reqExchangeSite.SiteUrl = siteParam.SiteUrl;
						// Reads the logged-in user's ID, so LoginInfo.CurrentUser must be set
						// before an export starts.
						reqExchangeSite.UserID = LoginInfo.CurrentUser.UserID;
						reqExchangeSite.PageSize = exportPageSize;
						reqExchangeSite.StartIndex = 0;
                        reqExchangeSite.RequestType = "GetMyExchangeList";
						LinkMyExchangeResponseInfo respExchangeSite;
						do
						{
							respExchangeSite = LinkExchangeApi.GetMyExchangeList(reqExchangeSite);
							// A null response sets errMsg and ends the export without writing the
							// file, so ExportCompleted shows that text instead of the open-file
							// prompt. A non-null response with a null SiteList ends the loop.
							if (respExchangeSite != null &&
							    respExchangeSite.SiteList != null)
							{
								// totalCount is read only from the first page, so later pages
								// cannot change the loop bound or the count reported at the end.
								if (reqExchangeSite.StartIndex == 0)
								{
									totalCount = respExchangeSite.TotalNum;
								}
								foreach (LinkMyExchangeItem item in respExchangeSite.SiteList)
								{
									exchangeSiteList.Add(item);
								}

								// Passes this page's count, not a running total; a page of 2000
								// with totalCount 4500 gives floor(2000 * 100 / 4500 * 1.1) = 48.
								ShowProgress(respExchangeSite.SiteList.Count);

								// The loop stops when StartIndex + PageSize is at least the total
								// number of items reported by the service.
								if (reqExchangeSite.StartIndex + reqExchangeSite.PageSize >=
								    totalCount)
								    break;
								else
								    reqExchangeSite.StartIndex = reqExchangeSite.StartIndex + exportPageSize;
							}
							else if (respExchangeSite == null)
							{
								errMsg = "导出失败。请重新导出！";
								return;
							}
							else
								break;
						} while (respExchangeSite != null);

						// Runs only after every page is gathered; exceptions from the writer or
						// the service land in the catch below.
						LinkSiteExport.ExportExchangeSiteList(exchangeSiteList, filePath, isXlsx);

						// Passing totalCount gives 110 before the cap, so the bar ends full.
						ShowProgress(totalCount);
					}
					catch (Exception e)
					{
						// The exception message is placed between the failure prefix and the retry
						// suffix.
						errMsg = "导出失败。" + e.Message + "。请重新导出！";
					}
					#endregion

					break;
				case LinkSiteExportType.PublishSite:
					#region
					try
					{
						LinkSiteRequestInfo reqMysite = new LinkSiteRequestInfo();						
						reqMysite.SiteUrl = siteParam.SiteUrl;
						reqMysite.UserID = LoginInfo.CurrentUser.UserID;
						reqMysite.PageSize = exportPageSize;
						// The service receives this flag as the string "1" or "0".
						reqMysite.IsSitePage = siteParam.IsSitePage ? "1" : "0";
						reqMysite.StartIndex = 0;
						reqMysite.RequestType = "GetMySiteList";
						LinkMySiteListResponseInfo respMySiteList;
						do
						{
							respMySiteList = LinkSiteApi.GetMySiteList(reqMysite);
							if (respMySiteList != null &&
							    respMySiteList.SiteList != null)
							{								
								if (reqMysite.StartIndex == 0)
								{
									totalCount = respMySiteList.TotalNum;
								}

								foreach (LinkMySiteItem item in respMySiteList.SiteList)
								{
									mySiteList.Add(item);
								}

								ShowProgress(respMySiteList.SiteList.Count);

								if (reqMysite.StartIndex + reqMysite.PageSize >=
								    totalCount)
									break;
								else
									reqMysite.StartIndex = reqMysite.StartIndex + exportPageSize;
							}
							else if (respMySiteList == null)
							{
								// Unlike the other branches this does not return: the text goes
								// into errMsg, the loop ends on its condition, and the rows
								// gathered so far are still written.
								errMsg = "导出完成，  ";
							}
							else
								break;
						} while (respMySiteList != null);

						LinkSiteExport.ExportMySiteList(mySiteList, siteParam.IsSitePage, filePath, isXlsx);

						// With totalCount 4500 this passes 450, giving floor(450 * 100 / 4500 *
						// 1.1) = 11.
						ShowProgress(Convert.ToInt32(totalCount * 0.1));
					}
					catch (Exception e)
					{
						errMsg = "导出失败。" + e.Message + "。请重新导出！";
					}
					#endregion

					break;
				case LinkSiteExportType.QueryLogSite: //导航站点列表
					#region
					try
					{
						LinkMonitorRequestInfo reqGroupSite = new LinkMonitorRequestInfo();
						reqGroupSite.StartIndex = 0;
						reqGroupSite.PageSize = exportPageSize;
						reqGroupSite.UserID = LoginInfo.CurrentUser.UserID;
						reqGroupSite.GroupCode = "all";

						// GetMonitorSiteList fills totalNum through ref; only its first-page value
						// is copied into totalCount.
						int totalNum = 0;
						List<LinkMonitorSiteInfo> groupSitelist = new List<LinkMonitorSiteInfo>();
						while (true)
						{
							// Each page fetched is appended to groupSitelist. A null result ends
							// the export with an error.
							List<LinkMonitorSiteInfo> pageList = LinkMonitorSite.GetMonitorSiteList(reqGroupSite, ref totalNum);
							if (pageList != null)
							{
								if (reqGroupSite.StartIndex == 0)
								{
									totalCount = totalNum;
								}

								groupSitelist.AddRange(pageList);
								ShowProgress(pageList.Count);

								if (reqGroupSite.StartIndex + reqGroupSite.PageSize >=
								    totalCount)
									break;
								else
									reqGroupSite.StartIndex = reqGroupSite.StartIndex + exportPageSize;
							}
							else
							{
								errMsg = "导出失败。请重新导出！";
								return;
							}
						}

						LinkSiteExport.ExportMonitorList(groupSitelist, filePath, isXlsx);

						ShowProgress(Convert.ToInt32(totalCount * 0.1));
					}
					catch (Exception e)
					{
						errMsg = "导出失败。" + e.Message + "。请重新导出！";
					}
					#endregion

					break;
				default:
					break;
			}	
		}

		private void ExportCompleted()
		{
			// Without a window handle the control updates and dialogs below are skipped.
			if (!this.IsHandleCreated)
			{
				return;
			}

			btnExport.Enabled = true;
			btnExport.Text = "导出";
			this.pbProgress.Visible = false;
			this.lblTips.Visible = false;

			// Any non-empty errMsg, including the PublishSite null-response text, stops here and
			// leaves the form open.
			if (errMsg.Length != 0)
			{
				MessageExUtil.ShowTips(errMsg);
				return;
			}

			// The count shown is totalCount as first reported by the service, not the number of
			// rows written.
			string tips = string.Format("共导出{0}条数据，是否打开导出的文件？", totalCount);
			if (MessageExUtil.ShowYesNoAndTips("导出完成", tips) == DialogResult.Yes)
			{
				// The quotes keep a path with spaces together as one explorer argument.
				Process.Start("explorer.exe", "\"" + filePath + "\"");
			}
			// Closes after the prompt whether or not the file was opened.
			Close();
		}
	}
		
}
