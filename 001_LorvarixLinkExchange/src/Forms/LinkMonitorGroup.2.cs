/*
 * A dialog for maintaining the list of monitor groups, where the list view serves as the working
 * copy of the data. LoadData fills it from LinkMonitorGroupDAL through AsyncMethodInvokeHelper.
 * Add, edit, delete and the four move buttons then change only the rows on screen. btnSave_Click
 * sends every row, in display order, to BatUpdate in a single call, and sets IsSuccess only when
 * that call reports success. Each row stores code, name and description in sub-items 0, 1 and 2,
 * and its Tag holds its position when it was built.
 */
namespace Lorvarix.LinkExchange.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using WinCommon.FormHelper;
    using WinCommon;
    using WinCommon.Util;
    using System.Runtime.CompilerServices;
    using Lorvarix.Data.DAL.LinkExchange;
    using Lorvarix.Data.Model.LinkExchange;
    using Lorvarix.LinkExchange.Common;

    public class LinkMonitorGroup : CCWin.CCSkinMain
    {
        /// <summary>
        /// Becomes true after a save succeeds; nothing in this class resets it afterwards.
        /// </summary>
        public bool IsSuccess = false;
        private IContainer components;
        private Panel panelMain;
        private ListView listViewGroups;
        private ColumnHeader columnName;
        private ColumnHeader columnDescription;
        private CCWin.SkinControl.SkinButton btnDelete;
        private CCWin.SkinControl.SkinButton btnEdit;
        private CCWin.SkinControl.SkinButton btnAdd;
        private CCWin.SkinControl.SkinButton btnSave;
        private CCWin.SkinControl.SkinButton btnRefresh;
        private ColumnHeader columnCode;
        private CCWin.SkinControl.SkinButton btnMoveTop;
        private CCWin.SkinControl.SkinButton btnMoveUp;
        private CCWin.SkinControl.SkinButton btnMoveDown;
        private CCWin.SkinControl.SkinButton btnMoveBottom;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkMonitorGroup()
        {
            InitializeComponent();
            // Setting the width to zero hides the code column, but its text is still used to match
            // rows in Edit and MoveItems.
            this.listViewGroups.Columns[0].Width = 0;
            SkinHelper.SetSkin(this);
            // Only the five text buttons get the shared skin; the four arrow buttons keep the
            // image backgrounds assigned in InitializeComponent.
            SkinHelper.SetButtonSkin(new CCWin.SkinControl.SkinButton[] { this.btnAdd, this.btnEdit, this.btnDelete, this.btnSave, this.btnRefresh });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LinkMonitorGroup_Load(object sender, EventArgs e)
        {
            this.LoadData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadData()
        {
            // The two delegates share these captured locals: the first one fills them and the
            // second one reads them.
            List<LinkMonitorGroupInfo> list = new List<LinkMonitorGroupInfo>();
            string errMsg = "";
            new AsyncMethodInvokeHelper(new MethodInvoker(delegate
            {
                try
                {
                    LinkMonitorGroupDAL dal = new LinkMonitorGroupDAL();
                    list = dal.GetAllList();
                }
                catch (Exception exception)
                {
                    // If the DAL throws, the list stays the empty list created above, so the
                    // completion delegate still clears the view.
                    errMsg = exception.Message;
                }
            }), new MethodInvoker(delegate
            {
                if (errMsg.Length > 0)
                {
                    MessageExUtil.ShowError(errMsg);
                }
                // A null result from GetAllList leaves the current rows in place, while an empty
                // result clears them.
                if (list == null)
                {
                    return;
                }
                this.listViewGroups.Items.Clear();
                int index = 0;
                foreach (LinkMonitorGroupInfo info in list)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = info.GroupCode;
                    item.SubItems.Add(info.GroupName);
                    item.SubItems.Add(info.GroupDescription);
                    // The Tag records the row's position in load order, starting at 0.
                    item.Tag = index++;
                    this.listViewGroups.Items.Add(item);
                }
            }), this).BeginInvoke();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAdd_Click(object sender, EventArgs e)
        {
            LinkMonitorGroupAdd add = new LinkMonitorGroupAdd();
            add.IsAdd = true;
            add.ShowDialog();
            // The dialog result is not checked here; Add treats an empty name as nothing entered
            // and returns true, so no error is shown in that case.
            if (!Add(add.GroupCode, add.GroupName, add.GroupDescription))
            {
                MessageExUtil.ShowError("A group with this name already exists.");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Add(string groupCode, string groupName, string groupDescription)
        {
            if (groupName.Length == 0)
            {
                return true;
            }
            // Duplicates are detected by an exact, case-sensitive comparison of the name in
            // sub-item 1; the code is not compared.
            foreach (ListViewItem existing in this.listViewGroups.Items)
            {
                if (existing.SubItems[1].Text == groupName)
                {
                    return false;
                }
            }
            ListViewItem item = new ListViewItem();
            item.Text = groupCode;
            item.SubItems.Add(groupName);
            item.SubItems.Add(groupDescription);
            item.Tag = this.listViewGroups.Items.Count;
            // Inserting at Items.Count appends the row, and its Tag equals its new index.
            this.listViewGroups.Items.Insert(this.listViewGroups.Items.Count, item);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.listViewGroups.SelectedItems.Count == 0)
            {
                MessageExUtil.ShowTips("Please select a group to edit.");
                return;
            }
            if (this.listViewGroups.SelectedItems.Count != 1)
            {
                MessageExUtil.ShowTips("Please select only one group.");
                return;
            }
            LinkMonitorGroupAdd add = new LinkMonitorGroupAdd();
            add.IsAdd = false;
            add.GroupCode = this.listViewGroups.SelectedItems[0].SubItems[0].Text;
            add.GroupName = this.listViewGroups.SelectedItems[0].SubItems[1].Text;
            add.GroupDescription = this.listViewGroups.SelectedItems[0].SubItems[2].Text;
            add.ShowDialog();
            // Rows are found by code, so this updates name and description on every row whose code
            // matches and never changes the code itself.
            this.Edit(add.GroupCode, add.GroupName, add.GroupDescription);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Edit(string groupCode, string groupName, string groupDescription)
        {
            foreach (ListViewItem item in this.listViewGroups.Items)
            {
                if (item.Text == groupCode)
                {
                    item.SubItems[1].Text = groupName;
                    item.SubItems[2].Text = groupDescription;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The selected rows are copied first because removing items while enumerating
            // SelectedItems would change the collection being iterated. The rows are only removed
            // from the view until Save is pressed.
            List<ListViewItem> list = new List<ListViewItem>();
            foreach (ListViewItem item in this.listViewGroups.SelectedItems)
            {
                list.Add(item);
            }
            foreach (ListViewItem item2 in list)
            {
                this.listViewGroups.Items.Remove(item2);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The list is built in the current display order, so reordering made with the move
            // buttons is carried into BatUpdate.
            List<LinkMonitorGroupInfo> list = new List<LinkMonitorGroupInfo>();
            foreach (ListViewItem item2 in this.listViewGroups.Items)
            {
                LinkMonitorGroupInfo item = new LinkMonitorGroupInfo();
                item.GroupCode = item2.SubItems[0].Text;
                item.GroupName = item2.SubItems[1].Text;
                item.GroupDescription = item2.SubItems[2].Text;
                list.Add(item);
            }
            try
            {
                if (!new LinkMonitorGroupDAL().BatUpdate(list))
                {
                    MessageExUtil.ShowError("Saving the groups failed.");
                    return;
                }
                this.IsSuccess = true;
            }
            catch (Exception exception)
            {
                // Concatenation uses the exception's full ToString text, not just its Message.
                MessageExUtil.ShowError("Saving the groups failed: " + exception);
                return;
            }
            MessageExUtil.ShowTips("The groups have been saved.");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.LoadData();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnMoveTop_Click(object sender, EventArgs e)
        {
            // MoveItems codes: 0 moves to the top, 1 moves up, 2 moves down and 3 moves to the
            // bottom.
            this.MoveItems(0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            this.MoveItems(1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            this.MoveItems(2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnMoveBottom_Click(object sender, EventArgs e)
        {
            this.MoveItems(3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveItems(int moveType)
        {
            try
            {
                if (this.listViewGroups.SelectedItems.Count <= 0)
                {
                    return;
                }
                List<LinkMonitorGroupInfo> list = new List<LinkMonitorGroupInfo>();
                List<LinkMonitorGroupInfo> others = new List<LinkMonitorGroupInfo>();
                // selectIndex ends up as the smallest index among the selected rows, and the up
                // and down moves insert relative to it.
                int selectIndex = this.listViewGroups.SelectedItems[0].Index;
                foreach (ListViewItem selected in this.listViewGroups.SelectedItems)
                {
                    if (selected.Index < selectIndex)
                    {
                        selectIndex = selected.Index;
                    }
                    LinkMonitorGroupInfo info = new LinkMonitorGroupInfo();
                    info.GroupCode = selected.SubItems[0].Text;
                    info.GroupName = selected.SubItems[1].Text;
                    info.GroupDescription = selected.SubItems[2].Text;
                    list.Add(info);
                }
                // Rows whose code equals the code of any selected row are left out of others, so
                // rows sharing a code with a selected row move along with the selection.
                foreach (ListViewItem listItem in this.listViewGroups.Items)
                {
                    ListViewItem current = listItem;
                    if (list.FindAll(x => x.GroupCode == current.SubItems[0].Text).Count != 0)
                    {
                        continue;
                    }
                    LinkMonitorGroupInfo item = new LinkMonitorGroupInfo();
                    item.GroupCode = current.SubItems[0].Text;
                    item.GroupName = current.SubItems[1].Text;
                    item.GroupDescription = current.SubItems[2].Text;
                    others.Add(item);
                }
                switch (moveType)
                {
                    case 0:
                        others.InsertRange(0, list);
                        break;

                    case 1:
                        // Example: with rows A,B,C,D and C selected, selectIndex is 2 and others
                        // is A,B,D; inserting at 1 gives A,C,B,D. At index 0 the value is clamped
                        // to 0.
                        others.InsertRange((selectIndex - 1) < 0 ? 0 : (selectIndex - 1), list);
                        break;

                    case 2:
                        // Example: with rows A,B,C,D and C selected, others is A,B,D and the
                        // insert goes at 3, giving A,B,D,C. If D is selected instead,
                        // selectIndex+1 is 4, which is greater than 3, so D is inserted at 3 and
                        // stays last.
                        others.InsertRange((selectIndex + 1) > others.Count ? selectIndex : (selectIndex + 1), list);
                        break;

                    case 3:
                        others.AddRange(list);
                        break;
                }
                this.listViewGroups.Items.Clear();
                int num2 = 0;
                // The list gets focus before it is rebuilt so that the moved rows, which are
                // re-selected below, show as highlighted and can be moved again at once.
                this.listViewGroups.Focus();
                foreach (LinkMonitorGroupInfo info2 in others)
                {
                    LinkMonitorGroupInfo current = info2;
                    ListViewItem item4 = new ListViewItem();
                    item4.Text = current.GroupCode;
                    item4.SubItems.Add(current.GroupName);
                    item4.SubItems.Add(current.GroupDescription);
                    if (list.FindAll(x => x.GroupCode == current.GroupCode).Count > 0)
                    {
                        item4.Selected = true;
                    }
                    // Tags are renumbered in the new display order.
                    item4.Tag = num2++;
                    this.listViewGroups.Items.Add(item4);
                }
            }
            catch (Exception exception)
            {
                // A failed move is only logged; the view may already have been cleared when the
                // exception occurs.
                LogHelper.Warn("Moving the groups failed: " + exception.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, if one was created, before the base form cleans up.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a list view on the left with Add, Edit, Delete, Refresh and Save down
        /// the right, and four image-only arrow buttons below them wired to the move handlers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LinkMonitorGroup));
            this.columnCode = new ColumnHeader();
            this.panelMain = new Panel();
            this.btnMoveTop = new CCWin.SkinControl.SkinButton();
            this.btnMoveUp = new CCWin.SkinControl.SkinButton();
            this.btnMoveDown = new CCWin.SkinControl.SkinButton();
            this.btnMoveBottom = new CCWin.SkinControl.SkinButton();
            this.btnRefresh = new CCWin.SkinControl.SkinButton();
            this.btnSave = new CCWin.SkinControl.SkinButton();
            this.btnDelete = new CCWin.SkinControl.SkinButton();
            this.btnEdit = new CCWin.SkinControl.SkinButton();
            this.btnAdd = new CCWin.SkinControl.SkinButton();
            this.listViewGroups = new ListView();
            this.columnName = new ColumnHeader();
            this.columnDescription = new ColumnHeader();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            this.columnCode.Text = "Code";
            this.columnCode.Width = 39;
            this.panelMain.BackColor = Color.FromArgb(246, 246, 246);
            this.panelMain.Controls.Add(this.btnMoveTop);
            this.panelMain.Controls.Add(this.btnMoveUp);
            this.panelMain.Controls.Add(this.btnMoveDown);
            this.panelMain.Controls.Add(this.btnMoveBottom);
            this.panelMain.Controls.Add(this.btnRefresh);
            this.panelMain.Controls.Add(this.btnSave);
            this.panelMain.Controls.Add(this.btnDelete);
            this.panelMain.Controls.Add(this.btnEdit);
            this.panelMain.Controls.Add(this.btnAdd);
            this.panelMain.Controls.Add(this.listViewGroups);
            this.panelMain.Location = new Point(1, 28);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new Padding(10, 15, 10, 10);
            this.panelMain.Size = new Size(448, 370);
            this.panelMain.TabIndex = 0;
            this.btnMoveTop.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnMoveTop.DownBack = SkinResource.LinkExchange.topd;
            this.btnMoveTop.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnMoveTop.FadeGlow = false;
            this.btnMoveTop.Location = new Point(365, 251);
            this.btnMoveTop.MouseBack = SkinResource.LinkExchange.topl;
            this.btnMoveTop.Name = "btnMoveTop";
            this.btnMoveTop.NormlBack = SkinResource.LinkExchange.topn;
            this.btnMoveTop.Size = new Size(27, 26);
            this.btnMoveTop.TabIndex = 35;
            this.btnMoveTop.UseVisualStyleBackColor = false;
            this.btnMoveTop.Click += new EventHandler(this.btnMoveTop_Click);
            this.btnMoveUp.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnMoveUp.DownBack = SkinResource.LinkExchange.upd;
            this.btnMoveUp.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnMoveUp.FadeGlow = false;
            this.btnMoveUp.Location = new Point(365, 278);
            this.btnMoveUp.MouseBack = SkinResource.LinkExchange.upl;
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.NormlBack = SkinResource.LinkExchange.upn;
            this.btnMoveUp.Size = new Size(27, 26);
            this.btnMoveUp.TabIndex = 32;
            this.btnMoveUp.UseVisualStyleBackColor = false;
            this.btnMoveUp.Click += new EventHandler(this.btnMoveUp_Click);
            this.btnMoveDown.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnMoveDown.DownBack = SkinResource.LinkExchange.downd;
            this.btnMoveDown.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnMoveDown.FadeGlow = false;
            this.btnMoveDown.Location = new Point(365, 305);
            this.btnMoveDown.MouseBack = SkinResource.LinkExchange.downl;
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.NormlBack = SkinResource.LinkExchange.downn;
            this.btnMoveDown.Size = new Size(27, 26);
            this.btnMoveDown.TabIndex = 33;
            this.btnMoveDown.UseVisualStyleBackColor = false;
            this.btnMoveDown.Click += new EventHandler(this.btnMoveDown_Click);
            this.btnMoveBottom.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnMoveBottom.DownBack = SkinResource.LinkExchange.btmd;
            this.btnMoveBottom.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnMoveBottom.FadeGlow = false;
            this.btnMoveBottom.Location = new Point(365, 332);
            this.btnMoveBottom.MouseBack = SkinResource.LinkExchange.btml;
            this.btnMoveBottom.Name = "btnMoveBottom";
            this.btnMoveBottom.NormlBack = SkinResource.LinkExchange.btmn;
            this.btnMoveBottom.Size = new Size(27, 26);
            this.btnMoveBottom.TabIndex = 34;
            this.btnMoveBottom.UseVisualStyleBackColor = false;
            this.btnMoveBottom.Click += new EventHandler(this.btnMoveBottom_Click);
            this.btnRefresh.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRefresh.DownBack = null;
            this.btnRefresh.Location = new Point(365, 105);
            this.btnRefresh.MouseBack = null;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.NormlBack = null;
            this.btnRefresh.Size = new Size(75, 23);
            this.btnRefresh.TabIndex = 31;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            this.btnSave.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSave.DownBack = null;
            this.btnSave.Location = new Point(365, 154);
            this.btnSave.MouseBack = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.NormlBack = null;
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 30;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnDelete.DownBack = null;
            this.btnDelete.Location = new Point(365, 76);
            this.btnDelete.MouseBack = null;
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.NormlBack = null;
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.TabIndex = 29;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnEdit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnEdit.DownBack = null;
            this.btnEdit.Location = new Point(365, 47);
            this.btnEdit.MouseBack = null;
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.NormlBack = null;
            this.btnEdit.Size = new Size(75, 23);
            this.btnEdit.TabIndex = 28;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            this.btnAdd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAdd.DownBack = null;
            this.btnAdd.Location = new Point(365, 18);
            this.btnAdd.MouseBack = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NormlBack = null;
            this.btnAdd.Size = new Size(75, 23);
            this.btnAdd.TabIndex = 27;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.listViewGroups.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.listViewGroups.Columns.AddRange(new ColumnHeader[] { this.columnCode, this.columnName, this.columnDescription });
            this.listViewGroups.FullRowSelect = true;
            this.listViewGroups.GridLines = true;
            this.listViewGroups.Location = new Point(13, 18);
            this.listViewGroups.Name = "listViewGroups";
            this.listViewGroups.Size = new Size(346, 340);
            this.listViewGroups.TabIndex = 4;
            this.listViewGroups.UseCompatibleStateImageBehavior = false;
            this.listViewGroups.View = View.Details;
            this.columnName.Text = "Name";
            this.columnName.Width = 120;
            this.columnDescription.Text = "Description";
            this.columnDescription.Width = 182;
            this.ClientSize = new Size(450, 399);
            this.Controls.Add(this.panelMain);
            this.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Name = "LinkMonitorGroup";
            this.Text = "Monitor Groups";
            this.Load += new EventHandler(this.LinkMonitorGroup_Load);
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
