/*
 * Loads the site-category and link-kind lists that this screen filters by when it opens. Each list
 * is read from the local store first; only when that comes back null or empty is it fetched from
 * the web service, saved back to the store, and given a leading "all" entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.SkinCommon;
using Lorvarix.Utility.LinkExchange.Api;
using WinCommon.Common;
using WinCommon.FormCommon;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>  
    /// 交换中心  
    /// </summary>  
    [ToolboxItem(false)]
    public partial class LnkHall : UserControl, IMainFunction

    { 
     private void LnkHall_Load(object sender, EventArgs e)
        {
            // Unsubscribing both selection handlers keeps them from firing on anything done to
            // these lists during loading.
            SelectLinkSiteType.SelectedIndexChanged -= SelectLinkSiteType_SelectedIndexChanged;
            SelectLinkType.SelectedIndexChanged -= SelectLinkType_SelectedIndexChanged;
            string errMsg = string.Empty;
            // The lambda is invoked at once on the calling thread, so both fields are set before
            // the method returns; errMsg is captured so the catch can write it.
            new Action(() =>
            {
                try
                {
                    var linkBaseDal = new LinkBaseInfoDAL();
                    _linkSiteTypeList = linkBaseDal.GetLinkSiteTypeList();
                    _linkTypeList = linkBaseDal.GetLinkTypeList();

                    // Only reached when the store had nothing; the store is rewritten only if the
                    // service returned items.
                    if (_linkSiteTypeList == null || _linkSiteTypeList.Count <= 0)
                    {
                        _linkSiteTypeList = Utility.LinkExchange.Api.LinkBaseInfoApi.GetLinkSiteType(true);//网站类型                
                        if (_linkSiteTypeList == null)
                        {
                            _linkSiteTypeList = new List<LinkBaseResponseInfo>();
                        }
                        else if (_linkSiteTypeList.Count > 0)
                        {
                            linkBaseDal.BatUpdateSiteType(_linkSiteTypeList);
                        }
                        // Value 0 is kept for the "all" entry, added at index 0 only when absent:
                        // a service reply of [3, 5] becomes [0, 3, 5]. A list read from the store
                        // skips this step.
                        if (!_linkSiteTypeList.Exists(x => x.Value == 0))
                        {
                            _linkSiteTypeList.Insert(0, new LinkBaseResponseInfo { Value = 0, Text = "全部网站类型" });
                        }
                    }

                    // Same fallback as for site categories, applied independently.
                    if (_linkTypeList == null || _linkTypeList.Count <= 0)
                    {
                        _linkTypeList = Utility.LinkExchange.Api.LinkBaseInfoApi.GetLinkType(true);//友情链接类型               
                        if (_linkTypeList == null)
                        {
                            _linkTypeList = new List<LinkBaseResponseInfo>();
                        }
                        else if (_linkTypeList.Count > 0)
                        {
                            linkBaseDal.BatUpdateLinkType(_linkTypeList);
                        }
                        if (!_linkTypeList.Exists(x => x.Value == 0))
                        {
                            _linkTypeList.Insert(0, new LinkBaseResponseInfo { Value = 0, Text = "全部链接类型" });
                        }
                    }
                }
                catch (Exception ex)
                {
                    // One failure stops the rest of the load; fields already assigned keep their
                    // values.
                    errMsg = LogInfo + "出错原因：" + ex.Message;
                }
            })();
            if (!string.IsNullOrEmpty(errMsg))
            {
                MessageBox.Show(errMsg);
            }
            SelectLinkSiteType.SelectedIndexChanged += SelectLinkSiteType_SelectedIndexChanged;
            SelectLinkType.SelectedIndexChanged += SelectLinkType_SelectedIndexChanged;
        }  
    }
}
