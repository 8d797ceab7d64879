/*
 * Lets the user build a batch of link-monitor rows, each pairing our site and keyword with another
 * site and keyword, and store them under a chosen or newly created group. On load, the group list
 * is fetched and bound to the combo box. A check URL can be scanned for its friendly links, and
 * each usable link becomes a comma-separated row in the multiline box, where the user can also
 * edit or paste rows. Submitting validates every line before anything is inserted, creates the
 * group if its name is not found in the cached list, then inserts all rows in one call. IsSuccess
 * is raised whenever groups or sites were stored.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkChe;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkChe;
using Lorvarix.Utility.LinkExchange;
using WinCommon;
using WinCommon.FormHelper;
using WinCommon.Util;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 监控网站批量添加窗体
    /// </summary>
    public class LinkMonitorSiteBatAdd : CCWin.CCSkinMain
    {
        /// <summary>
        /// 任务执行结果
        /// </summary>
        public bool IsSuccess;

        /// <summary>
        /// 监控网站分组列表
        /// </summary>
        private List<LinkMonitorGroupInfo> _linkMonitorGroupInfo = new List<LinkMonitorGroupInfo>();

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public LinkMonitorSiteBatAdd()
        {
            InitializeComponent();

            #region 控件皮肤
            // Skins are applied after InitializeComponent because the buttons passed here must
            // already exist.
            SkinHelper.SetSkin(this);
            SkinHelper.SetButtonSkin(btnPaster, btnAdd, btnPasterAndPing);
            #endregion
        }
        #endregion

        #region 窗体启动事件
        private void LinkMonitorSiteBatAdd_Load(object sender, EventArgs e)
        {
            // The tip shows the ---- separator, but AddLinkMonitorSite also accepts commas, which
            // is the form the friend-link scan writes.
            llpTipsContent.Text = "提示：每行一条数据，格式为 我方网址----我方关键词----对方网址----对方关键词";
            Provider_GetLinkMonitorSiteGroup();
        }

        /// <summary>
        /// 获取监控网站分组并绑定到下拉框
        /// </summary>
        private void Provider_GetLinkMonitorSiteGroup()
        {
            // msg is shared by both delegates: the work delegate stores a load failure in it and
            // the completion delegate shows it, with empty meaning no error.
            string msg = "";

            AsyncMethodInvokeHelper asyncMethodInvoke = new AsyncMethodInvokeHelper(
                delegate
                {
                    try
                    {
                        LinkMonitorGroupDAL dal = new LinkMonitorGroupDAL();
                        _linkMonitorGroupInfo = dal.GetAllList();
                    }
                    catch (Exception ex)
                    {
                        msg = ex.Message;
                    }
                },
                delegate
                {
                    if (msg.Length > 0)
                    {
                        MessageExUtil.ShowError(msg);
                    }

                    // A null list leaves the combo box as it was.
                    if (_linkMonitorGroupInfo == null)
                    {
                        return;
                    }

                    // The old data source is detached and the items cleared so the combo box is
                    // rebound from an empty state when groups are reloaded after adding one.
                    if (cmbGroup.Items.Count > 0)
                    {
                        cmbGroup.DataSource = null;
                        cmbGroup.Items.Clear();
                    }
                    // Items show GroupName with ID as value, but AddLinkMonitorSite later matches
                    // the displayed text against GroupName, not this value.
                    BindControlHelper.BindComboxBox(cmbGroup, _linkMonitorGroupInfo, "ID", "GroupName");
                }, this);
            asyncMethodInvoke.BeginInvoke();
        }
        #endregion

        #region 按钮点击事件

        #region 添加分组
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // The group dialog runs modally. Only when it reports success is IsSuccess raised and
            // the group list reloaded, and the dialog is disposed either way.
            LinkMonitorGroup LinkMonitorGroup = new LinkMonitorGroup();
            LinkMonitorGroup.ShowDialog();
            if (LinkMonitorGroup.IsSuccess)
            {
                IsSuccess = true;
                Provider_GetLinkMonitorSiteGroup();
            }
            LinkMonitorGroup.Dispose();
        }
        #endregion

        private void TxtUrl_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter starts a check only while the button is enabled, which it is not during a
            // scan, so a second scan cannot start over the first.
            if (e.KeyCode == Keys.Return && btnPasterAndPing.Enabled)
            {
                PasterAndPing();
            }
        }

        #region 获取友链按钮点击事件

        private void BtnPasterAndPing_Click(object sender, EventArgs e)
        {
            PasterAndPing();
        }

        /// <summary>
        /// 获取检测网址的友情链接
        /// </summary>
        private void PasterAndPing()
        {
            string linkUrl = txtUrl.Text.Trim();
            // The URL is reduced to its host when the path is the root "/", otherwise to host plus
            // path. The same rule is applied to scanned links and to each submitted row, so the
            // duplicate check compares like with like.
            string urlPath = DomainHelper.GetUrlPath(linkUrl);
            if (urlPath.Equals("/"))
            {
                linkUrl = DomainHelper.GetUrlHost(linkUrl);
            }
            else
            {
                linkUrl = DomainHelper.GetUrlHost(linkUrl) + urlPath;
            }

            if (string.IsNullOrEmpty(linkUrl))
            {
                MessageExUtil.ShowTips("请输入需要检测的网址");
                return;
            }

            // The output box is cleared, the button disabled and the spinner shown.
            // Provider_GetLinkCheUrlGather undoes these on its failure, empty and finished
            // outcomes.
            txtBxtUrl.Text = "";
            btnPasterAndPing.Enabled = false;
            loadingCircle.ShowLoading();

            // friendLinkInfo is captured so the completion delegate receives the result the work
            // delegate fetched.
            LinkChe_FriendLinkInfo friendLinkInfo = new LinkChe_FriendLinkInfo();
            AsyncMethodInvokeHelper asyncMethodInvoke = new AsyncMethodInvokeHelper(
                delegate
                {
                    LinkCheThreadInfo linkCheThreadInfo = new LinkCheThreadInfo();
                    linkCheThreadInfo.Url = linkUrl;
                    friendLinkInfo = (LinkChe_FriendLinkInfo)SiteFriendLink.GetFriendLink(linkCheThreadInfo);
                },
                delegate
                {
                    Provider_GetLinkCheUrlGather(linkUrl, friendLinkInfo);
                }, this);
            asyncMethodInvoke.BeginInvoke();
        }

        /// <summary>
        /// 将获取到的友情链接转换为监控网站数据
        /// </summary>
        private void Provider_GetLinkCheUrlGather(string linkUrl, LinkChe_FriendLinkInfo friendLinkInfo)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                // Any result other than HTTP 200 ends the scan with a tip before the link list is
                // read.
                if (friendLinkInfo.HttpStatusCode != 200)
                {
                    MessageExUtil.ShowTips("转换对象为空。");
                    btnPasterAndPing.Enabled = true;
                    loadingCircle.StopLoading();
                    return;
                }

                if (friendLinkInfo.HrefList.Count == 0)
                {
                    MessageExUtil.ShowTips("该网站没有友情链接");
                    btnPasterAndPing.Enabled = true;
                    loadingCircle.StopLoading();
                    return;
                }

                // Filtering runs as a second asynchronous step. The work delegate fills sb and the
                // completion delegate reads it.
                AsyncMethodInvokeHelper asyncMethodInvoke = new AsyncMethodInvokeHelper(
                    delegate
                    {
                        List<LinkMonitorSiteInfo> items = new List<LinkMonitorSiteInfo>();
                        // With the box checked, rows already stored for this URL and the current
                        // user are loaded once so each link can be checked against them.
                        // Unchecked, items stays empty and no link is skipped as a duplicate.
                        if (chbNotRename.Checked)
                        {
                            items = LinkMonitorSite.GetMonitorSiteList(linkUrl, LoginInfo.CurrentUser.UserID);
                        }

                        foreach (LinkChe_HrefInfo item in friendLinkInfo.HrefList)
                        {
                            // Each link's Href is rewritten in place with the same host/path rule.
                            string hrefPath = DomainHelper.GetUrlPath(item.Href);
                            if (hrefPath.Equals("/"))
                            {
                                item.Href = DomainHelper.GetUrlHost(item.Href);
                            }
                            else
                            {
                                item.Href = DomainHelper.GetUrlHost(item.Href) + hrefPath;
                            }

                            // Links with no anchor text, with the image placeholder anchor, or for
                            // which CheckLinkAnchorName returns an empty name produce no row.
                            if (string.IsNullOrEmpty(item.Anchor))
                            {
                                continue;
                            }

                            if (item.Anchor == "[图片]")
                            {
                                continue;
                            }

                            // The name found for this Href against the scanned URL becomes the
                            // row's MyKeyword.
                            string anchorName = SiteFriendLinkChecker.CheckLinkAnchorName(item.Href, linkUrl);
                            if (anchorName == "")
                            {
                                continue;
                            }

                            //检测有没有添加过这个网站
                            if (chbNotRename.Checked && items != null)
                            {
                                // A link is skipped only when a stored row matches on all four
                                // fields: our site, our keyword, other site and other keyword.
                                if (items.FindAll(delegate(LinkMonitorSiteInfo x)
                                {
                                    return x.MySite == linkUrl && x.MyKeyword == anchorName && x.OtherSite == item.Href && x.OtherKeyword == item.Anchor;
                                }).Count > 0)
                                {
                                    continue;
                                }
                            }

                            // Rows take the form linkUrl,anchorName,Href,Anchor. An anchor
                            // containing a comma would later split into more than four fields and
                            // fail validation.
                            sb.AppendLine(linkUrl + "," + anchorName + "," + item.Href + "," + item.Anchor);
                        }
                    },
                    delegate
                    {
                        // An empty builder means no link passed the filters. It is reported with
                        // the same tip as a non-200 result.
                        if (string.IsNullOrEmpty(sb.ToString()))
                        {
                            MessageExUtil.ShowTips("转换对象为空。");
                        }
                        else
                        {
                            txtBxtUrl.Text = sb.ToString();
                        }

                        btnPasterAndPing.Enabled = true;
                        loadingCircle.StopLoading();
                    }, this);
                asyncMethodInvoke.BeginInvoke();
            }
            catch (Exception ex)
            {
                // Failures in the synchronous part restore the button and spinner, are logged as
                // warnings and are shown as a generic tip.
                btnPasterAndPing.Enabled = true;
                loadingCircle.StopLoading();
                LogHelper.Warn("获取友情链接失败：" + ex.ToString());
                MessageExUtil.ShowTips("转换失败！");
            }
        }
        #endregion

        private void BtnPaster_Click(object sender, EventArgs e)
        {
            AddLinkMonitorSite();
        }

        #region 添加监控网站
        /// <summary>
        /// 校验输入内容并批量添加监控网站
        /// </summary>
        private void AddLinkMonitorSite()
        {
            if (txtBxtUrl.Text.Trim().Length == 0)
            {
                MessageExUtil.ShowTips("请输入需要添加的监控网站");
                return;
            }

            // The limit counts raw lines, blank ones included, so 1001 lines are refused even if
            // some are blank and fewer rows would be stored.
            int maxCount = 1000;
            if (txtBxtUrl.Lines.Length > maxCount)
            {
                MessageExUtil.ShowTips("超过最大添加数量" + maxCount + "条，请分批次添加");
                return;
            }

            string line = string.Empty;
            string urlPath = string.Empty;
            List<LinkMonitorSiteInfo> siteList = new List<LinkMonitorSiteInfo>();
            string groupCode = "";
            string groupName = cmbGroup.Text.Trim();

            // The group code is found by matching the combo text to a cached GroupName. Typed text
            // that matches no cached group leaves groupCode empty, which leads to a new group
            // being created below.
            if (cmbGroup.Items.Count > 0 && _linkMonitorGroupInfo.Count > 0)
            {
                LinkMonitorGroupInfo linkMonitorGroupInfo = _linkMonitorGroupInfo.Find(
                    delegate(LinkMonitorGroupInfo x)
                    {
                        return x.GroupName == groupName;
                    });
                if (linkMonitorGroupInfo != null)
                {
                    groupCode = linkMonitorGroupInfo.GroupCode;
                }
            }

            if (string.IsNullOrEmpty(groupName))
            {
                MessageExUtil.ShowTips("监控网站分组不能为空");
                cmbGroup.Focus();
                return;
            }

            //分组不存在时新建分组
            if (string.IsNullOrEmpty(groupCode))
            {
                LinkMonitorGroupInfo newGroup = new LinkMonitorGroupInfo();
                try
                {
                    // A fresh GUID becomes the new group's code, and the whole cached list, new
                    // entry included, is passed to BatUpdate.
                    groupCode = Guid.NewGuid().ToString();
                    newGroup.GroupCode = groupCode;
                    newGroup.GroupName = groupName;
                    newGroup.GroupDescription = "";
                    // The new group is added to the cached list before BatUpdate and is removed
                    // again when the update fails or throws, so a later attempt with the same name
                    // does not reuse a GroupCode that was never stored.
                    _linkMonitorGroupInfo.Add(newGroup);

                    if (!new LinkMonitorGroupDAL().BatUpdate(_linkMonitorGroupInfo))
                    {
                        _linkMonitorGroupInfo.Remove(newGroup);
                        LogHelper.Info("添加监控网站分组失败");
                        MessageExUtil.ShowError("添加监控网站分组失败");
                        return;
                    }

                    // IsSuccess is set once the group is stored, even if row validation or
                    // insertion fails afterwards.
                    IsSuccess = true;
                }
                catch (Exception ex)
                {
                    _linkMonitorGroupInfo.Remove(newGroup);
                    LogHelper.Error("添加监控网站分组异常：" + ex);
                    MessageExUtil.ShowError("添加监控网站分组失败");
                    return;
                }
            }

            // hasError is never reset because the loop returns at the first bad line, so nothing
            // is inserted unless every line passes.
            bool hasError = false;
            for (int index = 0; index < txtBxtUrl.Lines.Length; index++)
            {
                line = txtBxtUrl.Lines[index].Trim();
                if (line.Length <= 0)
                {
                    continue;
                }

                // Both "----" and "," split fields, so "a----b,c----d" gives four parts. Only the
                // URLs in fields 0 and 2 are checked, and keywords may be empty.
                string[] data = line.Replace("----", ",").Split(new char[] { ',' });
                if (data.Length != 4)
                {
                    // index + 1 turns the zero-based loop index into the line number shown to the
                    // user.
                    MessageExUtil.ShowTips("第 " + (index + 1) + "行数据内容格式错误，必须输入内容为：\r\n\r\n我方网址----我方关键词----对方网址----对方关键词");
                    hasError = true;
                }
                else if (!DomainHelper.IsWebUrl(data[0]))
                {
                    MessageExUtil.ShowTips("第 " + (index + 1) + "行网址 " + data[0] + " 格式不正确，必须输入http://开始的网址");
                    hasError = true;
                }
                else if (!DomainHelper.IsWebUrl(data[2]))
                {
                    MessageExUtil.ShowTips("第 " + (index + 1) + "行网址 " + data[2] + " 格式不正确，必须输入http://开始的网址");
                    hasError = true;
                }

                if (hasError)
                {
                    // The caret moves to the failing line so the user can correct it in place.
                    TextBoxHelper.GotoLine(txtBxtUrl, index);
                    return;
                }

                LinkMonitorSiteInfo item = new LinkMonitorSiteInfo();
                item.GroupCode = groupCode;

                // Both URLs are stored under the same root-or-path rule used by the scan.
                urlPath = DomainHelper.GetUrlPath(data[0]);
                if (urlPath.Equals("/"))
                {
                    item.MySite = DomainHelper.GetUrlHost(data[0]);
                }
                else
                {
                    item.MySite = DomainHelper.GetUrlHost(data[0]) + urlPath;
                }
                item.MyKeyword = data[1];

                urlPath = DomainHelper.GetUrlPath(data[2]);
                if (urlPath.Equals("/"))
                {
                    item.OtherSite = DomainHelper.GetUrlHost(data[2]);
                }
                else
                {
                    item.OtherSite = DomainHelper.GetUrlHost(data[2]) + urlPath;
                }
                item.OtherKeyword = data[3];
                item.ExportLink = "";
                siteList.Add(item);
            }

            bool result = false;
            // The submit button stays disabled during the insert so the batch cannot be sent
            // twice.
            btnPaster.Enabled = false;
            AsyncMethodInvokeHelper asyncMethodInvoke = new AsyncMethodInvokeHelper(
                delegate
                {
                    result = LinkMonitorSite.BatchInsertMonitorSite(siteList);
                },
                delegate
                {
                    btnPaster.Enabled = true;
                    // On success the form closes. A false result only re-enables the button, with
                    // no message, and leaves the rows for another try.
                    if (result)
                    {
                        IsSuccess = true;
                        MessageExUtil.ShowTips("添加成功");
                        Close();
                    }
                }, this);
            asyncMethodInvoke.BeginInvoke();
        }
        #endregion

        #endregion

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel = new System.Windows.Forms.Panel();
            this.loadingCircle = new CNPOPSOFT.Controls.LoadingCircle();
            this.btnPasterAndPing = new CCWin.SkinControl.SkinButton();
            this.lblUrlTips = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.llpTipsContent = new System.Windows.Forms.Label();
            this.txtBxtUrl = new System.Windows.Forms.TextBox();
            this.btnPaster = new CCWin.SkinControl.SkinButton();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.btnAdd = new CCWin.SkinControl.SkinButton();
            this.lblComboBoxTips = new System.Windows.Forms.Label();
            this.chbNotRename = new System.Windows.Forms.CheckBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.panel.Controls.Add(this.chbNotRename);
            this.panel.Controls.Add(this.loadingCircle);
            this.panel.Controls.Add(this.btnPasterAndPing);
            this.panel.Controls.Add(this.lblUrlTips);
            this.panel.Controls.Add(this.txtUrl);
            this.panel.Controls.Add(this.llpTipsContent);
            this.panel.Controls.Add(this.txtBxtUrl);
            this.panel.Controls.Add(this.btnPaster);
            this.panel.Controls.Add(this.cmbGroup);
            this.panel.Controls.Add(this.btnAdd);
            this.panel.Controls.Add(this.lblComboBoxTips);
            this.panel.Location = new System.Drawing.Point(1, 28);
            this.panel.Name = "panel";
            this.panel.Padding = new System.Windows.Forms.Padding(10, 15, 10, 10);
            this.panel.Size = new System.Drawing.Size(578, 390);
            this.panel.TabIndex = 0;
            // 
            // loadingCircle
            // 
            this.loadingCircle.Active = false;
            this.loadingCircle.Color = System.Drawing.SystemColors.Highlight;
            this.loadingCircle.InnerCircleRadius = 8;
            this.loadingCircle.Location = new System.Drawing.Point(16, 70);
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.OuterCircleRadius = 10;
            this.loadingCircle.RotationSpeed = 100;
            this.loadingCircle.Size = new System.Drawing.Size(543, 268);
            this.loadingCircle.SpokeThickness = 4;
            this.loadingCircle.TabIndex = 6;
            this.loadingCircle.Text = "检测中";
            this.loadingCircle.Visible = false;
            // 
            // btnPasterAndPing
            // 
            this.btnPasterAndPing.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPasterAndPing.DownBack = null;
            this.btnPasterAndPing.Location = new System.Drawing.Point(319, 40);
            this.btnPasterAndPing.MouseBack = null;
            this.btnPasterAndPing.Name = "btnPasterAndPing";
            this.btnPasterAndPing.NormlBack = null;
            this.btnPasterAndPing.Size = new System.Drawing.Size(98, 23);
            this.btnPasterAndPing.TabIndex = 5;
            this.btnPasterAndPing.Text = "粘贴并检测友链(&P)";
            this.btnPasterAndPing.UseVisualStyleBackColor = true;
            this.btnPasterAndPing.Click += new System.EventHandler(this.BtnPasterAndPing_Click);
            // 
            // lblUrlTips
            // 
            this.lblUrlTips.Location = new System.Drawing.Point(16, 41);
            this.lblUrlTips.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.lblUrlTips.Name = "lblUrlTips";
            this.lblUrlTips.Size = new System.Drawing.Size(68, 23);
            this.lblUrlTips.TabIndex = 3;
            this.lblUrlTips.Text = "检测网址：";
            this.lblUrlTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(86, 41);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(227, 23);
            this.txtUrl.TabIndex = 4;
            this.txtUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtUrl_KeyDown);
            // 
            // llpTipsContent
            // 
            this.llpTipsContent.AutoSize = true;
            this.llpTipsContent.Location = new System.Drawing.Point(13, 369);
            this.llpTipsContent.Name = "llpTipsContent";
            this.llpTipsContent.Size = new System.Drawing.Size(32, 17);
            this.llpTipsContent.TabIndex = 9;
            this.llpTipsContent.Text = "通配符";
            // 
            // txtBxtUrl
            // 
            this.txtBxtUrl.Location = new System.Drawing.Point(15, 69);
            this.txtBxtUrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtBxtUrl.Multiline = true;
            this.txtBxtUrl.Name = "txtBxtUrl";
            this.txtBxtUrl.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtBxtUrl.Size = new System.Drawing.Size(545, 270);
            this.txtBxtUrl.TabIndex = 7;
            // 
            // btnPaster
            // 
            this.btnPaster.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnPaster.DownBack = null;
            this.btnPaster.Location = new System.Drawing.Point(252, 345);
            this.btnPaster.MouseBack = null;
            this.btnPaster.Name = "btnPaster";
            this.btnPaster.NormlBack = null;
            this.btnPaster.Size = new System.Drawing.Size(75, 23);
            this.btnPaster.TabIndex = 8;
            this.btnPaster.Text = "粘贴(&P)";
            this.btnPaster.UseVisualStyleBackColor = true;
            this.btnPaster.Click += new System.EventHandler(this.BtnPaster_Click);
            // 
            // cmbGroup
            // 
            this.cmbGroup.ItemHeight = 17;
            this.cmbGroup.Location = new System.Drawing.Point(86, 11);
            this.cmbGroup.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(101, 25);
            this.cmbGroup.TabIndex = 1;
            // 
            // btnAdd
            // 
            this.btnAdd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAdd.DownBack = null;
            this.btnAdd.Location = new System.Drawing.Point(193, 11);
            this.btnAdd.MouseBack = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NormlBack = null;
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "添加分组";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // lblComboBoxTips
            // 
            this.lblComboBoxTips.Location = new System.Drawing.Point(16, 12);
            this.lblComboBoxTips.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.lblComboBoxTips.Name = "lblComboBoxTips";
            this.lblComboBoxTips.Size = new System.Drawing.Size(68, 23);
            this.lblComboBoxTips.TabIndex = 0;
            this.lblComboBoxTips.Text = "所属分组：";
            this.lblComboBoxTips.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chbNotRename
            // 
            this.chbNotRename.AutoSize = true;
            this.chbNotRename.Checked = true;
            this.chbNotRename.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chbNotRename.Location = new System.Drawing.Point(423, 42);
            this.chbNotRename.Name = "chbNotRename";
            this.chbNotRename.Size = new System.Drawing.Size(75, 21);
            this.chbNotRename.TabIndex = 10;
            this.chbNotRename.Text = "不重命名";
            this.chbNotRename.UseVisualStyleBackColor = true;
            // 
            // LinkMonitorSiteBatAdd
            // 
            this.ClientSize = new System.Drawing.Size(580, 419);
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "LinkMonitorSiteBatAdd";
            this.Text = "添加监控网站";
            this.Load += new System.EventHandler(this.LinkMonitorSiteBatAdd_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region 声明控件类

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel;

        private System.Windows.Forms.ComboBox cmbGroup;

        private CCWin.SkinControl.SkinButton btnAdd;

        private System.Windows.Forms.Label lblComboBoxTips;

        private CCWin.SkinControl.SkinButton btnPaster;

        /// <summary>
        /// Holds both scan output and pasted rows, and AddLinkMonitorSite reads it line by line.
        /// </summary>
        private System.Windows.Forms.TextBox txtBxtUrl;

        private System.Windows.Forms.Label llpTipsContent;

        private CCWin.SkinControl.SkinButton btnPasterAndPing;

        private System.Windows.Forms.Label lblUrlTips;

        private System.Windows.Forms.TextBox txtUrl;

        private CNPOPSOFT.Controls.LoadingCircle loadingCircle;

        /// <summary>
        /// Checked by default, so scans skip links already stored for this URL unless the user
        /// clears it.
        /// </summary>
        private System.Windows.Forms.CheckBox chbNotRename;
        #endregion
    }
}
