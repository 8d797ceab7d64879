/*
 * Collects one page entry in a skinned dialog. The constructor builds the controls and applies the
 * skin. Save runs the field checks and, only if they all pass, replaces the public list's contents
 * with one entry built from the trimmed text, then closes the form. The caller reads the list once
 * the dialog is closed, and an empty list means nothing valid was saved. Exceptions raised while
 * saving are shown as a tip instead of propagating.
 */
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.SEO.ControlHelper;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using WinCommon;
using Lorvarix.LinkExchange.Common;

namespace Lorvarix.LinkExchange.Forms
{
	public class MySitePageAdd : CCSkinMain
	{
		private IContainer components = null;

		/// <summary>
		/// Created in the constructor so it is never null. It holds at most one entry, and only
		/// after a successful save.
		/// </summary>
		public List<LinkAddSitePageInfo> LinkAddSitePageList;

		private Panel panel1;

		private SkinButton btnClose;

		private SkinButton btnSave;

		private Label lblPageUrl;

		private TextBox txtPageUrl;

		private TextBox txtPageName;

		private Label lblPageName;

		private TextBox txtPageKeyWords;

		private Label lblPageKeyWords;

		private Label lblKeyWordsTip;

		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private ComboBox cbPageType;

		private Label lblPageType;

		private SkinButton btnReset;

		private Label lblMonitor;

		private ComboBox cbSiteType;

		private Label lblSiteNameNote;

		private TextBox txtSiteName;

		private Label lblSiteName;

		private Label lblPageRemark;

		private Label lblSiteType;

		private Label lblOtherUrlNote;

		private Label lblRemarkNote;

		private TextBox txtOtherUrl;

		private Label lblOtherUrl;

		private TextBox txtPageRemark;

		public MySitePageAdd()
		{
			LinkAddSitePageList = new List<LinkAddSitePageInfo>();
			InitializeComponent();
			SkinHelper.SetSkin(this);
			// This must follow InitializeComponent, because the buttons passed here are null until
			// the designer code creates them.
			SkinHelper.SetButtonSkin(new SkinButton[]
			{
				btnClose,
				btnSave
			});
		}

		private void btnClose_Click(object e, EventArgs g)
		{
			Close();
		}

		private void MySitePageAdd_Load(object e, EventArgs g)
		{
		}

		private void btnSave_Click(object e, EventArgs g)
		{
			SavePage();
		}

		private void SavePage()
		{
			try
			{
				if (!CheckInput())
				{
					return;
				}
				// Clearing first keeps the list at exactly one entry even if saving runs more than
				// once.
				LinkAddSitePageList.Clear();
				LinkAddSitePageInfo linkAddSitePageInfo = new LinkAddSitePageInfo();
				linkAddSitePageInfo.PageUrl = txtPageUrl.Text.Trim();
				linkAddSitePageInfo.PageName = txtPageName.Text.Trim();
				linkAddSitePageInfo.PageKeyWords = txtPageKeyWords.Text.Trim();
				LinkAddSitePageList.Add(linkAddSitePageInfo);
				Close();
			}
			catch (Exception e)
			{
				MessageExUtil.ShowTips(string.Concat("出现异常错误，请联系客服", e.Message));
			}
		}

