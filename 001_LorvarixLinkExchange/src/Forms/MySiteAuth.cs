using System.Windows.Forms;
using CCWin;
using WinCommon.Util;
using Lorvarix.SEO.ControlHelper;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Utility;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 我的网站
    /// </summary>
    public partial class MySiteAuth : CCSkinMain
    {
        /// <summary>
        /// 网址
        /// </summary>
        public string SiteUrl { get; set; }
        /// <summary>
        /// 网站名
        /// </summary>
        public string SiteName { get; set; }
    }
}
