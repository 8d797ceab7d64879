/*
 * Runs a dialog that sends link-exchange applications from one of the user's sites (SelectedUrl)
 * to a batch of other sites held in requestList. Both values are public and are not filled in by
 * the form itself. On load, a background call fetches that site's keywords, and the list box is
 * filled with numbered rows. Delete maps the selected rows back to requestList entries by their
 * number. Apply checks the daily batch quota, posts one request per entry with the chosen keyword
 * off the UI thread and records the ones that succeed. It then either closes with OK or keeps the
 * form open holding only the failed entries.
 */
namespace Lorvarix.LinkExchange.Forms.Exchange
{
    using Lorvarix.Data.Model;
    using Lorvarix.Data.Model.LinkExchange.ApiRequest;
    using Lorvarix.Data.Model.LinkExchange.ApiResponse;
    using Lorvarix.Data.Model.LinkExchange.DBModel;
    using Lorvarix.LinkExchange.Common;
    using Lorvarix.Utility.LinkExchange;
    using Lorvarix.Utility.LinkExchange.Api;
    using CCWin;
    using CCWin.SkinClass;
    using CCWin.SkinControl;
    using CNPOPSOFT.Controls;
    using SkinResource.SkinControl;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WinCommon;

    public class BatchApply : CCSkinMain
    {
        private IContainer components;
        private Panel panel1;
        private SkinButton CancelBtn;
        private Label label3;
        private Label line2;
        private Label line1;
        private Label label2;
        private Label label7;
        private Label label5;
        private Label label4;
        private ComboBox KeyWordsCmb;
        private SkinButton ApplyBtn;
        private Label label1;
        private ComboBox MySiteCmb;
        private Label label6;
        private ListBox SiteList;
        private SkinButton DeleteBtn;
        private LoadingCircle loadingCircle;
        /// <summary>
        /// Pending target sites; a list row's leading number is its position here plus one.
        /// </summary>
        private List<LinkApplySiteRequestInfo> _requestList;
        /// <summary>
        /// Source site for every request; when empty, no keywords are fetched, so Apply cannot get
        /// past the keyword check.
        /// </summary>
        public string SelectedUrl = string.Empty;
        /// <summary>
        /// Set to true whenever the form closes itself after an apply, on both the full-success and
        /// the accepted-partial-failure paths.
        /// </summary>
        public bool isClose;
        /// <summary>
        /// Written by the background keyword fetch and read by InitControl and OkBtn_Click; stays
        /// null until a fetch succeeds.
        /// </summary>
        private LinkMySiteKeyWordsResponseInfo KeyWordsInfo;

        public List<LinkApplySiteRequestInfo> requestList
        {
            get
            {
                return this._requestList;
            }
            set
            {
                this._requestList = value;
            }
        }
        public BatchApply()
        {
            this.InitializeComponent();
            SkinHelper.SetSkin(this);
            SkinHelper.SetButtonSkin(new SkinButton[] { this.ApplyBtn, this.CancelBtn, this.DeleteBtn });
        }

        private void BatchApply_Load(object sender, EventArgs e)
        {
            this.loadingCircle.ShowLoading();
            this.LoadKeyWords();
            this.AddItem();
            this.loadingCircle.StopLoading();
        }

        private void LoadKeyWords()
        {
            if (this.SelectedUrl.Length == 0)
            {
                return;
            }
            MySiteRequestInfo req = new MySiteRequestInfo();
            req.SiteUrl = this.SelectedUrl;
            req.UserID = LoginInfo.CurrentUser.UserID;
            // Unbinds the old keywords so none stay selectable while the new fetch is pending.
            this.KeyWordsCmb.DataSource = null;
            try
            {
                // The first delegate runs the API call and the second, InitControl, binds its
                // result; passing this ties the completion to the form.
                new WinCommon.FormHelper.AsyncMethodInvokeHelper(new MethodInvoker(delegate {
                    this.KeyWordsInfo = LinkSiteApi.MySiteKeyWords(req);
                }), new MethodInvoker(this.InitControl), this).BeginInvoke();
            }
            catch (Exception exception)
            {
                MessageExUtil.ShowTips("系统异常：" + exception.Message);
            }
        }

