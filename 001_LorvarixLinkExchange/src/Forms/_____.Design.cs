/*
 * Builds the blacklist window: a top panel with a refresh button, a virtual-mode grid whose four
 * column names match the constants the code-behind compares, and a bottom pager. It wires Load,
 * CellValueNeeded, CellContentClick and EventPaging to handlers in the other partial class, and
 * Dispose releases the components container.
 */
namespace Lorvarix.LinkExchange.Forms
{
    partial class BlackSiteList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.skinButton3 = new CCWin.SkinControl.SkinButton();
            this.dataGridViewEx1 = new WinCommon.CommonControl.DataGridView.DataGridViewEx();
            this.colSiteName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSiteUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBlackTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOperation = new Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn();
            this.ucPageControl1 = new WinControlEx.UcPageControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // skinButton3
            // 
            this.skinButton3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.skinButton3.Dock = System.Windows.Forms.DockStyle.Left;
            this.skinButton3.DownBack = null;
            this.skinButton3.DrawType = CCWin.SkinControl.DrawStyle.Img;
            this.skinButton3.ImageSize = new System.Drawing.Size(16, 16);
            this.skinButton3.Location = new System.Drawing.Point(0, 2);
            this.skinButton3.MouseBack = null;
            this.skinButton3.Name = "skinButton3";
            this.skinButton3.NormlBack = null;
            this.skinButton3.Size = new System.Drawing.Size(100, 24);
            this.skinButton3.TabIndex = 1;
            this.skinButton3.Text = global::Lorvarix.LinkExchange.Properties.Resources.FormSiteCheck_FormLog_Refresh_刷新;
            this.skinButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.skinButton3.UseVisualStyleBackColor = true;
            // 
            // dataGridViewEx1
            // 
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.dataGridViewEx1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewEx1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewEx1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Raised;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewEx1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewEx1.ColumnHeadersHeight = 32;
            this.dataGridViewEx1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSiteName,
            this.colSiteUrl,
            this.colBlackTime,
            this.colOperation});
            this.dataGridViewEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEx1.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewEx1.Location = new System.Drawing.Point(0, 28);
            this.dataGridViewEx1.Name = "dataGridViewEx1";
            this.dataGridViewEx1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewEx1.RowTemplate.Height = 28;
            this.dataGridViewEx1.Size = new System.Drawing.Size(569, 233);
            this.dataGridViewEx1.TabIndex = 1;
            this.dataGridViewEx1.VirtualMode = true;
            this.dataGridViewEx1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEx1_CellContentClick);
            this.dataGridViewEx1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewEx1_CellValueNeeded);
            // 
            // colSiteName
            // 
            this.colSiteName.FillWeight = 25F;
            this.colSiteName.HeaderText = global::Lorvarix.LinkExchange.Properties.Resources.FormPartnerSites_Table_SiteName_Header_网站名称;
            this.colSiteName.Name = "colSiteName";
            this.colSiteName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colSiteUrl
            // 
            this.colSiteUrl.FillWeight = 35F;
            this.colSiteUrl.HeaderText = global::Lorvarix.LinkExchange.Properties.Resources.FormPartnerSites_Table_SiteUrl_Header_网站地址;
            this.colSiteUrl.Name = "colSiteUrl";
            this.colSiteUrl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colBlackTime
            // 
            this.colBlackTime.FillWeight = 20F;
            this.colBlackTime.HeaderText = global::Lorvarix.LinkExchange.Properties.Resources.FormBlackSiteList_LinkTime_Header_拉黑时间;
            this.colBlackTime.Name = "colBlackTime";
            this.colBlackTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colOperation
            // 
            this.colOperation.ActiveLinkColor = System.Drawing.Color.DodgerBlue;
            this.colOperation.FillWeight = 20F;
            this.colOperation.HeaderText = global::Lorvarix.LinkExchange.Properties.Resources.FormHandleSite_Operation_Name_操作;
            this.colOperation.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.colOperation.LinkColor = System.Drawing.Color.DodgerBlue;
            this.colOperation.Name = "colOperation";
            this.colOperation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colOperation.VisitedLinkColor = System.Drawing.Color.DodgerBlue;
            // 
            // ucPageControl1
            // 
            this.ucPageControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucPageControl1.Location = new System.Drawing.Point(0, 261);
            this.ucPageControl1.Name = "ucPageControl1";
            this.ucPageControl1.NMax = 0;
            this.ucPageControl1.PageCount = 1;
            this.ucPageControl1.PageCurrent = 0;
            this.ucPageControl1.PageSize = 100;
            this.ucPageControl1.PageSizeIndex = 0;
            this.ucPageControl1.Size = new System.Drawing.Size(569, 30);
            this.ucPageControl1.TabIndex = 2;
            this.ucPageControl1.EventPaging += new WinControlEx.EventPagingHandler(this.UcPageControl1_EventPaging);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.skinButton3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.panel1.Size = new System.Drawing.Size(569, 28);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panel2.Controls.Add(this.dataGridViewEx1);
            this.panel2.Controls.Add(this.ucPageControl1);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Location = new System.Drawing.Point(1, 28);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(569, 291);
            this.panel2.TabIndex = 20;
            // 
            // BlackSiteList
            // 
            this.ClientSize = new System.Drawing.Size(571, 320);
            this.Controls.Add(this.panel2);
            this.Name = "BlackSiteList";
            this.Text = "我的黑名单";
            this.Load += new System.EventHandler(this.BlackSiteList_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEx1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Starts at PageSize 100 and PageCurrent 0; the load handler replaces the size list and
        /// sets page 1 before the first fetch.
        /// </summary>
        private WinControlEx.UcPageControl ucPageControl1;
        private WinCommon.CommonControl.DataGridView.DataGridViewEx dataGridViewEx1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSiteName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSiteUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBlackTime;
        /// <summary>
        /// 操作
        /// </summary>
        private Lorvarix.SEO.CustomControl.DataGridView.CustomDataGridViewLinkColumn colOperation;
        private CCWin.SkinControl.SkinButton skinButton3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}
