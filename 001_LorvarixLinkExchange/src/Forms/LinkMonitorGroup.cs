/*
 * Shows the monitor groups in a ListView with code, name and description columns, and keeps every
 * change in that ListView until Save. LoadData runs the DAL query through AsyncMethodInvokeHelper
 * and fills the rows in its second delegate. Add, Edit, Delete and the move buttons change only
 * the ListView rows. BotSave_Click reads the rows back in their on-screen order and sends them to
 * BatUpdate in one call, so row position is how the order gets stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model.LinkExchange;
using WinCommon;
using WinCommon.FormHelper;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.Forms
{
    public partial class LinkMonitorGroup : CCWin.CCSkinMain
    {
        #region 初始化

        /// <summary>
        /// Set to true only after BatUpdate returns true. It stays false if saving fails or is
        /// never done, and a reload does not reset it.
        /// </summary>
        public bool IsSuccess = false;

        public LinkMonitorGroup()
        {
            InitializeComponent();
            // The code column is hidden, but each item's Text still holds the group code. Edit and
            // MoveItem match rows by that code, and Save writes it back.
            listview.Columns[0].Width = 0;
            Common.SkinHelper.SetSkin(this);

            Common.SkinHelper.SetButtonSkin(new CCWin.SkinControl.SkinButton[] { BotNew, BotEdit, BotDelete, BotSave, BotRecover });
        }

        private void LinkMonitorGroup_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            // Both delegates capture list and errMsg: the first fills them from the DAL, the
            // second reads them. If GetAllList throws, list stays this empty list, so the view is
            // cleared after the error is shown.
            List<LinkMonitorGroupInfo> list = new List<LinkMonitorGroupInfo>();
            var errMsg = "";
            var helper = new AsyncMethodInvokeHelper(() =>
            {
                try
                {
                    LinkMonitorGroupDAL dal = new LinkMonitorGroupDAL();
                    list = dal.GetAllList();
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                }
            }, () =>
            {
                if (errMsg.Length > 0)
                {
                    MessageExUtil.ShowError(errMsg);
                }

                // A null from GetAllList skips the refill entirely and leaves the current rows on
                // screen.
                if (list != null)
                {
                    listview.Items.Clear();
                    var index = 0;
                    foreach (var info in list)
                    {
                        var m = new ListViewItem();
                        m.Text = info.GroupCode;
                        m.SubItems.Add(info.GroupName);
                        m.SubItems.Add(info.GroupDescription);
                        // Tag is the zero-based load position, for example 0, 1, 2 for three
                        // groups.
                        m.Tag = index++;
                        listview.Items.Add(m);
                    }
                }
            }, this);
            helper.BeginInvoke();
        }

        #endregion

        #region 新增

        private void Btn_Add_Click(object sender, EventArgs e)
        {
            var win = new LinkMonitorGroupAdd();
            win.IsAdd = true;
            win.ShowDialog();
            // Add runs whatever the dialog returns. An empty name makes Add return true, so no row
            // is added and no error is shown.
            if (Add(win.GroupCode, win.GroupName, win.GroupDescription))
            {
                return;
            }
            else
            {
                MessageExUtil.ShowError("分组创建失败，请稍后重试。");
                return;
            }
        }

        /// <summary>
        /// Duplicates are checked by name only, so two rows may share a code. A duplicate name
        /// returns false, and groupName must not be null because its Length is read.
        /// </summary>
        public bool Add(string groupCode, string groupName, string groupDescription)
        {
            if (groupName.Length != 0)
            {
                ListViewItem listItem = null;
                foreach (ListViewItem item in listview.Items)
                {
                    if (item.SubItems[1].Text == groupName)
                    {
                        return false;
                    }
                }

                listItem = new ListViewItem();
                listItem.Text = groupCode;
                listItem.SubItems.Add(groupName);
                listItem.SubItems.Add(groupDescription);
                // Inserting at Count appends the row. Its Tag continues the index sequence, so
                // with 3 rows the new Tag is 3.
                listItem.Tag = listview.Items.Count;
                listview.Items.Insert(listview.Items.Count, listItem);
                return true;
            }
            return true;
        }

        #endregion

        #region 编辑

        private void BotEdit_Click(object sender, EventArgs e)
        {
            // Editing needs exactly one selected row. Zero or several selected rows only show a
            // tip.
            if (listview.SelectedItems.Count > 1)
            {
                MessageExUtil.ShowTips("不能同时选中多行进行编辑");
                return;
            }
            else if (1 == listview.SelectedItems.Count)
            {
                var win = new LinkMonitorGroupAdd();
                win.IsAdd = false;
                win.GroupCode = listview.SelectedItems[0].Text;
                win.GroupName = listview.SelectedItems[0].SubItems[1].Text;
                win.GroupDescription = listview.SelectedItems[0].SubItems[2].Text;

                win.ShowDialog();
                // Edit matches on the code the dialog returns. If that code matches no row,
                // nothing changes.
                Edit(win.GroupCode, win.GroupName, win.GroupDescription);
                return;
            }
            MessageExUtil.ShowTips("请选择要编辑的分组。");
        }

        public void Edit(string groupCode, string groupName, string groupDescription)
        {
            // Every row with the matching code is updated, not only the first.
            foreach (ListViewItem item in listview.Items)
            {
                if (item.SubItems[0].Text == groupCode)
                {
                    item.SubItems[1].Text = groupName;
                    item.SubItems[2].Text = groupDescription;
                }
            }
        }
        #endregion

        #region 删除
        private void BotDelete_Click(object sender, EventArgs e)
        {
            // Rows are removed from the view only; the database changes only at Save.
            foreach (ListViewItem item in listview.SelectedItems)
            {
                listview.Items.Remove(item);
            }
        }
        #endregion

        #region 保存
        private void BotSave_Click(object sender, EventArgs e)
        {
            // The list is built in current row order, which is the order BatUpdate receives. This
            // is how move operations are persisted.
            var list = new List<LinkMonitorGroupInfo>();
            foreach (ListViewItem lvI in listview.Items)
            {
                var model = new LinkMonitorGroupInfo();
                model.GroupCode = lvI.SubItems[0].Text;
                model.GroupName = lvI.SubItems[1].Text;
                model.GroupDescription = lvI.SubItems[2].Text;
                list.Add(model);
            }

            try
            {
                // A false return and an exception both show an error and leave IsSuccess
                // unchanged. The exception case appends the full exception text.
                if (!new LinkMonitorGroupDAL().BatUpdate(list))
                {
                    MessageExUtil.ShowError("分组保存失败，请稍候重试。");
                    return;
                }
                IsSuccess = true;
            }
            catch (Exception ex)
            {
                MessageExUtil.ShowError("分组保存失败，请稍候重试。" + ex);
                return;
            }

            MessageExUtil.ShowTips("保存分组成功。");
        }
        #endregion

        #region 刷新

        private void BotRecover_Click(object sender, EventArgs e)
        {
            // Reloading replaces all rows, so unsaved edits, deletions and moves are lost.
            LoadData();
        }
        #endregion

        #region 移动

        private void BotMoveTop_Click(object sender, EventArgs e)
        {
            MoveItem(0);
        }

        private void BotMoveUp_Click(object sender, EventArgs e)
        {
            MoveItem(1);
        }

        private void BotMoveDown_Click(object sender, EventArgs e)
        {
            MoveItem(2);
        }

        private void BotMoveBottom_Click(object sender, EventArgs e)
        {
            MoveItem(3);
        }

        //moveType:移动方式，0置顶，1上移，2下移，3置底。
        private void MoveItem(int moveType)
        {
            // Selected rows are pulled out as one block and reinserted into the remaining rows.
            // Even selected rows that are not next to each other end up adjacent.
            try
            {
                if (listview.SelectedItems.Count <= 0)
                {
                    return;
                }

                var tempList = new List<LinkMonitorGroupInfo>();
                var currentList = new List<LinkMonitorGroupInfo>();

                // firstCurrentIndex ends as the smallest selected index, whatever order
                // SelectedItems yields.
                var firstCurrentIndex = listview.SelectedItems[0].Index;

                foreach (ListViewItem selectedListItem in listview.SelectedItems)
                {
                    if (selectedListItem.Index < firstCurrentIndex)
                    {
                        firstCurrentIndex = selectedListItem.Index;
                    }

                    var setModel = new LinkMonitorGroupInfo();
                    setModel.GroupCode = selectedListItem.SubItems[0].Text;
                    setModel.GroupName = selectedListItem.SubItems[1].Text;
                    setModel.GroupDescription = selectedListItem.SubItems[2].Text;
                    tempList.Add(setModel);
                }

                foreach (ListViewItem currentListItem in listview.Items)
                {
                    // A row goes into currentList only if no selected row has the same code.
                    if (tempList.FindAll(x => x.GroupCode == currentListItem.SubItems[0].Text).Count != 0) continue;

                    var setModel = new LinkMonitorGroupInfo();
                    setModel.GroupCode = currentListItem.SubItems[0].Text;
                    setModel.GroupName = currentListItem.SubItems[1].Text;
                    setModel.GroupDescription = currentListItem.SubItems[2].Text;
                    currentList.Add(setModel);

                }

                switch (moveType)
                {
                    case 0:
                        currentList.InsertRange(0, tempList);
                        break;
                    case 1: //上移
                        // Example with rows A,B,C,D,E and C,D selected: tempList=[C,D],
                        // currentList=[A,B,E], first=2. The block is inserted at 1, giving
                        // A,C,D,B,E; selecting A gives index -1, clamped to 0.
                        currentList.InsertRange(firstCurrentIndex - 1 < 0 ? 0 : firstCurrentIndex - 1, tempList);
                        break;
                    case 2: //下移
                        // The index is counted in the reduced list. With C,D selected the block
                        // goes in at 3 and gives A,B,E,C,D. With only E selected, 5 > 4 clamps the
                        // index to 4, so the order is unchanged.
                        currentList.InsertRange(firstCurrentIndex + 1 > currentList.Count ? firstCurrentIndex : firstCurrentIndex + 1, tempList);
                        break;
                    case 3:
                        currentList.AddRange(tempList);
                        break;

                }

                // The view is rebuilt with fresh Tag indices. Moved rows are reselected by code,
                // so pressing the button again moves the same block.
                listview.Items.Clear();
                var index = 0;
                listview.Focus();
                foreach (var info in currentList)
                {
                    var item = new ListViewItem();
                    item.Text = info.GroupCode;
                    item.SubItems.Add(info.GroupName);
                    item.SubItems.Add(info.GroupDescription);

                    if (tempList.FindAll(x => x.GroupCode == info.GroupCode).Count > 0)
                    {
                        item.Selected = true;
                    }

                    item.Tag = index++;
                    listview.Items.Add(item);
                }

            }
            catch (Exception ex)
            {
                // Errors are only logged as warnings, never shown. If one happens after Clear, the
                // view can be left partly filled.
                LogHelper.Warn("linktmp-MoveItem: 1313:" + ex.Message);
            }
        }
        #endregion
    }
}
