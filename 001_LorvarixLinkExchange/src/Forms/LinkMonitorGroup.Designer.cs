namespace Lorvarix.LinkExchange.Forms
{
    partial class LinkMonitorGroup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.columnCode = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.BotMoveTop = new CCWin.SkinControl.SkinButton();
            this.BotMoveUp = new CCWin.SkinControl.SkinButton();
            this.BotMoveDown = new CCWin.SkinControl.SkinButton();
            this.BotMoveBottom = new CCWin.SkinControl.SkinButton();
            this.BotRecover = new CCWin.SkinControl.SkinButton();
            this.BotSave = new CCWin.SkinControl.SkinButton();
            this.BotDelete = new CCWin.SkinControl.SkinButton();
            this.BotEdit = new CCWin.SkinControl.SkinButton();
            this.BotNew = new CCWin.SkinControl.SkinButton();
            this.listview = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnDescription = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnCode
            // 
            this.columnCode.Text = "编号";
            this.columnCode.Width = 39;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panel1.Controls.Add(this.BotMoveTop);
            this.panel1.Controls.Add(this.BotMoveUp);
            this.panel1.Controls.Add(this.BotMoveDown);
            this.panel1.Controls.Add(this.BotMoveBottom);
            this.panel1.Controls.Add(this.BotRecover);
            this.panel1.Controls.Add(this.BotSave);
            this.panel1.Controls.Add(this.BotDelete);
            this.panel1.Controls.Add(this.BotEdit);
            this.panel1.Controls.Add(this.BotNew);
            this.panel1.Controls.Add(this.listview);
            this.panel1.Location = new System.Drawing.Point(1, 28);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10, 15, 10, 10);
            this.panel1.Size = new System.Drawing.Size(448, 370);
            this.panel1.TabIndex = 0;
            // 
            // BotMoveTop
            // 
            this.BotMoveTop.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BotMoveTop.DownBack = global::SkinResource.LinkExchange.topd;
            this.BotMoveTop.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.BotMoveTop.FadeGlow = false;
            this.BotMoveTop.Location = new System.Drawing.Point(365, 251);
            this.BotMoveTop.MouseBack = global::SkinResource.LinkExchange.topl;
            this.BotMoveTop.Name = "BotMoveTop";
            this.BotMoveTop.NormlBack = global::SkinResource.LinkExchange.topn;
            this.BotMoveTop.Size = new System.Drawing.Size(27, 26);
            this.BotMoveTop.TabIndex = 35;
            this.BotMoveTop.UseVisualStyleBackColor = false;
            this.BotMoveTop.Click += new System.EventHandler(this.BotMoveTop_Click);
            // 
            // BotMoveUp
            // 
            this.BotMoveUp.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BotMoveUp.DownBack = global::SkinResource.LinkExchange.upd;
            this.BotMoveUp.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.BotMoveUp.FadeGlow = false;
            this.BotMoveUp.Location = new System.Drawing.Point(365, 278);
            this.BotMoveUp.MouseBack = global::SkinResource.LinkExchange.upl;
            this.BotMoveUp.Name = "BotMoveUp";
            this.BotMoveUp.NormlBack = global::SkinResource.LinkExchange.upn;
            this.BotMoveUp.Size = new System.Drawing.Size(27, 26);
            this.BotMoveUp.TabIndex = 32;
            this.BotMoveUp.UseVisualStyleBackColor = false;
            this.BotMoveUp.Click += new System.EventHandler(this.BotMoveUp_Click);
            // 
            // BotMoveDown
            // 
            this.BotMoveDown.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BotMoveDown.DownBack = global::SkinResource.LinkExchange.downd;
            this.BotMoveDown.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.BotMoveDown.FadeGlow = false;
            this.BotMoveDown.Location = new System.Drawing.Point(365, 305);
            this.BotMoveDown.MouseBack = global::SkinResource.LinkExchange.downl;
            this.BotMoveDown.Name = "BotMoveDown";
            this.BotMoveDown.NormlBack = global::SkinResource.LinkExchange.downn;
            this.BotMoveDown.Size = new System.Drawing.Size(27, 26);
            this.BotMoveDown.TabIndex = 33;
            this.BotMoveDown.UseVisualStyleBackColor = false;
            this.BotMoveDown.Click += new System.EventHandler(this.BotMoveDown_Click);
            // 
            // BotMoveBottom
            // 
            this.BotMoveBottom.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BotMoveBottom.DownBack = global::SkinResource.LinkExchange.btmd;
            this.BotMoveBottom.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.BotMoveBottom.FadeGlow = false;
            this.BotMoveBottom.Location = new System.Drawing.Point(365, 332);
            this.BotMoveBottom.MouseBack = global::SkinResource.LinkExchange.btml;
            this.BotMoveBottom.Name = "BotMoveBottom";
            this.BotMoveBottom.NormlBack = global::SkinResource.LinkExchange.btmn;
            this.BotMoveBottom.Size = new System.Drawing.Size(27, 26);
            this.BotMoveBottom.TabIndex = 34;
            this.BotMoveBottom.UseVisualStyleBackColor = false;
            this.BotMoveBottom.Click += new System.EventHandler(this.BotMoveBottom_Click);
            // 
            // BotRecover
            // 
            this.BotRecover.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BotRecover.DownBack = null;
            this.BotRecover.Location = new System.Drawing.Point(365, 105);
            this.BotRecover.MouseBack = null;
            this.BotRecover.Name = "BotRecover";
            this.BotRecover.NormlBack = null;
            this.BotRecover.Size = new System.Drawing.Size(75, 23);
            this.BotRecover.TabIndex = 31;
            this.BotRecover.Text = "恢复";
            this.BotRecover.UseVisualStyleBackColor = true;
            this.BotRecover.Click += new System.EventHandler(this.BotRecover_Click);
            // 
            // BotSave
            // 
            this.BotSave.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BotSave.DownBack = null;
            this.BotSave.Location = new System.Drawing.Point(365, 154);
            this.BotSave.MouseBack = null;
            this.BotSave.Name = "BotSave";
            this.BotSave.NormlBack = null;
            this.BotSave.Size = new System.Drawing.Size(75, 23);
            this.BotSave.TabIndex = 30;
            this.BotSave.Text = "保存";
            this.BotSave.UseVisualStyleBackColor = true;
            this.BotSave.Click += new System.EventHandler(this.BotSave_Click);
            // 
            // BotDelete
            // 
            this.BotDelete.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BotDelete.DownBack = null;
            this.BotDelete.Location = new System.Drawing.Point(365, 76);
            this.BotDelete.MouseBack = null;
            this.BotDelete.Name = "BotDelete";
            this.BotDelete.NormlBack = null;
            this.BotDelete.Size = new System.Drawing.Size(75, 23);
            this.BotDelete.TabIndex = 29;
            this.BotDelete.Text = "删除";
            this.BotDelete.UseVisualStyleBackColor = true;
            this.BotDelete.Click += new System.EventHandler(this.BotDelete_Click);
            // 
            // BotEdit
            // 
            this.BotEdit.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BotEdit.DownBack = null;
            this.BotEdit.Location = new System.Drawing.Point(365, 47);
            this.BotEdit.MouseBack = null;
            this.BotEdit.Name = "BotEdit";
            this.BotEdit.NormlBack = null;
            this.BotEdit.Size = new System.Drawing.Size(75, 23);
            this.BotEdit.TabIndex = 28;
            this.BotEdit.Text = "编辑";
            this.BotEdit.UseVisualStyleBackColor = true;
            this.BotEdit.Click += new System.EventHandler(this.BotEdit_Click);
            // 
            // BotNew
            // 
            this.BotNew.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.BotNew.DownBack = null;
            this.BotNew.Location = new System.Drawing.Point(365, 18);
            this.BotNew.MouseBack = null;
            this.BotNew.Name = "BotNew";
            this.BotNew.NormlBack = null;
            this.BotNew.Size = new System.Drawing.Size(75, 23);
            this.BotNew.TabIndex = 27;
            this.BotNew.Text = "新增";
            this.BotNew.UseVisualStyleBackColor = true;
            this.BotNew.Click += new System.EventHandler(this.Btn_Add_Click);
            // 
            // listview
            // 
            this.listview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnCode,
            this.columnName,
            this.columnDescription});
            this.listview.FullRowSelect = true;
            this.listview.GridLines = true;
            this.listview.Location = new System.Drawing.Point(13, 18);
            this.listview.Name = "listview";
            this.listview.Size = new System.Drawing.Size(346, 340);
            this.listview.TabIndex = 4;
            this.listview.UseCompatibleStateImageBehavior = false;
            this.listview.View = System.Windows.Forms.View.Details;
            // 
            // columnName
            // 
            this.columnName.Text = "分组名称";
            this.columnName.Width = 120;
            // 
            // columnDescription
            // 
            this.columnDescription.Text = "分组描述";
            this.columnDescription.Width = 182;
            // 
            // LinkMonitorGroup
            // 
            this.ClientSize = new System.Drawing.Size(450, 399);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "LinkMonitorGroup";
            this.Text = "分组管理";
            this.Load += new System.EventHandler(this.LinkMonitorGroup_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView listview;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnDescription;
        private CCWin.SkinControl.SkinButton BotDelete;
        private CCWin.SkinControl.SkinButton BotEdit;
        private CCWin.SkinControl.SkinButton BotNew;
        private CCWin.SkinControl.SkinButton BotSave;
        private CCWin.SkinControl.SkinButton BotRecover;
        private System.Windows.Forms.ColumnHeader columnCode;
        private CCWin.SkinControl.SkinButton BotMoveTop;
        private CCWin.SkinControl.SkinButton BotMoveUp;
        private CCWin.SkinControl.SkinButton BotMoveDown;
        private CCWin.SkinControl.SkinButton BotMoveBottom;
    }
}
