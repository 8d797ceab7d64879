/*
 * Lays out the link grid for whichever exchange tab is selected, reloads and pages its data, and
 * runs background work that queues recently added sites for link checking. Selecting a tab clears
 * the grid's columns and rebuilds them from a per-tab set of reused column objects, with their
 * order and relative widths. It then moves one shared control onto that page and sets the edit
 * state by the tab's name. StratThread wires the crawler's result and status callbacks before
 * starting two background threads. One runs the crawler's search and the other, PrintTask, feeds
 * it requests once a minute.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinCommon.CommonControl.DataGridView;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Utility.LinkExchange;
using WinControlEx;
using System.Collections.Generic;
using System.Threading;
using Lorvarix.LinkExchange.UserControls;
using WinCommon;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class LnkList : UserControl, IMainFunction
    {
        #region 界面类型

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Selection events can fire before the grid exists, so nothing is laid out until
            // yPw4KZOiIa is set.
            if (yPw4KZOiIa == null)
                return;

            Y1rGie0qxJ.Text = string.Empty;
            DataGridViewColumn[] columns = null;

            // Layout is suspended so that clearing and re-adding columns causes a single layout
            // pass, and ResumeLayout(false) below does not force an immediate one.
            e.TabPage.SuspendLayout();
            yPw4KZOiIa.SuspendLayout();
            yPw4KZOiIa.Columns.Clear();
            mGk4zWXIYG.Text = pl7GdLMxbc.Text = string.Empty;
            pl7GdLMxbc.Visible = false;

            if (e.TabPage.Equals(Urj45n1lGo) || e.TabPage.Equals(K8Y40NAGfB))
            {
                if (e.TabPage.Equals(Urj45n1lGo))
                    LR74FBSJEt.SetLinkTab(FunctionEnum.InitiativeApply);
                else
                    LR74FBSJEt.SetLinkTab(FunctionEnum.PassiveApply);

                // Array order is the display order. The weights are relative: if these columns use
                // fill sizing, the seven here total 95, so JcI41e3tsx gets 20/95, about 21% of the
                // width.
                columns = new DataGridViewColumn[] { JcI41e3tsx, T1s4LrJaZg, xng4WhdNxV, mPM4jZ8sp8, WTZ4gL5r4i, YfW4ZhbLso, yEl4rlqEMt };
                mGk4zWXIYG.Text = "HintText1";
                JcI41e3tsx.FillWeight = T1s4LrJaZg.FillWeight = 20f;
                xng4WhdNxV.FillWeight = 15f;
                WTZ4gL5r4i.FillWeight = 10f;
                mPM4jZ8sp8.FillWeight = 10f;
                B9Y4sPOeFE.FillWeight = 10f;
                YfW4ZhbLso.FillWeight = 10f;
                RJB47ATZTE.FillWeight = 10f;
                Y7J4IyCILh.FillWeight = 10f;
                yEl4rlqEMt.FillWeight = 10f;
            }
            else if (e.TabPage.Equals(PHw4Og8Rlq) || e.TabPage.Equals(Wet4DY1Ji5))
            {
                pl7GdLMxbc.Visible = true;
                mGk4zWXIYG.Text = "HintText2";
                columns = new DataGridViewColumn[] { d7r4vYuoft, te44MwG2ad, mPM4jZ8sp8, B9Y4sPOeFE, YfW4ZhbLso, RJB47ATZTE, yEl4rlqEMt };

                if (e.TabPage.Equals(PHw4Og8Rlq))
                    LR74FBSJEt.SetLinkTab(FunctionEnum.WaitMyLinkUp);
                else
                    LR74FBSJEt.SetLinkTab(FunctionEnum.WaitOtherLinkUp);

                d7r4vYuoft.FillWeight = te44MwG2ad.FillWeight = 25f;
                mPM4jZ8sp8.FillWeight = 10f;
                B9Y4sPOeFE.FillWeight = 10f;
                YfW4ZhbLso.FillWeight = 10f;
                RJB47ATZTE.FillWeight = 10f;
                yEl4rlqEMt.FillWeight = 10f;
            }
            else if (e.TabPage.Equals(PC54XlJ47P))
            {
                columns = new DataGridViewColumn[] { d7r4vYuoft, te44MwG2ad, ttG4abF05X, tMb4T9EDBY, ItE49tv5r9, EQq4mFtJ5b, kAU4qjftG2, iOF4CjBCqo, lmO4eOKB3f, YfW4ZhbLso, RJB47ATZTE };
                LR74FBSJEt.SetLinkTab(FunctionEnum.ExhangeSuccess);
                d7r4vYuoft.FillWeight = te44MwG2ad.FillWeight = 20f;
                ttG4abF05X.FillWeight = 8f;
                tMb4T9EDBY.FillWeight = 8f;
                ItE49tv5r9.FillWeight = 8f;
                EQq4mFtJ5b.FillWeight = 8f;
                kAU4qjftG2.FillWeight = 8f;
                iOF4CjBCqo.FillWeight = 10f;
                lmO4eOKB3f.FillWeight = 10f;
                YfW4ZhbLso.FillWeight = 10f;
                RJB47ATZTE.FillWeight = 10f;
            }

            // Column objects are shared across tabs and keep the DisplayIndex from the previous
            // tab, so each one is renumbered to its position in the new array.
            for (int index = 0; index < columns.Length; index++)
            {
                columns[index].DisplayIndex = index;
            }
            yPw4KZOiIa.Columns.AddRange(columns);
            yPw4KZOiIa.ResumeLayout(false);
            // A Windows Forms control has only one parent, so adding amA4JqgIFA here takes it off
            // the previously selected page.
            e.TabPage.Controls.Add(amA4JqgIFA);
            e.TabPage.ResumeLayout(false);
            SetEdit(true);
        }

        /// <summary>
        /// 设置编辑状态
        /// </summary>
        /// <param name="enable"></param>
        void SetEdit(bool enable)
        {
// Passes the selected tab's name so the edit state is set for the current tab.
SetEdit(enable, getTabName());
        }

        /// <summary>
        /// 返回当前活动交换子页名称，用于柱面设置详细参数
        /// </summary>
        /// <returns></returns>
        string getTabName()
        {
            // Two tabs map to enum names and two to fixed strings; any other selected tab yields
            // an empty string.
            if (pOm4hmAL9y.SelectedTab.Equals(Urj45n1lGo))
                return FunctionEnum.InitiativeApply.ToString();

            if (pOm4hmAL9y.SelectedTab.Equals(K8Y40NAGfB))
                return FunctionEnum.PassiveApply.ToString();

            if (pOm4hmAL9y.SelectedTab.Equals(PHw4Og8Rlq))
                return "tab_status";

            if (pOm4hmAL9y.SelectedTab.Equals(Wet4DY1Ji5))
                return "tab_exindex";

            if (pOm4hmAL9y.SelectedTab.Equals(PC54XlJ47P))
                return FunctionEnum.ExhangeSuccess.ToString();

            return string.Empty;
            }
        #endregion
        #region 初始化数据

        void lnkPager_OnPageIndexChanged(object sender, EventArgs e)
        {
// The page size choices are reset before LoadData fetches the new page.
Ca14UVFURW.ReSetPageSizeList(DataGridViewPageSize.PageSizeList);
LoadData();
        }
        #endregion


        #region 刷新
        /// <summary>
        /// 重新加载数据
        /// </summary>
        public void ReloadData()
        {
// The text is cleared before the list reloads so an old message does not stay next to fresh data.
Y1rGie0qxJ.Text = string.Empty;
LoadMyExchangeList();
        }
        #endregion

        #region 设置页
        /// <summary>
        /// 设置页
        /// </summary>
        /// <param name="tabName"></param>
        public void SetSubTab(FunctionEnum tabName)
        {
}
        #endregion

        #region 爬虫调用

        /// <summary>
        /// 开启检测线程
        /// </summary>
        void StratThread()
        {
// Callbacks are attached before the threads start so early crawl results and status updates are
// not missed.
MDw4Qo3ZA2.OnCrawledResult += new OnCrawledResult_LinkCheck(crawlerController_OnCrawledResult);
MDw4Qo3ZA2.DisplayCrawlStatus = new Lorvarix.Utility.Shoulu.TaskDelegate.PrintCrawlStatus(PrintTaskStatus);

//开启任务搜索线程，把探测任务置入任务列表里
SQe4u0aCsS = new Thread(new ThreadStart(MDw4Qo3ZA2.BeginSearch));
// Background threads do not keep the process alive once the forms close.
SQe4u0aCsS.IsBackground = true;
SQe4u0aCsS.Start();
etP48rEoeK = new Thread(new ThreadStart(PrintTask));
etP48rEoeK.IsBackground = true;
etP48rEoeK.Start();
        }

        void PrintTask()
        {
// 1000 ms × 60 gives a one-minute pause between passes.
var number = 1000 * 60;

while (true)
{
    // Passes with no site list, or an empty one, queue nothing and just sleep.
    if (oSP46xMYba != null && oSP46xMYba.SiteList != null && oSP46xMYba.SiteList.Count > 0)
    {
        var waitList = new List<LinkSiteCheckRequestInfo>();
        foreach (var item in oSP46xMYba.SiteList)
        {
            var _AddTime = item.AddTime;
            // The second test alone decides: a site added 30 minutes ago passes, since AddTime
            // plus one hour is still ahead, but one added 2 hours ago is skipped. A site stays
            // eligible for an hour, so it is queued again on each pass in that window.
            if (!(_AddTime.AddMinutes(5) > DateTime.Now) && !(_AddTime.AddHours(1) > DateTime.Now))
            {
                continue;
            }
            waitList.Add(new LinkSiteCheckRequestInfo
            {
            LnkId = item.LnkId,
            Url = item.Url,
            PriKey = item.PriKey,
            PageUrl = item.PageUrl,
            Keyword = item.Keyword,
            Choose = 0
            });
        }
        // The list can be empty when every site is older than an hour.
        MDw4Qo3ZA2.AddNewRequest(waitList);
    }

    Thread.Sleep(number);
}
        }
        #endregion
    }
}
