using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Lorvarix.LinkExchange.Common;
using WinCommon.DrawingSolution;
using Lorvarix.LinkExchange.Cache;
using Lorvarix.Utility.Shoulu;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Common.Utility;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using LinkStatus;
using Lorvarix.LinkExchange.ControlTools;
using Lorvarix.Utility.LNK;
using WinCommon.CommonControl.DataGridView;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.BLL;
using Lorvarix.CrawlerSetting;
using Lorvarix.Utility.EncodingDetect;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Utility;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkList : UserControl, IMainFunction
    {
        /// <summary>
        /// 页签选择事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // The handler can fire before the grid exists. It returns early then, without clearing
            // the filter or touching any columns.
            if (BmMYpFtyPu == null)
            {
                return;
            }

            //清空查询框内容
            wOSH51Wdbd.FilterWord = string.Empty;

            DataGridViewColumn[] backupArray = null;

            // Layout is suspended on both the page and the grid while the columns are swapped. It
            // is resumed in reverse order further down.
            e.TabPage.SuspendLayout();
            BmMYpFtyPu.SuspendLayout();
            // The old columns are removed before this tab's set is built. Columns from the
            // previous tab would otherwise remain in the grid.
            BmMYpFtyPu.Columns.Clear();

            OIJYzKS1Vx.Text = string.Empty;
            qQfHcufYBF.Text = string.Empty;
            // The second hint label is hidden by default and only shown on the two tabs that wait
            // for a link to go live.
            qQfHcufYBF.Visible = false;

            #region 申请链接交换 / 被动申请
            if (e.TabPage.Equals(JxrY3UxRay) || e.TabPage.Equals(QoTYi4lQWO))
            {
                if (e.TabPage.Equals(JxrY3UxRay))
                {
                    this.uPhYDr03bl.ChangeStatus(FunctionEnum.InitiativeApply);
                }
                else
                {
                    this.uPhYDr03bl.ChangeStatus(FunctionEnum.PassiveApply);
                }

                backupArray = new DataGridViewColumn[] { IACYLM08QG, IXmY1TiPeA, RkxYrcXatx, J0hYELQ7tJ, msyYyvo16U, qNrYdd9WsI, VHeYXZAfYc };

                OIJYzKS1Vx.Text = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6166);

                // The fill weights here give 20+20+15+10×5 = 105 for the seven columns shown. The
                // extra weights set below belong to columns this tab does not add.
                IACYLM08QG.FillWeight = IXmY1TiPeA.FillWeight = 20f;
                RkxYrcXatx.FillWeight = 15f;
                msyYyvo16U.FillWeight = 10f;
                J0hYELQ7tJ.FillWeight = 10f;
                DRjYVpduWp.FillWeight = 10f;
                qNrYdd9WsI.FillWeight = 10f;
                Fx6Yf5jdlq.FillWeight = 10f;
                tnDYaZjKuX.FillWeight = 10f;
                VHeYXZAfYc.FillWeight = 10f;
            }
            #endregion
            #region 待我方链接上线
            else if (e.TabPage.Equals(this.hfwYkeEDhd))
            {
                qQfHcufYBF.Visible = true;
                OIJYzKS1Vx.Text = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6226);

                backupArray = new DataGridViewColumn[] { zV5YbrMJ3A, wwEY42xYTR, J0hYELQ7tJ, DRjYVpduWp, qNrYdd9WsI, Fx6Yf5jdlq, VHeYXZAfYc };

                this.uPhYDr03bl.ChangeStatus(FunctionEnum.WaitMyLinkUp);

                // 25+25+10×5 = 100 across the seven columns, so each name-pair column gets a
                // quarter of the width.
                zV5YbrMJ3A.FillWeight = wwEY42xYTR.FillWeight = 25f;
                J0hYELQ7tJ.FillWeight = 10f;
                DRjYVpduWp.FillWeight = 10f;
                qNrYdd9WsI.FillWeight = 10f;
                Fx6Yf5jdlq.FillWeight = 10f;
                VHeYXZAfYc.FillWeight = 10f;
            }
            #endregion
            #region 待对方链接上线
            else if (e.TabPage.Equals(this.gOwYBPhxqH))
            {
                qQfHcufYBF.Visible = true;
                OIJYzKS1Vx.Text = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6226);

                backupArray = new DataGridViewColumn[] { zV5YbrMJ3A, wwEY42xYTR, J0hYELQ7tJ, DRjYVpduWp, qNrYdd9WsI, Fx6Yf5jdlq, VHeYXZAfYc };

                this.uPhYDr03bl.ChangeStatus(FunctionEnum.WaitOtherLinkUp);

                zV5YbrMJ3A.FillWeight = wwEY42xYTR.FillWeight = 25f;
                J0hYELQ7tJ.FillWeight = 10f;
                DRjYVpduWp.FillWeight = 10f;
                qNrYdd9WsI.FillWeight = 10f;
                Fx6Yf5jdlq.FillWeight = 10f;
                VHeYXZAfYc.FillWeight = 10f;
            }
            #endregion
            #region 交换成功
            else if (e.TabPage.Equals(this.EHfYM1tCsw))
            {
                backupArray = new DataGridViewColumn[] { zV5YbrMJ3A, wwEY42xYTR, oCKYK2bqkw, nRwYuRfp0Z, WSNYjPNQnW, aUGYlHGcnO, fpSYI4wvSo, zB9Y8BwZyo, n1YYSjMK8b, qNrYdd9WsI, Fx6Yf5jdlq };

                this.uPhYDr03bl.ChangeStatus(FunctionEnum.ExhangeSuccess);

                // 20+20+8×5+10×4 = 120 across the eleven columns of the finished-exchange tab.
                zV5YbrMJ3A.FillWeight = wwEY42xYTR.FillWeight = 20f;
                oCKYK2bqkw.FillWeight = 8f;
                nRwYuRfp0Z.FillWeight = 8f;
                WSNYjPNQnW.FillWeight = 8f;
                aUGYlHGcnO.FillWeight = 8f;
                fpSYI4wvSo.FillWeight = 8f;
                zB9Y8BwZyo.FillWeight = 10f;
                n1YYSjMK8b.FillWeight = 10f;
                qNrYdd9WsI.FillWeight = 10f;
                Fx6Yf5jdlq.FillWeight = 10f;
            }
            #endregion

            // Display indexes are set from array order before the columns are added, so the grid
            // shows them in the order listed above.
            for (int i = 0; i < backupArray.Length; i++)
            {
                backupArray[i].DisplayIndex = i;
            }
            // Column objects are shared between tabs, so the widths set above stay on them until
            // another tab sets them again.
            BmMYpFtyPu.Columns.AddRange(backupArray);

            BmMYpFtyPu.ResumeLayout(false);
            // The same shared control is moved into whichever tab page is now selected. The tabs
            // reuse one grid instead of each owning a copy.
            e.TabPage.Controls.Add(TykYUtdOdj);
            e.TabPage.ResumeLayout(false);

            LoadCurrentTab(true);
        }

        /// <summary>
        /// 加载当前页签数据
        /// </summary>
        /// <param name="reload"></param>
        private void LoadCurrentTab(bool reload)
        {
            LoadTabData(reload, GetCurrentTabType());
        }

        /// <summary>
        /// 获取当前页签对应的类型
        /// </summary>
        /// <returns></returns>
        private string GetCurrentTabType()
        {
            // This stays empty when the selected tab is none of the five known pages.
            string type = string.Empty;

            if (JFCYWjG166.SelectedTab.Equals(JxrY3UxRay) || JFCYWjG166.SelectedTab.Equals(QoTYi4lQWO))
            {
                if (JFCYWjG166.SelectedTab.Equals(JxrY3UxRay))
                {
                    type = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6292);
                }
                else
                {
                    type = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6286);
                }
            }
            else if (JFCYWjG166.SelectedTab.Equals(hfwYkeEDhd))
            {
                type = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6298);
            }
            else if (JFCYWjG166.SelectedTab.Equals(gOwYBPhxqH))
            {
                type = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6304);
            }
            else if (JFCYWjG166.SelectedTab.Equals(EHfYM1tCsw))
            {
                type = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(4342);
            }

            return type;
        }

        private void LnkList_Load(object sender, EventArgs e)
        {
            wtjYsYQOZu.ReSetPageSizeList(DataGridViewPageSize.PageSizeList);
            InitData();
        }


        #region IMainFunction 成员

        /// <summary>
        /// 重新加载数据
        /// </summary>
        public void ReloadData()
        {
            // The filter is cleared before the data is reloaded, so the reload is not narrowed by
            // an old search.
            wOSH51Wdbd.FilterWord = string.Empty;
            UpdateMyLinkTabControlByOperate();
        }

        /// <summary>
        /// 设置子页签
        /// </summary>
        /// <param name="tabName"></param>
        public void SetSubTab(FunctionEnum tabName)
        {
        }

        #endregion

        private void InitLinkCheck()
        {
            // The event handlers are attached before the threads start, so no results or status
            // messages arrive before there is a handler to receive them.
            qjYY2AlnZO.PropertyChanged += new Lorvarix.Utility.LinkExchange.OnCrawledResult_LinkCheck(linkSiteCheckController_PropertyChanged);

            qjYY2AlnZO.PrintStatus += new Shoulu.TaskDelegate.PrintCrawlStatus(LnkList_PrintStatus);

            #region 初始化连接检查器 启动线程开始自动检查
            // Both checker threads are background threads, so they do not keep the process alive
            // after the form closes.
            pE1YNyymVH = new Thread(new ThreadStart(qjYY2AlnZO.BeginSearch));
            pE1YNyymVH.IsBackground = true;
            pE1YNyymVH.Start();

            QWxYqXFeV8 = new Thread(new ThreadStart(OtherLinkCheck));
            QWxYqXFeV8.IsBackground = true;
            QWxYqXFeV8.Start();
            #endregion
        }

        void OtherLinkCheck()
        {

            // 60 * 1000 ms = 60 s. This is how often the list is scanned; the 1-hour rule decides
            // which links are actually sent.
            int sleep = 60 * 1000;//检查时间间隔： 60s

            bool isFirst = true;
            // This runs on a background thread for the life of the process. It reads the site list
            // without locking while other code may change it.
            while (true)
            {
                if (this.uZsYZwf0gF != null && this.uZsYZwf0gF.SiteList != null && this.uZsYZwf0gF.SiteList.Count > 0)
                {
                    List<LinkSiteCheckRequestInfo> om = new List<LinkSiteCheckRequestInfo>();
                    foreach (LinkMyExchangeItem exchange in this.uZsYZwf0gF.SiteList)
                    {
                        DateTime checkTime = exchange.LastCheckTime;

                        //首次检查时，超过5分钟未检查的链接立即检查
                        if (!(isFirst && checkTime.AddMinutes(5) < DateTime.Now))
                        {
                            //链接检查周期为1小时
                            if (!(checkTime.AddHours(1) < DateTime.Now))
                                continue;
                        }

                        LinkSiteCheckRequestInfo item = new LinkSiteCheckRequestInfo();
                        item.MyLink = exchange.MyLink;
                        item.MyDomain = exchange.MyDomain;
                        item.OtherLink = exchange.OtherLink;
                        item.OtherDomian = exchange.OtherDomain;
                        item.IdonLink = exchange.OperateLink;
                        // Every request from this loop carries channel 0.
                        item.ExchangeChannel = 0;

                        om.Add(item);
                    }

                    // This is cleared only after a pass over a non-empty list, so if the list is
                    // empty or still null at startup, the 5-minute rule applies to the first pass
                    // that finds sites.
                    isFirst = false;

                    // This can be called with an empty list when every link was checked recently.
                    qjYY2AlnZO.AddNewRequest(om);
                }

                Thread.Sleep(sleep);
            }
        }
    }
}
