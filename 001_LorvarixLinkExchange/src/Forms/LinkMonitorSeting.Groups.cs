using Lorvarix.LinkExchange.Common;
using CCWin;
using System.Windows.Forms;
using WinCommon;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model.LinkExchange;
using WinCommon.Util;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class LinkMonitorSeting : CCSkinMain
    {   
        /// <summary>
        /// 获得所有友链适配的列表
        /// </summary>
        private void GetAllLinkMonitorGroupList()
        {
            LinkMonitorGroupDAL dal = new LinkMonitorGroupDAL();
            // Each call replaces the field's earlier value rather than merging, so a reload always
            // reflects the data store's current groups.
            groupInfos = dal.GetAllList();            
        }
    }
}
