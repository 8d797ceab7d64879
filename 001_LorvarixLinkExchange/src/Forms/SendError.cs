/*
 * A feedback dialog shows an error report, asks for contact details and posts both to a logging
 * service, then ends the client. ErrMsg and StackTrace must be set before the form loads, because
 * the Load handler is the only place they are copied into the read-only text box. Pressing send
 * checks the contact field, appends system details and runs AsyncPost on a thread-pool thread
 * through BeginInvoke. MyCallback completes that call, while AsyncPost marshals ShowMsg back to
 * the UI thread.
 */
namespace Lorvarix.LinkExchange.Forms
{
    using Lorvarix.Data.Model;
    using Lorvarix.LinkExchange.Common;
    using Lorvarix.Utility;
    using Lorvarix.Utility.WebApiAction;
    using CCWin;
    using CCWin.SkinClass;
    using CCWin.SkinControl;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Runtime.Remoting.Messaging;
    using System.Windows.Forms;
    using WinCommon;
    using WinCommon.Util;

    public class SendError : CCSkinMain
    {
        private string errMsg;
        private string stackTrace;
        private IContainer components;
        private Panel panel1;
        private SkinButton skbtn_OK;
        private SkinButton skbtn_Quit;
        private RtfRichTextBox rtfTB;
        private SkinLabel label1;
        private SkinPictureBox skinPictureBox1;
        private SkinLabel label3;
        private TextBox tboxName;
        private SkinLabel label2;

        public SendError()
        {
            this.InitializeComponent();
            SkinHelper.SetSkin(this);
            SkinHelper.SetButtonSkin(new SkinButton[] { this.skbtn_Quit, this.skbtn_OK });
            this.skinPictureBox1.Image = SkinResource.LinkExchange.msg_icon_warning;
        }

        /// <summary>
        /// Every path ends the process: Yes restarts the application, while No or an empty message
        /// exits with code 0.
        /// </summary>
        public void ShowMsg(string msg)
        {
            this.skbtn_OK.Enabled = true;
            if ((msg.Length > 0) && (MessageBox.Show(msg, Extension.format("{0}提示", new object[] { "客户端" }), MessageBoxButtons.YesNo) == DialogResult.Yes))
            {
                Application.Restart();
                return;
            }
            Environment.Exit(0);
        }

        private void skbtn_Quit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void skbtn_OK_Click(object sender, EventArgs e)
        {
            string errMsg;
            // A contact made only of whitespace counts as empty, so nothing is sent.
            if (this.tboxName.Text.Trim().Length == 0)
            {
                MessageExUtil.ShowTips("提交的问题需要包含联系方式和具体的报错信息");
                return;
            }
            // Disabling the button stops duplicate posts while one is in flight; only ShowMsg
            // enables it again.
            this.skbtn_OK.Enabled = false;
            WinCommon.Action<string, string, string> action = new WinCommon.Action<string, string, string>(this.AsyncPost);
            errMsg = "{0}|{1}|{2}|{3}";
            // The four system fields are joined by '|' and appended straight after the report text
            // with no separator, giving report text followed by
            // "os|bitness|assemblyVersion|clrVersion".
            errMsg = this.rtfTB.Text + string.Format(errMsg, new object[] { MachineInfo.GetOSVersion(), MachineInfo.Detect32or64(), Assembly.GetExecutingAssembly().GetName().Version.ToString(), ClrVersion.GetVersionFromRegistry() });
            action.BeginInvoke(LoginInfo.CurrentUser.UserName, this.tboxName.Text.Trim(), errMsg, new AsyncCallback(this.MyCallback), null);
        }

        private void AsyncPost(string userName, string contact, string errorMsg)
        {
            UserAdvice_AppLogPost.PostLog(userName, "LinkExchange", "Error", "Feedback", errorMsg, contact);
            // If the form was closed before the post finished, its handle is gone, so no prompt
            // appears and the process keeps running.
            if (base.IsHandleCreated)
            {
                base.Invoke(new System.Action<string>(this.ShowMsg), new object[] { Extension.format("上传错误信息完成，是否重新启动{0}？", new object[] { "客户端" }) });
            }
        }

        private void MyCallback(IAsyncResult ar)
        {
            // Runs on the worker thread; EndInvoke rethrows any exception raised inside AsyncPost.
            AsyncResult asyncResult = (AsyncResult)ar;
            WinCommon.Action<string, string, string> asyncDelegate = (WinCommon.Action<string, string, string>)asyncResult.AsyncDelegate;
            asyncDelegate.EndInvoke(ar);
            asyncResult.AsyncWaitHandle.Close();
        }

