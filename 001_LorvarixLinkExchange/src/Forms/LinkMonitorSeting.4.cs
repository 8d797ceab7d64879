/*
 * Keeps two lists in shared fields, monitor groups and the current user's monitored sites, and
 * binds them to a group combo box and a site grid. The group loader reports a missing group list,
 * otherwise rebuilds the combo box with a placeholder row first and sets isGroupLoaded. Site
 * changes work by reloading or pruning the list, then binding it again through a new binding
 * collection.
 */
using System.Windows.Forms;
using CCWin;
using WinCommon;
using Lorvarix.Utility.LinkExchange;
using Lorvarix;
using Lorvarix.Data;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Utility;
using Lorvarix.LinkExchange.Common;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 查询网站监控配置
    /// </summary>
    public partial class LinkMonitorSeting : CCSkinMain
    {
        /// <summary>
        /// 加载监控网站配置参数
        /// </summary>
        private void LoadGroupCodeParam()
        {
            string errMsg = string.Empty;

            if (this.monitorGroupList == null)
            {
                errMsg = "参数配置出现问题";
            }

            if (errMsg.Length > 0)
            {
                MessageExUtil.ShowError(errMsg);
            }

            if (this.monitorGroupList != null)
            {
                if (this.cobGroupCode.Items.Count > 0)
                {
                    // Clearing DataSource first is required, since a data-bound combo box rejects
                    // direct edits to Items.
                    this.cobGroupCode.DataSource = null;
                    this.cobGroupCode.Items.Clear();
                }
                // The placeholder's empty GroupCode gives "no group" as the selected value.
                LinkMonitorGroupInfo info = new LinkMonitorGroupInfo { GroupCode = "", GroupName = "选择:分组名称", GroupDescription = "" };
                this.monitorGroupList.Insert(0, info);
                BindControlHelper.BindComboxBox<LinkMonitorGroupInfo>(this.cobGroupCode, this.monitorGroupList, "GroupName", "GroupCode");
                this.isGroupLoaded = true;
            }

        }

        /// <summary>
        /// 刷新列表数据
        /// </summary>
        private void RefreshData()
        {
            this.monitorSiteList = Controller.GetMonitorList(LoginInfo.CurrentUser.UserID);
        }

        /// <summary>
        /// 移除被修改的网站
        /// </summary>
        /// <param name="info"></param>
        private void RemoveMonitorByChange(LinkMonitorSiteInfo info)
        {
            // Drops every entry sharing the ID; no match leaves the list unchanged.
            this.monitorSiteList.RemoveAll(x => x.ID == info.ID);
        }

        /// <summary>
        /// 刷新源列表数据
        /// </summary>
        private void RefreshButFresh()
        {
            // A fresh collection per call makes the grid rebind to the list's current contents.
            BindingCollection<LinkMonitorSiteInfo> bindSourceList = new BindingCollection<LinkMonitorSiteInfo>();
            bindSourceList.ResetItems(this.monitorSiteList);
            this.dgvMonitorSite.DataSource = bindSourceList;
        }
    }
}
