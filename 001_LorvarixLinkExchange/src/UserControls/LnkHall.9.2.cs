/*
 * Adds to the LnkHall user control a private delegate type for methods that build a link-exchange
 * center request, handing the request back through an out parameter alongside a bool result.
 */
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Backup;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.UserControls.LinkSite;
using Lorvarix.LinkExchange.Utility;
using Lorvarix.Utility;
using Lorvarix.Utility.LinkExchange.Api;
using CSkin;
using SkinResource;
using System.Windows.Forms;
using WinCommon;

namespace Lorvarix.LinkExchange.UserControls
{
	public partial class LnkHall : UserControl, IMainFunction
	{
		/// <summary>
		/// Callers that omit the second argument pass false. Any method bound here must take an out
		/// request and a bool, and C# requires it to assign the request before returning.
		/// </summary>
		private delegate bool BuildCenterRequestHandler(out LinkExchangeCenterRequestInfo request, bool searchByPageControl = false);
	}
}
