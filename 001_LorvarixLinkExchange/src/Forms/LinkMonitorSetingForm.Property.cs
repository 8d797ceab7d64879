/*
 * Loads every search record into siteList and lists each one as its monitored URL followed by the
 * other site in parentheses; InitData looks sites up in siteList, so this must run first.
 */
using Lorvarix.Data.Model;
using CCWin;
using Lorvarix.Utility;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Data.Model.LinkExchange;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class LinkMonitorSeting
    {
        public void InitSiteList()
        {
            siteList = LinkSearchHelper.GetAllSearchInfos();
            foreach (var info in siteList)
            {
                checkedListBox_Search.Items.Add(info.MonitorUrl + "(" + info.OtherSite + ")");
            }
        }
    }
}
