/*
 * Turns pasted lines of four comma-separated fields into LinkMonitorSiteInfo records, under a
 * group the user picks or names, and saves them in one background batch insert. On load, groups
 * are read in the background into groupList and then bound to comboGroup. The group button reloads
 * that list after the group dialog reports success. Enter in the URL box or the smart-add button
 * fetches a page's links in the background and writes candidate lines into the same text box;
 * pairs already monitored are skipped only while chk_includeNoFollow is checked. IsSuccess becomes
 * true once a group or a batch is saved, for the caller to read after the form closes.
 */
#region Imports

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model.LinkChe;

using Lorvarix.Utility.LinkChe;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Data.Model.LinkExchange;

using WinCommon;
using WinCommon.FormHelper;
using WinCommon.Util;


#endregion

namespace Lorvarix.LinkExchange.Forms
{
    public partial class LinkMonitorSiteBatAdd : CCWin.CCSkinMain
    {
        /// <summary>
        /// Groups from the last load; BatAdd maps the combo text to a GroupCode through this list
        /// and appends a newly named group to it before saving the whole list.
        /// </summary>
        List<LinkMonitorGroupInfo> groupList;

        /// <summary>
        /// Public flag read by the caller after the form closes; set when a group is created here,
        /// when the group dialog succeeds, or when the batch insert succeeds.
        /// </summary>
        public bool IsSuccess = false;

        public LinkMonitorSiteBatAdd()
        {
            InitializeComponent();
            SkinHelper.SetSkin(this);
            // Starts empty rather than null, so BatAdd's Count check works before the background
            // load finishes.
            groupList = new List<LinkMonitorGroupInfo>();
            SkinHelper.SetButtonSkin(new CCWin.SkinControl.SkinButton[] { btnAdd, btnAddGroup, linkUrlAdd });

        }

        private void LinkMonitorSiteBatAdd_Load(object sender, EventArgs e)
        {
            lblTipInfo.Text = "文本框的网址将作为监控对象批量添加...";

            LinkMonitorSiteBatAdd_LoadEx();

        }

        /// <summary>
        /// The first delegate does the data access, and the second, which touches comboGroup, runs
        /// after it; errMsg is captured by both, so it carries any exception message from the first
        /// to the second.
        /// </summary>
        private void LinkMonitorSiteBatAdd_LoadEx()
        {
            var errMsg = "";
            new AsyncMethodInvokeHelper(delegate
            {
                try
                {
                    var dal = new LinkMonitorGroupDAL();
                    this.groupList = dal.GetAllList();
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                }

            }, delegate
            {
                // An error is shown, but binding still goes ahead with whatever groupList holds.
                if (errMsg.Length > 0)
                {
                    MessageExUtil.ShowError(errMsg);
                }
                if (this.groupList == null)
                    return;
                // A bound ComboBox does not allow its Items to be cleared directly, so the
                // DataSource is dropped first when reloading.
                if (this.comboGroup.Items.Count > 0)
                {
                    this.comboGroup.DataSource = null;
                    this.comboGroup.Items.Clear();
                }
                // Display and value are both GroupName, so BatAdd must look the code up in
                // groupList by name.
                BindControlHelper.BindComboxBox<LinkMonitorGroupInfo>(this.comboGroup, this.groupList, "GroupName", "GroupName");
            }, this).BeginInvoke();
        }


        private void btnAdd_Click(object sender, EventArgs e)
        {
            BatAdd();

        }



