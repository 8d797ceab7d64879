/*
 * A dialog that adds or edits one monitored link record: a group, my site with my keyword URL, and
 * the other site with its keyword URL. Before showing it for editing, the caller sets IsUpdate and
 * siteInfo; Load then fills the fields and loads groups through AsyncMethodInvokeHelper. Saving
 * checks the input and finds the group by name, creating and storing a new group if none matches.
 * It then turns both domains into host or host-plus-path form and inserts or updates the record.
 * groupList is shared by loading, saving and group creation, and IsSuccess tells the caller that
 * something was written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkExchange;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange;
using WinCommon.FormHelper;
using WinCommon.Util;
using WinCommon;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 新增监视外链
    /// </summary>
    public class LinkMonitorSiteAdd : CCSkinMain
    {
        #region 属性

        /// <summary>
        /// 是否为更新
        /// </summary>
        public bool IsUpdate = false;

        /// <summary>
        /// 是否更新成功
        /// </summary>
        public bool IsSuccess = false;

        /// <summary>
        /// 监视外链信息
        /// </summary>
        public LinkMonitorSiteInfo siteInfo = null;

        /// <summary>
        /// 外链ID
        /// </summary>
        public int id = 0;

        /// <summary>
        /// 分组列表
        /// </summary>
        private List<LinkMonitorGroupInfo> groupList = new List<LinkMonitorGroupInfo>();
        #endregion

        #region 组件初始化

        /// <summary>
        /// 组件初始化
        /// </summary>
        public LinkMonitorSiteAdd()
        {
            InitializeComponent();

            SkinHelper.SetSkin(this);

            // The skin helpers use controls that InitializeComponent creates, so they must run
            // after it.
            SkinHelper.SetButtonSkin(new SkinButton[] { btnSave, btnAddGroup, btnAdd });
        }
        #endregion

        #region 事件 - 加载

        /// <summary>
        /// 窗口的 Load 事件
        /// </summary>
        private void FrmAdd_Load(object sender, EventArgs e)
        {
            // Groups load before the edit check, but the saved group is selected in
            // BindGroupInfo's completion delegate, once the list has arrived, not here.
            BindGroupInfo();

            // Edit mode needs both IsUpdate and siteInfo. Hiding the continue-add and new-group
            // buttons leaves Save as the only action.
            if (IsUpdate && siteInfo != null)
            {
                btnAdd.Visible = false;
                this.Text = "修改";
                btnSave.Text = "修改";
                // Saving copies id into mSite.ID, so UpdateMonitorSite targets this record; in add
                // mode it stays 0.
                this.id = siteInfo.ID;
                btnAddGroup.Visible = false;
                txtHostSiteDomain.Text = siteInfo.MySite;
                txtMyKeywordUrl.Text = siteInfo.MyKeyword;
                txtOtherDomain.Text = siteInfo.OtherSite;
                txtOtherKeywordUrl.Text = siteInfo.OtherKeyword;
            }
        }

        /// <summary>
        /// 绑定分组信息
        /// </summary>
        private void BindGroupInfo()
        {
            // errMsg is captured by both delegates: the work delegate fills it and the completion
            // delegate reads it.
            string errMsg = "";

            AsyncMethodInvokeHelper bgWorker = new AsyncMethodInvokeHelper(() =>
            {
                try
                {
                    LinkMonitorGroupDAL dal = new LinkMonitorGroupDAL();

                    // The whole list is replaced. If GetAllList throws, groupList keeps its
                    // earlier contents.
                    groupList = dal.GetAllList();
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                }
            }, () =>
            {
                // After an error is shown, binding still goes on with whatever groupList holds.
                if (errMsg.Length > 0)
                {
                    MessageExUtil.ShowError(errMsg);
                }

                if (groupList == null)
                {
                    return;
                }

                // WinForms will not let Items be changed while DataSource is set, so the
                // DataSource is cleared first.
                if (cbGroup.Items.Count > 0)
                {
                    cbGroup.DataSource = null;
                    cbGroup.Items.Clear();
                }

                BindControlHelper.BindComboxBox(cbGroup, groupList, "GroupCode", "GroupName");

                if (IsUpdate && siteInfo != null)
                {
                    // SelectedValue is matched against GroupCode, the value member bound just
                    // above.
                    cbGroup.SelectedValue = siteInfo.GroupCode;
                }
            }, this);

            bgWorker.BeginInvoke();
        }

        #endregion

        #region 事件 - 添加/保存

        /// <summary>
        /// 保存按钮单击事件
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // true means close the form after a successful add.
            btnAdd_Click(true);
        }

        /// <summary>
        /// 继续添加按钮单击事件
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // false keeps the form open and clears the inputs so another link can be entered.
            btnAdd_Click(false);
        }

        /// <summary>
        /// 添加按钮单击事件
        /// </summary>
        /// <param name="isCloseForm">是否关闭窗体</param>
        private void btnAdd_Click(bool isCloseForm)
        {
            string groupCode = string.Empty;
            string hostSiteDomain = txtHostSiteDomain.Text.Trim();
            string myKeywordUrl = txtMyKeywordUrl.Text.Trim();
            string otherDomain = txtOtherDomain.Text.Trim();
            string otherKeywordUrl = txtOtherKeywordUrl.Text.Trim();
            string groupName = string.Empty;

            // Checks run in this order, and the first failure shows a tip and stops the save
            // before anything is written.
            if (!DomainHelper.IsWebUrl(hostSiteDomain))
            {
                MessageExUtil.ShowTips("请输入正确的主站域名！");
                return;
            }

            if (!DomainHelper.IsWebUrl(otherDomain))
            {
                MessageExUtil.ShowTips("请输入正确的对方域名！");
                return;
            }

            if (string.IsNullOrEmpty(myKeywordUrl))
            {
                MessageExUtil.ShowTips("请输入我的关键词URL！");
                return;
            }

            if (string.IsNullOrEmpty(otherKeywordUrl))
            {
                MessageExUtil.ShowTips("请输入对方关键词URL！");
                return;
            }

            // Text holds typed input as well as a selected entry, so a name that is not in the
            // list leads to a new group below.
            groupName = cbGroup.Text.Trim();

            // 查找已有分组
            if (cbGroup.Items.Count > 0 && groupList.Count > 0)
            {
                // Names are matched exactly. If two groups share a name, Find returns the first
                // one.
                LinkMonitorGroupInfo groupInfo = groupList.Find(x => x.GroupName == groupName);

                if (groupInfo != null)
                {
                    groupCode = groupInfo.GroupCode;
                }
            }

            if (string.IsNullOrEmpty(groupName))
            {
                MessageExUtil.ShowTips("请选择或输入分组！");
                cbGroup.Focus();
                return;
            }

            // 新增监视外链分组
            if (string.IsNullOrEmpty(groupCode))
            {
                try
                {
                    // The new group's code is a fresh GUID string, so it cannot collide with an
                    // existing code.
                    groupCode = Guid.NewGuid().ToString();

                    LinkMonitorGroupInfo groupInfo = new LinkMonitorGroupInfo()
                    {
                        GroupCode = groupCode,
                        GroupName = groupName,
                        GroupDescription = ""
                    };

                    // The new group is added to the cached list before the write, and is taken
                    // out again if the batch update does not succeed.
                    groupList.Add(groupInfo);

                    LinkMonitorGroupDAL groupDal = new LinkMonitorGroupDAL();

                    // BatUpdate gets the whole cached list, including the group added just above.
                    if (!groupDal.BatUpdate(groupList))
                    {
                        groupList.Remove(groupInfo);
                        LogHelper.Info("新增分组失败");
                        MessageExUtil.ShowError("新增分组失败");
                        return;
                    }

                    // This is set once the group is stored, so the caller sees a change even if
                    // the site save later fails.
                    IsSuccess = true;
                }
                catch (Exception ex)
                {
                    // Removing by code undoes the Add if the exception came after it; if it came
                    // before, nothing is removed.
                    groupList.RemoveAll(x => x.GroupCode == groupCode);
                    LogHelper.Error("新增分组异常：" + ex);
                    MessageExUtil.ShowError("新增分组异常：" + ex.Message);
                    return;
                }
            }

            string urlPath = string.Empty;
            LinkMonitorSiteInfo mSite = new LinkMonitorSiteInfo();
            mSite.GroupCode = groupCode;

            // If GetUrlPath yields "/", only the host is kept. A path such as "/blog" on host
            // a.com gives MySite "a.com/blog".
            urlPath = DomainHelper.GetUrlPath(hostSiteDomain);
            if (urlPath.Equals("/"))
            {
                mSite.MySite = DomainHelper.GetUrlHost(hostSiteDomain);
            }
            else
            {
                mSite.MySite = DomainHelper.GetUrlHost(hostSiteDomain) + urlPath;
            }
            mSite.MyKeyword = myKeywordUrl;

            urlPath = DomainHelper.GetUrlPath(otherDomain);
            if (urlPath.Equals("/"))
            {
                mSite.OtherSite = DomainHelper.GetUrlHost(otherDomain);
            }
            else
            {
                mSite.OtherSite = DomainHelper.GetUrlHost(otherDomain) + urlPath;
            }
            mSite.OtherKeyword = otherKeywordUrl;
            mSite.ID = id;

            // Existing links for this MySite and the current user are fetched so duplicates can be
            // found.
            List<LinkMonitorSiteInfo> siteList = LinkMonitorSite.GetMonitorSiteList(mSite.MySite, LoginInfo.CurrentUser.UserID);

            if (!IsUpdate && siteList != null)
            {
                // A duplicate means all four fields are equal. In add mode the user can still
                // choose to add it again.
                if (siteList.FindAll(x => x.MySite == mSite.MySite && x.MyKeyword == mSite.MyKeyword && x.OtherSite == mSite.OtherSite && x.OtherKeyword == mSite.OtherKeyword).Count > 0)
                {
                    DialogResult dialogResult = MessageExUtil.ShowOkCancelTips("该外链监控已存在，是否继续添加？");

                    if (dialogResult == DialogResult.Cancel)
                    {
                        return;
                    }
                }
            }

            // Set by the work delegate and read by the completion delegate, which relies on the
            // work having finished.
            bool result = false;

            AsyncMethodInvokeHelper bgWorker = new AsyncMethodInvokeHelper(() =>
            {
                if (IsUpdate)
                {
                    result = LinkMonitorSite.UpdateMonitorSite(mSite);
                }
                else
                {
                    List<LinkMonitorSiteInfo> siteInfoList = new List<LinkMonitorSiteInfo>();
                    siteInfoList.Add(mSite);

                    // A single record is inserted by wrapping it in a one-item list.
                    result = LinkMonitorSite.BatchInsertMonitorSite(siteInfoList);
                }
            }, () =>
            {
                // 判断是否添加成功
                if (!result)
                {
                    // A failed write returns without a message, leaving the form and its input as
                    // they were.
                    return;
                }

                IsSuccess = true;

                if (IsUpdate)
                {
                    // In edit mode the form stays open after the success message.
                    MessageExUtil.ShowTips("修改成功！");
                }
                else if (isCloseForm)
                {
                    this.Close();
                }
                else
                {
                    // Only the four text boxes are cleared; the group selection is kept for the
                    // next entry.
                    txtMyKeywordUrl.Text = "";
                    txtHostSiteDomain.Text = "";
                    txtOtherDomain.Text = "";
                    txtOtherKeywordUrl.Text = "";
                }
            }, this);

            bgWorker.BeginInvoke();
        }
        #endregion

        #region 事件 - 新建分组
        /// <summary>
        /// 添加分组
        /// </summary>
        private void btnAddGroup_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so IsSuccess is read after it closes. Groups are then reloaded
            // so the new one can be picked.
            LinkMonitorGroup frmGroup = new LinkMonitorGroup();
            frmGroup.ShowDialog();

            if (frmGroup.IsSuccess)
            {
                IsSuccess = true;
                BindGroupInfo();
            }
        }
        #endregion

        #region 事件 - 释放

        /// <summary>
        /// 释放窗体
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnSave = new CCWin.SkinControl.SkinButton();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.cbGroup = new System.Windows.Forms.ComboBox();
            this.btnAddGroup = new CCWin.SkinControl.SkinButton();
            this.lblGroup = new System.Windows.Forms.Label();
            this.txtOtherKeywordUrl = new System.Windows.Forms.TextBox();
            this.lblOtherKeywordUrl = new System.Windows.Forms.Label();
            this.txtOtherDomain = new System.Windows.Forms.TextBox();
            this.lblOtherDomain = new System.Windows.Forms.Label();
            this.txtMyKeywordUrl = new System.Windows.Forms.TextBox();
            this.lblMyKeywordUrl = new System.Windows.Forms.Label();
            this.txtHostSiteDomain = new System.Windows.Forms.TextBox();
            this.lblHostSiteDomain = new System.Windows.Forms.Label();
            this.btnAdd = new CCWin.SkinControl.SkinButton();
            this.pnlMain.SuspendLayout();
            this.gbInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.pnlMain.Controls.Add(this.btnAdd);
            this.pnlMain.Controls.Add(this.btnSave);
            this.pnlMain.Controls.Add(this.gbInfo);
            this.pnlMain.Location = new System.Drawing.Point(1, 28);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(10, 15, 10, 10);
            this.pnlMain.Size = new System.Drawing.Size(378, 330);
            this.pnlMain.TabIndex = 26;
            // 
            // btnSave
            // 
            this.btnSave.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnSave.DownBack = null;
            this.btnSave.Location = new System.Drawing.Point(281, 267);
            this.btnSave.MouseBack = null;
            this.btnSave.Name = "btnSave";
            this.btnSave.NormlBack = null;
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 26;
            this.btnSave.Text = "添加";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.cbGroup);
            this.gbInfo.Controls.Add(this.btnAddGroup);
            this.gbInfo.Controls.Add(this.lblGroup);
            this.gbInfo.Controls.Add(this.txtOtherKeywordUrl);
            this.gbInfo.Controls.Add(this.lblOtherKeywordUrl);
            this.gbInfo.Controls.Add(this.txtOtherDomain);
            this.gbInfo.Controls.Add(this.lblOtherDomain);
            this.gbInfo.Controls.Add(this.txtMyKeywordUrl);
            this.gbInfo.Controls.Add(this.lblMyKeywordUrl);
            this.gbInfo.Controls.Add(this.txtHostSiteDomain);
            this.gbInfo.Controls.Add(this.lblHostSiteDomain);
            this.gbInfo.Location = new System.Drawing.Point(10, 10);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(355, 251);
            this.gbInfo.TabIndex = 0;
            this.gbInfo.TabStop = false;
            // 
            // cbGroup
            // 
            this.cbGroup.ItemHeight = 17;
            this.cbGroup.Location = new System.Drawing.Point(96, 29);
            this.cbGroup.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Size = new System.Drawing.Size(148, 25);
            this.cbGroup.TabIndex = 29;
            // 
            // btnAddGroup
            // 
            this.btnAddGroup.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAddGroup.DownBack = null;
            this.btnAddGroup.Location = new System.Drawing.Point(250, 30);
            this.btnAddGroup.MouseBack = null;
            this.btnAddGroup.Name = "btnAddGroup";
            this.btnAddGroup.NormlBack = null;
            this.btnAddGroup.Size = new System.Drawing.Size(75, 23);
            this.btnAddGroup.TabIndex = 28;
            this.btnAddGroup.Text = "新建分组";
            this.btnAddGroup.UseVisualStyleBackColor = true;
            this.btnAddGroup.Click += new System.EventHandler(this.btnAddGroup_Click);
            // 
            // lblGroup
            // 
            this.lblGroup.Location = new System.Drawing.Point(23, 31);
            this.lblGroup.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(68, 23);
            this.lblGroup.TabIndex = 26;
            this.lblGroup.Text = "分组：";
            this.lblGroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOtherKeywordUrl
            // 
            this.txtOtherKeywordUrl.Location = new System.Drawing.Point(96, 199);
            this.txtOtherKeywordUrl.Name = "txtOtherKeywordUrl";
            this.txtOtherKeywordUrl.Size = new System.Drawing.Size(237, 23);
            this.txtOtherKeywordUrl.TabIndex = 25;
            // 
            // lblOtherKeywordUrl
            // 
            this.lblOtherKeywordUrl.Location = new System.Drawing.Point(1, 200);
            this.lblOtherKeywordUrl.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.lblOtherKeywordUrl.Name = "lblOtherKeywordUrl";
            this.lblOtherKeywordUrl.Size = new System.Drawing.Size(90, 23);
            this.lblOtherKeywordUrl.TabIndex = 24;
            this.lblOtherKeywordUrl.Text = "对方关键词URL：";
            this.lblOtherKeywordUrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOtherDomain
            // 
            this.txtOtherDomain.Location = new System.Drawing.Point(96, 157);
            this.txtOtherDomain.Name = "txtOtherDomain";
            this.txtOtherDomain.Size = new System.Drawing.Size(237, 23);
            this.txtOtherDomain.TabIndex = 23;
            // 
            // lblOtherDomain
            // 
            this.lblOtherDomain.Location = new System.Drawing.Point(23, 157);
            this.lblOtherDomain.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.lblOtherDomain.Name = "lblOtherDomain";
            this.lblOtherDomain.Size = new System.Drawing.Size(68, 23);
            this.lblOtherDomain.TabIndex = 22;
            this.lblOtherDomain.Text = "对方域名：";
            this.lblOtherDomain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMyKeywordUrl
            // 
            this.txtMyKeywordUrl.Location = new System.Drawing.Point(96, 115);
            this.txtMyKeywordUrl.Name = "txtMyKeywordUrl";
            this.txtMyKeywordUrl.Size = new System.Drawing.Size(237, 23);
            this.txtMyKeywordUrl.TabIndex = 21;
            // 
            // lblMyKeywordUrl
            // 
            this.lblMyKeywordUrl.Location = new System.Drawing.Point(1, 114);
            this.lblMyKeywordUrl.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.lblMyKeywordUrl.Name = "lblMyKeywordUrl";
            this.lblMyKeywordUrl.Size = new System.Drawing.Size(90, 23);
            this.lblMyKeywordUrl.TabIndex = 20;
            this.lblMyKeywordUrl.Text = "我的关键词URL：";
            this.lblMyKeywordUrl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtHostSiteDomain
            // 
            this.txtHostSiteDomain.Location = new System.Drawing.Point(96, 73);
            this.txtHostSiteDomain.Name = "txtHostSiteDomain";
            this.txtHostSiteDomain.Size = new System.Drawing.Size(237, 23);
            this.txtHostSiteDomain.TabIndex = 19;
            // 
            // lblHostSiteDomain
            // 
            this.lblHostSiteDomain.Location = new System.Drawing.Point(23, 71);
            this.lblHostSiteDomain.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.lblHostSiteDomain.Name = "lblHostSiteDomain";
            this.lblHostSiteDomain.Size = new System.Drawing.Size(68, 23);
            this.lblHostSiteDomain.TabIndex = 18;
            this.lblHostSiteDomain.Text = "主站域名：";
            this.lblHostSiteDomain.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnAdd
            // 
            this.btnAdd.ControlState = CCWin.SkinClass.ControlState.Normal;
            this.btnAdd.DownBack = null;
            this.btnAdd.Location = new System.Drawing.Point(200, 267);
            this.btnAdd.MouseBack = null;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.NormlBack = null;
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 27;
            this.btnAdd.Text = "继续添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // LinkMonitorSiteAdd
            // 
            this.ClientSize = new System.Drawing.Size(380, 359);
            this.Controls.Add(this.pnlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "LinkMonitorSiteAdd";
            this.Text = "添加";
            this.Load += new System.EventHandler(this.FrmAdd_Load);
            this.pnlMain.ResumeLayout(false);
            this.gbInfo.ResumeLayout(false);
            this.gbInfo.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.GroupBox gbInfo;
        private CCWin.SkinControl.SkinButton btnSave;
        private System.Windows.Forms.TextBox txtMyKeywordUrl;
        private System.Windows.Forms.Label lblMyKeywordUrl;
        private System.Windows.Forms.TextBox txtHostSiteDomain;
        private System.Windows.Forms.Label lblHostSiteDomain;
        private System.Windows.Forms.TextBox txtOtherKeywordUrl;
        private System.Windows.Forms.Label lblOtherKeywordUrl;
        private System.Windows.Forms.TextBox txtOtherDomain;
        private System.Windows.Forms.Label lblOtherDomain;
        private System.Windows.Forms.Label lblGroup;
        private CCWin.SkinControl.SkinButton btnAddGroup;
        private System.Windows.Forms.ComboBox cbGroup;
        private CCWin.SkinControl.SkinButton btnAdd;
        #endregion
    }
}