        private void SendError_Load(object sender, EventArgs e)
        {
            // Either value may be missing; with only StackTrace set, the text begins with a line
            // break before the detail label.
            if (!string.IsNullOrEmpty(this.ErrMsg))
            {
                this.rtfTB.Text = "错误描述:" + this.ErrMsg;
            }
            if (!string.IsNullOrEmpty(this.StackTrace))
            {
                this.rtfTB.Text = this.rtfTB.Text + "\r\n错误详细:" + this.StackTrace;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label1 = new SkinLabel();
            this.tboxName = new TextBox();
            this.label2 = new SkinLabel();
            this.rtfTB = new RtfRichTextBox();
            this.label3 = new SkinLabel();
            this.skinPictureBox1 = new SkinPictureBox();
            this.skbtn_OK = new SkinButton();
            this.skbtn_Quit = new SkinButton();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.skinPictureBox1).BeginInit();
            base.SuspendLayout();
            this.panel1.BackColor = Color.FromArgb(0xf6, 0xf6, 0xf6);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.tboxName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.rtfTB);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.skinPictureBox1);
            this.panel1.Controls.Add(this.skbtn_OK);
            this.panel1.Controls.Add(this.skbtn_Quit);
            this.panel1.Location = new Point(1, 0x1c);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x256, 0x169);
            this.panel1.TabIndex = 0;
            this.skbtn_OK.ControlState = ControlState.Normal;
            this.skbtn_OK.DownBack = null;
            this.skbtn_OK.Location = new Point(210, 0x145);
            this.skbtn_OK.MouseBack = null;
            this.skbtn_OK.Name = "skbtn_OK";
            this.skbtn_OK.NormlBack = null;
            this.skbtn_OK.Size = new Size(0x52, 0x20);
            this.skbtn_OK.TabIndex = 5;
            this.skbtn_OK.Text = "发送";
            this.skbtn_OK.Click += new EventHandler(this.skbtn_OK_Click);
            
            this.skbtn_Quit.ControlState = ControlState.Normal;
            this.skbtn_Quit.DownBack = null;
            this.skbtn_Quit.Location = new Point(0x12d, 0x145);
            this.skbtn_Quit.MouseBack = null;
            this.skbtn_Quit.Name = "skbtn_Quit";
            this.skbtn_Quit.NormlBack = null;
            this.skbtn_Quit.Size = new Size(0x52, 0x20);
            this.skbtn_Quit.TabIndex = 4;
            this.skbtn_Quit.Text = "退出";
            this.skbtn_Quit.Click += new EventHandler(this.skbtn_Quit_Click);
            this.rtfTB.BackColor = SystemColors.Window;
            this.rtfTB.HiglightColor = RtfRichTextBox.RtfColor.White;
            this.rtfTB.Location = new Point(0, 50);
            this.rtfTB.Name = "rtfTB";
            this.rtfTB.Size = new Size(0x256, 0xf1);
            this.rtfTB.TabIndex = 0;
            this.rtfTB.Text = "";
            this.rtfTB.TextColor = RtfRichTextBox.RtfColor.Black;
            this.rtfTB.ShowSelectionMargin = true;
            this.rtfTB.ReadOnly = true;
            this.rtfTB.BorderStyle = BorderStyle.None;
            this.label1.ArtTextStyle = ArtTextStyle.None;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.BorderColor = Color.White;
            this.label1.Font = new Font("微软雅黑", 9f);
            this.label1.ForeColor = Color.FromArgb(0x47, 0x47, 0x47);
            this.label1.Location = new Point(300, 0x129);
            this.label1.Name = "skinLabel3";
            this.label1.Size = new Size(0xac, 0x11);
            this.label1.TabIndex = 150;
            this.label1.Text = "专职运营QQ：10000";
            this.skinPictureBox1.Location = new Point(0x9, 5);
            this.skinPictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.skinPictureBox1.Name = "skinPictureBox1";
            this.skinPictureBox1.Size = new Size(40, 40);
            this.skinPictureBox1.TabIndex = 0;
            this.skinPictureBox1.TabStop = false;
            this.label3.ArtTextStyle = ArtTextStyle.None;
            this.label3.AutoSize = true;
            this.label3.BorderColor = Color.White;
            this.label3.Font = new Font("微软雅黑", 11f, FontStyle.Bold);
            this.label3.ForeColor = Color.FromArgb(0x47, 0x47, 0x47);
            this.label3.Location = new Point(56, 0x10);
            this.label3.Name = "skinLabel1";
            this.label3.Size = new Size(534, 19);
            this.label3.TabIndex = 147;
            this.label3.Text = "请描述您遇到的问题和联系方式";
            this.tboxName.Location = new Point(0x77, 0x126);
            this.tboxName.Name = "tboxName";
            this.tboxName.Size = new Size(0xb0, 0x17);
            this.tboxName.TabIndex = 149;
            this.label2.ArtTextStyle = ArtTextStyle.None;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.BorderColor = Color.White;
            this.label2.Font = new Font("微软雅黑", 10f);
            this.label2.ForeColor = Color.FromArgb(0x47, 0x47, 0x47);
            this.label2.Location = new Point(7, 296);
            this.label2.Name = "skinLabel2";
            this.label2.Size = new Size(107, 20);
            this.label2.TabIndex = 148;
            this.label2.Text = "请留下联系方式";
            base.ClientSize = new Size(600, 390);
            base.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Name = "SendError";
            this.Text = "发送问题信息";
            base.Load += new EventHandler(this.SendError_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)this.skinPictureBox1).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Only read during Load, so changing it after the form is shown does not update the text.
        /// </summary>
        public string ErrMsg
        {
            get
            {
                return this.errMsg;
            }
            set
            {
                this.errMsg = value;
            }
        }

        public string StackTrace
        {
            get
            {
                return this.stackTrace;
            }
            set
            {
                this.stackTrace = value;
            }
        }
    }
}