        #region 操作方法
        /// <summary>
        /// 批量添加
        /// </summary>
        private void BatAdd()
        {
            var groupName = "";
            var groupCode = "";
            var hasError = false;
            var strLine = "";
            var urlPath = "";
            // Compared against all Lines including blank ones, so 1001 lines of which some are
            // empty are still rejected.
            var maxLines = 1000;
            var result = false;
            var modelList = new List<LinkMonitorSiteInfo>();

            if (txt_anchorText.Text.Trim().Length == 0)
            {
                MessageExUtil.ShowTips("请输入需要添加的网址...");
                return;
            }
            if (txt_anchorText.Lines.Length > maxLines)
            {
                MessageExUtil.ShowTips(string.Format("最多只能批量添加{0}行，请分批添加...", maxLines));
                return;
            }

            // A typed name that matches no loaded group leaves groupCode empty, which triggers
            // creation of a new group below.
            groupName = comboGroup.Text.Trim();
            if (comboGroup.Items.Count > 0 && this.groupList.Count > 0)
            {
                var group = this.groupList.Find(delegate (LinkMonitorGroupInfo x) { return x.GroupName == groupName; });
                if (group != null)
                {
                    groupCode = group.GroupCode;
                }
            }
            if (string.IsNullOrEmpty(groupName))
            {
                MessageExUtil.ShowTips("请选择分组...");
                comboGroup.Focus();
                return;
            }
            // The new group gets a GUID code and the full list is saved with BatUpdate; a false
            // result or an exception is logged and shown, and the method returns with nothing added.
            if (string.IsNullOrEmpty(groupCode))
            {
                try
                {
                    var groupInfo = new LinkMonitorGroupInfo();
                    groupCode = Guid.NewGuid().ToString();
                    groupInfo.GroupCode = groupCode;
                    groupInfo.GroupName = groupName;
                    groupInfo.GroupDescription = "";
                    this.groupList.Add(groupInfo);
                    if (new LinkMonitorGroupDAL().BatUpdate(this.groupList))
                    {
                        // Set here already, so the caller sees a change even if a later line fails
                        // validation.
                        this.IsSuccess = true;
                    }
                    else
                    {
                        LogHelper.Info("新建分组保存失败");
                        this.groupList.Remove(groupInfo);
                        MessageExUtil.ShowError("新建分组保存失败");
                        return;
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Error("新建分组错误：" + ex);
                    this.groupList.RemoveAll(delegate (LinkMonitorGroupInfo x) { return x.GroupCode == groupCode; });
                    MessageExUtil.ShowError("新建分组错误：" + ex.Message);
                    return;
                }
            }

            var arrLines = txt_anchorText.Lines;
            for (var i = 0; i < arrLines.Length; i++)
            {
                strLine = arrLines[i].Trim();
                if (strLine.Length <= 0)
                    continue;

                var arrSite = strLine.Replace("，", ",").Split(new char[] { ',' });
                if (arrSite.Length != 4)
                {
                    MessageExUtil.ShowTips(string.Format("第{0}行未满足英文状态的逗号（4项需要三个逗号分割）...", i + 1));
                    hasError = true;
                }
                else if (!DomainHelper.IsWebUrl(arrSite[0]))
                {
                    MessageExUtil.ShowTips(string.Format("第{0}行网址“{1}”缺少“http://”请正确补充完整...", i + 1, arrSite[0]));
                    hasError = true;
                }
                else if (!DomainHelper.IsWebUrl(arrSite[2]))
                {
                    MessageExUtil.ShowTips(string.Format("第{0}行网址“{1}”缺少“http://”请正确补充完整...", i + 1, arrSite[2]));
                    hasError = true;
                }
                // The first bad line stops the whole batch, so nothing is saved. GotoLine gets the
                // zero-based i, while the message shows i + 1.
                if (hasError)
                {
                    TextBoxHelper.GotoLine(txt_anchorText, i);
                    return;
                }

                var model = new LinkMonitorSiteInfo();
                model.GroupCode = groupCode;
                urlPath = DomainHelper.GetUrlPath(arrSite[0]);
                if (urlPath.Equals("/"))
                {
                    model.MySite = DomainHelper.GetUrlHost(arrSite[0]);
                }
                else
                {
                    model.MySite = DomainHelper.GetUrlHost(arrSite[0]) + urlPath;
                }
                model.MyKeyword = arrSite[1];
                urlPath = DomainHelper.GetUrlPath(arrSite[2]);
                if (urlPath.Equals("/"))
                {
                    model.OtherSite = DomainHelper.GetUrlHost(arrSite[2]);
                }
                else
                {
                    model.OtherSite = DomainHelper.GetUrlHost(arrSite[2]) + urlPath;
                }
                model.OtherKeyword = arrSite[3];
                model.ExportLink = 0;
                modelList.Add(model);
            }

            // On a false result nothing is shown and the form stays open with the text intact. The
            // add button is off while the insert runs, so the batch cannot be inserted twice.
            btnAdd.Enabled = false;
            new AsyncMethodInvokeHelper(delegate
            {
                result = LinkMonitorSite.BatchInsertMonitorSite(modelList);

            }, delegate
            {
                btnAdd.Enabled = true;
                if (result)
                {
                    this.IsSuccess = true;
                    MessageExUtil.ShowTips("批量添加成功...");
                    this.Close();
                }
            }, this).BeginInvoke();
        }

        #endregion

        #region 添加监控地址

        /// <summary>
        /// 智能添加网址
        /// </summary>
        private void IntelligenceAdd()
        {
            // The URL is normalized the same way as in BatAdd, and the emptiness check runs on the
            // normalized value.
            var linkUrl = this.txtLinkUrl.Text.Trim();
            var friendLinkInfo = new LinkChe_FriendLinkInfo();
            var urlPath = DomainHelper.GetUrlPath(linkUrl);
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
                MessageExUtil.ShowTips("请输入网址地址...");
                return;
            }

            // The button is disabled and the spinner is shown; every exit path below re-enables
            // and stops them.
            this.txt_anchorText.Text = "";
            linkUrlAdd.Enabled = false;
            loadingCircle1.ShowLoading();

            new AsyncMethodInvokeHelper(delegate
            {
                var threadInfo = new LinkCheThreadInfo();
                threadInfo.Url = linkUrl;
                // Reassigns the captured friendLinkInfo, which the completion delegate then reads.
                friendLinkInfo = SiteFriendLink.GetFriendLink(threadInfo);


            }, delegate
            {
                try
                {
                    var sb = new System.Text.StringBuilder();

                    // An unreachable page or a page with no links ends the operation early.
                    if (friendLinkInfo.HttpStatusCode != 200)
                    {
                        MessageExUtil.ShowTips("网站地址不存在或无法访问...");
                        linkUrlAdd.Enabled = true;
                        this.loadingCircle1.StopLoading();
                        return;
                    }
                    if (friendLinkInfo.HrefList.Count == 0)
                    {
                        MessageExUtil.ShowTips("网页中未获取任何网站链接。");
                        linkUrlAdd.Enabled = true;
                        this.loadingCircle1.StopLoading();
                        return;
                    }

                    // A second background step does the filtering; sb is filled there and read
                    // only in its completion delegate.
                    new AsyncMethodInvokeHelper(delegate
                    {
                        var list = new List<LinkMonitorSiteInfo>();
                        // Existing entries for this site and user are loaded only when the
                        // checkbox is checked; otherwise list stays empty and no duplicates are
                        // skipped.
                        if (chk_includeNoFollow.Checked)
                        {
                            list = LinkMonitorSite.GetMonitorSiteList(linkUrl, Lorvarix.Data.Model.LoginInfo.CurrentUser.UserID);
                        }

                        foreach (var herf in friendLinkInfo.HrefList)
                        {
                            // Each Href is overwritten in place with its normalized form, so it
                            // can equal a stored OtherSite; urlPath is the variable shared with
                            // the outer method.
                            urlPath = DomainHelper.GetUrlPath(herf.Href);
                            if (urlPath.Equals("/"))
                            {
                                herf.Href = DomainHelper.GetUrlHost(herf.Href);
                            }
                            else
                            {
                                herf.Href = DomainHelper.GetUrlHost(herf.Href) + urlPath;
                            }
                            // Links with an empty anchor or the image placeholder anchor produce
                            // no line.
                            if (string.IsNullOrEmpty(herf.Anchor) || herf.Anchor == "[图片]")
                                continue;

                            var anchorName = "";
                            // An empty result from CheckLinkAnchorName for this link and site
                            // drops the link.
                            anchorName = Lorvarix.Utility.LinkExchange.SiteFriendLinkChecker.CheckLinkAnchorName(herf.Href, linkUrl);
                            if (anchorName == "")
                                continue;
                            // A pair counts as already monitored only when all four fields match
                            // an existing entry.
                            if (chk_includeNoFollow.Checked && list != null && list.FindAll(delegate (LinkMonitorSiteInfo x)
                            {
                                return x.MySite == linkUrl && x.MyKeyword == anchorName && x.OtherSite == herf.Href && x.OtherKeyword == herf.Anchor;

                            }).Count > 0)
                            {
                                continue;
                            }

                            // Emits the same four-field line format that BatAdd parses, so the
                            // result can be submitted as is; an anchor containing a comma would
                            // fail BatAdd's field count.
                            sb.AppendLine(string.Concat(new string[] { linkUrl, ",", anchorName, ",", herf.Href, ",", herf.Anchor }));

                        }
                    }, delegate
                    {
                        // When every link was filtered out, the same not-reachable message is
                        // shown.
                        if (string.IsNullOrEmpty(sb.ToString()))
                        {
                            MessageExUtil.ShowTips("网站地址不存在或无法访问...");
                        }
                        else
                        {
                            this.txt_anchorText.Text = sb.ToString();
                        }
                        linkUrlAdd.Enabled = true;
                        this.loadingCircle1.StopLoading();
                    }, this).BeginInvoke();

                }
                catch (Exception e)
                {
                    // Covers exceptions raised while checking the fetch result, such as a null
                    // friendLinkInfo or HrefList, restoring the button and spinner.
                    linkUrlAdd.Enabled = true;
                    this.loadingCircle1.StopLoading();
                    LogHelper.Warn("分析网址错误：" + e.ToString());
                    MessageExUtil.ShowTips("分析失败，请重试");
                    return;
                }
            }, this).BeginInvoke();
        }
        #endregion

        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            var groupForm = new LinkMonitorGroup();
            groupForm.ShowDialog();
            // Groups are reloaded only when the modal group dialog reports a change.
            if (groupForm.IsSuccess)
            {
                this.IsSuccess = true;
                LinkMonitorSiteBatAdd_LoadEx();
            }
            groupForm.Dispose();
        }

        #region 快捷操作
        private void txtLinkUrl_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the URL box runs the same path as the smart-add button, and like the
            // button it does nothing while a fetch is running.
            if (e.KeyCode == Keys.Return && linkUrlAdd.Enabled)
            {
                IntelligenceAdd();
            }
        }

        private void linkUrlAdd_Click(object sender, EventArgs e)
        {
            IntelligenceAdd();
        }
        #endregion




    }

}
