using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Lorvarix.Data.Model.UserManager.Response;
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
        /// Callback shape for marshalling BindData back onto the UI thread when a site's details
        /// arrive from a background call.
        /// </summary>
        private delegate void BindDataDelegate(LinkMySiteResponseInfo item, string errorMessage);

        private delegate void LoadDataDelegate();

        private delegate void InitSiteLevelFinishDelegate(List<LinkBaseResponseInfo> obj);

        /// <summary>
        /// 绑定站点信息
        /// </summary>
        private void BindData(LinkMySiteResponseInfo item, string errorMessage)
        {
            // Controls may only be touched on the thread that created them, so a call from a
            // worker thread re-enters itself through Invoke and stops here.
            if (InvokeRequired)
            {
                Invoke(new BindDataDelegate(BindData), new object[] { item, errorMessage });
                return;
            }

            iklTBqk6d8.Enabled = true;

            // A null item means the lookup failed, so the form stays disabled and the service's
            // message is shown, or a generic one when it is empty. errorMessage must not be null
            // here.
            if (item == null)
            {
                iklTBqk6d8.Enabled = false;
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

            // The URL box is locked once an existing site is loaded, so the address cannot be
            // changed.
            pQPTzv7QwY.Enabled = false;

            Q7fPcRt63b.Text = item.SiteName;

            pQPTzv7QwY.Text = item.SiteUrl;

            dUJPAjTFR3.SelectedValue = Convert.ToInt32(item.SiteType);

            hnqP6i1vlf.SelectedValue = Convert.ToInt32(item.LinkType);

            HtwPH8UoWV.Text = item.Description;

            // Both an empty list and the single value "0" count as no partners. "3,8,12" shows as
            // three sites.
            if (string.IsNullOrEmpty(item.ExchangeWhiteListSites) || item.ExchangeWhiteListSites == "0")
            {
                LUuPLkxpZK.Text = "选择站点";
            }
            else
            {
                LUuPLkxpZK.Text = string.Format("选择交换 {0} 个站点", item.ExchangeWhiteListSites.Split(',').Length);
            }

            qbjPTcUbPd.SelectedValue = Convert.ToInt32(item.MinWeight);

            PQoPPJvfww.SelectedValue = Convert.ToInt32(item.MaxWeight);

            SV5Pp5wYde.Text = item.MaxOutLinks.ToString();

            YoFP3y6SfS.Text = item.MinOutLinks.ToString();

            M25P73dTKs.Text = item.MaxIncluded.ToString();

            atrPCArRwB.Text = item.MinIncluded.ToString();

            // Unlike the caption above, this loop adds every split entry, so a stored "0" or ""
            // still adds one entry to the list.
            if (item.ExchangeWhiteListSites != null)
            {
                string[] whiteSites = item.ExchangeWhiteListSites.Split(',');
                foreach (string site in whiteSites)
                {
                    W1WTfuqHNC.Add(site);
                }
            }

            if (string.IsNullOrEmpty(item.ExcludeSites) || item.ExcludeSites == "0")
            {
                yBxPuuWbnx.Text = "选择站点";
            }
            else
            {
                yBxPuuWbnx.Text = string.Format("选择交换 {0} 个站点", item.ExcludeSites.Split(',').Length);
            }

            qYKP4AG90u.SelectedValue = Convert.ToInt32(item.MinMobileWeight);

            anHPrPg9Kd.SelectedValue = Convert.ToInt32(item.MaxMobileWeight);

            iK4PaMij49.Text = item.ExchangeSumOnline.ToString();

            rJhPVrEF2L.Text = item.ExchangeSumDay.ToString();

            // Maps the stored mode onto the drop-down positions: -1 goes to index 0, 1 goes to
            // index 1, and any other value goes to index 2.
            switch (item.ExchangeMode)
            {
                case -1:
                    mS1Potm6gA.SelectedIndex = 0;
                    break;
                case 1:
                    mS1Potm6gA.SelectedIndex = 1;
                    break;
                default:
                    mS1Potm6gA.SelectedIndex = 2;
                    break;
            }

            if (item.ExcludeSites != null)
            {
                string[] excludeSites = item.ExcludeSites.Split(',');
                foreach (string site in excludeSites)
                {
                    GXFTXNG4YG.Add(site);
                }
            }

            DI3TiB8kAO.Visible = true;

            if (item.IsOnLine)
            {
                DI3TiB8kAO.Text = "暂停交换";
            }
            else
            {
                DI3TiB8kAO.Text = "开启交换";
            }

            // For unlocked sites the lock marker stays hidden and the method ends here. The
            // remaining steps run only for locked sites: they disable the on/off toggle and store
            // SiteName.
            if (!item.IsLocked)
            {
                huPPwPnnkT.Visible = false;
                return;
            }

            huPPwPnnkT.Visible = true;

            DI3TiB8kAO.Enabled = false;

            MessageBox.Show("该站点已被锁定");

            SiteName = item.SiteName;
        }

        /// <summary>
        /// 绑定权重下拉列表
        /// </summary>
        private void BindAllData()
        {
            var responseList = new List<LinkBaseResponseInfo>();
            responseList.Add(new LinkBaseResponseInfo() { ID = 0, Name = "不限", Sort = 0 });
            // Builds the weight levels: 0 means no limit, then 1 to 9, then 10 for level ten and
            // above. That gives 11 entries, and their IDs match the stored weight values.
            for (int i = 1; i < 10; i++)
            {
                responseList.Add(new LinkBaseResponseInfo() { ID = i, Name = i + "级", Sort = i });
            }
            responseList.Add(new LinkBaseResponseInfo() { ID = 10, Name = "10级以上", Sort = 10 });

            BindControlHelper.BindComboxBox(qbjPTcUbPd, responseList, "Name", "ID");
            // Each combo box gets its own list so that two boxes never share one binding source.
            // Otherwise choosing a value in one box would move the other.
            BindControlHelper.BindComboxBox(qYKP4AG90u, responseList.ToList(), "Name", "ID");

            // The maximum lists hold the same entries as the minimum lists, in a separate list
            // object for the same reason.
            List<LinkBaseResponseInfo> maxLevelList = new List<LinkBaseResponseInfo>();
            foreach (var item in responseList)
            {
                maxLevelList.Add(item);
            }

            BindControlHelper.BindComboxBox(PQoPPJvfww, maxLevelList, "Name", "ID");
            BindControlHelper.BindComboxBox(anHPrPg9Kd, maxLevelList.ToList(), "Name", "ID");

            mS1Potm6gA.Text = "请选择";
        }
        /// <summary>
        /// 异步加载数据
        /// </summary>
        private void BeginLoadData()
        {
            var responseInfo = new List<DisposeSiteResponseInfo>();
            // The background step only resets an unused list. The real work is BindAllData, which
            // runs afterwards on this form's thread.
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
            // Runs on a thread-pool thread. Any failure is caught inside LoadLinkSiteType, because
            // no EndInvoke is ever called to observe it.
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
                LinkBaseInfoDAL baseInfoDAL = new LinkBaseInfoDAL();
                var linkBaseList = new List<LinkBaseResponseInfo>();
                linkBaseList = baseInfoDAL.GetLinkSiteTypeList();
                foreach (var item in linkBaseList)
                {
                    UqbTSchsm9.Add(item);
                }
                // Entries with ID 0 are placeholders and are dropped before binding. This happens
                // after they were copied into UqbTSchsm9, so that copy keeps them.
                RemoveEmptyItem(linkBaseList);
                BindSiteType(linkBaseList);
            }
            catch (Exception e)
            {
                MsgHelper.AccessMsgError("读取基础数据出错，原因：" + ExtensionHelpers.GetInnerException(e));
            }

        }

        private void LoadSiteLevel()
        {
            try
            {
                var siteLevelList = new LinkBaseInfoDAL().GetLinkTypeList();
                RemoveEmptyItem(siteLevelList);
                OnInitSiteLevelFinish(siteLevelList);
            }
            catch (Exception e)
            {
                MsgHelper.AccessMsgError("读取基础数据出错，原因：" + ExtensionHelpers.GetInnerException(e));
            }
        }

        /// <summary>
        /// 删除编号为0的项
        /// </summary>
        private void RemoveEmptyItem(List<LinkBaseResponseInfo> list)
        {
            // The index is stepped back after each removal so the element that shifts into slot i
            // is checked too. For IDs 0,0,5 the result is just 5.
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
            if (dUJPAjTFR3.InvokeRequired)
            {
                Invoke(new InitSiteLevelFinishDelegate(BindSiteType), new object[] { obj });
            }
            else
            {
                BindControlHelper.BindComboxBox(dUJPAjTFR3, obj, "Name", "ID");
                // The categories may load after the site details, so the selection is applied
                // again here. A non-empty SiteUrl marks an existing site.
                if (A34T8UgmsW != null)
                {
                    if (!string.IsNullOrEmpty(A34T8UgmsW.SiteUrl))
                    {
                        dUJPAjTFR3.SelectedValue = Convert.ToInt32(A34T8UgmsW.SiteType);
                    }
                }
            }

        }

        /// <summary>
        /// 初始化站点等级下拉列表数据
        /// </summary>
        private void OnInitSiteLevelFinish(List<LinkBaseResponseInfo> obj)
        {
            if (hnqP6i1vlf.InvokeRequired)
            {
                Invoke(new InitSiteLevelFinishDelegate(OnInitSiteLevelFinish), new object[] { obj });
            }
            else
            {
                BindControlHelper.BindComboxBox(hnqP6i1vlf, obj, "Name", "ID");
                if (A34T8UgmsW != null)
                {
                    if (!string.IsNullOrEmpty(A34T8UgmsW.SiteUrl))
                    {
                        hnqP6i1vlf.SelectedValue = Convert.ToInt32(A34T8UgmsW.LinkType);
                    }
                }
            }

        }

        private void SiteAdd_Load(object sender, EventArgs e)
        {
            r4lTpxrnMc(true);
        }

        #endregion
    }
}
