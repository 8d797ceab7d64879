using Lorvarix.LinkExchange.Common;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.UserControls
{
	public partial class LnkList : UserControl, IMainFunction
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Release held components only on explicit disposal, not during finalization.
			if (disposing && this.PFrYx3jYwe != null)
			{
				this.PFrYx3jYwe.Dispose();
			}
			// Runs in every case so base cleanup still happens.
			base.Dispose(disposing);
		}
	}
}
