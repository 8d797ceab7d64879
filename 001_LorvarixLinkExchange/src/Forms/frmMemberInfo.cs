/*
 * Fills a member information dialog from LoginInfo.CurrentUser when the form loads, and fetches
 * the public IP in the background so the label fills in later. Editing the bound QQ number works
 * in stages. The edit button reveals a hidden text box, and its icon click validates the input and
 * hands it to AsyncPostQQ on a thread-pool thread. AsyncPostQQ calls the web API and marshals the
 * outcome back to UpdateApi_CallBack on the UI thread. The switch-account button closes the dialog
 * with DialogResult.Abort so the caller can react.
 */
using System;
using System.Drawing;
using CCWin;
using SkinResource;
using System.Windows.Forms;
using Lorvarix.Utility.Proxy;
using WinCommon.FormHelper;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.DAL.Common;
using Lorvarix.SEO.ControlHelper;
using WinCommon;
using Lorvarix.Data.Model;

namespace Lorvarix.LinkExchange.Forms
{
    public class frmMemberInfo : CCSkinMain
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.FlowLayoutPanel flowInfo;
        private System.Windows.Forms.Label lblID;
        private CCWin.SkinControl.SkinButton btnBlacklist;
        private CCWin.SkinControl.SkinButton btnEditQQ;
        private CCWin.SkinControl.SkinButton btnRenew;
        private CCWin.SkinControl.SkinButton btnSwitchAccount;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.Label lblLoginTime;
        private System.Windows.Forms.Label lblVipQQNumber;
        private System.Windows.Forms.LinkLabel lnkFeedback;
        private System.Windows.Forms.PictureBox pbAvatar;
        private System.Windows.Forms.Label lblVipType;
        private System.Windows.Forms.Label Label1;
        private CCWin.SkinControl.SkinTextBox txtQQNumber;

        public frmMemberInfo()
        {
            this.components = new System.ComponentModel.Container();
            InitializeComponent();
            SkinHelper.SetSkin(this);

            this.pbAvatar.Image = SkinResource.LinkExchange.mem_avatar;

            // AddStrip cuts the strip into 16-pixel-wide images, so the strip's width must be a
            // multiple of 16. Index 0 goes to blacklist, 1 to both edit-QQ and renew, and 2 to
            // switch-account.
            using (ImageList imgList = new ImageList(this.components))
            {
                imgList.ColorDepth = ColorDepth.Depth32Bit;
                imgList.ImageSize = new System.Drawing.Size(16, 16);
                imgList.TransparentColor = System.Drawing.Color.Transparent;

                imgList.Images.AddStrip(SkinResource.LinkExchange.mem_btn);
                this.btnBlacklist.Image = imgList.Images[0];
                this.btnEditQQ.Image = imgList.Images[1];
                this.btnRenew.Image = imgList.Images[1];
                this.btnSwitchAccount.Image = imgList.Images[2];
            }
        }

        private delegate void AsyncCallBack(string userQQ);

        /// <summary>
        /// When this is called through Control.BeginInvoke, errMsg is taken from the object array,
        /// and no caller reads the ref value back.
        /// </summary>
        private delegate void UpdateApi_Callback(bool updateApiSuc, ref string errMsg);

