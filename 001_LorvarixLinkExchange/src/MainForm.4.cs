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
            this.contentPanel = new System.Windows.Forms.Panel();
            this.labelUser = new System.Windows.Forms.Label();
            this.labelOperation = new System.Windows.Forms.Label();
            this.pictureBoxAvatar = new System.Windows.Forms.PictureBox();
            this.linkLabelWebsite = new System.Windows.Forms.LinkLabel();
            this.panelUser = new System.Windows.Forms.Panel();
            this.labelWarning = new MessageTips();
            this.tabPagesIconImageList = new System.Windows.Forms.ImageList(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.TrayMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TrayOpenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TrayMenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.TrayExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mainMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mainMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mainMenuSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mainMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBoxMenu = new System.Windows.Forms.PictureBox();
            this.panelToolbar = new System.Windows.Forms.Panel();
            this.mainFormTabPanel = new MainFormTabPanel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.radioButtonTab1 = new CCWin.SkinControl.SkinRadioButton();
            this.radioButtonTab2 = new CCWin.SkinControl.SkinRadioButton();
            this.radioButtonTab3 = new CCWin.SkinControl.SkinRadioButton();
            this.radioButtonTab4 = new CCWin.SkinControl.SkinRadioButton();
            this.radioButtonTab5 = new CCWin.SkinControl.SkinRadioButton();
            this.radioButtonTab6 = new CCWin.SkinControl.SkinRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAvatar)).BeginInit();
            this.panelUser.SuspendLayout();
            this.TrayMenuStrip.SuspendLayout();
            this.mainContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMenu)).BeginInit();
            this.mainFormTabPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.contentPanel.BackColor = Color.FromArgb(246, 246, 246);
            this.contentPanel.Location = new Point(150, 76);
            this.contentPanel.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(908);
            this.contentPanel.Size = new Size(979, 623);
            this.contentPanel.TabIndex = 145;
            // 
            // labelUser
            // 
            this.labelUser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.labelUser.Cursor = Cursors.Hand;
            this.labelUser.Location = new Point(49, 0);
            this.labelUser.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(930);
            this.labelUser.Size = new Size(162, 46);
            this.labelUser.TabIndex = 3;
            this.labelUser.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(960);
            this.labelUser.TextAlign = ContentAlignment.MiddleLeft;
            this.labelUser.Click += new EventHandler(this.labelUser_Click);
            // 
            // labelOperation
            // 
            this.labelOperation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelOperation.AutoSize = true;
            this.labelOperation.Cursor = Cursors.Hand;
            this.labelOperation.ForeColor = Color.FromArgb(13, 141, 208);
            this.labelOperation.Location = new Point(255, 6);
            this.labelOperation.Margin = new Padding(3, 10, 3, 0);
            this.labelOperation.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(984);
            this.labelOperation.Size = new Size(32, 17);
            this.labelOperation.TabIndex = 4;
            this.labelOperation.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1006);
            this.labelOperation.Click += new EventHandler(this.labelOperation_Click);
            // 
            // pictureBoxAvatar
            // 
            this.pictureBoxAvatar.Location = new Point(0, 0);
            this.pictureBoxAvatar.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1014);
            this.pictureBoxAvatar.Size = new Size(46, 46);
            this.pictureBoxAvatar.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxAvatar.TabIndex = 2;
            this.pictureBoxAvatar.TabStop = false;
            this.pictureBoxAvatar.Click += new EventHandler(this.pictureBoxAvatar_Click);
            // 
            // linkLabelWebsite
            // 
            this.linkLabelWebsite.ActiveLinkColor = Color.Gray;
            this.linkLabelWebsite.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.linkLabelWebsite.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkLabelWebsite.LinkColor = Color.Gray;
            this.linkLabelWebsite.Location = new Point(217, 27);
            this.linkLabelWebsite.Margin = new Padding(3, 10, 3, 0);
            this.linkLabelWebsite.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1036);
            this.linkLabelWebsite.Size = new Size(71, 17);
            this.linkLabelWebsite.TabIndex = 5;
            this.linkLabelWebsite.TabStop = true;
            this.linkLabelWebsite.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1060);
            this.linkLabelWebsite.TextAlign = ContentAlignment.TopRight;
            this.linkLabelWebsite.VisitedLinkColor = Color.Gray;
            this.linkLabelWebsite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelWebsite_LinkClicked);
            // 
            // panelUser
            // 
            this.panelUser.Controls.Add(this.linkLabelWebsite);
            this.panelUser.Controls.Add(this.pictureBoxAvatar);
            this.panelUser.Controls.Add(this.labelWarning);
            this.panelUser.Controls.Add(this.labelUser);
            this.panelUser.Controls.Add(this.labelOperation);
            this.panelUser.Location = new Point(176, 24);
            this.panelUser.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1072);
            this.panelUser.Size = new Size(291, 46);
            this.panelUser.TabIndex = 6;
            // 
            // labelWarning
            // 
            this.labelWarning.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelWarning.Cursor = Cursors.Hand;
            this.labelWarning.Location = new Point(232, 7);
            this.labelWarning.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1100);
            this.labelWarning.Size = new Size(18, 16);
            this.labelWarning.TabIndex = 148;
            this.labelWarning.Click += new EventHandler(this.labelWarning_Click);
            // 
            // tabPagesIconImageList
            // 
            this.tabPagesIconImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.tabPagesIconImageList.ImageSize = new Size(36, 36);
            this.tabPagesIconImageList.TransparentColor = Color.Transparent;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.TrayMenuStrip;
            this.notifyIcon.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1128);
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new MouseEventHandler(this.notifyIcon_MouseClick);
            // 
            // TrayMenuStrip
            // 
            this.TrayMenuStrip.Items.AddRange(new ToolStripItem[] { this.TrayOpenToolStripMenuItem, this.TrayMenuSeparator, this.TrayExitToolStripMenuItem });
            this.TrayMenuStrip.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1144);
            this.TrayMenuStrip.Size = new Size(140, 54);
            this.TrayMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.TrayMenuStrip_ItemClicked);
            // 
            // TrayOpenToolStripMenuItem
            // 
            this.TrayOpenToolStripMenuItem.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(644);
            this.TrayOpenToolStripMenuItem.Size = new Size(139, 22);
            this.TrayOpenToolStripMenuItem.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1182);
            // 
            // TrayMenuSeparator
            // 
            this.TrayMenuSeparator.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1202);
            this.TrayMenuSeparator.Size = new Size(136, 6);
            // 
            // TrayExitToolStripMenuItem
            // 
            this.TrayExitToolStripMenuItem.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(674);
            this.TrayExitToolStripMenuItem.Size = new Size(139, 22);
            this.TrayExitToolStripMenuItem.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1242);
            // 
            // mainContextMenuStrip
            // 
            this.mainContextMenuStrip.Items.AddRange(new ToolStripItem[] { this.mainMenuItem1, this.mainMenuSeparator1, this.mainMenuItem2, this.mainMenuSeparator2, this.mainMenuItem3 });
            this.mainContextMenuStrip.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1258);
            this.mainContextMenuStrip.Size = new Size(166, 82);
            this.mainContextMenuStrip.ItemClicked += new ToolStripItemClickedEventHandler(this.mainContextMenuStrip_ItemClicked);
            // 
            // mainMenuItem1
            // 
            this.mainMenuItem1.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(692);
            this.mainMenuItem1.Size = new Size(165, 22);
            this.mainMenuItem1.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1280);
            // 
            // mainMenuSeparator1
            // 
            this.mainMenuSeparator1.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1304);
            this.mainMenuSeparator1.Size = new Size(162, 6);
            // 
            // mainMenuItem2
            // 
            this.mainMenuItem2.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(722);
            this.mainMenuItem2.Size = new Size(165, 22);
            this.mainMenuItem2.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1344);
            // 
            // mainMenuSeparator2
            // 
            this.mainMenuSeparator2.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1364);
            this.mainMenuSeparator2.Size = new Size(162, 6);
            // 
            // mainMenuItem3
            // 
            this.mainMenuItem3.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(742);
            this.mainMenuItem3.Size = new Size(165, 22);
            this.mainMenuItem3.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1404);
            // 
            // pictureBoxMenu
            // 
            this.pictureBoxMenu.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBoxMenu.Cursor = Cursors.Hand;
            this.pictureBoxMenu.Location = new Point(1107, 81);
            this.pictureBoxMenu.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1420);
            this.pictureBoxMenu.Size = new Size(16, 16);
            this.pictureBoxMenu.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBoxMenu.TabIndex = 148;
            this.pictureBoxMenu.TabStop = false;
            this.pictureBoxMenu.WaitOnLoad = true;
            this.pictureBoxMenu.Click += new EventHandler(this.pictureBoxMenu_Click);
            // 
            // panelToolbar
            // 
            this.panelToolbar.Location = new Point(474, 24);
            this.panelToolbar.Margin = new Padding(0);
            this.panelToolbar.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1438);
            this.panelToolbar.Size = new Size(556, 70);
            this.panelToolbar.TabIndex = 149;
            // 
            // mainFormTabPanel
            // 
            this.mainFormTabPanel.BackColor = Color.FromArgb(13, 141, 208);
            this.mainFormTabPanel.Controls.Add(this.pictureBoxLogo);
            this.mainFormTabPanel.Controls.Add(this.radioButtonTab1);
            this.mainFormTabPanel.Controls.Add(this.radioButtonTab2);
            this.mainFormTabPanel.Controls.Add(this.radioButtonTab3);
            this.mainFormTabPanel.Controls.Add(this.radioButtonTab4);
            this.mainFormTabPanel.Controls.Add(this.radioButtonTab5);
            this.mainFormTabPanel.Controls.Add(this.radioButtonTab6);
            this.mainFormTabPanel.Font = new Font(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(92), 12f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.mainFormTabPanel.Location = new Point(1, 1);
            this.mainFormTabPanel.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1452);
            this.mainFormTabPanel.ShadowAlign = ShadowAlign.Right;
            this.mainFormTabPanel.ShadowWidth = 15;
            this.mainFormTabPanel.Size = new Size(150, 698);
            this.mainFormTabPanel.TabIndex = 147;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Location = new Point(3, 8);
            this.pictureBoxLogo.Margin = new Padding(3, 8, 3, 3);
            this.pictureBoxLogo.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1478);
            this.pictureBoxLogo.Size = new Size(140, 70);
            this.pictureBoxLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBoxLogo.TabIndex = 0;
            this.pictureBoxLogo.TabStop = false;
            // 
            // radioButtonTab1
            // 
            this.radioButtonTab1.ControlState = ControlState.Normal;
            this.radioButtonTab1.DefaultRadioButtonWidth = 36;
            this.radioButtonTab1.DownBack = null;
            this.radioButtonTab1.ForeColor = Color.FromArgb(246, 246, 246);
            this.radioButtonTab1.LightEffect = false;
            this.radioButtonTab1.Location = new Point(3, 84);
            this.radioButtonTab1.Margin = new Padding(3, 3, 3, 12);
            this.radioButtonTab1.MouseBack = null;
            this.radioButtonTab1.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(288);
            this.radioButtonTab1.NormlBack = null;
            this.radioButtonTab1.RadioButtonOffset = new Point(15, 0);
            this.radioButtonTab1.SelectedDownBack = null;
            this.radioButtonTab1.SelectedMouseBack = null;
            this.radioButtonTab1.SelectedNormlBack = null;
            this.radioButtonTab1.Size = new Size(143, 56);
            this.radioButtonTab1.TabIndex = 7;
            this.radioButtonTab1.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1496);
            this.radioButtonTab1.UseVisualStyleBackColor = true;
            this.radioButtonTab1.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonTab2
            // 
            this.radioButtonTab2.ControlState = ControlState.Normal;
            this.radioButtonTab2.DefaultRadioButtonWidth = 36;
            this.radioButtonTab2.DownBack = null;
            this.radioButtonTab2.ForeColor = Color.FromArgb(246, 246, 246);
            this.radioButtonTab2.LightEffect = false;
            this.radioButtonTab2.Location = new Point(3, 155);
            this.radioButtonTab2.Margin = new Padding(3, 3, 3, 12);
            this.radioButtonTab2.MouseBack = null;
            this.radioButtonTab2.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(0);
            this.radioButtonTab2.NormlBack = null;
            this.radioButtonTab2.RadioButtonOffset = new Point(15, 0);
            this.radioButtonTab2.SelectedDownBack = null;
            this.radioButtonTab2.SelectedMouseBack = null;
            this.radioButtonTab2.SelectedNormlBack = null;
            this.radioButtonTab2.Size = new Size(143, 56);
            this.radioButtonTab2.TabIndex = 8;
            this.radioButtonTab2.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1508);
            this.radioButtonTab2.UseVisualStyleBackColor = false;
            this.radioButtonTab2.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonTab3
            // 
            this.radioButtonTab3.ControlState = ControlState.Normal;
            this.radioButtonTab3.DefaultRadioButtonWidth = 36;
            this.radioButtonTab3.DownBack = null;
            this.radioButtonTab3.ForeColor = Color.FromArgb(246, 246, 246);
            this.radioButtonTab3.LightEffect = false;
            this.radioButtonTab3.Location = new Point(3, 226);
            this.radioButtonTab3.Margin = new Padding(3, 3, 3, 12);
            this.radioButtonTab3.MouseBack = null;
            this.radioButtonTab3.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(22);
            this.radioButtonTab3.NormlBack = null;
            this.radioButtonTab3.RadioButtonOffset = new Point(15, 0);
            this.radioButtonTab3.SelectedDownBack = null;
            this.radioButtonTab3.SelectedMouseBack = null;
            this.radioButtonTab3.SelectedNormlBack = null;
            this.radioButtonTab3.Size = new Size(143, 56);
            this.radioButtonTab3.TabIndex = 9;
            this.radioButtonTab3.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1520);
            this.radioButtonTab3.UseVisualStyleBackColor = true;
            this.radioButtonTab3.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonTab4
            // 
            this.radioButtonTab4.ControlState = ControlState.Normal;
            this.radioButtonTab4.DefaultRadioButtonWidth = 36;
            this.radioButtonTab4.DownBack = null;
            this.radioButtonTab4.ForeColor = Color.FromArgb(246, 246, 246);
            this.radioButtonTab4.LightEffect = false;
            this.radioButtonTab4.Location = new Point(3, 297);
            this.radioButtonTab4.Margin = new Padding(3, 3, 3, 12);
            this.radioButtonTab4.MouseBack = null;
            this.radioButtonTab4.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(44);
            this.radioButtonTab4.NormlBack = null;
            this.radioButtonTab4.RadioButtonOffset = new Point(15, 0);
            this.radioButtonTab4.SelectedDownBack = null;
            this.radioButtonTab4.SelectedMouseBack = null;
            this.radioButtonTab4.SelectedNormlBack = null;
            this.radioButtonTab4.Size = new Size(143, 56);
            this.radioButtonTab4.TabIndex = 10;
            this.radioButtonTab4.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1532);
            this.radioButtonTab4.UseVisualStyleBackColor = true;
            this.radioButtonTab4.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonTab5
            // 
            this.radioButtonTab5.ControlState = ControlState.Normal;
            this.radioButtonTab5.DefaultRadioButtonWidth = 36;
            this.radioButtonTab5.DownBack = null;
            this.radioButtonTab5.ForeColor = Color.FromArgb(246, 246, 246);
            this.radioButtonTab5.LightEffect = false;
            this.radioButtonTab5.Location = new Point(3, 368);
            this.radioButtonTab5.Margin = new Padding(3, 3, 3, 12);
            this.radioButtonTab5.MouseBack = null;
            this.radioButtonTab5.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(312);
            this.radioButtonTab5.NormlBack = null;
            this.radioButtonTab5.RadioButtonOffset = new Point(15, 0);
            this.radioButtonTab5.SelectedDownBack = null;
            this.radioButtonTab5.SelectedMouseBack = null;
            this.radioButtonTab5.SelectedNormlBack = null;
            this.radioButtonTab5.Size = new Size(143, 56);
            this.radioButtonTab5.TabIndex = 11;
            this.radioButtonTab5.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1544);
            this.radioButtonTab5.UseVisualStyleBackColor = false;
            this.radioButtonTab5.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButtonTab6
            // 
            this.radioButtonTab6.ControlState = ControlState.Normal;
            this.radioButtonTab6.DefaultRadioButtonWidth = 36;
            this.radioButtonTab6.DownBack = null;
            this.radioButtonTab6.ForeColor = Color.FromArgb(246, 246, 246);
            this.radioButtonTab6.LightEffect = false;
            this.radioButtonTab6.Location = new Point(3, 439);
            this.radioButtonTab6.Margin = new Padding(3, 3, 3, 12);
            this.radioButtonTab6.MouseBack = null;
            this.radioButtonTab6.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(328);
            this.radioButtonTab6.NormlBack = null;
            this.radioButtonTab6.RadioButtonOffset = new Point(15, 0);
            this.radioButtonTab6.SelectedDownBack = null;
            this.radioButtonTab6.SelectedMouseBack = null;
            this.radioButtonTab6.SelectedNormlBack = null;
            this.radioButtonTab6.Size = new Size(143, 56);
            this.radioButtonTab6.TabIndex = 12;
            this.radioButtonTab6.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1558);
            this.radioButtonTab6.UseVisualStyleBackColor = true;
            this.radioButtonTab6.CheckedChanged += new EventHandler(this.radioButton_CheckedChanged);
            // 
            // MainForm
            // 
            this.ClientSize = new Size(1130, 700);
            this.Controls.Add(this.panelToolbar);
            this.Controls.Add(this.pictureBoxMenu);
            this.Controls.Add(this.mainFormTabPanel);
            this.Controls.Add(this.panelUser);
            this.Controls.Add(this.contentPanel);
            this.Font = new Font(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(92), 9f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1570);
            this.Text = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(1590);
            this.SysBottomClick += new CCSkinMain.SysBottomEventHandler(this.MainForm_SysBottomClick);
            this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new EventHandler(this.MainForm_Load);
            this.KeyDown += new KeyEventHandler(this.MainForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAvatar)).EndInit();
            this.panelUser.ResumeLayout(false);
            this.panelUser.PerformLayout();
            this.TrayMenuStrip.ResumeLayout(false);
            this.mainContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMenu)).EndInit();
            this.mainFormTabPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
