/*
 * A dialog that collects a problem title and description, validates them and posts them off the UI
 * thread. Submit runs CheckData, disables the Submit button and starts PostErrorProcess on a
 * thread-pool thread. The worker calls PostLog, then marshals the result message and the button
 * state back to the UI thread. The form closes only when PostLog returns true; on failure it stays
 * open with Submit enabled so the user can retry.
 */
using Lorvarix.LinkExchange.Common;
using Lorvarix.SEO.ControlHelper;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Forms
{
    public class PostBug : CCSkinMain
    {
        /// <summary>
        /// Its signature matches PostErrorProcess, so BeginInvoke can run that method on a
        /// thread-pool thread; no callback or EndInvoke is attached.
        /// </summary>
        private delegate void PostErrorDelegate(string userID, string softFun, string title, string logMsg, string contactInfo);

        private string _selectedFun;
        public string SelectedFun
        {
            get { return _selectedFun; }
            set { _selectedFun = value; }
        }

        private System.ComponentModel.IContainer components = null;
        private Panel pnlMain;
        private SkinButton btnCancel;
        private SkinButton btnSubmit;
        private Label lblTitle;
        private Label lblContent;
        private Label lblTitleRequired;
        private TextBox txtTitle;
        private Label lblContentRequired;
        private TextBox txtContent;

        public PostBug()
        {
            InitializeComponent();
            SkinHelper.SetSkin(this);
            SkinHelper.SetButtonSkin(btnCancel, btnSubmit);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void PostBug_Load(object sender, EventArgs e)
        {
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            SubmitBug();
        }

        /// <summary>
        /// Submit is disabled before the background post starts, so further clicks cannot start
        /// another post while one is running. This assumes CurrentUser and its UserQQ are non-null,
        /// because UserQQ.Length is read directly.
        /// </summary>
        private void SubmitBug()
        {
            if (CheckData())
            {
                ChangeSubmitState(false, false);
                string contactInfo = "";
                if (Lorvarix.Data.Model.LoginInfo.CurrentUser.UserQQ.Length > 0)
                {
                    contactInfo = Lorvarix.Data.Model.LoginInfo.CurrentUser.UserQQ;
                }
                // The trimmed text is read here on the UI thread and passed as arguments, so the
                // worker never touches the text boxes.
                new PostErrorDelegate(PostErrorProcess).BeginInvoke(Lorvarix.Data.Model.LoginInfo.CurrentUser.UserName, "33", txtTitle.Text.Trim(), txtContent.Text.Trim(), contactInfo, null, null);
            }
        }

        /// <summary>
        /// The checks run in order and validation stops at the first helper that returns true. Both
        /// empty checks come before the length checks, which allow at most 120 characters for the
        /// title and 2500 for the description.
        /// </summary>
        private bool CheckData()
        {
            if (ControlValidate.TextIsEmpty(txtTitle, "请填写问题标题！"))
            {
                return false;
            }
            if (ControlValidate.TextIsEmpty(txtContent, "请描述你遇到的问题！"))
            {
                return false;
            }
            if (ControlValidate.TextIsMoreThanMaxLength(txtTitle, "请填写问题标题！", 120))
            {
                return false;
            }
            if (ControlValidate.TextIsMoreThanMaxLength(txtContent, "请描述你遇到的问题！", 2500))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs on the worker thread. The message is queued with BeginInvoke without waiting, while
        /// ChangeSubmitState marshals itself back to the UI thread.
        /// </summary>
        private void PostErrorProcess(string userID, string softFun, string title, string logMsg, string contactInfo)
        {
            if (Lorvarix.Utility.WebApiAction.UserAdvice_AppLogPost.PostLog(userID, "空", title, softFun, logMsg, contactInfo))
            {
                this.BeginInvoke(new ErrMsgControllor.ShowMsgDelegate(ErrMsgControllor.ShowMsg), "问题已经成功提交！");
                this.ChangeSubmitState(true, true);
            }
            else
            {
                this.BeginInvoke(new ErrMsgControllor.ShowMsgDelegate(ErrMsgControllor.ShowMsg), "问题提交失败！");
                this.ChangeSubmitState(true, false);
            }
        }

        private void ChangeSubmitState(bool isEnable, bool isCloseForm)
        {
            // When called from the worker, this re-enters itself on the UI thread through a
            // blocking Invoke and then returns, so the control is only changed on the UI thread.
            if (this.btnSubmit.InvokeRequired)
            {
                this.Invoke(new ChangeSubmitStateDelegate(ChangeSubmitState), isEnable, isCloseForm);
                return;
            }
            this.btnSubmit.Enabled = isEnable;
            if (isCloseForm)
            {
                this.Close();
            }
        }

        private delegate void ChangeSubmitStateDelegate(bool isEnable, bool isCloseForm);

        private void txtContent_KeyDown(object sender, KeyEventArgs e)
        {
            // The KeyDown is handed to KeyBoardHelper.SelectAll together with its event args.
            KeyBoardHelper.SelectAll(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method also wires the Submit and Cancel click handlers and the description's
        /// KeyDown handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new Panel();
            this.lblContentRequired = new Label();
            this.txtContent = new TextBox();
            this.lblTitleRequired = new Label();
            this.txtTitle = new TextBox();
            this.lblContent = new Label();
            this.lblTitle = new Label();
            this.btnCancel = new SkinButton();
            this.btnSubmit = new SkinButton();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.FromArgb(246, 246, 246);
            this.pnlMain.Controls.Add(this.lblContentRequired);
            this.pnlMain.Controls.Add(this.txtContent);
            this.pnlMain.Controls.Add(this.lblTitleRequired);
            this.pnlMain.Controls.Add(this.txtTitle);
            this.pnlMain.Controls.Add(this.lblContent);
            this.pnlMain.Controls.Add(this.lblTitle);
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnSubmit);
            this.pnlMain.Location = new Point(1, 28);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(517, 247);
            this.pnlMain.TabIndex = 0;
            // 
            // lblContentRequired
            // 
            this.lblContentRequired.AutoSize = true;
            this.lblContentRequired.ForeColor = Color.Red;
            this.lblContentRequired.Location = new Point(466, 112);
            this.lblContentRequired.Name = "lblContentRequired";
            this.lblContentRequired.Size = new Size(13, 17);
            this.lblContentRequired.TabIndex = 201;
            this.lblContentRequired.Text = "*";
            // 
            // txtContent
            // 
            this.txtContent.Location = new Point(122, 58);
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = ScrollBars.Both;
            this.txtContent.Size = new Size(340, 123);
            this.txtContent.TabIndex = 200;
            this.txtContent.KeyDown += new KeyEventHandler(this.txtContent_KeyDown);
            // 
            // lblTitleRequired
            // 
            this.lblTitleRequired.AutoSize = true;
            this.lblTitleRequired.ForeColor = Color.Red;
            this.lblTitleRequired.Location = new Point(466, 25);
            this.lblTitleRequired.Name = "lblTitleRequired";
            this.lblTitleRequired.Size = new Size(13, 17);
            this.lblTitleRequired.TabIndex = 199;
            this.lblTitleRequired.Text = "*";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new Point(122, 19);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new Size(340, 23);
            this.txtTitle.TabIndex = 198;
            // 
            // lblContent
            // 
            this.lblContent.AutoSize = true;
            this.lblContent.Location = new Point(38, 57);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new Size(79, 17);
            this.lblContent.TabIndex = 40;
            this.lblContent.Text = "问题描述：";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new Point(57, 22);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(60, 17);
            this.lblTitle.TabIndex = 39;
            this.lblTitle.Text = "问题标题：";
            // 
            // btnCancel
            // 
            this.btnCancel.ControlState = ControlState.Normal;
            this.btnCancel.DownBack = null;
            this.btnCancel.Location = new Point(302, 198);
            this.btnCancel.MouseBack = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.NormlBack = null;
            this.btnCancel.Size = new Size(82, 32);
            this.btnCancel.TabIndex = 38;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.ControlState = ControlState.Normal;
            this.btnSubmit.DownBack = null;
            this.btnSubmit.Location = new Point(133, 198);
            this.btnSubmit.MouseBack = null;
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.NormlBack = null;
            this.btnSubmit.Size = new Size(82, 32);
            this.btnSubmit.TabIndex = 37;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // PostBug
            // 
            this.ClientSize = new Size(519, 276);
            this.Controls.Add(this.pnlMain);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PostBug";
            this.Text = "提交问题";
            this.Load += new EventHandler(this.PostBug_Load);
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
