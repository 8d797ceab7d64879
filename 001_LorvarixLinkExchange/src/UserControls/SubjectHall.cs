/*
 * Reads the panel's filter controls into a LinkExchangeCenterRequestInfo and rejects bad input,
 * showing a message box and returning false. It also dispatches the list's context-menu commands
 * and records column-header sort choices. The type, category, domain, paging and header-click
 * handlers only call ggtktWoZjM. The sort choice left in XG2kq1xXPc is read back by OSckRrTJS0 on
 * the next build, so a header click shapes the following search. Most context-menu commands act on
 * the DFckosOGR4.SiteList entry at the row taken from ychNk7b9Qo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using WinCommon;
using WinCommon.CommonControl.DataGridView;
using WinControlEx;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Global.Common;
using Lorvarix.Utility.Server;
using Lorvarix.Data.Common;

namespace Lorvarix.LinkExchange.UserControls
{
	/// <summary>
	/// 站点大厅
	/// </summary>
	public partial class SubjectHall : UserControl, IMainFunction
	{
        #region 搜索参数验证
        /// <summary>
        /// 站点搜索参数验证
        /// </summary>
        /// <returns>bool</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool OSckRrTJS0(out LinkExchangeCenterRequestInfo request, bool paging = false)
        {
            // request is assigned first, so the out parameter holds a fresh object on every path,
            // including early false returns; callers must check the bool before using it.
            request = new LinkExchangeCenterRequestInfo();

            //分页参数
            if (paging)
            {
                // Runs only when paging is true. The value is (gastwMHvQGhjkdLafqs(hr2NBWgPKc) −
                // 1) × KEWXLwH1Nwe42dZMsya(hr2NBWgPKc): 3 and 20 give 40, and 1 and 20 give 0.
                puLBjDHJyNwT4nv0mxB(request, (gastwMHvQGhjkdLafqs(hr2NBWgPKc) - 1) * KEWXLwH1Nwe42dZMsya(hr2NBWgPKc));
            }
            // These three are set on every call, paging or not, and the next line reuses the same
            // KEWXLwH1Nwe42dZMsya value that the paging product multiplies by.
            W1Wt1JHGMNqESBQE8jU(request, true);
            gOhqABHdcddD3dmo93x(request, KEWXLwH1Nwe42dZMsya(hr2NBWgPKc));
            TCSe9RHITt8WxOUIc9N(request, aoSFxPHr91VpCQJdy8R(w6Ol2JHhOSZxZM4fnBD()));

            //筛选方式
            int filterIndex = V22IIcHfbXTREHhypUK(vHGNyTWHa5);
            // Only indexes 1 and 2 map to a string; 0, -1 (nothing selected) or any other index
            // takes the default and passes an empty string.
            switch (filterIndex)
            {
                case 1:
                    i1BLqYHRd3K8Ex6neeJ(request, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2156));
                    break;
                case 2:
                    i1BLqYHRd3K8Ex6neeJ(request, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2170));
                    break;
                default:
                    i1BLqYHRd3K8Ex6neeJ(request, "");
                    break;
            }

            //站点类型过滤
            if (AcSB2UHBIhF0JNd1P8q((List<object>)jE8krSgLZK.CheckedItems) > 0)
            {
                List<int> selectedSiteType = new List<int>();
                ((List<object>)jE8krSgLZK.CheckedItems).ForEach(fw => selectedSiteType.Add(((ComboBoxData<int>)fw).Value));
                // Each checked item is cast to ComboBoxData<int>, and the Value fields are joined
                // in checked order with the separator from Kk5xzO8JqJ(2278).
                scY2K6HedyILpfONaUy(request, Extension.Join<int>((IList<int>)selectedSiteType, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2278)));
                // When WyA8B4HYtJUgnpZyT5v returns true for the value read back and the same
                // string used for filter index 1, the joined type list just written is replaced by
                // an empty string.
                if (WyA8B4HYtJUgnpZyT5v(aUUpgOH4P0iAsV3I2Dm(request), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2156)))
                {
                    scY2K6HedyILpfONaUy(request, string.Empty);
                }
            }

            //当前选择的分类ID
            if (f1fkakZXy4.Length > 0 && V22IIcHfbXTREHhypUK(jUmN8ijCRl) >= 0 && V22IIcHfbXTREHhypUK(jUmN8ijCRl) < f1fkakZXy4.Length)
            {
                // The guard covers an empty f1fkakZXy4 and a selected index of -1 or past the end;
                // on failure the field is left untouched rather than given a fallback, unlike the
                // type and language below.
                kx5tv7HKg8QsBR4nocw(request, f1fkakZXy4[V22IIcHfbXTREHhypUK(jUmN8ijCRl)].Value);
            }

            //站点域名
            if (vwLVQAHPA7tjx4E5aFB(AxBkFXXd7e) > 0)
            {
                // The text is copied only when vwLVQAHPA7tjx4E5aFB(AxBkFXXd7e) is positive;
                // otherwise the request keeps its default.
                EGNsCdH26syyi29PClg(request, (string)OahaLbHbhK2PW4atros(AxBkFXXd7e));
            }

            //数值区间
            if (NhpL42H7LCIVroZHnHn(g0KeU5HnBCOJHgPE0jr(gx5kUGwIn1), g0KeU5HnBCOJHgPE0jr(U08NikcMsh)))
            {
                // On this failure the method returns before any later field is written, so a false
                // result leaves a partly filled request.
                gZkxldHg19kInp6rXUM(this, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2284), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2314), MessageBoxButtons.OK);
                return false;
            }
            tWD5dUHHXxHb7OUU5LW(request, M2O1KSHSX1XsLTlP6OV(g0KeU5HnBCOJHgPE0jr(U08NikcMsh)));
            AY598iHwHMM3iBBosNZ(request, M2O1KSHSX1XsLTlP6OV(g0KeU5HnBCOJHgPE0jr(gx5kUGwIn1)));

            //最小值
            int minValue = 0;
            // Defaults of 0 and 10 are written before any parsing, so an empty box leaves the
            // 0..10 range in place.
            DW3KpfHlTB0KApS0FL0(request, minValue);
            MXPymqHa7Yry5cgYQQ2(request, 10);
            // Every failure shows the same message and returns false: "abc", "11" and "-1" are
            // rejected, while "0" through "10" pass.
            if (vHwOnAHtfBLEigSxFBc(ouR4vFHiswIqV91VPsX((string)OahaLbHbhK2PW4atros(XTYNNPO01r))) > 0)
            {
                if (!int.TryParse((string)OahaLbHbhK2PW4atros(XTYNNPO01r), out minValue))
                {
                    gZkxldHg19kInp6rXUM(this, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2326), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2314), MessageBoxButtons.OK);
                    return false;
                }
                if (minValue > 10)
                {
                    gZkxldHg19kInp6rXUM(this, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2326), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2314), MessageBoxButtons.OK);
                    return false;
                }
                if (minValue < 0)
                {
                    gZkxldHg19kInp6rXUM(this, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2326), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2314), MessageBoxButtons.OK);
                    return false;
                }
                // Reached only for values 0..10, so the stored minimum stays in range.
                DW3KpfHlTB0KApS0FL0(request, minValue);
            }

            //最大值
            int maxValue = 0;
            // Same three checks as the minimum; a blank box keeps the 10 written earlier, not the
            // 0 held in maxValue.
            if (vHwOnAHtfBLEigSxFBc(ouR4vFHiswIqV91VPsX((string)OahaLbHbhK2PW4atros(phGNYinGqd))) > 0)
            {
                if (!int.TryParse((string)OahaLbHbhK2PW4atros(phGNYinGqd), out maxValue))
                {
                    gZkxldHg19kInp6rXUM(this, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2326), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2314), MessageBoxButtons.OK);
                    return false;
                }
                if (maxValue > 10)
                {
                    gZkxldHg19kInp6rXUM(this, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2326), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2314), MessageBoxButtons.OK);
                    return false;
                }
                if (maxValue < 0)
                {
                    gZkxldHg19kInp6rXUM(this, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2326), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2314), MessageBoxButtons.OK);
                    return false;
                }
                MXPymqHa7Yry5cgYQQ2(request, maxValue);
            }

            // Runs only after both bounds are written, so a blank box takes part with its default
            // value.
            if (iVev2GH8U2exCZf48m3(request) > lpv7xcHTpA8a14ACq7m(request))
            {
                gZkxldHg19kInp6rXUM(this, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2354), R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2314), MessageBoxButtons.OK);
                return false;
            }

            //当前选择的站点类型
            if (KFoklx9FG1.Length > 0 && V22IIcHfbXTREHhypUK(So3NHloM9S) >= 0 && V22IIcHfbXTREHhypUK(So3NHloM9S) < KFoklx9FG1.Length)
            {
                // An unselected or out-of-range index falls back to 0 instead of leaving the field
                // unset.
                LdFJcZHpMOQNrCZSm88(request, KFoklx9FG1[V22IIcHfbXTREHhypUK(So3NHloM9S)].Value);
            }
            else
            {
                LdFJcZHpMOQNrCZSm88(request, 0);
            }

            //当前选择的语言
            if (qQUkEMdb9N.Length > 0 && V22IIcHfbXTREHhypUK(jPjNQKrjF3) >= 0 && V22IIcHfbXTREHhypUK(jPjNQKrjF3) < qQUkEMdb9N.Length)
            {
                // Same guard as above; the fallback here is an empty string.
                vE1hmgHu1P4QaDCQcXJ(request, qQUkEMdb9N[V22IIcHfbXTREHhypUK(jPjNQKrjF3)].Value);
            }
            else
            {
                vE1hmgHu1P4QaDCQcXJ(request, "");
            }

            //待交换域名
            if (oA6kcT2isI != null && Wmsdl7HQDbfsY6xadcj(oA6kcT2isI) > 0 && V22IIcHfbXTREHhypUK(cVGNuN7G0O) >= 0 && V22IIcHfbXTREHhypUK(cVGNuN7G0O) < Wmsdl7HQDbfsY6xadcj(oA6kcT2isI))
            {
                // oA6kcT2isI is the only source list that is null-checked, and its count comes
                // from Wmsdl7HQDbfsY6xadcj; the chosen entry is passed through
                // cTBdlkHFAVfW52F5l1o.
                QmSoi2H5K0a2oPtmbGn(request, cTBdlkHFAVfW52F5l1o(oA6kcT2isI[V22IIcHfbXTREHhypUK(cVGNuN7G0O)]));
            }
            else
            {
                QmSoi2H5K0a2oPtmbGn(request, string.Empty);
            }

            //排序字段
            if (XG2kq1xXPc != null && vHwOnAHtfBLEigSxFBc(BEqP8IHUIBfllNpUUlJ(XG2kq1xXPc)) > 0)
            {
                // XG2kq1xXPc is filled by the header-click handler. When it is null or the string
                // from BEqP8IHUIBfllNpUUlJ is empty (the handler stores "" when clearing), no sort
                // is set. Only SortOrder.Ascending gives true, so both Descending and None give
                // false.
                YvM17qHO3BqO9X9pwIG(request, BEqP8IHUIBfllNpUUlJ(XG2kq1xXPc));
                Vi724mHM3sf219otu1Y(request, n4sRCsHWO9L8LcAGU7y(XG2kq1xXPc) == SortOrder.Ascending);
            }

            // Reaching here means every check passed; each false return above has already shown
            // its message.
            return true;
        }
        #endregion

        /// <summary>
        /// 设置面板显示或是隐藏
        /// </summary>
        /// <param name="show">是否显示</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void VjWkp7O9KP(bool show)
        {
            // All three controls get the same visibility, so they never show out of step.
            r31F1XHXhOeql4hfMRa(cvakeIVtHl, show);
            r31F1XHXhOeql4hfMRa(ychNk7b9Qo, show);
            r31F1XHXhOeql4hfMRa(hr2NBWgPKc, show);
        }

        #region 切换主界面Tab
        /// <summary>
        /// 切换主界面Tab的事件处理
        /// </summary>
        /// <param name="e">传入参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UaNk3BeSrt(ChangeMainFormTabEventArgs e)
        {
            // Nothing happens when tPAk9lwV65 is null; otherwise this panel is passed along as the
            // sender.
            if (tPAk9lwV65 != null)
                QS9wkNHq3HiKQhmOaIJ(tPAk9lwV65, this, e);
        }
        #endregion

        #region 右键菜单
        /// <summary>
        /// 右键菜单点击的事件处理
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">传入参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void jbJkbs24Z5(object sender, ToolStripItemClickedEventArgs e)
        {
            // The command string is compared against each known command in turn. The first match
            // runs and returns, and an unmatched command does nothing.
            string command = (string)kyK1H7H6uDy5lgAdrTw(NXSgFeHL9ccoexxED0Z(e));
            if (mW0eT3SDopVTMwaK7V9(command, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2382)))
            {
                // This command is checked before the list guards, so it works with no data loaded.
                vJxSHYHkHW6maqBAJmv();
                return;
            }
            // Every later command needs a list row, so the handler returns silently when
            // DFckosOGR4 is null or its SiteList is empty.
            if (DFckosOGR4 == null)
            {
                return;
            }
            if (EsTKAZHNC91nswjGkmi(DFckosOGR4.SiteList) == 0)
            {
                return;
            }
            // The grid row index is used directly as a SiteList index, so grid rows must stay in
            // the same order as that list.
            int rowIndex = H1q7voHx1rrJukZjIEv(oBA0RGH09cR51wi1Fdy(ychNk7b9Qo));
            LinkExchangeCenterItem item = DFckosOGR4.SiteList[rowIndex];
            // itemText is computed for every remaining command but read only by the
            // tw1CR8H3xb8saIVDUcU branch.
            string itemText = (string)K8EuuXHckUK2A7iB4Fi(AHSIVfHEdEQGTpXwG7D(item));
            if (mW0eT3SDopVTMwaK7V9(command, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2422)))
            {
                VWxZZSHVdHxIchpSsAq(AHSIVfHEdEQGTpXwG7D(item));
                return;
            }
            if (mW0eT3SDopVTMwaK7V9(command, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2448)))
            {
                tw1CR8H3xb8saIVDUcU(itemText);
                return;
            }
            if (mW0eT3SDopVTMwaK7V9(command, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2510)))
            {
                DUsWq9HAM0Tsd2w3x8S(AHSIVfHEdEQGTpXwG7D(item));
                return;
            }
            if (mW0eT3SDopVTMwaK7V9(command, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2632)))
            {
                Uuotl1HZZHsRZ1OtBWv(AHSIVfHEdEQGTpXwG7D(item));
                return;
            }
            if (mW0eT3SDopVTMwaK7V9(command, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2672)))
            {
                m3juDjHyNyKpJ3ORDeg(AHSIVfHEdEQGTpXwG7D(item));
                return;
            }
            if (mW0eT3SDopVTMwaK7V9(command, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2706)))
            {
                // Unlike the other branches, this one also passes the value from
                // oweUQjHsnBj0uNR99eO, this panel and a null last argument.
                WmVpXhHCcH0iiDIr0lw(AHSIVfHEdEQGTpXwG7D(item), oweUQjHsnBj0uNR99eO(item), this, null);
                return;
            }
        }
        #endregion

        #region 选择的类型发生变更
        /// <summary>
        /// 站点类型数据修改
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">传入参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QP4k5YYOga(object sender, System.EventArgs e)
        {
            // The event data is not read; the handler only re-runs ggtktWoZjM, like the category,
            // domain, paging and sort handlers.
            ggtktWoZjM();
        }
        #endregion

        #region 选择的分类发生变更
        /// <summary>
        /// 站点分类数据修改
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">传入参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void U36kOy4y6E(object sender, EventArgs e)
        {
            ggtktWoZjM();
        }
        #endregion

        #region 选择的域名发生变更
        /// <summary>
        /// 站点域名修改
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">传入参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void gBxkKJAdiG(object sender, System.EventArgs e)
        {
            ggtktWoZjM();
        }

        #endregion

        #region 分页点击事件（站点列表）
        /// <summary>
        /// 绑定站点列表
        /// </summary>
        /// <param name="e">分页参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Mu3kJ9inu5(EventPagingArg e)
        {
            // e is not read here; the paging values in OSckRrTJS0 come from hr2NBWgPKc instead.
            ggtktWoZjM();
        }
        #endregion

        #region 列表排序
		/// <summary>
		/// 列点击事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void oWLkP275JF(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewEx grid = sender as DataGridViewEx;
            // Only left-button clicks change the sort.
            if (VvSK5tHDmxYM5VExwf2(e) != MouseButtons.Left)
            {
                return;
            }
            // The click is checked against DFckosOGR4.SiteList through IsLegalGridCellRange before
            // any column is read.
            if (!WinCommon.CommonControl.DataGridView.Common.IsLegalGridCellRange<LinkExchangeCenterItem>(DFckosOGR4.SiteList, (DataGridView)grid, e, true))
            {
                return;
            }
            // Only columns whose SortMode is Programmatic are handled here; other columns are left
            // to the grid.
            if (gia5RaHzOgctSIEqsZg(PWEbsaHon0Yt3N25PL4(pckF96H9Bl0Dl9QwBjA(grid), V77m0lHm6W6r9H9ZepA(e))) != DataGridViewColumnSortMode.Programmatic)
            {
                return;
            }
            bool ascending = false;
            bool clearSort;
            string columnName = (string)LgTyP3wjQe0vemy5cOD(PWEbsaHon0Yt3N25PL4(pckF96H9Bl0Dl9QwBjA(grid), V77m0lHm6W6r9H9ZepA(e)));
            // For these four column names the stored sort is reset to SortOrder.None with an empty
            // column name, so clicking them never sorts the search.
            if (mW0eT3SDopVTMwaK7V9(columnName, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2228)) || mW0eT3SDopVTMwaK7V9(columnName, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2254)) || mW0eT3SDopVTMwaK7V9(columnName, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2744)) || mW0eT3SDopVTMwaK7V9(columnName, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2766)))
            {
                clearSort = true;
            }
            else
            {
                clearSort = false;
            }
            if (clearSort)
            {
                // ascending starts false and is updated by reference; its value matters only when
                // clearSort is false.
                WinCommon.CommonControl.DataGridView.Common.ChangeSortDirection((DataGridView)grid, e, true, ref ascending);
            }
            else
            {
                WinCommon.CommonControl.DataGridView.Common.ChangeSortDirection((DataGridView)grid, e, false, ref ascending);
            }
            if (XG2kq1xXPc == null)
            {
                // Created on the first sorting click; before that, OSckRrTJS0 sends no sort
                // fields.
                XG2kq1xXPc = new GridSortColumn();
            }
            // For example, a click that leaves ascending true on an ordinary column stores
            // Ascending and its name, while one of the four names stores None and "", which
            // OSckRrTJS0 then skips.
            cf3cbFwb08kqAaEJNrM(XG2kq1xXPc, clearSort ? SortOrder.None : (ascending ? SortOrder.Ascending : SortOrder.Descending));
            tMQR4NwvwagSYUumbdC(XG2kq1xXPc, clearSort ? "" : columnName);
            // Re-runs the search so that the new order takes effect.
            ggtktWoZjM();
        }
        #endregion
    }
}
