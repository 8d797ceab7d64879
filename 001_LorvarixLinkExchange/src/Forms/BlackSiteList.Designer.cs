namespace Lorvarix.LinkExchange.Forms
{
    partial class BlackSiteList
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle centerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnTitle = new CCWin.SkinControl.SkinButton();
            this.blackSiteBsGridView = new WinCommon.CommonControl.DataGridView.DataGridViewEx();
            this.colSiteName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSiteUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBlackTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperation = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.pageControl = new WinControlEx.UcPageControl();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.blackSiteBsGridView)).BeginInit();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.btnTitle);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.panelTop.Size = new System.Drawing.Size(569, 28);
            this.panelTop.TabIndex = 0;
            // 
            // btnTitle
            // 
            this.btnTitle.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnTitle.DownBack = null;
            this.btnTitle.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.btnTitle.ImageSize = new System.Drawing.Size(16, 16);
            this.btnTitle.Location = new System.Drawing.Point(0, 2);
            this.btnTitle.MouseBack = null;
            this.btnTitle.Name = "btnTitle";
            this.btnTitle.NormlBack = null;
            this.btnTitle.Size = new System.Drawing.Size(100, 24);
            this.btnTitle.TabIndex = 1;
            this.btnTitle.Text = "拉黑站点";
            this.btnTitle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnTitle.UseVisualStyleBackColor = true;
            // 
            // blackSiteBsGridView
            // 
            alternatingCellStyle.BackColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.blackSiteBsGridView.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            this.blackSiteBsGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.blackSiteBsGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            centerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.blackSiteBsGridView.ColumnHeadersDefaultCellStyle = centerCellStyle;
            this.blackSiteBsGridView.ColumnHeadersHeight = 32;
            this.blackSiteBsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSiteName,
            this.colSiteUrl,
            this.colBlackTime,
            this.colOperation});
            this.blackSiteBsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.blackSiteBsGridView.GridColor = System.Drawing.SystemColors.ControlLight;
            this.blackSiteBsGridView.Location = new System.Drawing.Point(0, 28);
            this.blackSiteBsGridView.Name = "blackSiteBsGridView";
            this.blackSiteBsGridView.RowsDefaultCellStyle = centerCellStyle;
            this.blackSiteBsGridView.RowTemplate.Height = 28;
            this.blackSiteBsGridView.Size = new System.Drawing.Size(569, 233);
            this.blackSiteBsGridView.TabIndex = 1;
            this.blackSiteBsGridView.VirtualMode = true;
            this.blackSiteBsGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BlackSiteBsGridView_CellContentClick);
            this.blackSiteBsGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.blackSiteBsGridView_CellValueNeeded);
            // 
            // colSiteName
            // 
            this.colSiteName.FillWeight = 25F;
            this.colSiteName.HeaderText = "站点名称";
            this.colSiteName.Name = "colSiteName";
            this.colSiteName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colSiteUrl
            // 
            this.colSiteUrl.FillWeight = 35F;
            this.colSiteUrl.HeaderText = "站点地址";
            this.colSiteUrl.Name = "colSiteUrl";
            this.colSiteUrl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colBlackTime
            // 
            this.colBlackTime.FillWeight = 20F;
            this.colBlackTime.HeaderText = "拉黑时间";
            this.colBlackTime.Name = "colBlackTime";
            this.colBlackTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colOperation
            // 
            this.colOperation.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.colOperation.FillWeight = 20F;
            this.colOperation.HeaderText = "操作";
            this.colOperation.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colOperation.LinkColor = System.Drawing.Color.DodgerBlue;
            this.colOperation.Name = "colOperation";
            this.colOperation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colOperation.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            // 
            // pageControl
            // 
            this.pageControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pageControl.Location = new System.Drawing.Point(0, 261);
            this.pageControl.Name = "pageControl";
            this.pageControl.NMax = 0;
            this.pageControl.PageCount = 1;
            this.pageControl.PageCurrent = 0;
            this.pageControl.PageSize = 100;
            this.pageControl.PageSizeIndex = 0;
            this.pageControl.Size = new System.Drawing.Size(569, 30);
            this.pageControl.TabIndex = 2;
            this.pageControl.EventPaging += new WinControlEx.EventPagingHandler(this.pageControl_EventPaging);
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panelMain.Controls.Add(this.blackSiteBsGridView);
            this.panelMain.Controls.Add(this.pageControl);
            this.panelMain.Controls.Add(this.panelTop);
            this.panelMain.Location = new System.Drawing.Point(1, 28);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(569, 291);
            this.panelMain.TabIndex = 20;
            // 
            // BlackSiteList
            // 
            this.ClientSize = new System.Drawing.Size(571, 320);
            this.Controls.Add(this.panelMain);
            this.Name = "BlackSiteList";
            this.Text = "我的拉黑站点";
            this.Load += new System.EventHandler(this.BlackSiteList_Load);
            this.panelTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.blackSiteBsGridView)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        private CCWin.SkinControl.SkinButton btnTitle;
        private WinCommon.CommonControl.DataGridView.DataGridViewEx blackSiteBsGridView;
        private WinControlEx.UcPageControl pageControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSiteName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSiteUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBlackTime;
        private Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn colOperation;
        private System.Windows.Forms.Panel panelMain;
    }
}
