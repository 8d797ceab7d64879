/*
 * Gives the middle list views the signed-in user and their ID, and builds the query for sites
 * applying to swap links. GetApplyRequest makes a new request on every read from the filter bar's
 * current keyword and site type, so it reflects whatever the user has set at that moment.
 * GetMainUI only shows the filter bar and can be overridden.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using WinCommon;
using WinCommon.FormHelper;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    ///     中间列表公用方法类
    /// </summary>
    public partial class LnkList : UserControl, IMainFunction
    {
        /// <summary>
        ///     当前登录用户
        /// </summary>
        public LoginInfo LoginInfo
        {
            get { return LoginInfo.CurrentUser; }
        }

        /// <summary>
        ///     当前用户ID
        /// </summary>
        public string UserID
        {
            get { return LoginInfo.UserID; }
        }

        /// <summary>
        ///     请求申请站的通用参数
        /// </summary>
        public LinkSiteRequestInfo GetApplyRequest
        {
            get
            {
                // UserID and RequestType start as empty strings, not as the current user's ID.
                LinkSiteRequestInfo lsri = new LinkSiteRequestInfo {UserID = ""};
                lsri.RequestType = "";
                // Spaces around the keyword are cut, so "  seo  " becomes "seo"; a null Keyword
                // would throw here.
                lsri.KeyWord = filterBar.Keyword.Trim();

                // SiteUrl maps to "false" and SitePageUrl to "true"; any other site type leaves
                // IsSitePage at the new object's initial value.
                switch (filterBar.SiteType)
                {
                    case SiteTypeEnum.SiteUrl:
                        lsri.IsSitePage = "false";
                        break;
                    case SiteTypeEnum.SitePageUrl:
                        lsri.IsSitePage = "true";
                        break;
                    default:
                        break;
                }

                return lsri;
            }
        }

        #region Implementation of UI Functions

        /// <summary>
        ///     展示主页面
        /// </summary>
        public virtual void GetMainUI()
        {
            filterBar.Show();
        }

        #endregion
    }
}
