/*
 * Sends one link-exchange application from the user's site in SelectedUrl to every site in
 * requestList, using one keyword chosen from that site's keyword list. Callers must set
 * SelectedUrl and requestList before the form loads, because the Load handler reads both. Load
 * starts a keyword fetch through AsyncMethodInvokeHelper and fills the list box with numbered
 * entries; deleting entries edits requestList and rebuilds the list. The submit handler checks the
 * daily limit, posts each application in turn, saves a limit record for each success through
 * LinkSiteApplyLimit.BatchInsertApplyInfo, and then either closes the form or asks the user
 * whether to close it.
 */
using Lorvarix.Data.Model;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.DBModel;
using Lorvarix.Data.Model.User;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Utility.LinkExchange.Api;
using Lorvarix.Utility.LinkExchange;
using CCWin;
using CCWin.SkinControl;
using SkinResource.SkinControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WinCommon;
using WinCommon.FormHelper;

namespace Lorvarix.LinkExchange.Forms.Exchange
{
    public partial class BatchApply : CCSkinMain
    {
        /// <summary>
        /// Shared with the list box: entry N in lbUrlList always refers to element N-1 here,
        /// because Init renumbers from 1 after every change.
        /// </summary>
        private List<LinkApplySiteRequestInfo> _requestList;

        /// <summary>
        /// 选择的网址
        /// </summary>
        public string SelectedUrl = string.Empty;
        /// <summary>
        /// 请求列表
        /// </summary>
        public List<LinkApplySiteRequestInfo> requestList
        {
            get { return _requestList; }
            set { _requestList = value; }
        }
        /// <summary>
        /// Set to true only by ApplyClose and by the "close after partial failure" branch, so it is
        /// true only when the form closed after a submit.
        /// </summary>
        public bool isClose = false;
        /// <summary>
        /// Last keyword response fetched for SelectedUrl; Apply_GetKeyWords writes it, InitKw binds
        /// its KeyWords to cmbSelectKw, and the submit handler reads the chosen keyword back from
        /// it by index.
        /// </summary>
        private Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkMySiteKeyWordsResponseInfo _keyWords = null;

        /// <summary>
        /// Applies the skin to the form and its three buttons after the designer has created the
        /// controls.
        /// </summary>
        public BatchApply()
        {
            InitializeComponent();
            SkinHelper.SetSkin(this);
            SkinHelper.SetButtonSkin(new SkinButton[] { this.btnAllApply, this.btnClose, this.btnCancel });
            this.trycountFormat = this.trycount.Text;
        }

        /// <summary>
        /// The quota text as the designer wrote it, so Init can fill it again after a delete.
        /// </summary>
        private readonly string trycountFormat;

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BatchApply_Load(object sender, EventArgs e)
        {
            // The keyword fetch starts before Init rebuilds the URL combo box and list box.
            this.loadingCircle1.ShowLoading();
            Apply_GetKeyWords();
            Init();
            this.loadingCircle1.StopLoading();
        }

        /// <summary>
        /// 初始化申请网址、申请次数和网站列表
        /// </summary>
        private void Init()
        {
            this.cmbSelectUrl.Items.Clear();
            this.lbUrlList.Items.Clear();
            // A value of -1 means no daily limit. Otherwise the remainder is the maximum minus
            // today's count for SelectedUrl, for example 20 - 5 = 15.
            int maxApply = VIPLimit.MaxBatchExchangeTimesPerDay;
            int cur = maxApply - LinkSiteApplyLimit.GetCurDateApplyTimes(this.SelectedUrl);
            this.cmbSelectUrl.Items.Add(this.SelectedUrl);
            this.cmbSelectUrl.SelectedIndex = 0;
            // The label text holds {0} and {1} placeholders; for -1 both show 不限 instead of a
            // number.
            this.trycount.Text = string.Format(this.trycountFormat, maxApply == -1 ? "不限" : maxApply.ToString(), maxApply == -1 ? "不限" : cur.ToString());
            try
            {
                int i = 0;
                foreach (LinkApplySiteRequestInfo req in this.requestList)
                {
                    i++;
                    // Each entry reads "number-SiteUrl-Details", and btnCancel_Click depends on
                    // the number before the first '-'.
                    this.lbUrlList.Items.Add(string.Concat(new object[] { i, "-", req.SiteUrl, "-", req.Details }));
                }
            }
            catch (Exception ex)
            {
                MessageExUtil.ShowTips(string.Concat("批量申请-加载网站列表", ex.Message));
            }
        }

