/*
 * Adds to LnkHall a private delegate type that produces a search request.
 */
namespace Lorvarix.LinkExchange.UserControls {
	using System.Windows.Forms;

	using Lorvarix.LinkExchange.Common;
	using Lorvarix.Data.Model.LinkExchange.ApiRequest;

	public partial class LnkHall : UserControl, IMainFunction {

		/// <summary>
		/// Handlers must assign request; omitting the flag passes false.
		/// </summary>
		private delegate bool SearchRequestDataHandler(out LinkExchangeCenterRequestInfo request, bool searchByPageControl = false);
	}
}
