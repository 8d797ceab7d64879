/*
 * Moves link entries between two list boxes on a skinned form. The add handlers take the selected
 * entries, or all of them, from Mmjql5TTSW. GetSelectInfo then moves each entry into sBLqIgWncV
 * and removes its matching LinkMonitorSiteInfo, found in FHPq3tVHP3, from w8LqklcWII. The remove
 * handlers go the other way through GetSelectedSitesItem and PutObjectIn. Each handler shows the
 * same toast and changes nothing when its entry list is empty.
 */
namespace Lorvarix.LinkExchange.Forms {
    using Lorvarix.Data.Model.LinkExchange;
    using CCWin;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public partial class LinkMonitorSeting : CCSkinMain
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected  override void Dispose(bool disposing)
        {
            // UsLqUOdJgd is released only when disposing is true, meaning the call came through
            // Dispose rather than a finalizer.
            if ((disposing && (this.UsLqUOdJgd != null)))
            {
                this.UsLqUOdJgd.Dispose();
            }
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> GetSelectedItem(bool isAll)
        {
            // The entries are copied into a new list, so callers can remove them from Mmjql5TTSW
            // while looping over the copy.
            List<string> retuenList = new List<string>();
            if (isAll)
            {
                for (int i = 0; i <= (this.Mmjql5TTSW.Items.Count - 1); i++)
                {
                    retuenList.Add(this.Mmjql5TTSW.Items[i].ToString());
                }
            }
            else
            {
                for (int j = 0; j <= (this.Mmjql5TTSW.SelectedItems.Count - 1); j++)
                {
                    retuenList.Add(this.Mmjql5TTSW.SelectedItems[j].ToString());
                }
            }
            return retuenList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetSelectInfo(List<string> SelectedItems)
        {
            foreach (string item in SelectedItems)
            {
                // The split stops at the first '-', so "12-a-b" gives site ID 12 and URL "a-b".
                // The lookup needs both the numeric ID and the exact URL, and a non-numeric prefix
                // makes Convert.ToInt32 throw.
                string[] urlItem = item.Split(new char[] { '-' }, 2); LinkMonitorSiteInfo removeInfo = this.FHPq3tVHP3.Find(s=>s.SiteID == Convert.ToInt32(urlItem[0]) && s.MsgUrl == urlItem[1]);
                this.w8LqklcWII.Remove(removeInfo);
                // The entry text moves unchanged, so the other list keeps the same "ID-URL"
                // format.
                this.sBLqIgWncV.Items.Add(item);
                this.Mmjql5TTSW.Items.Remove(item);
            } 
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // With nothing selected, only the toast appears and neither list changes.
            List<string> items = this.GetSelectedItem(false); if (items.Count == 0)
            {
                ToastMessageBox.Show(Lorvarix.LinkExchange.Messages.LinkMonitorMessage.INFO_MONITOR_INPUT_SYS_PLEASESELECT_LINK);
                return;
            }
            else
            {
                this.GetSelectInfo(items);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAddAll_Click(object sender, EventArgs e)
        {
            // Passing true takes every entry in Mmjql5TTSW, whether it is selected or not.
            List<string> items = this.GetSelectedItem(true); if (items.Count != 0)
            {
                this.GetSelectInfo(items);
            }
            else
            {
                ToastMessageBox.Show(Lorvarix.LinkExchange.Messages.LinkMonitorMessage.INFO_MONITOR_INPUT_SYS_PLEASESELECT_LINK);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Passing false limits the move back to the selected entries.
            List<string> items = this.GetSelectedSitesItem(false);
            if (items.Count != 0)
            {
                this.PutObjectIn(items);
            }
            else
            {
                ToastMessageBox.Show(Lorvarix.LinkExchange.Messages.LinkMonitorMessage.INFO_MONITOR_INPUT_SYS_PLEASESELECT_LINK);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnRemoveAll_Click(object sender, EventArgs e)
        {
            // Passing true takes every entry for the move back.
            List<string> items = this.GetSelectedSitesItem(true);
            if (items.Count != 0)
            {
                this.PutObjectIn(items);
            }
            else
            {
                ToastMessageBox.Show(Lorvarix.LinkExchange.Messages.LinkMonitorMessage.INFO_MONITOR_INPUT_SYS_PLEASESELECT_LINK);
            }
        }
    }
}