        /// <summary>
        /// 获取选择网址的关键词
        /// </summary>
        private void Apply_GetKeyWords()
        {
            // With no site selected there is nothing to fetch, so the keyword box is left
            // unchanged.
            if (this.SelectedUrl.Length == 0)
            {
                return;
            }
            MySiteRequestInfo req = new MySiteRequestInfo();
            req.SiteUrl = this.SelectedUrl;
            req.UserID = LoginInfo.CurrentUser.UserID;
            // Unbinding first ensures the previous site's keywords don't remain selectable while
            // the new list loads.
            this.cmbSelectKw.DataSource = null;
            try
            {
                MethodInvoker GetKws = delegate
                {
                    _keyWords = LinkSiteApi.MySiteKeyWords(req);
                };
                // GetKws fetches the keywords and InitKw is handed to the helper as the step that
                // runs after it, together with this form.
                AsyncMethodInvokeHelper asyn = new AsyncMethodInvokeHelper(GetKws, InitKw, this);
                asyn.BeginInvoke();
            }
            catch (Exception ex)
            {
                MessageExUtil.ShowTips(string.Concat("批量申请-获取关键词", ex.Message));
            }
        }

        /// <summary>
        /// 初始化关键词-类容填充控件
        /// </summary>
        private void InitKw()
        {
            // A failed or empty fetch leaves the keyword box unbound.
            if (null == _keyWords)
            {
                this.cmbSelectKw.DataSource = null;
                return;
            }
            else
            {
                this.cmbSelectKw.DataSource = _keyWords.KeyWords;
            }
        }