        /// <summary>
        /// Collects the selected entries first and removes them afterwards, because row numbers are
        /// positions. For example, rows 1 and 3 map to indexes 0 and 2, and removing index 0 during
        /// the loop would shift the third entry to index 1.
        /// </summary>
        private void DeleteBtn_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.SiteList.SelectedItems.Count == 0)
                {
                    MessageExUtil.ShowTips("请选择删除条目");
                    return;
                }
                List<LinkApplySiteRequestInfo> list = new List<LinkApplySiteRequestInfo>();
                for (int i = 0; i < this.SiteList.SelectedItems.Count; i++)
                {
                    // Only the first piece is read, so hyphens inside a URL or the details do not
                    // affect the lookup.
                    string[] strArray = this.SiteList.SelectedItems[i].ToString().Split(new char[] { '-' });
                    LinkApplySiteRequestInfo item = this.requestList[int.Parse(strArray[0]) - 1];
                    list.Add(item);
                }
                foreach (LinkApplySiteRequestInfo info2 in list)
                {
                    this.requestList.Remove(info2);
                }
                // Rebuilding renumbers the rows so they match the shortened list again; reloading
                // the keywords also clears the keyword selection.
                this.LoadKeyWords();
                this.AddItem();
            }
            catch (Exception exception)
            {
                MessageExUtil.ShowTips("发生异常：" + exception.ToString());
            }
        }

        /// <summary>
        /// Rebuilds both the site combo and the row list from SelectedUrl and requestList, and
        /// refreshes the quota text.
        /// </summary>
        private void AddItem()
        {
            this.MySiteCmb.Items.Clear();
            this.SiteList.Items.Clear();
            // A limit of -1 means unlimited, and both placeholders then show the unlimited text.
            // For example, a limit of 20 with 5 applications today shows 20 and 15.
            int userReminCount = Lorvarix.Data.Model.User.VIPLimit.MaxBatchExchangeTimesPerDay;
            int num = userReminCount - LinkSiteApplyLimit.GetCurDateApplyTimes(this.SelectedUrl);
            this.MySiteCmb.Items.Add(this.SelectedUrl);
            this.MySiteCmb.SelectedIndex = 0;
            this.label6.Text = string.Format(this.label6.Text, (userReminCount == -1) ? "不限" : userReminCount.ToString(), (userReminCount == -1) ? "不限" : num.ToString());
            try
            {
                int i = 0;
                foreach (LinkApplySiteRequestInfo info2 in this.requestList)
                {
                    i++;
                    // Row format is "n-SiteUrl-Details" with n starting at 1, which
                    // DeleteBtn_Click parses back.
                    this.SiteList.Items.Add(string.Concat(new object[] { i, "-", info2.SiteUrl, "-", info2.Details }));
                }
            }
            catch (Exception exception)
            {
                MessageExUtil.ShowTips("发生异常：" + exception.Message);
            }
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            try
            {
                List<LinkApplyExchangeRequestInfo> reqList = new List<LinkApplyExchangeRequestInfo>();
                if (this.requestList.Count == 0)
                {
                    MessageExUtil.ShowTips("无申请条目");
                }
                else
                {
                    int userReminCount = Lorvarix.Data.Model.User.VIPLimit.MaxBatchExchangeTimesPerDay;
                    int hadApplyCountByUser = LinkSiteApplyLimit.GetCurDateApplyTimes(this.SelectedUrl);
                    int num = userReminCount - hadApplyCountByUser;
                    // The whole batch must fit in today's remaining count. With a limit of 10 and
                    // 8 already used, 3 entries are refused because 3 > 2, while -1 skips the
                    // check.
                    if ((this.requestList.Count <= num) || (userReminCount == -1))
                    {
                        if ((this.KeyWordsInfo == null) || (this.KeyWordsCmb.SelectedIndex < 0))
                        {
                            MessageExUtil.ShowTips("请选择关键词");
                            return;
                        }
                        ((Button) sender).Enabled = false;
                        // count and list are captured by the closures: they are filled in the
                        // background step and read in the completion step.
                        int count = 0;
                        List<LinkSiteApplyLimitInfo> list = new List<LinkSiteApplyLimitInfo>();
                        foreach (LinkApplySiteRequestInfo info3 in this.requestList)
                        {
                            LinkApplyExchangeRequestInfo info4 = new LinkApplyExchangeRequestInfo();
                            info4.UserID = LoginInfo.CurrentUser.UserID;
                            info4.OtherUserID = info3.UserID;
                            info4.SiteUrl = this.SelectedUrl;
                            // The combo's index picks from KeyWords directly because InitControl
                            // binds that same list as the DataSource.
                            info4.ApplyKeyWord = this.KeyWordsInfo.KeyWords[this.KeyWordsCmb.SelectedIndex];
                            info4.OtherSiteUrl = info3.SiteUrl;
                            reqList.Add(info4);
                        }
                        this.loadingCircle.ShowLoading();
                        new WinCommon.FormHelper.AsyncMethodInvokeHelper(new MethodInvoker(delegate {
                            string str = string.Empty;
                            foreach (LinkApplyExchangeRequestInfo info in reqList)
                            {
                                // Each post is independent; a failed one is only left out of count
                                // and list, and the loop continues.
                                bool flag = LinkExchangeApi.PostLinkApply(info, ref str);
                                if (flag)
                                {
                                    count++;
                                    LinkSiteApplyLimitInfo item = new LinkSiteApplyLimitInfo {
                                        UserID = info.UserID,
                                        SiteUrl = this.SelectedUrl,
                                        OtherSiteUrl = info.OtherSiteUrl,
                                        ApplyTime = DateTime.Now,
                                        SuperApply = false
                                    };
                                    list.Add(item);
                                }
                            }
                        }), new MethodInvoker(delegate {
                            // After all posts finish, a second background step hands the
                            // successful applications to LinkSiteApplyLimit, and the UI reaction
                            // runs after that.
                            new WinCommon.FormHelper.AsyncMethodInvokeHelper(new MethodInvoker(delegate {
                                LinkSiteApplyLimit.BatchInsertApplyInfo(list);
                            }), new MethodInvoker(delegate {
                                // Any difference between count and the entry count means at least
                                // one post failed.
                                if (count != this.requestList.Count)
                                {
                                    if (MessageExUtil.ShowOkCancelTips("提示：部分站点申请失败，是否关闭窗口？") == DialogResult.OK)
                                    {
                                        this.isClose = true;
                                        base.Close();
                                    }
                                    else
                                    {
                                        // Drops every entry whose URL succeeded, so only failed
                                        // sites stay for a retry; duplicate URLs are all removed
                                        // together.
                                        foreach (LinkSiteApplyLimitInfo sent in list)
                                        {
                                            this.requestList.RemoveAll(r => r.SiteUrl == sent.OtherSiteUrl);
                                        }
                                        this.AddItem();
                                        ((Button) sender).Enabled = true;
                                    }
                                }
                                else
                                {
                                    ToastNotificationManager.Show(this, "申请成功", 1, new MethodInvoker(this.CloseAfterApply));
                                }
                            }), this).BeginInvoke();
                            this.loadingCircle.StopLoading();
                        }), this).BeginInvoke();
                    }
                    else
                    {
                        MessageExUtil.ShowTips("每日总批量申请次数以达到上限,请次日申请或升级VIP");
                    }
                }
            }
            catch (Exception exception)
            {
                MessageExUtil.ShowTips("发生异常：" + exception.ToString());
            }
        }

        /// <summary>
        /// Invoked as the toast's callback after a fully successful batch, so the caller sees OK.
        /// </summary>
        private void CloseAfterApply()
        {
            base.DialogResult = DialogResult.OK;
            this.isClose = true;
            base.Close();
        }

        /// <summary>
        /// Runs after the keyword fetch; a null result leaves the combo empty, which blocks Apply.
        /// </summary>
        private void InitControl()
        {
            if (this.KeyWordsInfo == null)
            {
                this.KeyWordsCmb.DataSource = null;
            }
            else
            {
                this.KeyWordsCmb.DataSource = this.KeyWordsInfo.KeyWords;
            }
        }

        /// <summary>
        /// Disposes designer components before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. SiteList uses MultiSimple selection so several rows can be deleted at
        /// once, ApplyBtn is wired to OkBtn_Click, and CancelBtn closes with DialogResult.Cancel.
        /// label6's text is the format template that AddItem fills in.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.DeleteBtn = new SkinButton();
            this.SiteList = new ListBox();
            this.label6 = new Label();
            this.label4 = new Label();
            this.MySiteCmb = new ComboBox();
            this.ApplyBtn = new SkinButton();
            this.label1 = new Label();
            this.KeyWordsCmb = new ComboBox();
            this.CancelBtn = new SkinButton();
            this.line1 = new Label();
            this.label2 = new Label();
            this.label7 = new Label();
            this.label5 = new Label();
            this.line2 = new Label();
            this.label3 = new Label();
            this.loadingCircle = new LoadingCircle();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.BackColor = Color.FromArgb(246, 246, 246);
            this.panel1.Controls.Add(this.DeleteBtn);
            this.panel1.Controls.Add(this.SiteList);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.MySiteCmb);
            this.panel1.Controls.Add(this.ApplyBtn);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.KeyWordsCmb);
            this.panel1.Controls.Add(this.CancelBtn);
            this.panel1.Controls.Add(this.line1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.line2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.loadingCircle);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(4, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(592, 468);
            this.panel1.TabIndex = 7;
            this.DeleteBtn.ControlState = ControlState.Normal;
            this.DeleteBtn.DownBack = null;
            this.DeleteBtn.Location = new Point(75, 47);
            this.DeleteBtn.MouseBack = null;
            this.DeleteBtn.Name = "DeleteBtn";
            this.DeleteBtn.NormlBack = null;
            this.DeleteBtn.Size = new Size(67, 23);
            this.DeleteBtn.TabIndex = 42;
            this.DeleteBtn.Text = "删除选中";
            this.DeleteBtn.UseVisualStyleBackColor = false;
            this.DeleteBtn.Click += new EventHandler(this.DeleteBtn_Click);
            this.SiteList.FormattingEnabled = true;
            this.SiteList.ItemHeight = 17;
            this.SiteList.Location = new Point(16, 77);
            this.SiteList.Name = "SiteList";
            this.SiteList.SelectionMode = SelectionMode.MultiSimple;
            this.SiteList.Size = new Size(563, 293);
            this.SiteList.TabIndex = 41;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(11, 27);
            this.label6.Name = "label6";
            this.label6.Size = new Size(282, 17);
            this.label6.TabIndex = 29;
            this.label6.Text = "每日可批量申请{0}个站点，今日剩余{1}个";
            this.label4.Location = new Point(11, 402);
            this.label4.Margin = new Padding(30, 3, 3, 3);
            this.label4.Name = "label4";
            this.label4.Size = new Size(70, 23);
            this.label4.TabIndex = 28;
            this.label4.Text = "我的站点：";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            this.MySiteCmb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.MySiteCmb.FormattingEnabled = true;
            this.MySiteCmb.Location = new Point(87, 402);
            this.MySiteCmb.Name = "MySiteCmb";
            this.MySiteCmb.Size = new Size(350, 25);
            this.MySiteCmb.TabIndex = 24;
            this.ApplyBtn.ControlState = ControlState.Normal;
            this.ApplyBtn.DownBack = null;
            this.ApplyBtn.Location = new Point(443, 402);
            this.ApplyBtn.MouseBack = null;
            this.ApplyBtn.Name = "ApplyBtn";
            this.ApplyBtn.NormlBack = null;
            this.ApplyBtn.Size = new Size(75, 23);
            this.ApplyBtn.TabIndex = 27;
            this.ApplyBtn.Text = "批量申请";
            this.ApplyBtn.UseVisualStyleBackColor = false;
            this.ApplyBtn.Click += new EventHandler(this.OkBtn_Click);
            this.label1.Location = new Point(11, 431);
            this.label1.Margin = new Padding(30, 3, 3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new Size(70, 23);
            this.label1.TabIndex = 23;
            this.label1.Text = "关键词：";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.KeyWordsCmb.DropDownStyle = ComboBoxStyle.DropDownList;
            this.KeyWordsCmb.FormattingEnabled = true;
            this.KeyWordsCmb.Location = new Point(87, 431);
            this.KeyWordsCmb.Name = "KeyWordsCmb";
            this.KeyWordsCmb.Size = new Size(350, 25);
            this.KeyWordsCmb.TabIndex = 25;
            this.CancelBtn.ControlState = ControlState.Normal;
            this.CancelBtn.DialogResult = DialogResult.Cancel;
            this.CancelBtn.DownBack = null;
            this.CancelBtn.Location = new Point(443, 431);
            this.CancelBtn.MouseBack = null;
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.NormlBack = null;
            this.CancelBtn.Size = new Size(75, 23);
            this.CancelBtn.TabIndex = 26;
            this.CancelBtn.Text = "取消";
            this.CancelBtn.UseVisualStyleBackColor = false;
            this.line1.BorderStyle = BorderStyle.Fixed3D;
            this.line1.Location = new Point(74, 382);
            this.line1.Margin = new Padding(3, 10, 3, 0);
            this.line1.Name = "line1";
            this.line1.Size = new Size(508, 2);
            this.line1.TabIndex = 17;
            this.label2.BorderStyle = BorderStyle.Fixed3D;
            this.label2.Location = new Point(152, 60);
            this.label2.Margin = new Padding(3, 10, 3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(430, 2);
            this.label2.TabIndex = 16;
            this.label7.AutoSize = true;
            this.label7.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label7.ForeColor = Color.DodgerBlue;
            this.label7.Location = new Point(11, 374);
            this.label7.Margin = new Padding(20, 0, 3, 10);
            this.label7.Name = "label7";
            this.label7.Size = new Size(56, 17);
            this.label7.TabIndex = 15;
            this.label7.Text = "申请信息";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label5.ForeColor = Color.DodgerBlue;
            this.label5.Location = new Point(11, 51);
            this.label5.Margin = new Padding(20, 0, 3, 10);
            this.label5.Name = "label5";
            this.label5.Size = new Size(56, 17);
            this.label5.TabIndex = 14;
            this.label5.Text = "站点列表";
            this.line2.BorderStyle = BorderStyle.Fixed3D;
            this.line2.Location = new Point(74, 15);
            this.line2.Margin = new Padding(3, 10, 3, 0);
            this.line2.Name = "line2";
            this.line2.Size = new Size(508, 2);
            this.line2.TabIndex = 2;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
            this.label3.ForeColor = Color.DodgerBlue;
            this.label3.Location = new Point(11, 7);
            this.label3.Margin = new Padding(20, 0, 3, 10);
            this.label3.Name = "label3";
            this.label3.Size = new Size(56, 17);
            this.label3.TabIndex = 1;
            this.label3.Text = "申请站点";
            this.loadingCircle.Active = false;
            this.loadingCircle.Color = SystemColors.Highlight;
            this.loadingCircle.Dock = DockStyle.Fill;
            this.loadingCircle.InnerCircleRadius = 8;
            this.loadingCircle.Location = new Point(0, 0);
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.OuterCircleRadius = 10;
            this.loadingCircle.RotationSpeed = 100;
            this.loadingCircle.Size = new Size(592, 468);
            this.loadingCircle.SpokeThickness = 4;
            this.loadingCircle.TabIndex = 43;
            this.loadingCircle.Text = "loadingCircle";
            this.loadingCircle.Visible = false;
            this.AutoScaleDimensions = new SizeF(7f, 17f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(128, 208, 255);
            this.ClientSize = new Size(600, 500);
            this.Controls.Add(this.panel1);
            this.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            this.Name = "BatchApply";
            this.Text = "批量申请";
            this.Load += new EventHandler(this.BatchApply_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
