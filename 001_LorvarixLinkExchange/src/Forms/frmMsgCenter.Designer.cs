using System.Windows.Forms;

using Lorvarix.SEO.CustomControl.DataGridView;

using WinCommon.CommonControl.DataGridView;

namespace Lorvarix.LinkExchange.Forms
{
    partial class frmMsgCenter
    {
        private System.ComponentModel.IContainer components = null;

        private Panel _panelDataGridView;
        private DataGridViewEx _dataGridView;
        private DataGridViewCheckBoxColumn _column_Checked;
        private DataGridViewTextBoxColumn _Column_4;
        private DataGridViewTextBoxColumn _Column_3;
        private DataGridViewTextBoxColumn _Column_2;
        private CustomDataGridViewLinkColumn _column_Preview;
        private DataGridViewCheckBoxHeaderCellEx _checkBoxColumnHeaderCell;
        private System.Windows.Forms.FlowLayoutPanel _flowLayoutPanel;
        private CCWin.SkinControl.SkinButton _buttonReadFlag;
        private CCWin.SkinControl.SkinButton _buttonEraseMsg;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this._panelDataGridView = new System.Windows.Forms.Panel();
            this._dataGridView = new WinCommon.CommonControl.DataGridView.DataGridViewEx();
            this._column_Checked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._Column_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._Column_3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._Column_4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._column_Preview = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this._flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._buttonEraseMsg = new CCWin.SkinControl.SkinButton();
            this._buttonReadFlag = new CCWin.SkinControl.SkinButton();
            this._panelDataGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).BeginInit();
            this._flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelDataGridView
            // 
            this._panelDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._panelDataGridView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this._panelDataGridView.Controls.Add(this._dataGridView);
            this._panelDataGridView.Controls.Add(this._flowLayoutPanel);
            this._panelDataGridView.Location = new System.Drawing.Point(1, 28);
            this._panelDataGridView.Name = "_panelDataGridView";
            this._panelDataGridView.Size = new System.Drawing.Size(700, 388);
            this._panelDataGridView.TabIndex = 0;
            // 
            // _dataGridView
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this._dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this._dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this._dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._dataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this._dataGridView.ColumnHeadersHeight = 32;
            this._dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._column_Checked,
            this._Column_2,
            this._Column_3,
            this._Column_4,
            this._column_Preview});
            this._dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._dataGridView.GridColor = System.Drawing.SystemColors.ControlLight;
            this._dataGridView.Location = new System.Drawing.Point(0, 32);
            this._dataGridView.MultiSelect = true;
            this._dataGridView.Name = "_dataGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this._dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this._dataGridView.RowTemplate.Height = 28;
            this._dataGridView.Size = new System.Drawing.Size(700, 356);
            this._dataGridView.TabIndex = 2;
            this._dataGridView.VirtualMode = true;
            this._dataGridView.CellContentClick += OnCurrentCellClick;
            this._dataGridView.CellFormatting += OnCurrentCellFormatting;
            this._dataGridView.CellValueNeeded += OnCurrentCellValueNeeded;
            // 
            // _column_Checked
            // 
            this._column_Checked.HeaderText = "";
            this._column_Checked.Name = "_Column_1";
            // 
            // _Column_2
            // 
            this._Column_2.FillWeight = 300F;
            this._Column_2.HeaderText = "发送时间";
            this._Column_2.Name = "_Column_2";
            this._Column_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // _Column_3
            // 
            this._Column_3.FillWeight = 350F;
            this._Column_3.HeaderText = "标题";
            this._Column_3.Name = "_Column_3";
            this._Column_3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _Column_4
            // 
            this._Column_4.FillWeight = 500F;
            this._Column_4.HeaderText = "内容";
            this._Column_4.Name = "_Column_4";
            this._Column_4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _column_Preview
            // 
            this._column_Preview.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this._column_Preview.FillWeight = 150F;
            this._column_Preview.HeaderText = "预览";
            this._column_Preview.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this._column_Preview.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            this._column_Preview.Name = "_Column_5";
            this._column_Preview.TrackVisitedState = false;
            this._column_Preview.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(110)))), ((int)(((byte)(155)))));
            // 
            // _flowLayoutPanel
            // 
            this._flowLayoutPanel.Controls.Add(this._buttonEraseMsg);
            this._flowLayoutPanel.Controls.Add(this._buttonReadFlag);
            this._flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this._flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this._flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._flowLayoutPanel.Name = "_flowLayoutPanel";
            this._flowLayoutPanel.Size = new System.Drawing.Size(700, 32);
            this._flowLayoutPanel.TabIndex = 3;
            // 
            // _buttonEraseMsg
            // 
            this._buttonEraseMsg.ControlState = CCWin.SkinClass.ControlState.Normal;
            this._buttonEraseMsg.DownBack = null;
            this._buttonEraseMsg.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this._buttonEraseMsg.Font = new System.Drawing.Font("微软雅黑", 9F);
            this._buttonEraseMsg.Location = new System.Drawing.Point(622, 3);
            this._buttonEraseMsg.MouseBack = null;
            this._buttonEraseMsg.Name = "_buttonEraseMsg";
            this._buttonEraseMsg.NormlBack = null;
            this._buttonEraseMsg.Size = new System.Drawing.Size(75, 24);
            this._buttonEraseMsg.TabIndex = 1;
            this._buttonEraseMsg.Text = "删除";
            this._buttonEraseMsg.UseVisualStyleBackColor = true;
            this._buttonEraseMsg.Click += OnItemClick_EraseMsg;
            // 
            // _buttonReadFlag
            // 
            this._buttonReadFlag.ControlState = CCWin.SkinClass.ControlState.Normal;
            this._buttonReadFlag.Cursor = System.Windows.Forms.Cursors.Hand;
            this._buttonReadFlag.DownBack = null;
            this._buttonReadFlag.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this._buttonReadFlag.Location = new System.Drawing.Point(592, 3);
            this._buttonReadFlag.MouseBack = null;
            this._buttonReadFlag.Name = "_buttonReadFlag";
            this._buttonReadFlag.NormlBack = null;
            this._buttonReadFlag.Size = new System.Drawing.Size(24, 24);
            this._buttonReadFlag.TabIndex = 2;
            this._buttonReadFlag.UseVisualStyleBackColor = true;
            this._buttonReadFlag.Click += OnItemClick_ReadFlag;
            // 
            // frmMsgCenter
            // 
            this.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.ClientSize = new System.Drawing.Size(702, 417);
            this.Controls.Add(this._panelDataGridView);
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Name = "frmMsgCenter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "消息中心";
            this.Load += OnFormLoad;
            this._panelDataGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._dataGridView)).EndInit();
            this._flowLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
