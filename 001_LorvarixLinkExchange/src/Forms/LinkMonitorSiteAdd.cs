/*
 * Edits or adds one monitored partner-site record. Group lists load on a background worker and are
 * bound to the combo box on the UI thread. Edit mode is on only when the caller sets IsUpdate and
 * siteInfo before the form loads. SaveSite validates both addresses and resolves the group by its
 * displayed name. If that name has no group yet, it creates one and saves the whole group list. It
 * then stores each address as host plus path, warns about exact duplicates when inserting, and
 * inserts or updates in the background.
 */
using System;
using System.Collections.Generic;
using CCWin;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.DAL.LinkExchange;
using Lorvarix.Data.Model.LinkExchange;
using WinCommon.Util;
using Lorvarix.Data.Model;
using WinCommon.FormHelper;
using WinCommon;



namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 监控站点
    /// </summary>
    public partial class LinkMonitorSiteAdd : CCSkinMain
    {
        public LinkMonitorSiteAdd()
        {
            InitializeComponent();

            SkinHelper.SetSkin(this);

            SkinHelper.SetButtonSkin(button_Save, button_Add, button_AddNext);
        }


        /// <summary>
        /// Edit mode needs both this and siteInfo. With only one set, the form behaves as an add
        /// dialog.
        /// </summary>
        public bool IsUpdate;

        /// <summary>
        /// Shared by binding and saving. SetDataBind replaces it with the stored list, and SaveSite
        /// appends a newly created group to it before saving the list.
        /// </summary>
        List<LinkMonitorGroupInfo> infoList = new List<LinkMonitorGroupInfo>();

        /// <summary>
        /// Set when a group is created or a site is saved, so the caller can tell after closing
        /// that data changed even if the last save failed.
        /// </summary>
        public bool IsSuccess;

        public LinkMonitorSiteInfo siteInfo;

        /// <summary>
        /// Copied from siteInfo in edit mode and left at 0 when adding. It becomes the record ID
        /// sent to the update.
        /// </summary>
        public int id;

        /// <summary>
        /// The worker only fetches the groups. The completion delegate runs against this form and
        /// does the binding. If the fetch throws, the error is shown and the previous infoList is
        /// bound again.
        /// </summary>
        private void SetDataBind()
        {
            string errMsg = "";

            AsyncMethodInvokeHelper amiHelper = new AsyncMethodInvokeHelper(delegate()
            {
                try
                {
                    LinkMonitorGroupDAL groupdal = new LinkMonitorGroupDAL();

                    infoList = groupdal.GetAllList();
                }
                catch (Exception ex)
                {
                    errMsg = ex.Message;
                }

            }, delegate()
            {
                if (errMsg.Length > 0)
                {
                    MessageExUtil.ShowError(errMsg);
                }

                if (infoList == null)
                {
                    return;
                }

                // DataSource is cleared first, because Items cannot be changed while a data source
                // is attached.
                if (comboBox_G.Items.Count > 0)
                {
                    comboBox_G.DataSource = null;
                    comboBox_G.Items.Clear();
                }

                BindControlHelper.BindComboxBox(comboBox_G, infoList, "GroupCode", "GroupName");

                // The group is selected here, after binding, because Load fills only the text
                // boxes and the combo box is empty until this completes.
                if (IsUpdate && siteInfo != null)
                {
                    comboBox_G.SelectedValue = siteInfo.GroupCode;
                }

            }, this);

            amiHelper.BeginInvoke();
        }

        private void LinkMonitorSiteAdd_Load(object sender, EventArgs e)
        {
            SetDataBind();

            // Editing hides both continuous add and group creation, so an edit changes exactly one
            // existing record.
            if (IsUpdate && siteInfo != null)
            {
                button_AddNext.Visible = false;

                this.Text = "修改监控站点";
                button_Save.Text = "修改监控站点";

                id = siteInfo.ID;

                button_Add.Visible = false;

                textBox_MySite.Text = siteInfo.MySite;
                textBox_MyKeyword.Text = siteInfo.MyKeyword;
                textBox_Url.Text = siteInfo.OtherSite;
                textBox_Word.Text = siteInfo.OtherKeyword;
            }
        }

        private void button_Add_Click(object sender, EventArgs e)
        {
            LinkMonitorGroup form = new LinkMonitorGroup();

            form.ShowDialog();

            // A newly created group is reloaded into the combo box. IsSuccess is raised because a
            // group was saved even if no site is added.
            if (form.IsSuccess)
            {
                IsSuccess = true;

                SetDataBind();
            }
            form.Dispose();
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            SaveSite(true);
        }

        private void button_AddNext_Click(object sender, EventArgs e)
        {
            SaveSite(false);
        }

        /// <summary>
        /// With isCloseForm true, a successful insert closes the form. With false, the fields are
        /// cleared for the next entry. In edit mode the form always stays open and shows a message.
        /// </summary>
        private void SaveSite(bool isCloseForm)
        {
            string MyUrl = this.textBox_MySite.Text.Trim();
            string MyKeyword = this.textBox_MyKeyword.Text.Trim();
            string Url = this.textBox_Url.Text.Trim();
            string KeyWord = this.textBox_Word.Text.Trim();

            if (!DomainHelper.IsWebUrl(MyUrl))
            {
                MessageExUtil.ShowTips("我的站点域名或URL地址无效，请重新输入！");
                return;
            }

            if (!DomainHelper.IsWebUrl(Url))
            {
                MessageExUtil.ShowTips("对方站点域名或URL地址无效，请重新输入！");
                return;
            }

            string GroupCode = "";
            string GroupName = this.comboBox_G.Text.Trim();

            // The group is matched by its visible name, so text typed into the combo box that
            // matches no group leaves GroupCode empty.
            if (comboBox_G.Items.Count > 0 && infoList.Count > 0)
            {
                LinkMonitorGroupInfo groupInfo = infoList.Find(delegate(LinkMonitorGroupInfo item)
                {
                    return item.GroupName == GroupName;
                });

                if (groupInfo != null)
                {
                    GroupCode = groupInfo.GroupCode;
                }
            }

            // This is checked after the lookup, so an empty name stops here rather than creating a
            // nameless group.
            if (string.IsNullOrEmpty(GroupName))
            {
                MessageExUtil.ShowTips("还没有分组，请先添加分组...");
                comboBox_G.Focus();
                return;
            }

            // A new group gets a GUID code and is saved together with all existing groups. On
            // failure the error is logged and shown, and the save ends.
            if (string.IsNullOrEmpty(GroupCode))
            {
                LinkMonitorGroupInfo groupInfo = new LinkMonitorGroupInfo();

                try
                {
                    GroupCode = Guid.NewGuid().ToString();

                    groupInfo.GroupCode = GroupCode;
                    groupInfo.GroupName = GroupName;
                    groupInfo.GroupDescription = "";

                    infoList.Add(groupInfo);

                    if (!new LinkMonitorGroupDAL().BatUpdate(infoList))
                    {
                        infoList.Remove(groupInfo);
                        LogHelper.Info("新建分组失败");
                        MessageExUtil.ShowError("新建分组失败");
                        return;
                    }

                    IsSuccess = true;
                }
                catch (Exception ex)
                {
                    infoList.Remove(groupInfo);
                    LogHelper.Error("新建分组出错：" + ex);
                    MessageExUtil.ShowError("新建分组出错：" + ex.Message);
                    return;
                }
            }

            LinkMonitorSiteInfo info = new LinkMonitorSiteInfo();

            info.GroupCode = GroupCode;

            // When the path is "/", only the host is stored, so a root address is saved as its
            // host alone. Otherwise the host followed by the path is stored.
            string path = DomainHelper.GetUrlPath(MyUrl);

            if (path.Equals("/"))
            {
                info.MySite = DomainHelper.GetUrlHost(MyUrl);
            }
            else
            {
                info.MySite = DomainHelper.GetUrlHost(MyUrl) + path;
            }

            info.MyKeyword = MyKeyword;

            path = DomainHelper.GetUrlPath(Url);

            if (path.Equals("/"))
            {
                info.OtherSite = DomainHelper.GetUrlHost(Url);
            }
            else
            {
                info.OtherSite = DomainHelper.GetUrlHost(Url) + path;
            }

            info.OtherKeyword = KeyWord;
            info.ID = id;

            // Existing records for this site and the current user are fetched for the duplicate
            // check. A match must equal all four fields exactly, and the user may still choose to
            // continue.
            List<LinkMonitorSiteInfo> infos = Lorvarix.Utility.LinkExchange.LinkMonitorSite.GetMonitorSiteList(info.MySite, LoginInfo.CurrentUser.UserID);

            if (IsUpdate == false && infos != null)
            {
                List<LinkMonitorSiteInfo> sameList = infos.FindAll(delegate(LinkMonitorSiteInfo item)
                {
                    return item.MySite == info.MySite
                        && item.MyKeyword == info.MyKeyword
                        && item.OtherSite == info.OtherSite
                        && item.OtherKeyword == info.OtherKeyword;
                });

                if (sameList.Count > 0 && MessageExUtil.ShowOkCancelTips("该监控记录已存在，是否继续添加？") == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Written by the worker and read in the completion delegate, which runs after it.
            bool result = false;

            AsyncMethodInvokeHelper amiHelper = new AsyncMethodInvokeHelper(delegate()
            {
                if (IsUpdate == false)
                {
                    // The insert API takes a list, so the single record is wrapped in one.
                    List<LinkMonitorSiteInfo> siteList = new List<LinkMonitorSiteInfo>();

                    siteList.Add(info);

                    result = Lorvarix.Utility.LinkExchange.LinkMonitorSite.BatchInsertMonitorSite(siteList);
                }
                else
                {
                    result = Lorvarix.Utility.LinkExchange.LinkMonitorSite.UpdateMonitorSite(info);
                }

            }, delegate()
            {
                // A failed save shows nothing and leaves the form and its fields as they are.
                if (!result)
                {
                    return;
                }

                IsSuccess = true;

                if (IsUpdate)
                {
                    MessageExUtil.ShowTips("记录已更新成功！");
                }
                else if (isCloseForm)
                {
                    this.Close();
                }
                else
                {
                    // The group selection is kept, so several sites can be added to the same group
                    // in a row.
                    textBox_Word.Text = textBox_Url.Text = textBox_MyKeyword.Text = textBox_MySite.Text = "";
                }

            }, this);

            amiHelper.BeginInvoke();
        }
    }
}
