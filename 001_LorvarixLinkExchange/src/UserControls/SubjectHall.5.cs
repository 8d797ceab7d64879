/*
 * Loads the site category list, binds all five filter drop-downs, applies the initial download
 * selection and reloads the list. Categories come from the local store first. The online service
 * is asked only when the store yields nothing, and a non-empty answer is written back to the
 * store. A failure while loading categories does not stop the binding; its message is shown only
 * after everything is bound.
 */
namespace Lorvarix.LinkExchange.UserControls
{
    using Lorvarix.Data.DAL.LinkExchange;
    using Lorvarix.Data.Entity.LinkExchange;
    using Lorvarix.Data.Model;
    using Lorvarix.Data.Model.LinkExchange.ApiRequest;
    using Lorvarix.Data.Model.LinkExchange.ApiResponse;
    using Lorvarix.LinkExchange.Common;
    using Lorvarix.LinkExchange.Controls;
    using Lorvarix.LinkExchange.LitHelper;
    using Lorvarix.LinkExchange.UserControls.Hall;
    using Lorvarix.Utility;
    using Lorvarix.Utility.LinkExchange.Api;
    using CSkin;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using WinCommon;
    using WinControlEx;

    [ToolboxItem(false)]
    public partial class SubjectHall : UserControl, IMainFunction
    {
        #region 下拉列表框

        /// <summary>
        /// 初始化下拉列表选项值
        /// </summary>
        private void DownInitial()
        {
            string errMsg = string.Empty;
            try
            {
                var dicBean = new LinkBaseInfoDAL();
                this.linkSiteType = dicBean.GetLinkSiteTypeList();
                var siteTypeBean = new LinkBaseInfoDAL();

                // The ID 0 entry is added only in this branch, so categories read from the store
                // are bound without it.
                if (this.linkSiteType == null || this.linkSiteType.Count == 0)
                {
                    this.linkSiteType = LinkBaseInfoApi.GetLinkSiteType(true);
                    if (this.linkSiteType != null)
                    {
                        if (this.linkSiteType.Count > 0)
                        {
                            // The store is overwritten only when the service returned at least one
                            // category, so an empty reply leaves it untouched.
                            siteTypeBean.BatUpdateSiteType(this.linkSiteType);
                        }
                    }
                    else
                    {
                        // A null reply becomes an empty list so the Exists check and the combo
                        // binding below still get a list.
                        this.linkSiteType = new List<LinkBaseResponseInfo>();
                    }

                    // Skips the insert when the service already sent an ID 0 item, avoiding a
                    // duplicate.
                    if (!this.linkSiteType.Exists(x => x.ID == 0))
                    {
                        this.linkSiteType.Insert(0, new LinkBaseResponseInfo
                        {
                            ID = 0,
                            Name = "DEFAULT_SITE_TYPE_NAME",
                            OrderNo = 0
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is only recorded here. Binding continues with whatever
                // linkSiteType holds at this point.
                errMsg = "绑定下拉列表框数据异常：" + ex.Message;
            }

            BindControlHelper.BindComboxBox<LinkBaseResponseInfo>(this.cmbSiteType, this.linkSiteType, "NAME_MEMBER", "VALUE_MEMBER");
            BindControlHelper.BindComboxBox<ComboBoxData<int>>(this.cmbWeight, this.weightData, "DISPLAY_MEMBER", "VALUE_MEMBER");
            BindControlHelper.BindComboxBox<ComboBoxData<int>>(this.cmbPr, this.prData, "DISPLAY_MEMBER", "VALUE_MEMBER");
            BindControlHelper.BindComboxBox<ComboBoxData<string>>(this.cmbLinkType, this.linkTypeData, "DISPLAY_MEMBER", "VALUE_MEMBER");

            // Detached during binding so that filling cmbDown does not fire the handler before the
            // other boxes are ready.
            this.cmbDown.SelectedIndexChanged -= new EventHandler(this.Down_SelectedIndexChanged);
            BindControlHelper.BindComboxBox<ComboBoxData<string>>(this.cmbDown, this.downData, "DISPLAY_MEMBER", "VALUE_MEMBER");
            this.cmbDown.SelectedIndexChanged += new EventHandler(this.Down_SelectedIndexChanged);

            // Run once by hand so the starting selection of cmbDown is applied exactly once before
            // BindData.
            this.Down_SelectedIndexChanged(null, null);
            this.BindData();

            // Shown last, so the tip appears after the controls and list are filled.
            if (errMsg.Length > 0)
            {
                MessageExUtil.ShowTips(errMsg);
            }
        }

        #endregion
    }
}