		/// <summary>
		/// All emptiness checks run before any length check, and the first failing check returns
		/// false. The limits are 255 for the address, 255 for the name and 1000 for the keywords.
		/// </summary>
		private bool CheckInput()
		{
			if (ControlValidate.TextIsEmpty(txtPageUrl, "请输入站点链接"))
			{
				return false;
			}
			if (ControlValidate.TextIsEmpty(txtPageName, "请输入页面名称"))
			{
				return false;
			}
			if (ControlValidate.TextIsEmpty(txtPageKeyWords, "请输入页面关键词"))
			{
				return false;
			}
			if (ControlValidate.TextIsMoreThanMaxLength(txtPageUrl, "请输入站点链接", 255))
			{
				return false;
			}
			if (ControlValidate.TextIsMoreThanMaxLength(txtPageName, "请输入页面名称", 255))
			{
				return false;
			}
			if (ControlValidate.TextIsMoreThanMaxLength(txtPageKeyWords, "请输入页面关键词", 1000))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Releases the designer container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			panel1 = new Panel();
			txtPageUrl = new TextBox();
			lblPageUrl = new Label();
			btnClose = new SkinButton();
			btnSave = new SkinButton();
			lblPageName = new Label();
			txtPageName = new TextBox();
			lblPageKeyWords = new Label();
			txtPageKeyWords = new TextBox();
			lblKeyWordsTip = new Label();
			groupBox1 = new GroupBox();
			groupBox2 = new GroupBox();
			cbPageType = new ComboBox();
			lblPageType = new Label();
			btnReset = new SkinButton();
			lblMonitor = new Label();
			cbSiteType = new ComboBox();
			lblSiteNameNote = new Label();
			txtSiteName = new TextBox();
			lblSiteName = new Label();
			lblPageRemark = new Label();
			lblSiteType = new Label();
			lblOtherUrlNote = new Label();
			lblRemarkNote = new Label();
			txtOtherUrl = new TextBox();
			lblOtherUrl = new Label();
			txtPageRemark = new TextBox();
			panel1.SuspendLayout();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			SuspendLayout();
			panel1.BackColor = Color.FromArgb(246, 246, 246);
			panel1.Controls.Add(groupBox2);
			panel1.Controls.Add(groupBox1);
			panel1.Controls.Add(btnClose);
			panel1.Controls.Add(btnSave);
			panel1.Location = new Point(1, 28);
			panel1.Name = "panel1";
			panel1.Size = new Size(578, 370);
			panel1.TabIndex = 0;
			txtPageUrl.Location = new Point(102, 27);
			txtPageUrl.Name = "txtPageUrl";
			txtPageUrl.Size = new Size(214, 23);
			txtPageUrl.TabIndex = 198;
			lblPageUrl.AutoSize = true;
			lblPageUrl.Location = new Point(9, 30);
			lblPageUrl.Name = "lblPageUrl";
			lblPageUrl.Size = new Size(92, 17);
			lblPageUrl.TabIndex = 39;
			lblPageUrl.Text = "站点链接：";
			btnClose.ControlState = ControlState.Normal;
			btnClose.DownBack = null;
			btnClose.Location = new Point(279, 319);
			btnClose.MouseBack = null;
			btnClose.Name = "btnClose";
			btnClose.NormlBack = null;
			btnClose.Size = new Size(82, 32);
			btnClose.TabIndex = 38;
			btnClose.Text = "关闭";
			btnClose.Click += new EventHandler(btnClose_Click);
			btnSave.ControlState = ControlState.Normal;
			btnSave.DownBack = null;
			btnSave.Location = new Point(170, 319);
			btnSave.MouseBack = null;
			btnSave.Name = "btnSave";
			btnSave.NormlBack = null;
			btnSave.Size = new Size(82, 32);
			btnSave.TabIndex = 37;
			btnSave.Text = "保存";
			btnSave.Click += new EventHandler(btnSave_Click);
			lblPageName.AutoSize = true;
			lblPageName.Location = new Point(9, 67);
			lblPageName.Name = "lblPageName";
			lblPageName.Size = new Size(92, 17);
			lblPageName.TabIndex = 202;
			lblPageName.Text = "站点名称：";
			txtPageName.Location = new Point(102, 64);
			txtPageName.Name = "txtPageName";
			txtPageName.Size = new Size(214, 23);
			txtPageName.TabIndex = 203;
			lblPageKeyWords.AutoSize = true;
			lblPageKeyWords.Location = new Point(21, 104);
			lblPageKeyWords.Name = "lblPageKeyWords";
			lblPageKeyWords.Size = new Size(80, 17);
			lblPageKeyWords.TabIndex = 204;
			lblPageKeyWords.Text = "页面\r\n关键词：";
			txtPageKeyWords.Location = new Point(102, 101);
			txtPageKeyWords.Name = "txtPageKeyWords";
			txtPageKeyWords.Size = new Size(214, 23);
			txtPageKeyWords.TabIndex = 205;
			lblKeyWordsTip.ForeColor = Color.OrangeRed;
			lblKeyWordsTip.Location = new Point(349, 104);
			lblKeyWordsTip.Margin = new Padding(3, 2, 0, 2);
			lblKeyWordsTip.Name = "lblKeyWordsTip";
			lblKeyWordsTip.Size = new Size(107, 23);
			lblKeyWordsTip.TabIndex = 207;
			lblKeyWordsTip.Text = "(必须有\"http://www.\"开头，例如：http://www.www.com)";
			lblKeyWordsTip.TextAlign = ContentAlignment.MiddleRight;
			groupBox1.Controls.Add(txtPageKeyWords);
			groupBox1.Controls.Add(txtPageName);
			groupBox1.Controls.Add(lblKeyWordsTip);
			groupBox1.Controls.Add(lblPageName);
			groupBox1.Controls.Add(lblPageKeyWords);
			groupBox1.Controls.Add(txtPageUrl);
			groupBox1.Controls.Add(lblPageUrl);
			groupBox1.Location = new Point(3, 3);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(569, 143);
			groupBox1.TabIndex = 208;
			groupBox1.TabStop = false;
			groupBox1.Text = "提交站点页面信息";
			groupBox2.Controls.Add(lblOtherUrlNote);
			groupBox2.Controls.Add(lblRemarkNote);
			groupBox2.Controls.Add(txtOtherUrl);
			groupBox2.Controls.Add(lblOtherUrl);
			groupBox2.Controls.Add(txtPageRemark);
			groupBox2.Controls.Add(cbSiteType);
			groupBox2.Controls.Add(lblSiteNameNote);
			groupBox2.Controls.Add(txtSiteName);
			groupBox2.Controls.Add(lblSiteName);
			groupBox2.Controls.Add(lblPageRemark);
			groupBox2.Controls.Add(lblSiteType);
			groupBox2.Controls.Add(cbPageType);
			groupBox2.Controls.Add(lblPageType);
			groupBox2.Controls.Add(btnReset);
			groupBox2.Controls.Add(lblMonitor);
			groupBox2.Location = new Point(3, 152);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new Size(569, 143);
			groupBox2.TabIndex = 209;
			groupBox2.TabStop = false;
			groupBox2.Text = "检查代码格式是否正确及缓存是否清除";
			cbPageType.DropDownStyle = ComboBoxStyle.DropDownList;
			cbPageType.FormattingEnabled = true;
			cbPageType.Location = new Point(385, 33);
			cbPageType.Name = "cbPageType";
			cbPageType.Size = new Size(100, 25);
			cbPageType.TabIndex = 46;
			lblPageType.Location = new Point(314, 33);
			lblPageType.Margin = new Padding(3, 2, 0, 2);
			lblPageType.Name = "lblPageType";
			lblPageType.Size = new Size(68, 23);
			lblPageType.TabIndex = 44;
			lblPageType.Text = "选择页面\r\n类型：";
			lblPageType.TextAlign = ContentAlignment.MiddleRight;
			btnReset.ControlState = ControlState.Normal;
			btnReset.DownBack = null;
			btnReset.Location = new Point(84, 31);
			btnReset.MouseBack = null;
			btnReset.Name = "btnReset";
			btnReset.NormlBack = null;
			btnReset.Size = new Size(95, 23);
			btnReset.TabIndex = 45;
			btnReset.Text = "重置";
			btnReset.UseVisualStyleBackColor = true;
			lblMonitor.Location = new Point(13, 31);
			lblMonitor.Margin = new Padding(3, 2, 0, 2);
			lblMonitor.Name = "lblMonitor";
			lblMonitor.Size = new Size(68, 23);
			lblMonitor.TabIndex = 43;
			lblMonitor.Text = "监控\r\n排名：";
			lblMonitor.TextAlign = ContentAlignment.MiddleRight;
			cbSiteType.DropDownStyle = ComboBoxStyle.DropDownList;
			cbSiteType.FormattingEnabled = true;
			cbSiteType.Location = new Point(84, 63);
			cbSiteType.Name = "cbSiteType";
			cbSiteType.Size = new Size(100, 25);
			cbSiteType.TabIndex = 52;
			lblSiteNameNote.AutoSize = true;
			lblSiteNameNote.Location = new Point(487, 67);
			lblSiteNameNote.Margin = new Padding(3, 2, 0, 2);
			lblSiteNameNote.Name = "lblSiteNameNote";
			lblSiteNameNote.Size = new Size(44, 17);
			lblSiteNameNote.TabIndex = 51;
			lblSiteNameNote.Text = "Go";
			lblSiteNameNote.TextAlign = ContentAlignment.MiddleRight;
			txtSiteName.Location = new Point(385, 64);
			txtSiteName.Name = "txtSiteName";
			txtSiteName.Size = new Size(100, 23);
			txtSiteName.TabIndex = 50;
			txtSiteName.Text = "20";
			lblSiteName.Location = new Point(314, 64);
			lblSiteName.Margin = new Padding(3, 2, 0, 2);
			lblSiteName.Name = "lblSiteName";
			lblSiteName.Size = new Size(68, 23);
			lblSiteName.TabIndex = 49;
			lblSiteName.Text = "站点\r\n链接：";
			lblSiteName.TextAlign = ContentAlignment.MiddleRight;
			lblPageRemark.Location = new Point(13, 97);
			lblPageRemark.Margin = new Padding(3, 2, 0, 2);
			lblPageRemark.Name = "lblPageRemark";
			lblPageRemark.Size = new Size(69, 23);
			lblPageRemark.TabIndex = 48;
			lblPageRemark.Text = "页面\r\n简介：";
			lblPageRemark.TextAlign = ContentAlignment.MiddleRight;
			lblSiteType.Location = new Point(3, 63);
			lblSiteType.Margin = new Padding(3, 2, 0, 2);
			lblSiteType.Name = "lblSiteType";
			lblSiteType.Size = new Size(99, 23);
			lblSiteType.TabIndex = 47;
			lblSiteType.Text = "其他工具简介：";
			lblSiteType.TextAlign = ContentAlignment.MiddleLeft;
			lblOtherUrlNote.AutoSize = true;
			lblOtherUrlNote.Location = new Point(486, 103);
			lblOtherUrlNote.Margin = new Padding(3, 2, 0, 2);
			lblOtherUrlNote.Name = "lblOtherUrlNote";
			lblOtherUrlNote.Size = new Size(32, 17);
			lblOtherUrlNote.TabIndex = 57;
			lblOtherUrlNote.Text = "备注：";
			lblOtherUrlNote.TextAlign = ContentAlignment.MiddleRight;
			lblRemarkNote.AutoSize = true;
			lblRemarkNote.Location = new Point(185, 100);
			lblRemarkNote.Margin = new Padding(3, 2, 0, 2);
			lblRemarkNote.Name = "lblRemarkNote";
			lblRemarkNote.Size = new Size(32, 17);
			lblRemarkNote.TabIndex = 56;
			lblRemarkNote.Text = "备注：";
			txtOtherUrl.Location = new Point(384, 101);
			txtOtherUrl.Name = "txtOtherUrl";
			txtOtherUrl.Size = new Size(100, 23);
			txtOtherUrl.TabIndex = 55;
			txtOtherUrl.Text = "20";
			lblOtherUrl.Location = new Point(313, 100);
			lblOtherUrl.Margin = new Padding(3, 2, 0, 2);
			lblOtherUrl.Name = "lblOtherUrl";
			lblOtherUrl.Size = new Size(68, 23);
			lblOtherUrl.TabIndex = 54;
			lblOtherUrl.Text = "其他URL：";
			lblOtherUrl.TextAlign = ContentAlignment.MiddleRight;
			txtPageRemark.Location = new Point(83, 97);
			txtPageRemark.Name = "txtPageRemark";
			txtPageRemark.Size = new Size(100, 23);
			txtPageRemark.TabIndex = 53;
			txtPageRemark.Text = "20";
			ClientSize = new Size(580, 400);
			Controls.Add(panel1);
			Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "MySitePageAdd";
			Text = "新增站点页面";
			Load += new EventHandler(MySitePageAdd_Load);
			panel1.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			ResumeLayout(false);
		}
	}
}
