/*
 * Builds the window's controls in code, with all six tab buttons sharing one CheckedChanged
 * handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Controls;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;

namespace Lorvarix.LinkExchange
{
    public partial class MainForm : CCSkinMain
    {
        /// <summary>
        /// Layout stays suspended until every control is configured, so nothing re-lays out halfway
        /// through setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lnkUser = new System.Windows.Forms.LinkLabel();
            this.pnlPaint = new System.Windows.Forms.Panel();
            this.messageTips = new MessageTips();
            this.imgTabs = new System.Windows.Forms.ImageList(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuShow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuMain1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMain2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuMain3 = new System.Windows.Forms.ToolStripMenuItem();
            this.picAd = new System.Windows.Forms.PictureBox();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.tabPanel = new MainFormTabPanel();
            this.picBanner = new System.Windows.Forms.PictureBox();
            this.rboTab1 = new CCWin.SkinControl.SkinRadioButton();
            this.rboTab2 = new CCWin.SkinControl.SkinRadioButton();
            this.rboTab3 = new CCWin.SkinControl.SkinRadioButton();
            this.rboTab4 = new CCWin.SkinControl.SkinRadioButton();
            this.rboTab5 = new CCWin.SkinControl.SkinRadioButton();
            this.rboTab6 = new CCWin.SkinControl.SkinRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.pnlPaint.SuspendLayout();
            this.notifyMenu.SuspendLayout();
            this.mainMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picAd)).BeginInit();
            this.tabPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBanner)).BeginInit();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.pnlContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlContent.BackColor = Color.FromArgb(246, 246, 246);
            this.pnlContent.Location = new Point(150, 76);
            this.pnlContent.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(908);
            this.pnlContent.Size = new Size(979, 623);
            this.pnlContent.TabIndex = 145;
            // 
            // labelUser
            // 
            this.lblTitle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblTitle.Cursor = Cursors.Hand;
            this.lblTitle.Location = new Point(49, 0);
            this.lblTitle.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(930);
            this.lblTitle.Size = new Size(162, 46);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(960);
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTitle.Click += new EventHandler(this.lblUserName_Click);
            // 
            // labelOperation
            // 
            this.lblVersion.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblVersion.AutoSize = true;
            this.lblVersion.Cursor = Cursors.Hand;
            this.lblVersion.ForeColor = Color.FromArgb(13, 141, 208);
            this.lblVersion.Location = new Point(255, 6);
            this.lblVersion.Margin = new Padding(3, 10, 3, 0);
            this.lblVersion.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(984);
            this.lblVersion.Size = new Size(32, 17);
            this.lblVersion.TabIndex = 4;
            this.lblVersion.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1006);
            this.lblVersion.Click += new EventHandler(this.SwitchUser);
            // 
            // pictureBoxAvatar
            // 
            this.picLogo.Location = new Point(0, 0);
            this.picLogo.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1014);
            this.picLogo.Size = new Size(46, 46);
            this.picLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picLogo.TabIndex = 2;
            this.picLogo.TabStop = false;
            this.picLogo.Click += new EventHandler(this.tsmiMemberInfo_Click);
            // 
            // linkLabelWebsite
            // 
            this.lnkUser.ActiveLinkColor = Color.Gray;
            this.lnkUser.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lnkUser.LinkBehavior = LinkBehavior.NeverUnderline;
            this.lnkUser.LinkColor = Color.Gray;
            this.lnkUser.Location = new Point(217, 27);
            this.lnkUser.Margin = new Padding(3, 10, 3, 0);
            this.lnkUser.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1036);
            this.lnkUser.Size = new Size(71, 17);
            this.lnkUser.TabIndex = 5;
            this.lnkUser.TabStop = true;
            this.lnkUser.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1060);
            this.lnkUser.TextAlign = ContentAlignment.TopRight;
            this.lnkUser.VisitedLinkColor = Color.Gray;
            this.lnkUser.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lblIMQQ_LinkClicked);
            // 
            // panelUser
            // 
            this.pnlPaint.Controls.Add(this.lnkUser);
            this.pnlPaint.Controls.Add(this.picLogo);
            this.pnlPaint.Controls.Add(this.messageTips);
            this.pnlPaint.Controls.Add(this.lblTitle);
            this.pnlPaint.Controls.Add(this.lblVersion);
            this.pnlPaint.Location = new Point(176, 24);
            this.pnlPaint.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1072);
            this.pnlPaint.Size = new Size(291, 46);
            this.pnlPaint.TabIndex = 6;
            // 
            // labelWarning
            // 
            this.messageTips.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.messageTips.Cursor = Cursors.Hand;
            this.messageTips.Location = new Point(232, 7);
            this.messageTips.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1100);
            this.messageTips.Size = new Size(18, 16);
            this.messageTips.TabIndex = 148;
            this.messageTips.Click += new EventHandler(this.AboutMenuItem_Click);
            // 
            // tabPagesIconImageList
            // 
            this.imgTabs.ColorDepth = ColorDepth.Depth32Bit;
            this.imgTabs.ImageSize = new Size(36, 36);
            this.imgTabs.TransparentColor = Color.Transparent;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.notifyMenu;
            this.notifyIcon.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1128);
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // TrayMenuStrip
            // 
            this.notifyMenu.Items.AddRange(new ToolStripItem[] { this.mnuShow, this.mnuSeparator1, this.mnuExit });
            this.notifyMenu.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1144);
            this.notifyMenu.Size = new Size(140, 54);
            this.notifyMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.cmsNotify_ItemClicked);
            // 
            // TrayOpenToolStripMenuItem
            // 
            this.mnuShow.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(644);
            this.mnuShow.Size = new Size(139, 22);
            this.mnuShow.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1182);
            // 
            // TrayMenuSeparator
            // 
            this.mnuSeparator1.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1202);
            this.mnuSeparator1.Size = new Size(136, 6);
            // 
            // TrayExitToolStripMenuItem
            // 
            this.mnuExit.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(674);
            this.mnuExit.Size = new Size(139, 22);
            this.mnuExit.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1242);
            // 
            // mainContextMenuStrip
            // 
            this.mainMenu.Items.AddRange(new ToolStripItem[] { this.mnuMain1, this.mnuSeparator2, this.mnuMain2, this.mnuSeparator3, this.mnuMain3 });
            this.mainMenu.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1258);
            this.mainMenu.Size = new Size(166, 82);
            this.mainMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.cmsHelp_ItemClicked);
            // 
            // mainMenuItem1
            // 
            this.mnuMain1.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(692);
            this.mnuMain1.Size = new Size(165, 22);
            this.mnuMain1.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1280);
            // 
            // mainMenuSeparator1
            // 
            this.mnuSeparator2.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1304);
            this.mnuSeparator2.Size = new Size(162, 6);
            // 
            // mainMenuItem2
            // 
            this.mnuMain2.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(722);
            this.mnuMain2.Size = new Size(165, 22);
            this.mnuMain2.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1344);
            // 
            // mainMenuSeparator2
            // 
            this.mnuSeparator3.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1364);
            this.mnuSeparator3.Size = new Size(162, 6);
            // 
            // mainMenuItem3
            // 
            this.mnuMain3.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(742);
            this.mnuMain3.Size = new Size(165, 22);
            this.mnuMain3.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1404);
            // 
            // pictureBoxMenu
            // 
            this.picAd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picAd.Cursor = Cursors.Hand;
            this.picAd.Location = new Point(1107, 81);
            this.picAd.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1420);
            this.picAd.Size = new Size(16, 16);
            this.picAd.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picAd.TabIndex = 148;
            this.picAd.TabStop = false;
            this.picAd.WaitOnLoad = true;
            this.picAd.Click += new EventHandler(this.OpenAdUrl_Click);
            // 
            // panelToolbar
            // 
            this.pnlTop.Location = new Point(474, 24);
            this.pnlTop.Margin = new Padding(0);
            this.pnlTop.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1438);
            this.pnlTop.Size = new Size(556, 70);
            this.pnlTop.TabIndex = 149;
            // 
            // mainFormTabPanel
            // 
            this.tabPanel.BackColor = Color.FromArgb(13, 141, 208);
            this.tabPanel.Controls.Add(this.picBanner);
            this.tabPanel.Controls.Add(this.rboTab1);
            this.tabPanel.Controls.Add(this.rboTab2);
            this.tabPanel.Controls.Add(this.rboTab3);
            this.tabPanel.Controls.Add(this.rboTab4);
            this.tabPanel.Controls.Add(this.rboTab5);
            this.tabPanel.Controls.Add(this.rboTab6);
            this.tabPanel.Font = new Font(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(92), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.tabPanel.Location = new Point(1, 1);
            this.tabPanel.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1452);
            this.tabPanel.ShadowAlign = ShadowAlign.Right;
            this.tabPanel.ShadowWidth = 15;
            this.tabPanel.Size = new Size(150, 698);
            this.tabPanel.TabIndex = 147;
            // 
            // pictureBoxLogo
            // 
            this.picBanner.Location = new Point(3, 8);
            this.picBanner.Margin = new Padding(3, 8, 3, 3);
            this.picBanner.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1478);
            this.picBanner.Size = new Size(140, 70);
            this.picBanner.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picBanner.TabIndex = 0;
            this.picBanner.TabStop = false;
            // 
            // radioButtonTab1
            // 
            this.rboTab1.ControlState = ControlState.Normal;
            this.rboTab1.DefaultRadioButtonWidth = 36;
            this.rboTab1.DownBack = null;
            this.rboTab1.ForeColor = Color.FromArgb(246, 246, 246);
            this.rboTab1.LightEffect = false;
            this.rboTab1.Location = new Point(3, 84);
            this.rboTab1.Margin = new Padding(3, 3, 3, 12);
            this.rboTab1.MouseBack = null;
            this.rboTab1.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(288);
            this.rboTab1.NormlBack = null;
            this.rboTab1.RadioButtonOffset = new Point(15, 0);
            this.rboTab1.SelectedDownBack = null;
            this.rboTab1.SelectedMouseBack = null;
            this.rboTab1.SelectedNormlBack = null;
            this.rboTab1.Size = new Size(143, 56);
            this.rboTab1.TabIndex = 7;
            this.rboTab1.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1496);
            this.rboTab1.UseVisualStyleBackColor = true;
            this.rboTab1.CheckedChanged += new EventHandler(this.rbFunction_CheckedChanged);
            // 
            // radioButtonTab2
            // 
            this.rboTab2.ControlState = ControlState.Normal;
            this.rboTab2.DefaultRadioButtonWidth = 36;
            this.rboTab2.DownBack = null;
            this.rboTab2.ForeColor = Color.FromArgb(246, 246, 246);
            this.rboTab2.LightEffect = false;
            this.rboTab2.Location = new Point(3, 155);
            this.rboTab2.Margin = new Padding(3, 3, 3, 12);
            this.rboTab2.MouseBack = null;
            this.rboTab2.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(0);
            this.rboTab2.NormlBack = null;
            this.rboTab2.RadioButtonOffset = new Point(15, 0);
            this.rboTab2.SelectedDownBack = null;
            this.rboTab2.SelectedMouseBack = null;
            this.rboTab2.SelectedNormlBack = null;
            this.rboTab2.Size = new Size(143, 56);
            this.rboTab2.TabIndex = 8;
            this.rboTab2.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1508);
            this.rboTab2.UseVisualStyleBackColor = false;
            this.rboTab2.CheckedChanged += new EventHandler(this.rbFunction_CheckedChanged);
            // 
            // radioButtonTab3
            // 
            this.rboTab3.ControlState = ControlState.Normal;
            this.rboTab3.DefaultRadioButtonWidth = 36;
            this.rboTab3.DownBack = null;
            this.rboTab3.ForeColor = Color.FromArgb(246, 246, 246);
            this.rboTab3.LightEffect = false;
            this.rboTab3.Location = new Point(3, 226);
            this.rboTab3.Margin = new Padding(3, 3, 3, 12);
            this.rboTab3.MouseBack = null;
            this.rboTab3.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(22);
            this.rboTab3.NormlBack = null;
            this.rboTab3.RadioButtonOffset = new Point(15, 0);
            this.rboTab3.SelectedDownBack = null;
            this.rboTab3.SelectedMouseBack = null;
            this.rboTab3.SelectedNormlBack = null;
            this.rboTab3.Size = new Size(143, 56);
            this.rboTab3.TabIndex = 9;
            this.rboTab3.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1520);
            this.rboTab3.UseVisualStyleBackColor = true;
            this.rboTab3.CheckedChanged += new EventHandler(this.rbFunction_CheckedChanged);
            // 
            // radioButtonTab4
            // 
            this.rboTab4.ControlState = ControlState.Normal;
            this.rboTab4.DefaultRadioButtonWidth = 36;
            this.rboTab4.DownBack = null;
            this.rboTab4.ForeColor = Color.FromArgb(246, 246, 246);
            this.rboTab4.LightEffect = false;
            this.rboTab4.Location = new Point(3, 297);
            this.rboTab4.Margin = new Padding(3, 3, 3, 12);
            this.rboTab4.MouseBack = null;
            this.rboTab4.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(44);
            this.rboTab4.NormlBack = null;
            this.rboTab4.RadioButtonOffset = new Point(15, 0);
            this.rboTab4.SelectedDownBack = null;
            this.rboTab4.SelectedMouseBack = null;
            this.rboTab4.SelectedNormlBack = null;
            this.rboTab4.Size = new Size(143, 56);
            this.rboTab4.TabIndex = 10;
            this.rboTab4.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1532);
            this.rboTab4.UseVisualStyleBackColor = true;
            this.rboTab4.CheckedChanged += new EventHandler(this.rbFunction_CheckedChanged);
            // 
            // radioButtonTab5
            // 
            this.rboTab5.ControlState = ControlState.Normal;
            this.rboTab5.DefaultRadioButtonWidth = 36;
            this.rboTab5.DownBack = null;
            this.rboTab5.ForeColor = Color.FromArgb(246, 246, 246);
            this.rboTab5.LightEffect = false;
            this.rboTab5.Location = new Point(3, 368);
            this.rboTab5.Margin = new Padding(3, 3, 3, 12);
            this.rboTab5.MouseBack = null;
            this.rboTab5.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(312);
            this.rboTab5.NormlBack = null;
            this.rboTab5.RadioButtonOffset = new Point(15, 0);
            this.rboTab5.SelectedDownBack = null;
            this.rboTab5.SelectedMouseBack = null;
            this.rboTab5.SelectedNormlBack = null;
            this.rboTab5.Size = new Size(143, 56);
            this.rboTab5.TabIndex = 11;
            this.rboTab5.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1544);
            this.rboTab5.UseVisualStyleBackColor = false;
            this.rboTab5.CheckedChanged += new EventHandler(this.rbFunction_CheckedChanged);
            // 
            // radioButtonTab6
            // 
            this.rboTab6.ControlState = ControlState.Normal;
            this.rboTab6.DefaultRadioButtonWidth = 36;
            this.rboTab6.DownBack = null;
            this.rboTab6.ForeColor = Color.FromArgb(246, 246, 246);
            this.rboTab6.LightEffect = false;
            this.rboTab6.Location = new Point(3, 439);
            this.rboTab6.Margin = new Padding(3, 3, 3, 12);
            this.rboTab6.MouseBack = null;
            this.rboTab6.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(328);
            this.rboTab6.NormlBack = null;
            this.rboTab6.RadioButtonOffset = new Point(15, 0);
            this.rboTab6.SelectedDownBack = null;
            this.rboTab6.SelectedMouseBack = null;
            this.rboTab6.SelectedNormlBack = null;
            this.rboTab6.Size = new Size(143, 56);
            this.rboTab6.TabIndex = 12;
            this.rboTab6.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1558);
            this.rboTab6.UseVisualStyleBackColor = true;
            this.rboTab6.CheckedChanged += new EventHandler(this.rbFunction_CheckedChanged);
            // 
            // MainForm
            // 
            this.ClientSize = new Size(1130, 700);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.picAd);
            this.Controls.Add(this.tabPanel);
            this.Controls.Add(this.pnlPaint);
            this.Controls.Add(this.pnlContent);
            this.Font = new Font(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(92), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1570);
            this.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1590);
            this.SysBottomClick += new CCSkinMain.SysBottomEventHandler(this.MainForm_SysBottomClick);
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new EventHandler(this.MainForm_Load);
            this.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.pnlPaint.ResumeLayout(false);
            this.pnlPaint.PerformLayout();
            this.notifyMenu.ResumeLayout(false);
            this.mainMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picAd)).EndInit();
            this.tabPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBanner)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
