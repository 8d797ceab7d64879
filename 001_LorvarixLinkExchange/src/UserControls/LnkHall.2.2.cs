/*
 * Builds the query request for the link-exchange listing from the filter controls on this user
 * control. It checks the numeric inputs, and on the first bad value it shows a message box and
 * returns false. The paging control supplies the page size and, when asked, the start offset.
 * Other members can raise the tab-change event through a single helper and can enable or disable
 * three search controls together.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using WinCommon;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 链接广场
    /// </summary>
    public partial class LnkHall : UserControl, IMainFunction
    {
        /// <summary>
        /// 触发事件
        /// </summary>
        /// <param name="e"></param>
        private void FireEvent(ChangeMainFormTabEventArgs e)
        {
            // The null-conditional call does nothing when no handler is attached. Otherwise it
            // passes this control as the sender.
            this.dXtnCnwv5T?.Invoke(this, e);
        }

        /// <summary>
        /// 创建请求参数
        /// </summary>
        /// <param name="e"></param>
        /// <param name="isRedirect">是否按当前页设置起始位置</param>
        /// <returns></returns>
        private bool CreateParam(out LinkExchangeCenterRequestInfo e, bool isRedirect = false)
        {
            // Each call starts a fresh request, so no filter value carries over from an earlier
            // query.
            e = new LinkExchangeCenterRequestInfo
            {
                PlatForm = (int?)Lorvarix.LinkExchange.Common.AllEnum.Platform.LinkExchange
            };
            // 指定页码
            if (isRedirect)
            {
                // Index is a zero-based record offset: page 3 with page size 20 gives (3 - 1) * 20
                // = 40. When isRedirect is false, Index keeps its default value.
                e.Index = (this.UnVnjb3cbU.CurrentPage - 1) * this.UnVnjb3cbU.PageSize;
            }
            // 分页
            e.PageSize = this.UnVnjb3cbU.PageSize;
            // 查询自己
            e.QueryMyself = false;
            // 企业站类型
            if (this.oOFnMyOVvZ.CheckedItems.Count > 0)
            {
                var selectedSiteType = new List<int>();
                // Every checked item is cast to ComboBoxData<int>, so an item of any other type
                // throws InvalidCastException.
                this.oOFnMyOVvZ.CheckedItems.ForEach(item => selectedSiteType.Add(((ComboBoxData<int>)item).Value));
                e.SiteType = Extension.Join(selectedSiteType, ",");
                // Checked values 2 and 5 give "2,5". Only a joined result of exactly "0" is
                // cleared, so a list such as "0,3" is sent unchanged.
                if (e.SiteType == "0")
                {
                    e.SiteType = string.Empty;
                }
            }
            // 估计企业站
            if (this.oIZn9d2pPP != null
                && this.oIZn9d2pPP.Count != 0
                && this.GWjnSO8rDK.SelectedIndex >= 0
                && this.GWjnSO8rDK.SelectedIndex < this.oIZn9d2pPP.Count)
            {
                // The bounds checks cover SelectedIndex -1 (no selection) and an index that falls
                // past a shorter list. Both cases send 0.
                e.SiteUrlId = this.oIZn9d2pPP[this.GWjnSO8rDK.SelectedIndex].Id;
            }
            else
            {
                e.SiteUrlId = 0;
            }
            // 排名权重
            if (this.uVtnP284ku.Length != 0
                && this.JVYnir8vtb.SelectedIndex >= 0
                && this.JVYnir8vtb.SelectedIndex < this.uVtnP284ku.Length)
            {
                // Each case parses the shared text box into one rank field and zeroes the other
                // two. A blank box leaves all three ranks untouched, and so does any RecordEnum
                // value not listed.
                switch (this.uVtnP284ku[this.JVYnir8vtb.SelectedIndex].Value)
                {
                    case RecordEnum.Baidu:
                        if (this.pnunI0G0jF.TextLength > 0)
                        {
                            // Text that is not a valid integer shows a message and returns false.
                            if (!int.TryParse(this.pnunI0G0jF.Text, out var baiduRank))
                            {
                                MessageBoxEx.Show(this, "您输入的参数不是合法的数字", "提示", MessageBoxButtons.OK);
                                // Returning false leaves e partly filled, so callers must ignore
                                // it when the result is false.
                                return false;
                            }
                            e.BaiduRank = baiduRank;
                            e.PageRank = 0;
                            e.Rank = 0;
                        }
                        break;
                    case RecordEnum.So360:
                        if (this.pnunI0G0jF.TextLength > 0)
                        {
                            if (!int.TryParse(this.pnunI0G0jF.Text, out var so360Rank))
                            {
                                MessageBoxEx.Show(this, "您输入的参数不是合法的数字", "提示", MessageBoxButtons.OK);
                                return false;
                            }
                            e.Rank = so360Rank;
                            e.PageRank = 0;
                            e.BaiduRank = 0;
                        }
                        break;
                    case RecordEnum.Google:
                        if (this.pnunI0G0jF.TextLength > 0)
                        {
                            if (!int.TryParse(this.pnunI0G0jF.Text, out var googleRank))
                            {
                                MessageBoxEx.Show(this, "您输入的参数不是合法的数字", "提示", MessageBoxButtons.OK);
                                return false;
                            }
                            e.PageRank = googleRank;
                            e.Rank = 0;
                            e.BaiduRank = 0;
                        }
                        break;
                }
            }
            // 排序方式
            if (this.ikqnFSZiyc != null
                && this.ikqnFSZiyc.Length != 0
                && this.pg4nffZvrb.SelectedIndex >= 0
                && this.pg4nffZvrb.SelectedIndex < this.ikqnFSZiyc.Length)
            {
                e.SortType = this.ikqnFSZiyc[this.pg4nffZvrb.SelectedIndex].Value;
            }
            else
            {
                e.SortType = 0;
            }
            // 备注
            if (this.YeGnrnxNO9.TextLength > 0)
            {
                e.Memo = this.YeGnrnxNO9.Text;
            }
            // 数值范围
            if (this.IA7nVVEoaN.Value > this.K94navyFJp.Value)
            {
                MessageBoxEx.Show(this, "最小值不能大于最大值", "提示", MessageBoxButtons.OK);
                return false;
            }
            e.MaxNumber = Convert.ToInt32(this.K94navyFJp.Value);
            e.MinNumber = Convert.ToInt32(this.IA7nVVEoaN.Value);
            // 前几名进入
            e.IsFTo10 = 0;
            // 采购链接数
            e.ArticleCount = 10;
            if (this.f6TnlHYbUI.Text.Trim().Length > 0)
            {
                // Emptiness is tested on the trimmed text, but the untrimmed text is parsed.
                // int.TryParse accepts leading and trailing spaces, so " 5 " parses as 5.
                if (!int.TryParse(this.f6TnlHYbUI.Text, out var howOnPage))
                {
                    MessageBoxEx.Show(this, "您输入的参数不是合法的数字", "提示", MessageBoxButtons.OK);
                    return false;
                }
                // Only values from 0 to 10 inclusive are accepted. An out-of-range value shows the
                // same message as text that isn't a number.
                if (howOnPage > 10)
                {
                    MessageBoxEx.Show(this, "您输入的参数不是合法的数字", "提示", MessageBoxButtons.OK);
                    return false;
                }
                if (howOnPage < 0)
                {
                    MessageBoxEx.Show(this, "您输入的参数不是合法的数字", "提示", MessageBoxButtons.OK);
                    return false;
                }
                e.IsFTo10 = howOnPage;
            }
            if (this.ltin8lMtC5.Text.Trim().Length > 0)
            {
                if (!int.TryParse(this.ltin8lMtC5.Text, out var articleCount))
                {
                    MessageBoxEx.Show(this, "您输入的参数不是合法的数字", "提示", MessageBoxButtons.OK);
                    return false;
                }
                if (articleCount > 10)
                {
                    MessageBoxEx.Show(this, "您输入的参数不是合法的数字", "提示", MessageBoxButtons.OK);
                    return false;
                }
                if (articleCount < 0)
                {
                    MessageBoxEx.Show(this, "您输入的参数不是合法的数字", "提示", MessageBoxButtons.OK);
                    return false;
                }
                e.ArticleCount = articleCount;
            }
            // This check runs after both values are final. If the second box is blank,
            // ArticleCount stays 10, so a first value of 7 passes. A first value of 8 with a
            // second value of 5 fails.
            if (e.IsFTo10 > e.ArticleCount)
            {
                MessageBoxEx.Show(this, "起始数值不能大于结束数值", "提示", MessageBoxButtons.OK);
                return false;
            }
            // 排序顺序
            if (this.BHxngeOjRQ.Length != 0
                && this.WMEnXPEbUd.SelectedIndex >= 0
                && this.WMEnXPEbUd.SelectedIndex < this.BHxngeOjRQ.Length)
            {
                // With no valid selection, OrderType falls back to 0, in the same way as SortType.
                e.OrderType = this.BHxngeOjRQ[this.WMEnXPEbUd.SelectedIndex].Value;
            }
            else
            {
                e.OrderType = 0;
            }
            // 数据库
            if (this.aMOnZ0uNkp.Length != 0
                && this.FHHnWPtrmE.SelectedIndex >= 0
                && this.FHHnWPtrmE.SelectedIndex < this.aMOnZ0uNkp.Length)
            {
                e.Database = this.aMOnZ0uNkp[this.FHHnWPtrmE.SelectedIndex].Value;
            }
            else
            {
                // With no valid selection, Database is set to an empty string, not left null.
                e.Database = "";
            }
            // 我加入的企业站
            if (this.BrYnTdj1Xb != null
                && this.BrYnTdj1Xb.Count > 0
                && this.qsdnDcH2r4.SelectedIndex >= 0
                && this.qsdnDcH2r4.SelectedIndex < this.BrYnTdj1Xb.Count)
            {
                // The URL is looked up by the same index in the list behind the combo box. This
                // relies on the list and the combo items keeping the same order.
                e.Url = this.BrYnTdj1Xb[this.qsdnDcH2r4.SelectedIndex].Url;
            }
            else
            {
                e.Url = string.Empty;
            }
            // 列表排序
            if (this.KFun7c5Qk7 != null && this.KFun7c5Qk7.ColumnName.Length > 0)
            {
                e.SortField = this.KFun7c5Qk7.ColumnName;
                e.IsAsc = this.KFun7c5Qk7.SortOrder == SortOrder.Ascending;
            }
            // True is returned only when every check passes. Each failing path shows its message
            // and returns early.
            return true;
        }

        /// <summary>
        /// 改变查询条件控件的状态
        /// </summary>
        /// <param name="e"></param>
        private void ChangeSearchParam(bool e)
        {
            // One flag sets all three controls at once, so they are always enabled or disabled
            // together.
            this.ImfnUEE9BZ.Enabled = e;
            this.aoInoEpa2a.Enabled = e;
            this.UnVnjb3cbU.Enabled = e;
        }
    }
}
