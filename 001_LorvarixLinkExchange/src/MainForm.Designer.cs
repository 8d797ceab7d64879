using System.Drawing;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinControl;
using Lorvarix.Data.Model;
using Lorvarix.Utility.LinkExchange.Api;
using Lorvarix.Data.Common;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.Utility.Proxy;
using Lorvarix.Data.DAL.Common;
using Garvatra.libUpdate;
namespace Lorvarix.LinkExchange {
    partial class MainForm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                SynDataTimer.BeginTimer();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip_CloseOrMin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.显示底部栏ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.skinContextMenuStrip1 = new CCWin.SkinControl.SkinContextMenuStrip();
            this.开启自动登陆ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.插件开机ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panCommon = new System.Windows.Forms.Panel();
            this.msgShow = new System.Windows.Forms.PictureBox();
            this.Btn_Question = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panLeft = new System.Windows.Forms.Panel();
            this.panel1 = new Lorvarix.LinkExchange.PaddingToolBarContainer();
            this.lbVipInfo = new System.Windows.Forms.ToolStripLabel();
            this.lbl_UserName = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.picAvatar = new System.Windows.Forms.PictureBox();
            this.skinGroupListBox1 = new CCWin.SkinControl.SkinListGroup();
            this.skinRadioButton1 = new CCWin.SkinControl.SkinRadioButton();
            this.skinRadioButton2 = new CCWin.SkinControl.SkinRadioButton();
            this.skinRadioButton3 = new CCWin.SkinControl.SkinRadioButton();
            this.skinRadioButton4 = new CCWin.SkinControl.SkinRadioButton();
            this.menuStrip_CloseOrMin.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panCommon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.msgShow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Question)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAvatar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinGroupListBox1.ImageList)).BeginInit();
            this.skinGroupListBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "wen0301.png");
            this.imageList1.Images.SetKeyName(1, "wen0302.png");
            this.imageList1.Images.SetKeyName(2, "wen0303.png");
            this.imageList1.Images.SetKeyName(3, "wen0304.png");
            this.imageList1.Images.SetKeyName(4, "布局 3.png");
            this.imageList1.Images.SetKeyName(5, "布局 1.png");
            this.imageList1.Images.SetKeyName(6, "布局 2.png");
            this.imageList1.Images.SetKeyName(7, "布局 4.png");
            this.imageList1.Images.SetKeyName(8, "布局 5.png");
            this.imageList1.Images.SetKeyName(9, "布局 7.png");
            this.imageList1.Images.SetKeyName(10, "布局 6.png");
            this.imageList1.Images.SetKeyName(11, "布局 6 (2).png");
            // 
            // menuStrip_CloseOrMin
            // 
            this.menuStrip_CloseOrMin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.退出ToolStripMenuItem,
            this.显示底部栏ToolStripMenuItem});
            this.menuStrip_CloseOrMin.Name = "menuStrip_CloseOrMin";
            this.menuStrip_CloseOrMin.Size = new System.Drawing.Size(153, 70);
            this.menuStrip_CloseOrMin.Opening += new System.ComponentModel.CancelEventHandler(this.menuStrip_CloseOrMin_Opening);
            this.menuStrip_CloseOrMin.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip_CloseOrMin_ItemClicked);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            // 
            // 显示底部栏ToolStripMenuItem
            // 
            this.显示底部栏ToolStripMenuItem.Name = "显示底部栏ToolStripMenuItem";
            this.显示底部栏ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.显示底部栏ToolStripMenuItem.Text = "显示底部栏";
            // 
            // skinContextMenuStrip1
            // 
            this.skinContextMenuStrip1.Name = "skinContextMenuStrip1";
            this.skinContextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // 开启自动登陆ToolStripMenuItem
            // 
            this.开启自动登陆ToolStripMenuItem.Name = "开启自动登陆ToolStripMenuItem";
            this.开启自动登陆ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.开启自动登陆ToolStripMenuItem.Text = "开启自动登陆";
            // 
            // 插件开机ToolStripMenuItem
            // 
            this.插件开机ToolStripMenuItem.Name = "插件开机ToolStripMenuItem";
            this.插件开机ToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.插件开机ToolStripMenuItem.Text = "插件开机后自动提交";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panCommon);
            this.panel4.Controls.Add(this.panLeft);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(2, 60);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(986, 581);
            this.panel4.TabIndex = 12;
            // 
            // panCommon
            // 
            this.panCommon.BackColor = System.Drawing.Color.White;
            this.panCommon.BackgroundImage = global::SkinResource.LinkExchange.bg;
            this.panCommon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panCommon.Controls.Add(this.msgShow);
            this.panCommon.Controls.Add(this.Btn_Question);
            this.panCommon.Controls.Add(this.pictureBox1);
            this.panCommon.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panCommon.Location = new System.Drawing.Point(233, 523);
            this.panCommon.Name = "panCommon";
            this.panCommon.Size = new System.Drawing.Size(753, 58);
            this.panCommon.TabIndex = 1;
            // 
            // msgShow
            // 
            this.msgShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.msgShow.Location = new System.Drawing.Point(634, 10);
            this.msgShow.Name = "msgShow";
            this.msgShow.Size = new System.Drawing.Size(42, 42);
            this.msgShow.TabIndex = 2;
            this.msgShow.TabStop = false;
            this.msgShow.Click += new System.EventHandler(this.msgShow_Click);
            // 
            // Btn_Question
            // 
            this.Btn_Question.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Btn_Question.Image = global::SkinResource.LinkExchange.advance;
            this.Btn_Question.Location = new System.Drawing.Point(689, 12);
            this.Btn_Question.Name = "Btn_Question";
            this.Btn_Question.Size = new System.Drawing.Size(38, 38);
            this.Btn_Question.TabIndex = 2;
            this.Btn_Question.TabStop = false;
            this.Btn_Question.Click += new System.EventHandler(this.Btn_Question_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(10, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // panLeft
            // 
            this.panLeft.BackColor = System.Drawing.Color.White;
            this.panLeft.BackgroundImage = global::SkinResource.LinkExchange.main_middle_boder;
            this.panLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panLeft.ForeColor = System.Drawing.Color.White;
            this.panLeft.Location = new System.Drawing.Point(233, 29);
            this.panLeft.Name = "panLeft";
            this.panLeft.Size = new System.Drawing.Size(753, 552);
            this.panLeft.TabIndex = 3;
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = SkinResource.LinkExchange.main_left_bg;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.skinRadioButton4);
            this.panel1.Controls.Add(this.skinRadioButton3);
            this.panel1.Controls.Add(this.skinRadioButton2);
            this.panel1.Controls.Add(this.skinRadioButton1);
            this.panel1.Controls.Add(this.skinGroupListBox1);
            this.panel1.Controls.Add(this.picAvatar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 29);
            this.panel1.Name = "panel1";
            this.panel1.PaddingPanel = new System.Windows.Forms.Padding(0);
            this.panel1.Size = new System.Drawing.Size(233, 552);
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // lbVipInfo
            // 
            this.lbVipInfo.AutoSize = false;
            this.lbVipInfo.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(22)))), ((int)(((byte)(142)))), ((int)(((byte)(198)))));
            this.lbVipInfo.Name = "lbVipInfo";
            this.lbVipInfo.Size = new System.Drawing.Size(190, 80);
            this.lbVipInfo.Text = "Vip个人版  剩余166天";
            this.lbVipInfo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbVipInfo.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(118)))), ((int)(((byte)(173)))));
            // 
            // lbl_UserName
            // 
            this.lbl_UserName.AutoSize = false;
            this.lbl_UserName.Name = "lbl_UserName";
            this.lbl_UserName.Size = new System.Drawing.Size(120, 80);
            this.lbl_UserName.Text = "loader";
            this.lbl_UserName.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.toolStripSeparator1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 80);
            // 
            // picAvatar
            // 
            this.picAvatar.Image = global::SkinResource.LinkExchange.avatar_head;
            this.picAvatar.Location = new System.Drawing.Point(8, 16);
            this.picAvatar.Name = "picAvatar";
            this.picAvatar.Size = new System.Drawing.Size(32, 32);
            this.picAvatar.TabIndex = 0;
            this.picAvatar.TabStop = false;
            this.picAvatar.Visible = false;
            // 
            // skinGroupListBox1
            // 
            this.skinGroupListBox1.BackgroundLinearColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(190)))));
            this.skinGroupListBox1.BackgroundLinearFillArc = 90F;
            this.skinGroupListBox1.BackgroundLinearMode = CCWin.SkinControl.LinearGradientMode.BackwardDiagonal;
            // 
            // skinGroupListBox1.ImageList
            // 
            this.skinGroupListBox1.ImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("skinGroupListBox1.ImageList.ImageStream")));
            this.skinGroupListBox1.ImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.skinGroupListBox1.ImageList.Images.SetKeyName(0, "wen0301.png");
            this.skinGroupListBox1.ImageList.Images.SetKeyName(1, "wen0302.png");
            this.skinGroupListBox1.ImageList.Images.SetKeyName(2, "wen0303.png");
            this.skinGroupListBox1.ImageList.Images.SetKeyName(3, "wen0304.png");
            this.skinGroupListBox1.ImageList.Images.SetKeyName(4, "wen0305.png");
            this.skinGroupListBox1.ImageList.Images.SetKeyName(5, "布局 1.png");
            this.skinGroupListBox1.ImageList.Images.SetKeyName(6, "布局 2.png");
            this.skinGroupListBox1.ImageList.Images.SetKeyName(7, "好友在线.png");
            this.skinGroupListBox1.ImageList.Images.SetKeyName(8, "我的好友.png");
            this.skinGroupListBox1.ImageList.Images.SetKeyName(9, "默认头像在线.png");
            this.skinGroupListBox1.ImageList.Images.SetKeyName(10, "布局 7.png");
            this.skinGroupListBox1.ImageSize = new System.Drawing.Size(210, 54);
            this.skinGroupListBox1.IsClose = false;
            this.skinGroupListBox1.IsOpen = true;
            this.skinGroupListBox1.IsRecordChecked = false;
            this.skinGroupListBox1.IsShowImage = false;
            this.skinGroupListBox1.IsShowImageBox = true;
            this.skinGroupListBox1.IsShowPlus = false;
            this.skinGroupListBox1.IsShowTitleLine = true;
            this.skinGroupListBox1.listItemSelectColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(134)))), ((int)(((byte)(190)))));
            this.skinGroupListBox1.ListItems.AddRange(new CCWin.SkinControl.skinListItem[] {
            new CCWin.SkinControl.skinListItem("使命召唤", 0),
            new CCWin.SkinControl.skinListItem("仙剑4", 1),
            new CCWin.SkinControl.skinListItem("孤岛惊魂:", 2),
            new CCWin.SkinControl.skinListItem("看门狗", 3)});
            this.skinGroupListBox1.listItemStyle = CCWin.SkinControl.ListItemStyle.IME;
            this.skinGroupListBox1.listStyle = CCWin.SkinControl.ListStyle.Tile;
            this.skinGroupListBox1.Location = new System.Drawing.Point(0, 120);
            this.skinGroupListBox1.Name = "skinGroupListBox1";
            this.skinGroupListBox1.NormalItemDividerColor = System.Drawing.Color.FromArgb(((int)(((byte)(226)))), ((int)(((byte)(226)))), ((int)(((byte)(226)))));
            this.skinGroupListBox1.NormalItemDividerWidth = 1F;
            this.skinGroupListBox1.NormalItemIndent = 55;
            this.skinGroupListBox1.NormalItemSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            this.skinGroupListBox1.NormalItemTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(59)))), ((int)(((byte)(59)))));
            this.skinGroupListBox1.Size = new System.Drawing.Size(233, 88);
            this.skinGroupListBox1.SubItemIndent = 30;
            this.skinGroupListBox1.SubItemSpace = 1;
            this.skinGroupListBox1.SubItemTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(102)))), ((int)(((byte)(102)))));
            this.skinGroupListBox1.TabIndex = 0;
            this.skinGroupListBox1.TitleHeight = 40;
            this.skinGroupListBox1.Load += new System.EventHandler(this.skinGroupListBox1_Load);
            this.skinGroupListBox1.ItemSelected += new System.EventHandler(this.skinGroupListBox1_ItemSelected_1);
            this.skinGroupListBox1.ItemDoubleClick += new System.EventHandler(this.skinGroupListBox1_ItemDoubleClick);
            // 
            // skinRadioButton1
            // 
            this.skinRadioButton1.AutoSize = true;
            this.skinRadioButton1.BackColor = System.Drawing.Color.Transparent;
            this.skinRadioButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinRadioButton1.DownBack = null;
            this.skinRadioButton1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinRadioButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
            this.skinRadioButton1.Image = global::SkinResource.LinkExchange.tab_setting;
            this.skinRadioButton1.Location = new System.Drawing.Point(12, 228);
            this.skinRadioButton1.MouseBack = global::SkinResource.LinkExchange.tab_setting_mouse;
            this.skinRadioButton1.Name = "skinRadioButton1";
            this.skinRadioButton1.NormlBack = null;
            this.skinRadioButton1.SelectedDownBack = null;
            this.skinRadioButton1.SelectedMouseBack = global::SkinResource.LinkExchange.tab_setting_mouse;
            this.skinRadioButton1.SelectedNormlBack = global::SkinResource.LinkExchange.tab_setting_highlighted;
            this.skinRadioButton1.Size = new System.Drawing.Size(227, 36);
            this.skinRadioButton1.SpaceBoxDown = 4;
            this.skinRadioButton1.SpaceBoxLift = 39;
            this.skinRadioButton1.TabIndex = 0;
            this.skinRadioButton1.Text = "软件设置 ";
            this.toolTip1.SetToolTip(this.skinRadioButton1, "软件权限与连接服务器图标选取");
            this.skinRadioButton1.UseVisualStyleBackColor = false;
            this.skinRadioButton1.Click += new System.EventHandler(this.yuyuer);
            // 
            // skinRadioButton2
            // 
            this.skinRadioButton2.AutoSize = true;
            this.skinRadioButton2.BackColor = System.Drawing.Color.Transparent;
            this.skinRadioButton2.Checked = true;
            this.skinRadioButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinRadioButton2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinRadioButton2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
            this.skinRadioButton2.Image = global::SkinResource.LinkExchange.main_tab;
            this.skinRadioButton2.Location = new System.Drawing.Point(12, 262);
            this.skinRadioButton2.MouseBack = global::SkinResource.LinkExchange.main_tab;
            this.skinRadioButton2.Name = "skinRadioButton2";
            this.skinRadioButton2.NormlBack = null;
            this.skinRadioButton2.SelectedDownBack = global::SkinResource.LinkExchange.main_tab_mouse;
            this.skinRadioButton2.SelectedMouseBack = global::SkinResource.LinkExchange.main_tab_highlighted;
            this.skinRadioButton2.SelectedNormlBack = global::SkinResource.LinkExchange.main_tab;
            this.skinRadioButton2.Size = new System.Drawing.Size(227, 36);
            this.skinRadioButton2.SpaceBoxDown = 4;
            this.skinRadioButton2.SpaceBoxLift = 39;
            this.skinRadioButton2.TabIndex = 1;
            this.skinRadioButton2.TabStop = true;
            this.skinRadioButton2.Text = "我的链接 ";
            this.skinRadioButton2.UseVisualStyleBackColor = false;
            this.skinRadioButton2.Click += new System.EventHandler(this.skinRadioButton2_Click);
            // 
            // skinRadioButton3
            // 
            this.skinRadioButton3.AutoSize = true;
            this.skinRadioButton3.BackColor = System.Drawing.Color.Transparent;
            this.skinRadioButton3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinRadioButton3.DownBack = null;
            this.skinRadioButton3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinRadioButton3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
            this.skinRadioButton3.Image = global::SkinResource.LinkExchange.tab_web;
            this.skinRadioButton3.Location = new System.Drawing.Point(12, 296);
            this.skinRadioButton3.MouseBack = null;
            this.skinRadioButton3.Name = "skinRadioButton3";
            this.skinRadioButton3.NormlBack = null;
            this.skinRadioButton3.SelectedDownBack = null;
            this.skinRadioButton3.SelectedMouseBack = null;
            this.skinRadioButton3.SelectedNormlBack = null;
            this.skinRadioButton3.Size = new System.Drawing.Size(227, 36);
            this.skinRadioButton3.SpaceBoxDown = 4;
            this.skinRadioButton3.SpaceBoxLift = 39;
            this.skinRadioButton3.TabIndex = 2;
            this.skinRadioButton3.Text = "资源市场 ";
            this.skinRadioButton3.UseVisualStyleBackColor = false;
            this.skinRadioButton3.Visible = false;
            this.skinRadioButton3.Click += new System.EventHandler(this.skinRadioButton2_Click);
            // 
            // skinRadioButton4
            // 
            this.skinRadioButton4.AutoSize = true;
            this.skinRadioButton4.BackColor = System.Drawing.Color.Transparent;
            this.skinRadioButton4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.skinRadioButton4.DownBack = null;
            this.skinRadioButton4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.skinRadioButton4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
            this.skinRadioButton4.Image = global::SkinResource.LinkExchange.tab_sbymarkets;
            this.skinRadioButton4.Location = new System.Drawing.Point(12, 329);
            this.skinRadioButton4.MouseBack = null;
            this.skinRadioButton4.Name = "skinRadioButton4";
            this.skinRadioButton4.NormlBack = null;
            this.skinRadioButton4.SelectedDownBack = null;
            this.skinRadioButton4.SelectedMouseBack = null;
            this.skinRadioButton4.SelectedNormlBack = null;
            this.skinRadioButton4.Size = new System.Drawing.Size(227, 36);
            this.skinRadioButton4.SpaceBoxDown = 4;
            this.skinRadioButton4.SpaceBoxLift = 39;
            this.skinRadioButton4.TabIndex = 3;
            this.skinRadioButton4.Text = "SBY商城";
            this.skinRadioButton4.UseVisualStyleBackColor = false;
            this.skinRadioButton4.Click += new System.EventHandler(this.skinRadioButton4_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(990, 643);
            this.Controls.Add(this.panel4);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(82)))), ((int)(((byte)(82)))));
            this.MinimumSize = new System.Drawing.Size(1008, 684);
            this.Name = "MainForm";
            this.Padding = new System.Windows.Forms.Padding(2, 60, 2, 2);
            this.ShowInTaskbar = false;
            this.Text = "爱站工具 ";
            this.TitleCenter = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip_CloseOrMin.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panCommon.ResumeLayout(false);
            this.panCommon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.msgShow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Btn_Question)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAvatar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.skinGroupListBox1.ImageList)).EndInit();
            this.skinGroupListBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SkinListGroup skinGroupListBox1;
        private ImageList imageList1;
        private ToolTip toolTip1;
        private ContextMenuStrip menuStrip_CloseOrMin;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private ToolStripMenuItem 显示底部栏ToolStripMenuItem;
        private SkinContextMenuStrip skinContextMenuStrip1;
        private ToolStripMenuItem 开启自动登陆ToolStripMenuItem;
        private ToolStripMenuItem 插件开机ToolStripMenuItem;
        private Panel panel4;
        private Panel panLeft;
        private Panel panCommon;
        private PictureBox Btn_Question;
        private PictureBox pictureBox1;
        private PaddingToolBarContainer panel1;
        private ToolStripLabel lbVipInfo;
        private ToolStripLabel lbl_UserName;
        private ToolStripSeparator toolStripSeparator1;
        private SkinRadioButton skinRadioButton2;
        private SkinRadioButton skinRadioButton1;
        private PictureBox picAvatar;
        private SkinRadioButton skinRadioButton4;
        private SkinRadioButton skinRadioButton3;
        private PictureBox msgShow;
    }
}
