/*
 * Builds the main window's controls, tray icon and menus, and wires their events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Controls;

namespace Lorvarix.LinkExchange
{
    public partial class MainForm : CCWin.CCSkinMain
    {
        /// <summary>
        /// Layout stays suspended until every control is set up, then runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelContent = new System.Windows.Forms.Panel();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.picUser = new System.Windows.Forms.PictureBox();
            this.lnkUser = new System.Windows.Forms.LinkLabel();
            this.panelUser = new System.Windows.Forms.Panel();
            this.messageTips = new Lorvarix.LinkExchange.Controls.MessageTips();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.cmsTray = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiTray1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tssTray = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiTray2 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSysMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiMenu1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tssMenu1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMenu2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tssMenu2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMenu3 = new System.Windows.Forms.ToolStripMenuItem();
            this.picOption = new System.Windows.Forms.PictureBox();
            this.panelTop = new System.Windows.Forms.Panel();
            this.tabPanel = new Lorvarix.LinkExchange.Controls.MainFormTabPanel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.rbTab1 = new CCWin.SkinControl.SkinRadioButton();
            this.rbTab2 = new CCWin.SkinControl.SkinRadioButton();
            this.rbTab3 = new CCWin.SkinControl.SkinRadioButton();
            this.rbTab4 = new CCWin.SkinControl.SkinRadioButton();
            this.rbTab5 = new CCWin.SkinControl.SkinRadioButton();
            this.rbTab6 = new CCWin.SkinControl.SkinRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).BeginInit();
            this.panelUser.SuspendLayout();
            this.cmsTray.SuspendLayout();
            this.cmsSysMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picOption)).BeginInit();
            this.tabPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();

            this.panelContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelContent.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panelContent.Location = new System.Drawing.Point(150, 76);
            this.panelContent.Name = "panelContent";
            this.panelContent.Size = new System.Drawing.Size(979, 623);
            this.panelContent.TabIndex = 145;

            this.lblUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblUser.BackColor = System.Drawing.Color.Transparent;
            this.lblUser.Location = new System.Drawing.Point(49, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(162, 46);
            this.lblUser.TabIndex = 3;
            this.lblUser.Text = "";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblUser.Click += new System.EventHandler(this.lblUser_Click);

            this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblMessage.AutoSize = true;
            this.lblMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(13, 141, 208);
            this.lblMessage.Location = new System.Drawing.Point(255, 6);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(32, 17);
            this.lblMessage.TabIndex = 4;
            this.lblMessage.Text = "";
            this.lblMessage.Click += new System.EventHandler(this.lblMessage_Click);

            this.picUser.Location = new System.Drawing.Point(0, 0);
            this.picUser.Name = "picUser";
            this.picUser.Size = new System.Drawing.Size(46, 46);
            this.picUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picUser.TabIndex = 2;
            this.picUser.TabStop = false;
            this.picUser.Click += new System.EventHandler(this.picUser_Click);

            this.lnkUser.ActiveLinkColor = System.Drawing.Color.Black;
            this.lnkUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lnkUser.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkUser.LinkColor = System.Drawing.Color.Black;
            this.lnkUser.Location = new System.Drawing.Point(217, 27);
            this.lnkUser.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.lnkUser.Name = "lnkUser";
            this.lnkUser.Size = new System.Drawing.Size(71, 17);
            this.lnkUser.TabIndex = 5;
            this.lnkUser.TabStop = true;
            this.lnkUser.Text = "";
            this.lnkUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lnkUser.VisitedLinkColor = System.Drawing.Color.Black;
            this.lnkUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkUser_LinkClicked);

            this.panelUser.Controls.Add(this.lnkUser);
            this.panelUser.Controls.Add(this.picUser);
            this.panelUser.Controls.Add(this.messageTips);
            this.panelUser.Controls.Add(this.lblUser);
            this.panelUser.Controls.Add(this.lblMessage);
            this.panelUser.Location = new System.Drawing.Point(176, 24);
            this.panelUser.Name = "panelUser";
            this.panelUser.Size = new System.Drawing.Size(291, 46);
            this.panelUser.TabIndex = 6;

            this.messageTips.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.messageTips.BackColor = System.Drawing.Color.Transparent;
            this.messageTips.Location = new System.Drawing.Point(232, 7);
            this.messageTips.Name = "messageTips";
            this.messageTips.Size = new System.Drawing.Size(18, 16);
            this.messageTips.TabIndex = 148;
            this.messageTips.Click += new System.EventHandler(this.messageTips_Click);

            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList.ImageSize = new System.Drawing.Size(36, 36);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;

            this.notifyIcon.ContextMenuStrip = this.cmsTray;
            this.notifyIcon.Text = "";
            this.notifyIcon.Visible = true;
            this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);

            this.cmsTray.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTray1,
            this.tssTray,
            this.tsmiTray2});
            this.cmsTray.Name = "cmsTray";
            this.cmsTray.Size = new System.Drawing.Size(140, 54);
            this.cmsTray.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsTray_ItemClicked);

            this.tsmiTray1.Name = "tsmiTray1";
            this.tsmiTray1.Size = new System.Drawing.Size(139, 22);
            this.tsmiTray1.Text = "";

            this.tssTray.Name = "tssTray";
            this.tssTray.Size = new System.Drawing.Size(136, 6);

            this.tsmiTray2.Name = "tsmiTray2";
            this.tsmiTray2.Size = new System.Drawing.Size(139, 22);
            this.tsmiTray2.Text = "";

            this.cmsSysMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMenu1,
            this.tssMenu1,
            this.tsmiMenu2,
            this.tssMenu2,
            this.tsmiMenu3});
            this.cmsSysMenu.Name = "cmsSysMenu";
            this.cmsSysMenu.Size = new System.Drawing.Size(166, 82);
            this.cmsSysMenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsSysMenu_ItemClicked);

            this.tsmiMenu1.Name = "tsmiMenu1";
            this.tsmiMenu1.Size = new System.Drawing.Size(165, 22);
            this.tsmiMenu1.Text = "";

            this.tssMenu1.Name = "tssMenu1";
            this.tssMenu1.Size = new System.Drawing.Size(162, 6);

            this.tsmiMenu2.Name = "tsmiMenu2";
            this.tsmiMenu2.Size = new System.Drawing.Size(165, 22);
            this.tsmiMenu2.Text = "";

            this.tssMenu2.Name = "tssMenu2";
            this.tssMenu2.Size = new System.Drawing.Size(162, 6);

            this.tsmiMenu3.Name = "tsmiMenu3";
            this.tsmiMenu3.Size = new System.Drawing.Size(165, 22);
            this.tsmiMenu3.Text = "";

            this.picOption.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.picOption.BackColor = System.Drawing.Color.Transparent;
            this.picOption.Location = new System.Drawing.Point(1107, 81);
            this.picOption.Name = "picOption";
            this.picOption.Size = new System.Drawing.Size(16, 16);
            this.picOption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picOption.TabIndex = 148;
            this.picOption.TabStop = false;
            this.picOption.WaitOnLoad = true;
            this.picOption.Click += new System.EventHandler(this.picOption_Click);

            this.panelTop.Location = new System.Drawing.Point(474, 24);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(556, 70);
            this.panelTop.TabIndex = 149;

            this.tabPanel.BackColor = System.Drawing.Color.FromArgb(13, 141, 208);
            this.tabPanel.Controls.Add(this.picLogo);
            this.tabPanel.Controls.Add(this.rbTab1);
            this.tabPanel.Controls.Add(this.rbTab2);
            this.tabPanel.Controls.Add(this.rbTab3);
            this.tabPanel.Controls.Add(this.rbTab4);
            this.tabPanel.Controls.Add(this.rbTab5);
            this.tabPanel.Controls.Add(this.rbTab6);
            this.tabPanel.Font = new System.Drawing.Font("", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            this.tabPanel.Location = new System.Drawing.Point(1, 1);
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.ShadowAlign = Lorvarix.LinkExchange.Controls.ShadowAlign.Right;
            this.tabPanel.ShadowWidth = 15;
            this.tabPanel.Size = new System.Drawing.Size(150, 698);
            this.tabPanel.TabIndex = 147;

            this.picLogo.Location = new System.Drawing.Point(3, 8);
            this.picLogo.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(140, 70);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;

            this.rbTab1.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbTab1.DefaultRadioButtonWidth = 36;
            this.rbTab1.DownBack = null;
            this.rbTab1.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rbTab1.LightEffect = false;
            this.rbTab1.Location = new System.Drawing.Point(3, 84);
            this.rbTab1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.rbTab1.MouseBack = null;
            this.rbTab1.Name = "rbTab1";
            this.rbTab1.NormlBack = null;
            this.rbTab1.OffsetPoint = new System.Drawing.Point(15, 0);
            this.rbTab1.SelectedDownBack = null;
            this.rbTab1.SelectedMouseBack = null;
            this.rbTab1.SelectedNormlBack = null;
            this.rbTab1.Size = new System.Drawing.Size(143, 56);
            this.rbTab1.TabIndex = 7;
            this.rbTab1.Text = "";
            this.rbTab1.UseVisualStyleBackColor = true;
            this.rbTab1.CheckedChanged += new System.EventHandler(this.rbTab_CheckedChanged);

            this.rbTab2.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbTab2.DefaultRadioButtonWidth = 36;
            this.rbTab2.DownBack = null;
            this.rbTab2.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rbTab2.LightEffect = false;
            this.rbTab2.Location = new System.Drawing.Point(3, 155);
            this.rbTab2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.rbTab2.MouseBack = null;
            this.rbTab2.Name = "rbTab2";
            this.rbTab2.NormlBack = null;
            this.rbTab2.OffsetPoint = new System.Drawing.Point(15, 0);
            this.rbTab2.SelectedDownBack = null;
            this.rbTab2.SelectedMouseBack = null;
            this.rbTab2.SelectedNormlBack = null;
            this.rbTab2.Size = new System.Drawing.Size(143, 56);
            this.rbTab2.TabIndex = 8;
            this.rbTab2.Text = "";
            this.rbTab2.UseVisualStyleBackColor = false;
            this.rbTab2.CheckedChanged += new System.EventHandler(this.rbTab_CheckedChanged);

            this.rbTab3.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbTab3.DefaultRadioButtonWidth = 36;
            this.rbTab3.DownBack = null;
            this.rbTab3.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rbTab3.LightEffect = false;
            this.rbTab3.Location = new System.Drawing.Point(3, 226);
            this.rbTab3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.rbTab3.MouseBack = null;
            this.rbTab3.Name = "rbTab3";
            this.rbTab3.NormlBack = null;
            this.rbTab3.OffsetPoint = new System.Drawing.Point(15, 0);
            this.rbTab3.SelectedDownBack = null;
            this.rbTab3.SelectedMouseBack = null;
            this.rbTab3.SelectedNormlBack = null;
            this.rbTab3.Size = new System.Drawing.Size(143, 56);
            this.rbTab3.TabIndex = 9;
            this.rbTab3.Text = "";
            this.rbTab3.UseVisualStyleBackColor = true;
            this.rbTab3.CheckedChanged += new System.EventHandler(this.rbTab_CheckedChanged);

            this.rbTab4.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbTab4.DefaultRadioButtonWidth = 36;
            this.rbTab4.DownBack = null;
            this.rbTab4.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rbTab4.LightEffect = false;
            this.rbTab4.Location = new System.Drawing.Point(3, 297);
            this.rbTab4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.rbTab4.MouseBack = null;
            this.rbTab4.Name = "rbTab4";
            this.rbTab4.NormlBack = null;
            this.rbTab4.OffsetPoint = new System.Drawing.Point(15, 0);
            this.rbTab4.SelectedDownBack = null;
            this.rbTab4.SelectedMouseBack = null;
            this.rbTab4.SelectedNormlBack = null;
            this.rbTab4.Size = new System.Drawing.Size(143, 56);
            this.rbTab4.TabIndex = 10;
            this.rbTab4.Text = "";
            this.rbTab4.UseVisualStyleBackColor = true;
            this.rbTab4.CheckedChanged += new System.EventHandler(this.rbTab_CheckedChanged);

            this.rbTab5.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbTab5.DefaultRadioButtonWidth = 36;
            this.rbTab5.DownBack = null;
            this.rbTab5.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rbTab5.LightEffect = false;
            this.rbTab5.Location = new System.Drawing.Point(3, 368);
            this.rbTab5.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.rbTab5.MouseBack = null;
            this.rbTab5.Name = "rbTab5";
            this.rbTab5.NormlBack = null;
            this.rbTab5.OffsetPoint = new System.Drawing.Point(15, 0);
            this.rbTab5.SelectedDownBack = null;
            this.rbTab5.SelectedMouseBack = null;
            this.rbTab5.SelectedNormlBack = null;
            this.rbTab5.Size = new System.Drawing.Size(143, 56);
            this.rbTab5.TabIndex = 11;
            this.rbTab5.Text = "";
            this.rbTab5.UseVisualStyleBackColor = false;
            this.rbTab5.CheckedChanged += new System.EventHandler(this.rbTab_CheckedChanged);

            this.rbTab6.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.rbTab6.DefaultRadioButtonWidth = 36;
            this.rbTab6.DownBack = null;
            this.rbTab6.ForeColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.rbTab6.LightEffect = false;
            this.rbTab6.Location = new System.Drawing.Point(3, 439);
            this.rbTab6.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.rbTab6.MouseBack = null;
            this.rbTab6.Name = "rbTab6";
            this.rbTab6.NormlBack = null;
            this.rbTab6.OffsetPoint = new System.Drawing.Point(15, 0);
            this.rbTab6.SelectedDownBack = null;
            this.rbTab6.SelectedMouseBack = null;
            this.rbTab6.SelectedNormlBack = null;
            this.rbTab6.Size = new System.Drawing.Size(143, 56);
            this.rbTab6.TabIndex = 12;
            this.rbTab6.Text = "";
            this.rbTab6.UseVisualStyleBackColor = true;
            this.rbTab6.CheckedChanged += new System.EventHandler(this.rbTab_CheckedChanged);

            this.ClientSize = new System.Drawing.Size(1130, 700);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.picOption);
            this.Controls.Add(this.tabPanel);
            this.Controls.Add(this.panelUser);
            this.Controls.Add(this.panelContent);
            this.Font = new System.Drawing.Font("", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)134);
            this.KeyPreview = true;
            this.Name = "MainForm";
            this.Text = "";
            this.SysBottomClick += new CCWin.CCSkinMain.SysBottomEventHandler(this.MainForm_SysBottomClick);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.picUser)).EndInit();
            this.panelUser.ResumeLayout(false);
            this.panelUser.PerformLayout();
            this.cmsTray.ResumeLayout(false);
            this.cmsSysMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picOption)).EndInit();
            this.tabPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
