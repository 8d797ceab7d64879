/*
 * Shows the current user's messages in a virtual-mode grid and lets the user tick, delete and
 * reload them. Load and the refresh button both go through Init, which fetches the list off the UI
 * thread and then sets RowCount so the grid pulls each cell from msgs. The tick state lives only
 * on each item's Checked flag, which the header checkbox, the row checkbox and the bulk delete all
 * read or write. Single-row and bulk deletes both end in ChooseError, which confirms, calls the
 * API and reloads through Init on success.
 */
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.SEO.CustomControl.DataGridView;
using Lorvarix.Utility.LinkExchange.Api;
using CCWin;
using CCWin.SkinControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WinCommon;
using WinCommon.CommonControl.DataGridView;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// Dialog over a virtual-mode grid: rows are never stored in the grid, every cell value is read
    /// from msgs on demand, so msgs and RowCount must stay in step.
    /// </summary>
    public class frmMsgCenter : CCSkinMain
    {
        /// <summary>
        /// Init swaps this list out whole from a background delegate, so it is null before the
        /// first load completes and after a fetch that returns null. Ticks stored on its items are
        /// lost on every reload.
        /// </summary>
        private List<LinkMsgResponseInfo> msgs;
        private IContainer components;
        private Panel pnlMain;
        private DataGridViewEx dataGrid;
        private DataGridViewCheckBoxColumn chkColumn;
        private DataGridViewTextBoxColumn timeColumn;
        private DataGridViewTextBoxColumn titleColumn;
        private DataGridViewTextBoxColumn contentColumn;
        private CustomDataGridViewLinkColumn linkColumn;
        private DataGridViewCheckBoxHeaderCellEx chkHeaderCell;
        private FlowLayoutPanel flowLayoutPanel1;
        private SkinButton btnRefresh;
        private SkinButton btnErase;

        public frmMsgCenter()
        {
            InitializeComponent();
            SkinHelper.SetSkin(this);
            SkinHelper.SetButtonSkin(new SkinButton[] { this.btnErase });
            // The images are assigned before the list is disposed at the end of this block.
            using (ImageList imageList = new ImageList())
            {
                // A 32-bit depth keeps the strip's alpha channel, so the button images keep their
                // transparent edges.
                imageList.ColorDepth = ColorDepth.Depth32Bit;
                // Each frame of the refresh strip is 24x24; AddStrip cuts the strip into normal,
                // hover and pressed images in that order.
                imageList.ImageSize = new Size(0x18, 0x18);
                imageList.TransparentColor = Color.Transparent;
                imageList.Images.AddStrip(SkinResource.LinkExchange.refresh);
                btnRefresh.NormlBack = imageList.Images[0];
                btnRefresh.MouseBack = imageList.Images[1];
                btnRefresh.DownBack = imageList.Images[2];
            }
            // Replaces the designer's header cell so that toggling the header can tick or untick
            // every message.
            this.chkHeaderCell = new DataGridViewCheckBoxHeaderCellEx();
            this.chkHeaderCell.CheckStateChanged += new DataGridViewCheckBoxHeaderEventHander(this.chkDataGrid_Change);
            this.chkColumn.HeaderCell = this.chkHeaderCell;
        }

        /// <summary>
        /// Refresh reloads exactly as the form's Load does, so any ticks the user has made are
        /// discarded.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.Init();
        }
        
        /// <summary>
        /// The header checkbox writes the flag into the data and repaints the grid so that it asks
        /// for cell values again.
        /// </summary>
        private void chkDataGrid_Change(object sender, DataGridViewCheckBoxHeaderEventArgs e)
        {
            // A header toggle that arrives before the first load finishes, or after a null fetch,
            // changes nothing.
            if (this.msgs != null)
            {
                foreach (LinkMsgResponseInfo info in this.msgs)
                {
                    info.Checked = e.CheckedState;
                }
                // The row count does not change here, so repainting is enough: the visible cells
                // raise CellValueNeeded again and pick up the new flags.
                this.dataGrid.Invalidate();
            }
        }

        private void dataGrid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            DataGridView view = sender as DataGridView;
            // Guards against indexes outside msgs, which can happen while a refresh is replacing
            // the list or RowCount is changing.
            if (WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkMsgResponseInfo>(this.msgs, view, e))
            {
                LinkMsgResponseInfo info = this.msgs[e.RowIndex];
                // Values are mapped by column Name rather than index, so the designer's column
                // order can change without affecting which value goes where.
                string name = view.Columns[e.ColumnIndex].Name;
                if (name == "columnChk")
                {
                    e.Value = info.Checked;
                }
                else if (name == "columnTime")
                {
                    e.Value = info.MsgTime;
                }
                else if (name == "columnTitle")
                {
                    e.Value = info.MsgTitle;
                }
                else if (name == "columnContent")
                {
                    e.Value = info.MsgContent;
                }
                else if (name == "columnLink")
                {
                    e.Value = info.MsgLink;
                }
                else if (name == "columnOper")
                {
                    // The delete column always shows the same link text, whatever the message is.
                    e.Value = "删除";
                }
            }
        }

        private void dataGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView view = sender as DataGridView;
            DataGridViewColumn column;
            if ((WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkMsgResponseInfo>(this.msgs, view, e) && ((column = view.Columns[e.ColumnIndex]) != null)) && (column.Name == "columnOper"))
            {
                Color visitedLinkColor;
                // Only the delete link column reaches here, so the cell is a link cell.
                DataGridViewLinkCell cell = view[e.ColumnIndex, e.RowIndex] as DataGridViewLinkCell;
                // Selected rows get white link text so the link stays visible on the selection
                // highlight.
                if (!view.SelectedRows.Contains(cell.OwningRow))
                {
                    visitedLinkColor = WinCommon.CommonControl.DataGridView.DataGridViewColor.LinkColor;
                }
                else
                {
                    visitedLinkColor = Color.White;
                }
                // The same colour goes into all three link states, so a link does not change
                // colour when it is clicked or was clicked before.
                cell.LinkColor = cell.VisitedLinkColor = cell.ActiveLinkColor = visitedLinkColor;
            }
        }

        private void dataGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView view = sender as DataGridView;
            string name;
            // This overload takes the bare column and row indexes because the click event args
            // carry no Value to check against.
            if (WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkMsgResponseInfo>(this.msgs, view, e.ColumnIndex, e.RowIndex) && ((name = view.Columns[e.ColumnIndex].Name) != null))
            {
                if (name == "columnChk")
                {
                    // In virtual mode the checkbox has no stored value, so a click toggles the
                    // flag on the item and the grid reads it back.
                    this.msgs[e.RowIndex].Checked = !this.msgs[e.RowIndex].Checked;
                }
                else if (name == "columnOper")
                {
                    // A single-row delete goes through the same confirm and API path as the bulk
                    // delete.
                    this.ChooseError(new int[] { this.msgs[e.RowIndex].ID });
                }
            }
        }

        /// <summary>
        /// Collects the IDs of ticked messages in list order. For example, with messages 7, 9 and
        /// 12 where the first and last are ticked, ids is [7, 12]. A null msgs gives an empty list,
        /// which ChooseError turns into a tip.
        /// </summary>
        private void erase_Click(object sender, EventArgs e)
        {
            List<int> ids = new List<int>();
            if (this.msgs != null)
            {
                foreach (LinkMsgResponseInfo info in this.msgs)
                {
                    if (info.Checked)
                    {
                        ids.Add(info.ID);
                    }
                }
            }
            ChooseError(ids);
        }

        /// <summary>
        /// An empty id list only shows a tip and never calls the API; after a successful delete the
        /// whole list is reloaded, which also drops ticks on rows that remain.
        /// </summary>
        private void ChooseError(IList<int> ids)
        {
            if (ids.Count == 0)
            {
                MessageExUtil.ShowTips("请选中要删除的消息！");
            }
            else if (MessageExUtil.ShowOkCancelTips("确定要删除选中的消息吗?") == DialogResult.OK)
            {
                // On failure the list and its ticks are left as they were, so the user can try the
                // same delete again.
                if (LinkMsgApi.EraseMessage(ids))
                {
                    // A reload rather than removing items locally keeps msgs, RowCount and the
                    // server in step.
                    this.Init();
                }
                else
                {
                    MessageExUtil.ShowTips("删除消息失败！");
                }
            }
        }

        private void frmMsgCenter_Load(object sender, EventArgs e)
        {
            this.Init();
        }

        private void Init()
        {
            // Loading stays true until the completion callback clears it, including when the fetch
            // returns null.
            this.dataGrid.Loading = true;
            AsyncMethodInvokeHelper helper = new AsyncMethodInvokeHelper(delegate
            {
                // Runs off the UI thread; msgs is replaced whole, so a null result from the call
                // leaves msgs null and every handler must tolerate that.
                this.msgs = LinkMsgApi.GetAllMsg(LoginInfo.CurrentUser.UserID);
            }, delegate
            {
                // Runs back on the form's thread; a null list shows an empty grid rather than
                // failing.
                if (this.msgs == null)
                {
                    // A zero RowCount clears any rows that a previous load left visible.
                    this.dataGrid.RowCount = 0;
                }
                else
                {
                    // Setting RowCount is what makes the grid request cells again through
                    // CellValueNeeded, so it must come after msgs is assigned.
                    this.dataGrid.RowCount = this.msgs.Count;
                }
                // This is the only place Loading is cleared, so it stays set until the completion
                // delegate runs.
                this.dataGrid.Loading = false;
            }, this);
            // Starts the work and returns at once; the grid keeps showing its loading state until
            // the completion delegate runs.
            helper.BeginInvoke();
        }

        /// <summary>
        /// The base call disposes the form's child controls, including the grid and buttons built
        /// in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column Name values set here ("columnChk", "columnTime", "columnTitle",
        /// "columnContent", "columnOper") are the keys the cell handlers compare against, so
        /// renaming a column means updating those comparisons too. VirtualMode is switched on here,
        /// which is what makes the grid raise CellValueNeeded instead of storing cell values.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.pnlMain = new Panel();
            this.dataGrid = new DataGridViewEx();
            this.chkColumn = new DataGridViewCheckBoxColumn();
            this.timeColumn = new DataGridViewTextBoxColumn();
            this.titleColumn = new DataGridViewTextBoxColumn();
            this.contentColumn = new DataGridViewTextBoxColumn();
            this.linkColumn = new CustomDataGridViewLinkColumn();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btnErase = new SkinButton();
            this.btnRefresh = new SkinButton();
            this.pnlMain.SuspendLayout();
            ((ISupportInitialize)this.dataGrid).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlMain.BackColor = Color.FromArgb(246, 246, 246);
            this.pnlMain.Controls.Add(this.dataGrid);
            this.pnlMain.Controls.Add(this.flowLayoutPanel1);
            this.pnlMain.Location = new Point(1, 28);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(700, 388);
            this.pnlMain.TabIndex = 0;
            // 
            // dataGrid
            // 
            alternatingRowsStyle.BackColor = Color.FromArgb(248, 248, 248);
            this.dataGrid.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dataGrid.BackgroundColor = SystemColors.Window;
            this.dataGrid.BorderStyle = BorderStyle.None;
            this.dataGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeadersStyle.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.dataGrid.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.dataGrid.ColumnHeadersHeight = 32;
            this.dataGrid.Columns.AddRange(new DataGridViewColumn[] { this.chkColumn, this.timeColumn, this.titleColumn, this.contentColumn, this.linkColumn });
            this.dataGrid.Dock = DockStyle.Fill;
            this.dataGrid.GridColor = SystemColors.ControlLight;
            this.dataGrid.Location = new Point(0, 32);
            this.dataGrid.MultiSelect = true;
            this.dataGrid.Name = "dataGrid";
            rowsStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.dataGrid.RowsDefaultCellStyle = rowsStyle;
            this.dataGrid.RowTemplate.Height = 28;
            this.dataGrid.Size = new Size(700, 356);
            this.dataGrid.TabIndex = 2;
            this.dataGrid.VirtualMode = true;
            this.dataGrid.CellContentClick += new DataGridViewCellEventHandler(this.dataGrid_CellContentClick);
            this.dataGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGrid_CellFormatting);
            this.dataGrid.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dataGrid_CellValueNeeded);
            // 
            // chkColumn
            // 
            this.chkColumn.HeaderText = "";
            this.chkColumn.Name = "columnChk";
            // 
            // timeColumn
            // 
            this.timeColumn.FillWeight = 300F;
            this.timeColumn.HeaderText = "时间";
            this.timeColumn.Name = "columnTime";
            this.timeColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
            // 
            // titleColumn
            // 
            this.titleColumn.FillWeight = 350F;
            this.titleColumn.HeaderText = "标题";
            this.titleColumn.Name = "columnTitle";
            this.titleColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // contentColumn
            // 
            this.contentColumn.FillWeight = 500F;
            this.contentColumn.HeaderText = "内容";
            this.contentColumn.Name = "columnContent";
            this.contentColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // linkColumn
            // 
            this.linkColumn.ActiveLinkColor = Color.FromArgb(2, 110, 155);
            this.linkColumn.FillWeight = 150F;
            this.linkColumn.HeaderText = "操作";
            this.linkColumn.LinkBehavior = LinkBehavior.AlwaysUnderline;
            this.linkColumn.LinkColor = Color.FromArgb(2, 110, 155);
            this.linkColumn.Name = "columnOper";
            this.linkColumn.TrackVisitedState = false;
            this.linkColumn.VisitedLinkColor = Color.FromArgb(2, 110, 155);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnErase);
            this.flowLayoutPanel1.Controls.Add(this.btnRefresh);
            this.flowLayoutPanel1.Dock = DockStyle.Top;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(700, 32);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // btnErase
            // 
            this.btnErase.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnErase.DownBack = null;
            this.btnErase.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnErase.Font = new Font("微软雅黑", 9F);
            this.btnErase.Location = new Point(622, 3);
            this.btnErase.MouseBack = null;
            this.btnErase.Name = "btnErase";
            this.btnErase.NormlBack = null;
            this.btnErase.Size = new Size(75, 24);
            this.btnErase.TabIndex = 1;
            this.btnErase.Text = "删除选中";
            this.btnErase.UseVisualStyleBackColor = true;
            this.btnErase.Click += new EventHandler(this.erase_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRefresh.Cursor = Cursors.Hand;
            this.btnRefresh.DownBack = null;
            this.btnRefresh.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnRefresh.Location = new Point(592, 3);
            this.btnRefresh.MouseBack = null;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.NormlBack = null;
            this.btnRefresh.Size = new Size(24, 24);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // frmMsgCenter
            // 
            this.BorderColor = Color.FromArgb(0, 0, 0, 0);
            this.ClientSize = new Size(702, 417);
            this.Controls.Add(this.pnlMain);
            this.Font = new Font("微软雅黑", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.InnerBorderColor = Color.FromArgb(0, 250, 250, 250);
            this.Name = "frmMsgCenter";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "消息中心";
            this.Load += new EventHandler(this.frmMsgCenter_Load);
            this.pnlMain.ResumeLayout(false);
            ((ISupportInitialize)this.dataGrid).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
