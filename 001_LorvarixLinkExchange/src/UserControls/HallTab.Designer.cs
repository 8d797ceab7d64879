namespace Lorvarix.LinkExchange.UserControls
{
    partial class HallTab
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.combinedTabControl = new System.Windows.Forms.TabControl();
            this.CombinedSplitTabPage = new System.Windows.Forms.TabPage();
            this.ArchitectureSplitTabPage = new System.Windows.Forms.TabPage();
            this.SmallImageList = new System.Windows.Forms.ImageList(this.components);
            this.combinedTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // combinedTabControl
            // 
            this.combinedTabControl.Controls.Add(this.CombinedSplitTabPage);
            this.combinedTabControl.Controls.Add(this.ArchitectureSplitTabPage);
            this.combinedTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.combinedTabControl.ItemSize = new System.Drawing.Size(150, 24);
            this.combinedTabControl.Location = new System.Drawing.Point(0, 0);
            this.combinedTabControl.Name = "combinedTabControl";
            this.combinedTabControl.SelectedIndex = 0;
            this.combinedTabControl.Size = new System.Drawing.Size(979, 562);
            this.combinedTabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.combinedTabControl.TabIndex = 0;
            this.combinedTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.TabControl1_Selected);
            // 
            // CombinedSplitTabPage
            // 
            this.CombinedSplitTabPage.Location = new System.Drawing.Point(4, 28);
            this.CombinedSplitTabPage.Name = "CombinedSplitTabPage";
            this.CombinedSplitTabPage.Size = new System.Drawing.Size(971, 530);
            this.CombinedSplitTabPage.TabIndex = 0;
            this.CombinedSplitTabPage.Text = "链道推荐";
            this.CombinedSplitTabPage.UseVisualStyleBackColor = true;
            // 
            // ArchitectureSplitTabPage
            // 
            this.ArchitectureSplitTabPage.Location = new System.Drawing.Point(4, 28);
            this.ArchitectureSplitTabPage.Name = "ArchitectureSplitTabPage";
            this.ArchitectureSplitTabPage.Size = new System.Drawing.Size(971, 530);
            this.ArchitectureSplitTabPage.TabIndex = 1;
            this.ArchitectureSplitTabPage.Text = "专题推广";
            this.ArchitectureSplitTabPage.UseVisualStyleBackColor = true;
            // 
            // SmallImageList
            // 
            this.SmallImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.SmallImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.SmallImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // HallTab
            // 
            this.Controls.Add(this.combinedTabControl);
            this.Name = "HallTab";
            this.Size = new System.Drawing.Size(979, 562);
            this.Load += new System.EventHandler(this.HallTab_Load);
            this.combinedTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage CombinedSplitTabPage;
        private System.Windows.Forms.TabPage ArchitectureSplitTabPage;
        private System.Windows.Forms.TabControl combinedTabControl;

        //工具栏的小图标
        private System.Windows.Forms.ImageList SmallImageList;
    }
}