        private void lnkFeedback_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new PostBug().ShowDialog(this);
        }

        private void btnBlacklist_Click(object sender, EventArgs e)
        {
            CommonMenuItemMethod.BlacklistManage();
        }

        private void btnSwitchAccount_Click(object sender, EventArgs e)
        {
            // The caller sees Abort as the result of ShowDialog and tells it apart from an
            // ordinary close.
            this.DialogResult = DialogResult.Abort;
            this.Close();
        }

        private void btnRenew_Click(object sender, EventArgs e)
        {
            OpenIE2Url.Nav2Url("http://vip.link.example/");
        }

        private void btnEditQQ_Click(object sender, EventArgs e)
        {
            // Both Visible and Enabled are reset here because Updateqq_click disables the box and
            // UpdateApi_CallBack hides it.
            this.txtQQNumber.SkinTxt.Text = LoginInfo.CurrentUser.UserQQ;
            this.txtQQNumber.Visible = this.txtQQNumber.Enabled = true;
            this.txtQQNumber.Focus();
        }

        private void frmMemberInfo_Load(object sender, EventArgs e)
        {
            this.lblID.Text = LoginInfo.CurrentUser.UserID;
            // format fills the designer's "{0}" placeholder in the current Text, so this only
            // works while the placeholder is still there.
            this.lblLoginTime.Text = this.lblLoginTime.Text.format(LoginInfo.CurrentUser.LoginTime.ToString("yyyy-MM-dd HH:mm"));
            // The template is read from Tag rather than Text, so UpdateApi_CallBack can rebuild
            // the label after Text has been overwritten.
            this.lblVipQQNumber.Text = this.lblVipQQNumber.Tag.ToString().format(LoginInfo.CurrentUser.UserQQ);

            string expireTip = string.Empty;
            switch (LoginInfo.CurrentUser.LastVipType)
            {
                // Types 0 and 1 add no expiry text.
                case 0:
                case 1:
                    break;
                case 2:
                case 3:  //已开通VIP
                    // Vip_expire_date counts days from today. For example, 5 gives today plus 5
                    // days and falls into the "< 10" branch, which turns the label red.
                    DateTime tempDate = DateTime.Now.AddDays(LoginInfo.CurrentUser.Vip_expire_date);
                    expireTip = string.Format("VIP到期：{0}", tempDate.ToString("yyyy-MM-dd"));
                    // A negative count means the date has passed. Only when VipExpireAlert
                    // approves is the date replaced by the type name in parentheses and coloured
                    // red, and otherwise the past date stays.
                    if (LoginInfo.CurrentUser.Vip_expire_date < 0)
                    {
                        if (VipExpireAlert.IsNeedAlert(LoginInfo.CurrentUser.UserID))
                        {
                            expireTip = "（" + LoginInfo.CurrentUser.GetVipTypeName(LoginInfo.CurrentUser.LastVipType) + "）";
                            lblVipType.ForeColor = Color.Red;
                        }
                    }
                    else if (LoginInfo.CurrentUser.Vip_expire_date == 0)
                    {
                        // Zero days shows the type name with no expiry text.
                        expireTip = "";
                    }
                    else if (LoginInfo.CurrentUser.Vip_expire_date < 10)  //vip即将过期提醒
                    {
                        lblVipType.ForeColor = Color.Red;
                    }
                    break;
            }

            lblVipType.Text = lblVipType.Text.format(LoginInfo.CurrentUser.VipTypeName + expireTip);

            string tips = string.Empty;
            int limit = Lorvarix.Data.Model.User.VIPLimit.MaxExchangeTimesPerSitePerDay;
            // Zero or below displays as unlimited. For example, 30 gives "每天提交30个友链申请".
            string strlimit = limit <= 0 ? "无限制" : limit.ToString();
            tips = "当前账户每天提交{0}个友链申请".format(strlimit);
            Label1.Text = Label1.Text.format(tips);

            ShowPublicIP();
        }

        private void ShowPublicIP()
        {
            string publicIP = string.Empty;
            // The label shows a loading text until the background lookup finishes.
            this.lblIP.Text = "公网IP：获取中...";

            //获取的是出口ip，对于存在代理的情况是有问题的
            AsyncMethodInvokeHelper helper = new AsyncMethodInvokeHelper(()
               =>
               {
                   // publicIP is captured by both lambdas, so the value stored here is what the
                   // second lambda prints.
                   publicIP = IPHelper.GetPublicIP();
               }, ()
               =>
               {
                   this.lblIP.Text = "公网IP：{0}".format(publicIP);
               }
                   , this);
            helper.BeginInvoke();
        }

        private void Updateqq_click(object sender, EventArgs e)
        {
            // Input is trimmed, so whitespace alone counts as empty. Only the length is checked,
            // and digits are not enforced.
            string strQQNumber = this.txtQQNumber.SkinTxt.Text.Trim();
            if (strQQNumber.Length == 0)
            {
                MessageExUtil.ShowTips("请输入QQ号");
                return;
            }

            if (strQQNumber.Length > 20)
            {
                MessageExUtil.ShowTips("QQ号格式不正确");
                return;
            }

            // Disabling the box blocks repeat submits while the request is pending, and
            // btnEditQQ_Click enables it again.
            this.txtQQNumber.Enabled = false;
            new AsyncCallBack(AsyncPostQQ).BeginInvoke(strQQNumber, null, null);
        }

        private void AsyncPostQQ(string userQQ)
        {
            bool updateApiSuc = false;
            string errMsg = string.Empty;
            try
            {
                // PostUserQQ may fill errMsg through ref even when it returns false.
                updateApiSuc = Lorvarix.Utility.LinkExchange.Api.LinkUserApi.PostUserQQ(LoginInfo.CurrentUser.UserID, userQQ, ref errMsg);
                if (updateApiSuc)
                {
                    LoginInfo.CurrentUser.UserQQ = userQQ;
                }
            }
            catch (Exception ex)
            {
                // updateApiSuc stays false here, so the callback shows this message.
                errMsg = "更新失败：" + ex.Message;
            }
            // BeginInvoke needs a window handle, so if the form has none the result is dropped.
            if (this.IsHandleCreated)
            {
                this.BeginInvoke(new UpdateApi_Callback(UpdateApi_CallBack), new object[] { updateApiSuc, errMsg });
            }
        }

        private void UpdateApi_CallBack(bool updateApiSuc, ref string errMsg)
        {
            // A success toast comes first, then the API's own message, then a generic failure
            // text.
            if (updateApiSuc)
            {
                SkinResource.SkinControl.ToastNotificationManager.Show(this, "更新成功", 1, null);
            }
            else if (errMsg.Length > 0)
            {
                MessageExUtil.ShowTips(errMsg);
            }
            else
            {
                MessageExUtil.ShowTips("更新失败");
            }

            // The box is hidden whatever the outcome, and the label is rebuilt from the Tag
            // template with the cached QQ.
            this.txtQQNumber.Visible = false;
            this.lblVipQQNumber.Text = this.lblVipQQNumber.Tag.ToString().format(LoginInfo.CurrentUser.UserQQ);
        }

        private void txtQQNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape hides the box without submitting.
                this.txtQQNumber.Visible = false;
            }
            KeyBoardHelper.SelectAll(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the containers created in the constructor, so disposing it releases
            // them with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Flow breaks put the ID on its own row and the four buttons on the next. txtQQNumber sits
        /// on the form itself beside the IP row and stays hidden until an edit starts.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMemberInfo));
            this.panelBottom = new System.Windows.Forms.Panel();
            this.lnkFeedback = new System.Windows.Forms.LinkLabel();
            this.flowInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.lblID = new System.Windows.Forms.Label();
            this.btnBlacklist = new CCWin.SkinControl.SkinButton();
            this.btnEditQQ = new CCWin.SkinControl.SkinButton();
            this.btnRenew = new CCWin.SkinControl.SkinButton();
            this.btnSwitchAccount = new CCWin.SkinControl.SkinButton();
            this.lblVipType = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.lblVipQQNumber = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.lblLoginTime = new System.Windows.Forms.Label();
            this.pbAvatar = new System.Windows.Forms.PictureBox();
            this.txtQQNumber = new CCWin.SkinControl.SkinTextBox();
            this.panelBottom.SuspendLayout();
            this.flowInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAvatar)).BeginInit();
            this.txtQQNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.panelBottom.Controls.Add(this.lnkFeedback);
            this.panelBottom.Location = new System.Drawing.Point(1, 236);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(510, 43);
            this.panelBottom.TabIndex = 0;
            // 
            // lnkFeedback
            // 
            this.lnkFeedback.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkFeedback.AutoSize = true;
            this.lnkFeedback.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lnkFeedback.LinkColor = System.Drawing.Color.Red;
            this.lnkFeedback.Location = new System.Drawing.Point(442, 13);
            this.lnkFeedback.Name = "lnkFeedback";
            this.lnkFeedback.Size = new System.Drawing.Size(56, 17);
            this.lnkFeedback.TabIndex = 13;
            this.lnkFeedback.TabStop = true;
            this.lnkFeedback.Text = "问题反馈";
            this.lnkFeedback.VisitedLinkColor = System.Drawing.Color.Red;
            this.lnkFeedback.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkFeedback_LinkClicked);
            // 
            // flowInfo
            // 
            this.flowInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowInfo.BackColor = System.Drawing.SystemColors.Window;
            this.flowInfo.Controls.Add(this.lblID);
            this.flowInfo.Controls.Add(this.btnBlacklist);
            this.flowInfo.Controls.Add(this.btnEditQQ);
            this.flowInfo.Controls.Add(this.btnRenew);
            this.flowInfo.Controls.Add(this.btnSwitchAccount);
            this.flowInfo.Controls.Add(this.lblVipType);
            this.flowInfo.Controls.Add(this.Label1);
            this.flowInfo.Controls.Add(this.lblVipQQNumber);
            this.flowInfo.Controls.Add(this.lblIP);
            this.flowInfo.Controls.Add(this.lblLoginTime);
            this.flowInfo.Location = new System.Drawing.Point(147, 28);
            this.flowInfo.Name = "flowInfo";
            this.flowInfo.Size = new System.Drawing.Size(364, 209);
            this.flowInfo.TabIndex = 0;
            // 
            // lblID
            // 
            this.lblID.AutoEllipsis = true;
            this.flowInfo.SetFlowBreak(this.lblID, true);
            this.lblID.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblID.Location = new System.Drawing.Point(3, 0);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(349, 40);
            this.lblID.TabIndex = 5;
            this.lblID.Text = "帐号";
            this.lblID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnBlacklist
            // 
            this.btnBlacklist.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnBlacklist.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBlacklist.DownBack = null;
            this.btnBlacklist.Location = new System.Drawing.Point(3, 43);
            this.btnBlacklist.MouseBack = null;
            this.btnBlacklist.Name = "btnBlacklist";
            this.btnBlacklist.NormlBack = null;
            this.btnBlacklist.Size = new System.Drawing.Size(85, 23);
            this.btnBlacklist.TabIndex = 1;
            this.btnBlacklist.Text = "黑名单管理";
            this.btnBlacklist.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBlacklist.UseVisualStyleBackColor = true;
            this.btnBlacklist.Click += new System.EventHandler(this.btnBlacklist_Click);
            // 
            // btnEditQQ
            // 
            this.btnEditQQ.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnEditQQ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditQQ.DownBack = null;
            this.btnEditQQ.Location = new System.Drawing.Point(94, 43);
            this.btnEditQQ.MouseBack = null;
            this.btnEditQQ.Name = "btnEditQQ";
            this.btnEditQQ.NormlBack = null;
            this.btnEditQQ.Size = new System.Drawing.Size(85, 23);
            this.btnEditQQ.TabIndex = 2;
            this.btnEditQQ.Text = "修改QQ";
            this.btnEditQQ.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditQQ.UseVisualStyleBackColor = true;
            this.btnEditQQ.Click += new System.EventHandler(this.btnEditQQ_Click);
            // 
            // btnRenew
            // 
            this.btnRenew.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnRenew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRenew.DownBack = null;
            this.btnRenew.Location = new System.Drawing.Point(185, 43);
            this.btnRenew.MouseBack = null;
            this.btnRenew.Name = "btnRenew";
            this.btnRenew.NormlBack = null;
            this.btnRenew.Size = new System.Drawing.Size(85, 23);
            this.btnRenew.TabIndex = 3;
            this.btnRenew.Text = "续费VIP";
            this.btnRenew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRenew.UseVisualStyleBackColor = true;
            this.btnRenew.Click += new System.EventHandler(this.btnRenew_Click);
            // 
            // btnSwitchAccount
            // 
            this.btnSwitchAccount.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSwitchAccount.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSwitchAccount.DownBack = null;
            this.flowInfo.SetFlowBreak(this.btnSwitchAccount, true);
            this.btnSwitchAccount.Location = new System.Drawing.Point(276, 43);
            this.btnSwitchAccount.MouseBack = null;
            this.btnSwitchAccount.Name = "btnSwitchAccount";
            this.btnSwitchAccount.NormlBack = null;
            this.btnSwitchAccount.Size = new System.Drawing.Size(85, 23);
            this.btnSwitchAccount.TabIndex = 4;
            this.btnSwitchAccount.Text = "切换帐号";
            this.btnSwitchAccount.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSwitchAccount.UseVisualStyleBackColor = true;
            this.btnSwitchAccount.Click += new System.EventHandler(this.btnSwitchAccount_Click);
            // 
            // lblVipType
            // 
            this.lblVipType.Location = new System.Drawing.Point(3, 69);
            this.lblVipType.Name = "lblVipType";
            this.lblVipType.Size = new System.Drawing.Size(360, 26);
            this.lblVipType.TabIndex = 13;
            this.lblVipType.Tag = "";
            this.lblVipType.Text = "账户类型：{0}";
            this.lblVipType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(3, 95);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(360, 26);
            this.Label1.TabIndex = 14;
            this.Label1.Tag = "";
            this.Label1.Text = "{0}";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVipQQNumber
            // 
            this.lblVipQQNumber.Location = new System.Drawing.Point(3, 121);
            this.lblVipQQNumber.Name = "lblVipQQNumber";
            this.lblVipQQNumber.Size = new System.Drawing.Size(220, 26);
            this.lblVipQQNumber.TabIndex = 12;
            this.lblVipQQNumber.Tag = "授权QQ号：{0}";
            this.lblVipQQNumber.Text = "授权QQ号：{0}";
            this.lblVipQQNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIP
            // 
            this.lblIP.Location = new System.Drawing.Point(3, 147);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(220, 26);
            this.lblIP.TabIndex = 7;
            this.lblIP.Text = "公网IP：{0}";
            this.lblIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLoginTime
            // 
            this.flowInfo.SetFlowBreak(this.lblLoginTime, true);
            this.lblLoginTime.Location = new System.Drawing.Point(3, 173);
            this.lblLoginTime.Name = "lblLoginTime";
            this.lblLoginTime.Size = new System.Drawing.Size(220, 26);
            this.lblLoginTime.TabIndex = 9;
            this.lblLoginTime.Text = "登录时间：{0}";
            this.lblLoginTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbAvatar
            // 
            this.pbAvatar.BackColor = System.Drawing.SystemColors.Window;
            this.pbAvatar.Location = new System.Drawing.Point(1, 28);
            this.pbAvatar.Name = "pbAvatar";
            this.pbAvatar.Size = new System.Drawing.Size(146, 209);
            this.pbAvatar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbAvatar.TabIndex = 0;
            this.pbAvatar.TabStop = false;
            // 
            // txtQQNumber
            // 
            this.txtQQNumber.Icon = ((System.Drawing.Image)(resources.GetObject("txtQQNumber.Icon")));
            this.txtQQNumber.IconIsButton = true;
            this.txtQQNumber.IconMouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtQQNumber.Location = new System.Drawing.Point(236, 150);
            this.txtQQNumber.MouseBack = null;
            this.txtQQNumber.MouseState = CCWin.SkinClass.ControlState.Normal;
            this.txtQQNumber.Name = "txtQQNumber";
            this.txtQQNumber.NormlBack = null;
            this.txtQQNumber.Padding = new System.Windows.Forms.Padding(3, 3, 28, 3);
            this.txtQQNumber.Size = new System.Drawing.Size(150, 24);
            // 
            // txtQQNumber.BaseText
            // 
            this.txtQQNumber.SkinTxt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtQQNumber.SkinTxt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtQQNumber.SkinTxt.Location = new System.Drawing.Point(3, 3);
            this.txtQQNumber.SkinTxt.Name = "BaseText";
            this.txtQQNumber.SkinTxt.Size = new System.Drawing.Size(119, 16);
            this.txtQQNumber.SkinTxt.TabIndex = 0;
            this.txtQQNumber.SkinTxt.WaterColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.txtQQNumber.SkinTxt.WaterText = "请输入QQ号";
            this.txtQQNumber.SkinTxt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQQNumber_KeyDown);
            this.txtQQNumber.TabIndex = 15;
            this.txtQQNumber.Visible = false;
            this.txtQQNumber.IconClick += new System.EventHandler(this.Updateqq_click);
            // 
            // frmMemberInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(512, 280);
            this.Controls.Add(this.txtQQNumber);
            this.Controls.Add(this.flowInfo);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.pbAvatar);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmMemberInfo";
            this.Text = "会员信息";
            this.Load += new System.EventHandler(this.frmMemberInfo_Load);
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.flowInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbAvatar)).EndInit();
            this.txtQQNumber.ResumeLayout(false);
            this.txtQQNumber.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
