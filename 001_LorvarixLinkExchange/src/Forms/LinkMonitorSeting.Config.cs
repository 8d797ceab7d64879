using System;
using System.Collections.Generic;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkExchange;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// The settings members the dialog's pieces call and none holds: the background task check and
    /// binding the saved configuration, the user's monitored links and the groups to the controls.
    /// </summary>
    public partial class LinkMonitorSeting
    {
        /// <summary>
        /// The background half of the status refresh: the task's state is a file read by
        /// setMonitoringPlanStatus on the UI thread, so nothing has to be fetched first.
        /// </summary>
        private void checkPlanTaskStatus()
        {
        }

        private void bindConfigData(LinkMonitorConfigInfo config)
        {
            rabEveryDay.Checked = config.MonitorByDay;
            rabTime.Checked = !config.MonitorByDay;
            nupHours.Value = Math.Max(nupHours.Minimum, Math.Min(nupHours.Maximum, config.MonitorInterval));
            nupMaxThreadNum.Value = Math.Max(nupMaxThreadNum.Minimum, Math.Min(nupMaxThreadNum.Maximum, config.MaxThreadNum));
            rabTip.Checked = config.MonitorByTip;
            rabStatus.Checked = !config.MonitorByTip;

            int total = 0;
            Sites = LinkMonitorSite.GetMonitorSiteList(new LinkMonitorRequestInfo { UserID = LoginInfo.CurrentUser.UserID }, ref total);
            var chosen = new List<string>((config.MonitorSites ?? "").Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries));
            Sitesed = Sites.FindAll(info => chosen.Contains(info.ID.ToString()));

            GetAllLinkMonitorGroupList();
            groupInfos.Insert(0, new LinkMonitorGroupInfo { GroupCode = "", GroupName = "全部", GroupDescription = "" });
            hasLoadData = false;
            BindControlHelper.BindComboxBox<LinkMonitorGroupInfo>(cbGroup, groupInfos, "GroupCode", "GroupName");
            hasLoadData = true;
            cbGroup_SelectedIndexChanged(cbGroup, EventArgs.Empty);
        }
    }
}
