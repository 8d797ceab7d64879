/*
 * Handles the add and remove buttons of a form built on CSkin's skinned window. Each handler gets
 * a list of entries from a helper. If the list is empty it shows a message box and stops;
 * otherwise it passes the entries on. Removal finds the site record for each entry, drops it from
 * one collection and moves the entry text from one list control to another.
 */
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Utility;
using CCWin;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Forms
{
	public partial class LinkMonitorSeting : CCSkinMain
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.RZX8JmgALL != null))
			{
				this.RZX8JmgALL.Dispose();
			}
			base.Dispose(disposing);
		}

		private void RemoveItems(List<string> selecteds)
		{
			foreach (string item in selecteds)
			{
				// An entry with a hyphen is matched as a Wechat site by its PC and mobile URLs,
				// and one without a hyphen as a PC site by its PC URL alone; "a.com-m.a.com" gives
				// PC URL "a.com" and mobile URL "m.a.com".
				var parms = item.Split('-');
				var siteitem = this.Nh985SMba3.Find(p => parms.Length > 1 ? p.PcUrl == parms[0] && p.MobileUrl == parms[1] && p.Type == (int)LinkCollectionType.Wechat : p.PcUrl == parms[0] && p.Type == (int)LinkCollectionType.PC);
				this.XlJ8O9kA7h.Remove(siteitem);
				// The text moves between the list controls whether or not a record was found.
				this.vGa8qGJqkJ.Items.Add(item);
				this.BEL8mDYNdq.Items.Remove(item);
			}
		}

		private void btnAdd3_Click(object sender, EventArgs e)
		{
			List<string> selecteds = this.GetMulitSelects(false);
			if (selecteds.Count == 0)
			{
				MessageManager.ShowMsgBox(SR.Seting000607);
				return;
			}
			this.Add(selecteds);
		}

		private void btnAddAll3_Click(object sender, EventArgs e)
		{
			// The only difference from the add-selected handler is that true is passed here.
			List<string> selecteds = this.GetMulitSelects(true);
			if (selecteds.Count == 0)
			{
				MessageManager.ShowMsgBox(SR.Seting000620);
				return;
			}
			this.Add(selecteds);
		}

		private void btnRemove3_Click(object sender, EventArgs e)
		{
			List<string> selecteds = this.GetCheckRangeSelects(false);
			if (selecteds.Count == 0)
			{
				MessageManager.ShowMsgBox(SR.LinkMonitorSeting005346);
				return;
			}
			this.RemoveItems(selecteds);
		}

		private void btnRemoveAll3_Click(object sender, EventArgs e)
		{
			// The only difference from the remove-selected handler is that true is passed here.
			List<string> selecteds = this.GetCheckRangeSelects(true);
			if (selecteds.Count == 0)
			{
				MessageManager.ShowMsgBox(SR.LinkMonitorSeting005347);
				return;
			}
			this.RemoveItems(selecteds);
		}
	}
}
