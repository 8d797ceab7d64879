/*
 * Lets the signed-in user edit their QQ number and saves it without blocking the UI thread. Load
 * fills the fields from the shared LoginInfo.CurrentUser. The OK click validates the trimmed text,
 * disables the button and starts UpdateQQ asynchronously on a thread-pool thread. UpdateQQ posts
 * to the API, then marshals the result back through BeginInvoke to CallbackUpdateQQ, which shows
 * feedback, closes on success and re-enables the button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.LinkExchange.Common;
using Lorvarix.SEO.ControlHelper;
using Lorvarix.Utility.LinkExchange.Api;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using WinCommon;

namespace Lorvarix.LinkExchange.Forms
{
	public class MyQQ : CCSkinMain
	{
		private System.ComponentModel.IContainer components;
		private Label lbUserName;
		private Label lbUserNameValue;
		private Label lbQQ;
		private TextBox txtQQ;
		private SkinButton btnCancel;
		private SkinButton btnOk;
		private Panel pnlMain;

		public string UserQQ
		{
			get;
			set;
		}
		public MyQQ()
		{
			InitializeComponent();
			SkinHelper.SetSkin(this);
			SkinHelper.SetButtonSkin(new[]
			{
				btnCancel,
				btnOk
			});
		}
		private void MyQQ_Load(object sender, EventArgs e)
		{
			lbUserNameValue.Text = LoginInfo.CurrentUser.UserID;
			txtQQ.Text = LoginInfo.CurrentUser.UserQQ;
		}
		private void UpdateQQ(string userQQ)
		{
			var suc = false;//更新webapi是否成功
			var errMsg = string.Empty;
			UpdateQQCallback invoker = CallbackUpdateQQ;
			try
			{
				// PostUserQQ can fill errMsg by ref; an exception skips the local update, leaves
				// suc false and replaces errMsg.
				suc = LinkUserApi.PostUserQQ(LoginInfo.CurrentUser.UserID, userQQ, ref errMsg);
				//更新成功后才更新字段用户QQ
				if(suc)
				{
					LoginInfo.CurrentUser.UserQQ = userQQ;
				}
			}
			catch(Exception ex)
			{
				errMsg = "qq保存失败，原因：" + ex.Message;
			}
			// BeginInvoke needs a window handle; without one no feedback appears.
			if(IsHandleCreated)
			{
				BeginInvoke(invoker, suc, errMsg);
			}
		}
		private void CallbackUpdateQQ(bool updateApiSuc, ref string errMsg)
		{
			if(updateApiSuc)
			{
				MessageExUtil.ShowTips("更新成功。");
				Close();
			}
			//如果更新webapi失败，提示msg
			else if(errMsg.Length > 0)
			{
				MessageExUtil.ShowTips(errMsg);
			}
			else
			{
				MessageExUtil.ShowTips("更新失败。");
			}
			// Restored on every outcome so a failed save can be retried.
			btnOk.Enabled = true;
			btnOk.Text = "确定";
		}
		private void btnOk_Click(object sender, EventArgs e)
		{
			var userQQ = txtQQ.Text.Trim();
			if(userQQ.Length == 0)
			{
				MessageExUtil.ShowTips("QQ不能为空。");
				return;
			}
			// Emptiness is checked first, so only 1–50 characters reach the API; 51 shows the
			// length tip.
			if(userQQ.Length <= 50)
			{
				// Blocks a second save while one is running; CallbackUpdateQQ restores the button.
				btnOk.Enabled = false;
				btnOk.Text = "...";
				//异步Api
				UpdateQQInvoker invoker = UpdateQQ;
				invoker.BeginInvoke(userQQ, null, null);
			}
			else
			{
				MessageExUtil.ShowTips("QQ长度不超过50个字符。");
			}
		}
		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
		private void EmailAddress_KeyDown(object sender, KeyEventArgs e)
		{
			KeyBoardHelper.SelectAll(sender, e);
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			lbUserName = new Label();
			lbUserNameValue = new Label();
			lbQQ = new Label();
			txtQQ = new TextBox();
			btnCancel = new SkinButton();
			btnOk = new SkinButton();
			pnlMain = new Panel();
			pnlMain.SuspendLayout();
			SuspendLayout();
			// 
			// lbUserName
			// 
			lbUserName.AutoSize = true;
			lbUserName.Location = new Point(62, 58);
			lbUserName.Name = "lbUserName";
			lbUserName.Size = new Size(68, 17);
			lbUserName.TabIndex = 0;
			lbUserName.Text = "用户名：";
			// 
			// lbUserNameValue
			// 
			lbUserNameValue.AutoSize = true;
			lbUserNameValue.Location = new Point(143, 58);
			lbUserNameValue.Name = "lbUserNameValue";
			lbUserNameValue.Size = new Size(101, 17);
			lbUserNameValue.TabIndex = 1;
			lbUserNameValue.Text = "-";
			// 
			// lbQQ
			// 
			lbQQ.AutoSize = true;
			lbQQ.Location = new Point(62, 113);
			lbQQ.Name = "lbQQ";
			lbQQ.Size = new Size(64, 17);
			lbQQ.TabIndex = 2;
			lbQQ.Text = "QQ号码：";
			// 
			// txtQQ
			// 
			txtQQ.Location = new Point(146, 110);
			txtQQ.Name = "txtQQ";
			txtQQ.Size = new Size(148, 23);
			txtQQ.TabIndex = 3;
			txtQQ.KeyDown += EmailAddress_KeyDown;
			// 
			// btnCancel
			// 
			btnCancel.ControlState = ControlState.Normal;
			btnCancel.DownBack = null;
			btnCancel.Location = new Point(199, 172);
			btnCancel.MouseBack = null;
			btnCancel.Name = "btnCancel";
			btnCancel.NormlBack = null;
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 26;
			btnCancel.Text = "取消";
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += btnCancel_Click;
			// 
			// btnOk
			// 
			btnOk.ControlState = ControlState.Normal;
			btnOk.DownBack = null;
			btnOk.Location = new Point(79, 172);
			btnOk.MouseBack = null;
			btnOk.Name = "btnOk";
			btnOk.NormlBack = null;
			btnOk.Size = new Size(75, 23);
			btnOk.TabIndex = 27;
			btnOk.Text = "确定";
			btnOk.UseVisualStyleBackColor = true;
			btnOk.Click += btnOk_Click;
			// 
			// pnlMain
			// 
			pnlMain.BackColor = Color.FromArgb(246, 246, 246);
			pnlMain.Controls.Add(lbUserName);
			pnlMain.Controls.Add(lbUserNameValue);
			pnlMain.Controls.Add(lbQQ);
			pnlMain.Controls.Add(txtQQ);
			pnlMain.Controls.Add(btnCancel);
			pnlMain.Controls.Add(btnOk);
			pnlMain.Location = new Point(1, 28);
			pnlMain.Name = "pnlMain";
			pnlMain.Padding = new Padding(0, 25, 0, 0);
			pnlMain.Size = new Size(353, 242);
			pnlMain.TabIndex = 28;
			// 
			// MyQQ
			// 
			ClientSize = new Size(355, 271);
			Controls.Add(pnlMain);
			Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			Name = "MyQQ";
			Text = "我的QQ";
			Load += MyQQ_Load;
			pnlMain.ResumeLayout(false);
			pnlMain.PerformLayout();
			ResumeLayout(false);
		}
		private delegate void UpdateQQCallback(bool updateApiSuc, ref string errMsg);
		private delegate void UpdateQQInvoker(string userQQ);
	}
}
