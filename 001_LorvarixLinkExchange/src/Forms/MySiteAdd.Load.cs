/*
 * Loads the reference lists and the saved site record for the site add or edit form, and fills its
 * controls from them. Site types and site levels are fetched on thread-pool threads through
 * delegate BeginInvoke. Entries with ID 0 are then removed, and the results are handed back to the
 * UI thread with Invoke before binding. BindData copies a fetched site record into the controls
 * and fills itemList and valueList from comma-separated ID strings. BindAllData builds the fixed
 * weight-level choices from 0 to 10.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using WinCommon.FormHelper;
using Lorvarix.LinkExchange.Common;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 我的站点添加或者修改窗体
    /// </summary>
    public partial class MySiteAdd : CCSkinMain
    {
        /// <summary>
        /// Lets BindData call itself again on the UI thread when it is reached from a background
        /// thread.
        /// </summary>
        private delegate void BindDataDelegate(LinkMySiteResponseInfo item, string errorMessage);

        /// <summary>
        /// Wraps the parameterless loaders so that BeginInvoke can run them off the UI thread.
        /// </summary>
        private delegate void LoadDataDelegate();

        /// <summary>
        /// Shared by BindSiteType and OnInitSiteLevelFinish, so that each one can re-invoke itself
        /// with the same list.
        /// </summary>
        private delegate void InitSiteLevelFinishDelegate(List<LinkBaseResponseInfo> obj);

        /// <summary>
        /// 绑定站点信息
        /// </summary>
        private void BindData(LinkMySiteResponseInfo item, string errorMessage)
        {
            // The Invoke call is synchronous, and the return ensures the control updates below
            // only run on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new BindDataDelegate(BindData), new object[] { item, errorMessage });
                return;
            }

            // Submit is enabled first and is turned off again only on the null-record path below.
            btnSubmit.Enabled = true;

            if (item == null)
            {
                btnSubmit.Enabled = false;
                // A non-empty caller message is shown as it is; otherwise a generic failure text
                // is shown.
                if (errorMessage.Length > 0)
                {
                    MessageBox.Show(errorMessage);
                }
                else
                {
                    MessageBox.Show("获取站点信息失败");
                }
                return;
            }

            // The URL box is locked once an existing record is shown, so editing cannot change the
            // site's URL.
            txtSiteUrl.Enabled = false;

            textBox1.Text = item.SiteName;

            txtSiteUrl.Text = item.SiteUrl;

            comboBox2.SelectedValue = Convert.ToInt32(item.SiteType);

            comboBox1.SelectedValue = Convert.ToInt32(item.LinkType);

            textBox2.Text = item.Description;

            // Empty or "0" means no whitelist; otherwise the caption counts the comma-separated
            // parts, so "3,7,9" shows 3.
            if (string.IsNullOrEmpty(item.ExchangeWhiteListSites) || item.ExchangeWhiteListSites == "0")
            {
                skinButton2.Text = "选择站点";
            }
            else
            {
                skinButton2.Text = string.Format("选择交换 {0} 个站点", item.ExchangeWhiteListSites.Split(',').Length);
            }

            comboBox3.SelectedValue = Convert.ToInt32(item.MinWeight);

            comboBox4.SelectedValue = Convert.ToInt32(item.MaxWeight);

            textBox3.Text = item.MaxOutLinks.ToString();

            textBox4.Text = item.MinOutLinks.ToString();

            textBox5.Text = item.MaxIncluded.ToString();

            textBox6.Text = item.MinIncluded.ToString();

            // Only null is skipped here, so a value of "0" still adds the single entry "0" to
            // itemList.
            if (item.ExchangeWhiteListSites != null)
            {
                string[] whiteSites = item.ExchangeWhiteListSites.Split(',');
                foreach (string site in whiteSites)
                {
                    itemList.Add(site);
                }
            }

            if (string.IsNullOrEmpty(item.ExcludeSites) || item.ExcludeSites == "0")
            {
                skinButton3.Text = "选择站点";
            }
            else
            {
                skinButton3.Text = string.Format("选择交换 {0} 个站点", item.ExcludeSites.Split(',').Length);
            }

            comboBox5.SelectedValue = Convert.ToInt32(item.MinMobileWeight);

            comboBox6.SelectedValue = Convert.ToInt32(item.MaxMobileWeight);

            textBox7.Text = item.ExchangeSumOnline.ToString();

            textBox8.Text = item.ExchangeSumDay.ToString();

            // Maps the mode to a list position: -1 selects index 0, 1 selects index 1, and any
            // other value selects index 2.
            switch (item.ExchangeMode)
            {
                case -1:
                    comboBox7.SelectedIndex = 0;
                    break;
                case 1:
                    comboBox7.SelectedIndex = 1;
                    break;
                default:
                    comboBox7.SelectedIndex = 2;
                    break;
            }

            if (item.ExcludeSites != null)
            {
                string[] excludeSites = item.ExcludeSites.Split(',');
                foreach (string site in excludeSites)
                {
                    valueList.Add(site);
                }
            }

            btnCheck.Visible = true;

            // The caption names the action the button will take: an online site offers pausing, an
            // offline one offers starting.
            if (item.IsOnLine)
            {
                btnCheck.Text = "暂停交换";
            }
            else
            {
                btnCheck.Text = "开启交换";
            }

            // An unlocked site hides the lock label and returns early, so SiteName is only
            // assigned for locked sites.
            if (!item.IsLocked)
            {
                customLinkLabel1.Visible = false;
                return;
            }

            customLinkLabel1.Visible = true;

            btnCheck.Enabled = false;

            MessageBox.Show("该站点已被锁定");

            SiteName = item.SiteName;
        }

        /// <summary>
        /// 绑定权重下拉列表
        /// </summary>
        private void BindAllData()
        {
            // Builds 11 entries: ID 0 for no limit, IDs 1 to 9 as levels, and ID 10 for level 10
            // and above.
            var responseList = new List<LinkBaseResponseInfo>();
            responseList.Add(new LinkBaseResponseInfo() { ID = 0, Name = "不限", Sort = 0 });
            for (int i = 1; i < 10; i++)
            {
                responseList.Add(new LinkBaseResponseInfo() { ID = i, Name = i + "级", Sort = i });
            }
            responseList.Add(new LinkBaseResponseInfo() { ID = 10, Name = "10级以上", Sort = 10 });

            BindControlHelper.BindComboxBox(comboBox3, responseList, "ID", "Name");
            // ToList gives comboBox5 its own list object instead of the same instance bound to
            // comboBox3.
            BindControlHelper.BindComboxBox(comboBox5, responseList.ToList(), "ID", "Name");

            // Copies the same entry objects into a new list for the maximum-weight combos.
            List<LinkBaseResponseInfo> maxLevelList = new List<LinkBaseResponseInfo>();
            foreach (var item in responseList)
            {
                maxLevelList.Add(item);
            }

            BindControlHelper.BindComboxBox(comboBox4, maxLevelList, "ID", "Name");
            BindControlHelper.BindComboxBox(comboBox6, maxLevelList.ToList(), "ID", "Name");

            comboBox7.Text = "请选择";
        }
        /// <summary>
        /// 异步加载数据
        /// </summary>
        private void BeginLoadData()
        {
            var responseInfo = new List<DisposeSiteResponseInfo>();
            // The first delegate only creates an empty list, and the second calls BindAllData; the
            // form is passed as the third argument.
            var helper = new AsyncMethodInvokeHelper(
                (() =>
                {
                    responseInfo = new List<DisposeSiteResponseInfo>();
                }), () => { BindAllData(); }, this);//this指当前窗体
            helper.Start();
        }
        #region 加载信息

        /// <summary>
        /// 异步加载网站类型
        /// </summary>
        private void BeginLoadLinkSiteType()
        {
            // Fire-and-forget: nothing waits on the result, and LoadLinkSiteType catches its own
            // exceptions.
            new LoadDataDelegate(LoadLinkSiteType).BeginInvoke(null, null);
        }

        /// <summary>
        /// 异步加载站点等级
        /// </summary>
        private void BeginLoadSiteLevel()
        {
            new LoadDataDelegate(LoadSiteLevel).BeginInvoke(null, null);
        }

        /// <summary>
        /// 加载外链类型
        /// </summary>
        private void LoadLinkSiteType()
        {
            try
            {
                var linkBaseList = new List<LinkBaseResponseInfo>();
                // This replaces the empty list created on the line above with the fetched list.
                linkBaseList = PublicCommon.GetLinkBaseList(false);
                foreach (var item in linkBaseList)
                {
                    baseResponseList.Add(item);
                }
                // Entries with ID 0 are placeholders and are dropped before binding. This happens
                // after they were copied into baseResponseList, so that copy keeps them.
                RemoveEmptyItem(linkBaseList);
                BindSiteType(linkBaseList);
            }
            catch (Exception e)
            {
                // On failure nothing is bound, and only the error text is shown.
                ShowErr("读取基础数据出错，原因：" + e.Message);
            }

        }

        private void LoadSiteLevel()
        {
            try
            {
                // Passing true requests the list used for the site level combo.
                var siteLevelList = PublicCommon.GetLinkBaseList(true);
                RemoveEmptyItem(siteLevelList);
                OnInitSiteLevelFinish(siteLevelList);
            }
            catch (Exception e)
            {
                ShowErr("读取基础数据出错，原因：" + e.Message);
            }
        }

        /// <summary>
        /// 删除编号为0的项
        /// </summary>
        private void RemoveEmptyItem(List<LinkBaseResponseInfo> list)
        {
            // After RemoveAt, the i-- makes the loop check the element that shifted into the freed
            // slot. For example, with IDs [0,0,5], removing index 0 leaves [0,5], and index 0 is
            // checked again.
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].ID == 0)
                {
                    list.RemoveAt(i);
                    i--;
                }
            }
        }
        #endregion

        #region 事件处理=======================================
        /// <summary>
        /// 初始化网站类型下拉列表数据
        /// </summary>
        private void BindSiteType(List<LinkBaseResponseInfo> obj)
        {
            // If called off the UI thread, this re-invokes through comboBox2 and skips the binding
            // in this call.
            if (comboBox2.InvokeRequired)
            {
                comboBox2.Invoke(new InitSiteLevelFinishDelegate(BindSiteType), new object[] { obj });
            }
            else
            {
                BindControlHelper.BindComboxBox(comboBox2, obj, "ID", "Name");
                // The saved site type is preselected only when siteResponse exists and has a
                // non-empty URL.
                if (siteResponse != null)
                {
                    if (!string.IsNullOrEmpty(siteResponse.SiteUrl))
                    {
                        comboBox2.SelectedValue = Convert.ToInt32(siteResponse.SiteType);
                    }
                }
            }

        }

        /// <summary>
        /// 初始化站点等级下拉列表数据
        /// </summary>
        private void OnInitSiteLevelFinish(List<LinkBaseResponseInfo> obj)
        {
            // Uses the same marshalling pattern as BindSiteType, this time through comboBox1.
            if (comboBox1.InvokeRequired)
            {
                comboBox1.Invoke(new InitSiteLevelFinishDelegate(OnInitSiteLevelFinish), new object[] { obj });
            }
            else
            {
                BindControlHelper.BindComboxBox(comboBox1, obj, "ID", "Name");
                if (siteResponse != null)
                {
                    // The saved LinkType is preselected only for a siteResponse that carries a
                    // URL.
                    if (!string.IsNullOrEmpty(siteResponse.SiteUrl))
                    {
                        comboBox1.SelectedValue = Convert.ToInt32(siteResponse.LinkType);
                    }
                }
            }

        }

        /// <summary>
        /// Forwards the form's load event to MySiteAdd_Load.
        /// </summary>
        private void SiteAdd_Load(object sender, EventArgs e)
        {
            MySiteAdd_Load(sender, e);
        }

        #endregion
    }
}
