/*
 * Loads the site-type options, then fills the filter combo boxes and refreshes the list on the UI
 * thread. Site types come from the local store first, and from the API only when the local store
 * has none. A non-empty API result is written back to the local store. On that API path, an ID 0
 * entry is put first unless one already exists. A load failure is kept as a message and shown
 * after binding, so binding still runs.
 */
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkExchange.Api;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WinCommon;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class SubjectHall : UserControl, IMainFunction
    {
        private void Load_Config()
        {
            string errMsg = string.Empty;
            // Runs on the calling thread and never throws; any exception becomes errMsg, which
            // bindFilters reads later.
            Action loadSiteTypes = () =>
            {
                try
                {
                    LinkBaseInfoDAL linkBaseInfoDAL = new LinkBaseInfoDAL();
                    this.list = linkBaseInfoDAL.GetLinkSiteTypeList();
                    // The ID 0 entry is added only on this branch, so a list that comes from the
                    // local store is used as it is.
                    if (this.list == null || this.list.Count <= 0)
                    {
                        this.list = LinkBaseInfoApi.GetLinkSiteType(true);
                        if (this.list == null)
                        {
                            this.list = new List<LinkBaseResponseInfo>();
                        }
                        else if (this.list.Count > 0)
                        {
                            // Saving the API result locally lets the next load skip the API call.
                            linkBaseInfoDAL.BatUpdateSiteType(this.list);
                        }
                        // The Exists check stops a second ID 0 entry when the API already returned
                        // one.
                        if (!this.list.Exists((LinkBaseResponseInfo x) => x.ID == 0))
                        {
                            this.list.Insert(0, new LinkBaseResponseInfo
                            {
                                ID = 0,
                                Name = "全部",
                                OrderNo = 0
                            });
                        }
                    }
                }
                catch (Exception ex)
                {
                    errMsg = "处理交换区建站程序[LoadConfig_20170219]失败：" + ex.Message;
                }
            };
            Action bindFilters = () =>
            {
                BindControlHelper.BindComboxBox<LinkBaseResponseInfo>(this.cmb_SiteType, this.list, "", "");
                BindControlHelper.BindComboxBox<ComboBoxData<int>>(this.cmb_IntFilterA, this.intFilterAList, "", "");
                BindControlHelper.BindComboxBox<ComboBoxData<int>>(this.cmb_IntFilterB, this.intFilterBList, "", "");
                BindControlHelper.BindComboxBox<ComboBoxData<string>>(this.cmb_TextFilter, this.textFilterList, "", "");
                this.cmb_LinkCategory.SelectedIndexChanged -= new EventHandler(this.cmb_LinkCategory_SelectedIndexChanged);
                BindControlHelper.BindComboxBox<ComboBoxData<string>>(this.cmb_LinkCategory, this.linkCategoryList, "", "");
                this.cmb_LinkCategory.SelectedIndexChanged += new EventHandler(this.cmb_LinkCategory_SelectedIndexChanged);
                this.cmb_LinkCategory_SelectedIndexChanged(null, null);
                this.BindList();
                if (errMsg.Length > 0)
                {
                    MessageExUtil.ShowTips(errMsg);
                }
            };
            loadSiteTypes();
            // Invoke runs bindFilters on the control's UI thread and waits for it to finish.
            base.Invoke(bindFilters);
        }
    }
}