        /// <summary>
        /// 删除选中项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lbUrlList.SelectedItems.Count == 0)
                {
                    MessageExUtil.ShowTips("请先选择要删除的网站");
                    return;
                }
                // The selected requests are collected first and removed afterwards, because
                // removing inside the loop would shift the indices that later entries are resolved
                // by.
                System.Collections.Generic.List<LinkApplySiteRequestInfo> reqList = new System.Collections.Generic.List<LinkApplySiteRequestInfo>();
                for (int i = 0; i < this.lbUrlList.SelectedItems.Count; i++)
                {
                    string[] t = this.lbUrlList.SelectedItems[i].ToString().Split('-');
                    // For example, entry "3-site-details" resolves to requestList[2].
                    LinkApplySiteRequestInfo req = requestList[int.Parse(t[0]) - 1];
                    reqList.Add(req);
                }
                foreach (LinkApplySiteRequestInfo model in reqList)
                {
                    requestList.Remove(model);
                }
                // Init renumbers the remaining entries from 1, so the number-to-index mapping
                // stays valid for the next delete.
                this.Apply_GetKeyWords();
                Init();
            }
            catch (Exception ex)
            {
                MessageExUtil.ShowTips(string.Concat("批量申请-删除网站", ex.ToString()));
            }
        }

        /// <summary>
        /// 批量申请
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnALLApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.requestList.Count == 0)
                {
                    MessageExUtil.ShowTips("没有需要申请的网站");
                    return;
                }
                int maxApply = VIPLimit.MaxBatchExchangeTimesPerDay;
                int cur = maxApply - LinkSiteApplyLimit.GetCurDateApplyTimes(this.SelectedUrl);
                // Refuses a batch that would go over today's remainder unless the limit is -1; for
                // example, with 10 allowed and 7 used, 4 requests are refused.
                if (this.requestList.Count > cur && (-1) != maxApply)
                {
                    MessageExUtil.ShowTips("申请数量超过今日剩余申请次数");
                    return;
                }
                if (null == _keyWords || this.cmbSelectKw.SelectedIndex < 0)
                {
                    MessageExUtil.ShowTips("关键词尚未加载，请稍后再试");
                    return;
                }
                Button btn = sender as Button;
                // The button is disabled so the same batch can't be submitted again while the
                // posts run.
                btn.Enabled = false;
                bool applysuccess = false;
                int count = 0;
                List<LinkSiteApplyLimitInfo> list = new List<LinkSiteApplyLimitInfo>();
                List<LinkApplyExchangeRequestInfo> reqList = new List<LinkApplyExchangeRequestInfo>();
                foreach (LinkApplySiteRequestInfo req in this.requestList)
                {
                    LinkApplyExchangeRequestInfo apply = new LinkApplyExchangeRequestInfo();
                    // cmbSelectKw is bound to _keyWords.KeyWords, so its selected index picks the
                    // same keyword in that list.
                    apply.ApplyKeyWord = _keyWords.KeyWords[this.cmbSelectKw.SelectedIndex];
                    apply.OtherSiteUrl = req.SiteUrl;
                    apply.OtherUserID = req.UserID;
                    apply.SiteUrl = this.SelectedUrl;
                    apply.UserID = LoginInfo.CurrentUser.UserID;
                    reqList.Add(apply);
                }
                this.loadingCircle1.ShowLoading();
                MethodInvoker mi_postApply = delegate
                {
                    string errMsg = string.Empty;
                    // Posts run one at a time. A failure is skipped without stopping the loop, and
                    // errMsg is reused for every call.
                    foreach (LinkApplyExchangeRequestInfo apply in reqList)
                    {
                        applysuccess = LinkExchangeApi.PostLinkApply(apply, ref errMsg);
                        if (applysuccess)
                        {
                            count++;
                            // Only successful applications produce a limit record, marked as a
                            // normal (not super) application with the current time.
                            LinkSiteApplyLimitInfo limitInfo = new LinkSiteApplyLimitInfo();
                            limitInfo.UserID = apply.UserID;
                            limitInfo.SiteUrl = this.SelectedUrl;
                            limitInfo.OtherSiteUrl = apply.OtherSiteUrl;
                            limitInfo.ApplyTime = DateTime.Now;
                            limitInfo.SuperApply = false;
                            list.Add(limitInfo);
                        }
                        else
                        {
                            continue;
                        }
                    }
                };
                MethodInvoker mi_applyFinished = delegate
                {
                    MethodInvoker mi_saveLimit = delegate
                    {
                        // All success records are saved in one batch after every post has
                        // finished.
                        LinkSiteApplyLimit.BatchInsertApplyInfo(list);
                    };
                    MethodInvoker mi_showResult = delegate
                    {
                        // Full success shows a toast and passes ApplyClose to it; any failure
                        // makes count smaller than the list size and asks whether to close.
                        if (count == this.requestList.Count)
                        {
                            ToastNotificationManager.Show(this, "批量申请成功", 1, new MethodInvoker(this.ApplyClose));
                        }
                        else if (MessageExUtil.ShowOkCancelTips("部分网站申请未成功，是否关闭窗口？") == DialogResult.OK)
                        {
                            this.isClose = true;
                            this.Close();
                        }
                        else
                        {
                            this.requestList.RemoveAll(r => list.Exists(l => l.OtherSiteUrl == r.SiteUrl));
                            Init();
                            btn.Enabled = true;
                        }
                    };
                    AsyncMethodInvokeHelper asynSave = new AsyncMethodInvokeHelper(mi_saveLimit, mi_showResult, this);
                    asynSave.BeginInvoke();
                    this.loadingCircle1.StopLoading();
                };
                AsyncMethodInvokeHelper asyn = new AsyncMethodInvokeHelper(mi_postApply, mi_applyFinished, this);
                asyn.BeginInvoke();
            }
            catch (Exception ex)
            {
                MessageExUtil.ShowTips(string.Concat("批量申请-提交申请", ex.ToString()));
            }
        }

        /// <summary>
        /// 申请完成后关闭窗口
        /// </summary>
        private void ApplyClose()
        {
            // DialogResult.OK tells the caller the whole batch succeeded; isClose is set before
            // Close.
            this.DialogResult = DialogResult.OK;
            this.isClose = true;
            this.Close();
        }
    }
}
