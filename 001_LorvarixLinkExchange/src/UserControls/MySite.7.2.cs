/*
 * Declares private delegate types inside the MySite user control, each describing a void method
 * with one parameter, so methods of those shapes can be referenced as values.
 */
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkExchange;
using SkinResource.SkinControl;
using Lorvarix.Utility.LinkExchange.Api;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.User;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class MySite : UserControl, IMainFunction
    {
        private delegate void SiteRequestInfoHandler(LinkSiteRequestInfo siteRequestInfo);
        /// <summary>
        /// The status and URL delegates share one string-to-void signature, yet C# treats them as
        /// distinct types that cannot be assigned to each other.
        /// </summary>
        private delegate void StatusInfoHandler(string statusInfo);
        private delegate void UrlHandler(string url);
        private delegate void SeoResponseInfoHandler(LinkSiteSeoResponseInfo responseInfo);

    }
}
