/*
 * Handles the add and remove buttons of the skinned settings window. Each handler gets
 * a list of entries from a helper. If the list is empty it shows a message box and stops;
 * otherwise it passes the entries on. Removal finds the site record for each entry, drops it from
 * one collection and moves the entry text from one list control to another.
 */
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Utility;
using CCWin;
using WinCommon;
using WinCommon.Util;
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
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void RemoveItems(List<string> selecteds)
		{
			foreach (string item in selecteds)
			{
				// An entry is "ID-Url": the site is found by the ID before the first hyphen.
				var parms = item.Split('-');
				var siteitem = this.Sites.Find(p => p.ID == TypeCastHelper.ToInt32(parms[0]));
				this.Sitesed.Remove(siteitem);
				// The text moves between the list controls whether or not a record was found.
				this.lbAllURLs.Items.Add(item);
				this.lbAdded.Items.Remove(item);
			}
		}

		private void btnAdd3_Click(object sender, EventArgs e)
		{
			List<string> selecteds = this.GetSelUrl(false);
			if (selecteds.Count == 0)
			{
				MessageExUtil.ShowTips(SR.Seting000607);
				return;
			}
			this.SetRemoveAddUrls(selecteds);
		}

		private void btnAddAll3_Click(object sender, EventArgs e)
		{
			// The only difference from the add-selected handler is that true is passed here.
			List<string> selecteds = this.GetSelUrl(true);
			if (selecteds.Count == 0)
			{
				MessageExUtil.ShowTips(SR.Seting000620);
				return;
			}
			this.SetRemoveAddUrls(selecteds);
		}

		private void btnRemove3_Click(object sender, EventArgs e)
		{
			List<string> selecteds = this.GetSelAllAdded(false);
			if (selecteds.Count == 0)
			{
				MessageExUtil.ShowTips(SR.LinkMonitorSeting005346);
				return;
			}
			this.RemoveItems(selecteds);
		}

		private void btnRemoveAll3_Click(object sender, EventArgs e)
		{
			// The only difference from the remove-selected handler is that true is passed here.
			List<string> selecteds = this.GetSelAllAdded(true);
			if (selecteds.Count == 0)
			{
				MessageExUtil.ShowTips(SR.LinkMonitorSeting005347);
				return;
			}
			this.RemoveItems(selecteds);
		}
	}
}
