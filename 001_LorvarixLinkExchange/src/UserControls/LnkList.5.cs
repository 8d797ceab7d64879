/*
 * Handles a cell click in the grid by choosing, from the string returned by i7R2Lej84p and from
 * the clicked column, which action runs on the clicked row's item. It also fills a
 * LinkExchangeActionRequestInfo for the actions that post to the service. IUq2lZ29pp uses the row
 * index from W8kjquBK7sTd5JqvKtW(e) to index one of four lists (nCg4ywbZ64, hym4nvjau6, xrl4tcslfa
 * or oSP46xMYba), so the grid rows must stay in step with the list that branch reads. ift2EuiUAc,
 * MWy29mphou, Tle2o9FKc8 and kl52THB1GY each fill a new request on their own state object, reset
 * errMsg and apiPostSuc, and call jlO2C2bRFx(false). Each then hands two delegates of that state
 * object, with this control, to an AsyncMethodInvokeHelper given to uPd9obRKke586oYQeIe.
 */
using System;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Common;
using WinCommon.FormHelper;

// ReSharper disable CheckNamespace
namespace Lorvarix.LinkExchange.UserControls
// ReSharper restore CheckNamespace
{
    // ReSharper disable once InconsistentNaming
    public partial class LnkList : UserControl, IMainFunction
    {
        private void IUq2lZ29pp(object sender, DataGridViewCellEventArgs e)
        {
            // ctrMsg is read once and compared against each keyed string in turn; the first match
            // decides both the list the row index reads from and the item type.
            string ctrMsg = i7R2Lej84p();
            // jh127tRveh sees ctrMsg and the row index before any list is touched; when it returns
            // true, nothing runs for this click.
            if (jh127tRveh(ctrMsg, W8kjquBK7sTd5JqvKtW(e)))
            {
                return;
            }

            if (Nuw57ofJeVDN6H97lEu(ctrMsg, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6292)))
            {
                // The row index goes straight into the list with no range test here, so it must be
                // a valid position in nCg4ywbZ64.LinkList.
                LinkApplyingSiteItem curItem = nCg4ywbZ64.LinkList[W8kjquBK7sTd5JqvKtW(e)];
                // colName is read from yPw4KZOiIa at the column index given by
                // jCJslDBPS1ABiBAT0qH(e); in this branch only one keyed column carries on, and
                // every other column returns.
                string colName = (string)AiCKX3RH4mZ1EkfLiRA(QJqnuNRSrPJ0pqNaR5e(lNFm48fBWPZQt94erSD(yPw4KZOiIa), jCJslDBPS1ABiBAT0qH(e)));
                if (!Nuw57ofJeVDN6H97lEu(colName, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5914)))
                {
                    return;
                }

                // A true result from kU1LLORWMhulbhpuRcZ stops the click before the user is asked
                // anything.
                if (kU1LLORWMhulbhpuRcZ(curItem))
                {
                    return;
                }

                // Only DialogResult.No stops here, so any other answer, such as Yes or Cancel,
                // goes on to post.
                if (DialogResult.No == iaqiwlB28sATwxNG50R(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6704)))
                {
                    return;
                }

                // kl52THB1GY receives the row index as well as two values of curItem, and reads
                // the same row of nCg4ywbZ64.LinkList again for the remaining fields.
                kl52THB1GY(W8kjquBK7sTd5JqvKtW(e), nF1dHCBn8lZPT0Bog74(curItem), (string)fFR094B73nx5lnmbHN8(curItem));
            }
            else if (Nuw57ofJeVDN6H97lEu(ctrMsg, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6298)))
            {
                // url starts as a keyed string and is used only in the first column case, where
                // exdv9GBgNhniVLLZLFA combines it with a value of the item.
                string url = R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6728);
                LinkAgreeApplySiteItem curItem = hym4nvjau6.LinkList[W8kjquBK7sTd5JqvKtW(e)];
                string colName = (string)AiCKX3RH4mZ1EkfLiRA(QJqnuNRSrPJ0pqNaR5e(lNFm48fBWPZQt94erSD(yPw4KZOiIa), jCJslDBPS1ABiBAT0qH(e)));

                if (Nuw57ofJeVDN6H97lEu(colName, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6138)))
                {
                    // The same chrZCJBhU65xt8eL1gB test on xgJGMVRChjWS4GrYArN(curItem) guards
                    // every use of that value in this handler; a true result means nothing is
                    // opened.
                    if (chrZCJBhU65xt8eL1gB(xgJGMVRChjWS4GrYArN(curItem)))
                    {
                        return;
                    }

                    url = (string)exdv9GBgNhniVLLZLFA(url, xgJGMVRChjWS4GrYArN(curItem));
                    BlFIIBBSFjXRedk1fsS(url);
                }
                else if (Nuw57ofJeVDN6H97lEu(colName, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5914)))
                {
                    // A true result from vP586LRs1tFbO8QlAow leaves the item untouched; otherwise
                    // ift2EuiUAc builds the request and starts the post.
                    if (vP586LRs1tFbO8QlAow(curItem))
                    {
                        return;
                    }

                    ift2EuiUAc(curItem);
                }
            }
            else if (Nuw57ofJeVDN6H97lEu(ctrMsg, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6304)))
            {
                // This branch uses the same item type as the one above but reads xrl4tcslfa, and
                // only one keyed column acts.
                LinkAgreeApplySiteItem curItem = xrl4tcslfa.LinkList[W8kjquBK7sTd5JqvKtW(e)];
                string colName = (string)AiCKX3RH4mZ1EkfLiRA(QJqnuNRSrPJ0pqNaR5e(lNFm48fBWPZQt94erSD(yPw4KZOiIa), jCJslDBPS1ABiBAT0qH(e)));

                if (!Nuw57ofJeVDN6H97lEu(colName, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6138)))
                {
                    return;
                }

                if (chrZCJBhU65xt8eL1gB(xgJGMVRChjWS4GrYArN(curItem)))
                {
                    return;
                }

                nKv3W8BHYj7b7g24XbY(xgJGMVRChjWS4GrYArN(curItem));
            }
            else if (Nuw57ofJeVDN6H97lEu(ctrMsg, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(4342)))
            {
                // url starts empty, and only the first two keyed columns assign it, so the third,
                // fourth and any unmatched column reach the final test with it unchanged.
                string url = string.Empty;
                LinkMyExchangeItem curItem = oSP46xMYba.SiteList[W8kjquBK7sTd5JqvKtW(e)];
                string colName = (string)AiCKX3RH4mZ1EkfLiRA(QJqnuNRSrPJ0pqNaR5e(lNFm48fBWPZQt94erSD(yPw4KZOiIa), jCJslDBPS1ABiBAT0qH(e)));

                // The first two columns take url from the item without any check; the test at the
                // end is the only guard on it.
                if (Nuw57ofJeVDN6H97lEu(colName, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5942)))
                {
                    url = (string)UwvwALfU1gXmTGH6P0e(curItem);
                }
                else if (Nuw57ofJeVDN6H97lEu(colName, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5964)))
                {
                    url = (string)T3LrdqfWnDpVQCRKAUk(curItem);
                }
                else if (Nuw57ofJeVDN6H97lEu(colName, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6138)))
                {
                    if (!chrZCJBhU65xt8eL1gB(WjeMuPB4aoXNT4irkvq(curItem)))
                    {
                        nKv3W8BHYj7b7g24XbY(WjeMuPB4aoXNT4irkvq(curItem));
                    }
                }
                else if (Nuw57ofJeVDN6H97lEu(colName, R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(2744)))
                {
                    // This acts only when NAp8UyBGlgQJNOCObjT returns exactly -2 and the value
                    // passes the chrZCJBhU65xt8eL1gB test; for example, a result of 0 does
                    // nothing.
                    if (-2 == NAp8UyBGlgQJNOCObjT(curItem) && !chrZCJBhU65xt8eL1gB(SWId4XBdYYcke67bF8i(curItem)))
                    {
                        E3xnCQBwyX9HeOClV7c(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6628), A9d34OfsAr4TSc3p644(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6642), SWId4XBdYYcke67bF8i(curItem)));
                    }
                }

                // Only a positive result of qw8RlrfDdaq6cVDSRFM(url) opens the url through
                // BlFIIBBSFjXRedk1fsS.
                if (qw8RlrfDdaq6cVDSRFM(url) > 0)
                {
                    BlFIIBBSFjXRedk1fsS(url);
                }
            }
        }

        private void ift2EuiUAc(LinkAgreeApplySiteItem e)
        {
            // The state object carries the request, the item, errMsg, apiPostSuc and a status; its
            // dq and dr are the two delegates given to the helper.
            LnkList.l state = new LnkList.l();
            state.dp = this;
            state.linkAgreeApplySiteItem = e;

            state.exchangeActionRequestInfo = new LinkExchangeActionRequestInfo();
            // Request fields are copied from the item one at a time, using the same setters the
            // other three builders use for the same fields.
            oaS4A1BaZoHCCILmh8h(state.exchangeActionRequestInfo, qwPnLsBlfArxpwHDqpW(state.linkAgreeApplySiteItem));
            DoWXdJBtThcvWZcQm9o(state.exchangeActionRequestInfo, SH6MX2BiNbc1FUSvV4T(state.linkAgreeApplySiteItem));
            Vfd5B5BTexILqcOcIH5(state.exchangeActionRequestInfo, JSZ5fdB82IywREROsZt(state.linkAgreeApplySiteItem));
            tQ9WrNBuiMmcGZ4bdJv(state.exchangeActionRequestInfo, pBUiopBpf7wYhQyXNJR(state.linkAgreeApplySiteItem));
            // The value written through qD7YYOBQaSkuuJ9vke6 is 2 here, 0 in MWy29mphou, 1 in
            // Tle2o9FKc8 and -1 in kl52THB1GY.
            qD7YYOBQaSkuuJ9vke6(state.exchangeActionRequestInfo, 2);
            aOiGJeBFdjOs7MIVdLH(state.exchangeActionRequestInfo, WuQ9U4RxVfbBYBqsKgq(state.linkAgreeApplySiteItem));
            i2aMm0B53OO7H3GUN00(state.exchangeActionRequestInfo, diIZMiRcdiSJ9sDn40x(state.linkAgreeApplySiteItem));
            IfGt6QBU5m5sH155FUA(state.exchangeActionRequestInfo, eHhDfaRVURxA85uw0Rr(state.linkAgreeApplySiteItem));
            nCrw5RBODr5nZhIeiQv(state.exchangeActionRequestInfo, vpJj1DREhF8UEPk12mF(state.linkAgreeApplySiteItem));

            // errMsg and apiPostSuc are reset so each post starts from an empty message and a
            // false flag.
            state.errMsg = string.Empty;
            state.apiPostSuc = false;
            // All four builders call jlO2C2bRFx(false) before the helper is created.
            jlO2C2bRFx(false);

            // Only this builder changes the item before the helper starts, through
            // oa6bQDBWf0APj6APqnV(item, true), and only it sets linkSiteCheckStatusEnum on its
            // state.
            oa6bQDBWf0APj6APqnV(state.linkAgreeApplySiteItem, true);
            state.linkSiteCheckStatusEnum = LinkSiteCheckStatusEnum.YiTongYiZjIntelliSite;

            AsyncMethodInvokeHelper invokeHelper = new AsyncMethodInvokeHelper(new MethodInvoker(state.dq), new MethodInvoker(state.dr), this);
            uPd9obRKke586oYQeIe(invokeHelper);
        }

        private void MWy29mphou(LinkApplyingSiteItem e, bool g)
        {
            // g is written through gjpuW9BXZg1t39r1n7W, the setter to which Tle2o9FKc8 always
            // passes false.
            LnkList.p state = new LnkList.p();
            state.dv = this;
            state.exchangeActionRequestInfo = new LinkExchangeActionRequestInfo();

            oaS4A1BaZoHCCILmh8h(state.exchangeActionRequestInfo, nF1dHCBn8lZPT0Bog74(e));
            DoWXdJBtThcvWZcQm9o(state.exchangeActionRequestInfo, fFR094B73nx5lnmbHN8(e));
            gjpuW9BXZg1t39r1n7W(state.exchangeActionRequestInfo, g);
            // This value comes from eHEXYcRrBH1QiaVpIwG(jqbTffRhm0V89wnclhl()) rather than from
            // the item, unlike ift2EuiUAc, which takes it from the item.
            Vfd5B5BTexILqcOcIH5(state.exchangeActionRequestInfo, eHEXYcRrBH1QiaVpIwG(jqbTffRhm0V89wnclhl()));
            tQ9WrNBuiMmcGZ4bdJv(state.exchangeActionRequestInfo, LhqS5ABM1oboCh9J3jE(e));
            nCrw5RBODr5nZhIeiQv(state.exchangeActionRequestInfo, FtDelCRaJF8jUjgtPBZ(e));
            IfGt6QBU5m5sH155FUA(state.exchangeActionRequestInfo, JoGouqRTVGjuYrBBc9v(e));
            sDUbBYBqdqJPKxSdmAP(state.exchangeActionRequestInfo, cWb1e5R8y0Xh5f9MY5G(e));
            qD7YYOBQaSkuuJ9vke6(state.exchangeActionRequestInfo, 0);

            state.errMsg = string.Empty;
            state.apiPostSuc = false;
            jlO2C2bRFx(false);

            // The helper receives state.dw, state.dx and this control.
            AsyncMethodInvokeHelper invokeHelper = new AsyncMethodInvokeHelper(new MethodInvoker(state.dw), new MethodInvoker(state.dx), this);
            uPd9obRKke586oYQeIe(invokeHelper);
        }

        private void Tle2o9FKc8(LinkApplyingSiteItem f)
        {
            LnkList.q state = new LnkList.q();
            state.dy = this;
            state.exchangeActionRequestInfo = new LinkExchangeActionRequestInfo();

            oaS4A1BaZoHCCILmh8h(state.exchangeActionRequestInfo, nF1dHCBn8lZPT0Bog74(f));
            // Fixed to false here, while MWy29mphou passes its caller's flag.
            gjpuW9BXZg1t39r1n7W(state.exchangeActionRequestInfo, false);
            Vfd5B5BTexILqcOcIH5(state.exchangeActionRequestInfo, eHEXYcRrBH1QiaVpIwG(jqbTffRhm0V89wnclhl()));
            DoWXdJBtThcvWZcQm9o(state.exchangeActionRequestInfo, fFR094B73nx5lnmbHN8(f));
            qD7YYOBQaSkuuJ9vke6(state.exchangeActionRequestInfo, 1);
            aOiGJeBFdjOs7MIVdLH(state.exchangeActionRequestInfo, S0UNltRl4vYcv91Y4mh(f));
            i2aMm0B53OO7H3GUN00(state.exchangeActionRequestInfo, cWb1e5R8y0Xh5f9MY5G(f));
            sDUbBYBqdqJPKxSdmAP(state.exchangeActionRequestInfo, M2u32iBLLIljKNVRL4X(f));
            IfGt6QBU5m5sH155FUA(state.exchangeActionRequestInfo, JoGouqRTVGjuYrBBc9v(f));
            tQ9WrNBuiMmcGZ4bdJv(state.exchangeActionRequestInfo, LhqS5ABM1oboCh9J3jE(f));
            nCrw5RBODr5nZhIeiQv(state.exchangeActionRequestInfo, FtDelCRaJF8jUjgtPBZ(f));

            state.errMsg = string.Empty;
            state.apiPostSuc = false;
            jlO2C2bRFx(false);

            // The helper receives state.dz, state.ea and this control.
            AsyncMethodInvokeHelper invokeHelper = new AsyncMethodInvokeHelper(new MethodInvoker(state.dz), new MethodInvoker(state.ea), this);
            uPd9obRKke586oYQeIe(invokeHelper);
        }

        private void kl52THB1GY(int rowIndex, int catId, string siteUrl)
        {
            try
            {
                // Only this builder wraps its work in try; an exception while filling the request
                // or starting the helper is reported and not rethrown.
                LnkList.n state = new LnkList.n();
                state.ds = this;

                state.exchangeActionRequestInfo = new LinkExchangeActionRequestInfo();
                oaS4A1BaZoHCCILmh8h(state.exchangeActionRequestInfo, catId);
                DoWXdJBtThcvWZcQm9o(state.exchangeActionRequestInfo, siteUrl);
                // The item is read again by rowIndex, so rowIndex must point at the same row of
                // nCg4ywbZ64.LinkList that the caller used.
                tQ9WrNBuiMmcGZ4bdJv(state.exchangeActionRequestInfo, LhqS5ABM1oboCh9J3jE(nCg4ywbZ64.LinkList[rowIndex]));
                IfGt6QBU5m5sH155FUA(state.exchangeActionRequestInfo, JoGouqRTVGjuYrBBc9v(nCg4ywbZ64.LinkList[rowIndex]));
                Vfd5B5BTexILqcOcIH5(state.exchangeActionRequestInfo, eHEXYcRrBH1QiaVpIwG(jqbTffRhm0V89wnclhl()));

                // state.siteUrl comes from the item and is separate from the siteUrl parameter,
                // which was written through DoWXdJBtThcvWZcQm9o.
                state.siteUrl = (string)FtDelCRaJF8jUjgtPBZ(nCg4ywbZ64.LinkList[rowIndex]);
                nCrw5RBODr5nZhIeiQv(state.exchangeActionRequestInfo, state.siteUrl);
                qD7YYOBQaSkuuJ9vke6(state.exchangeActionRequestInfo, -1);

                state.errMsg = string.Empty;
                state.apiPostSuc = false;
                jlO2C2bRFx(false);

                AsyncMethodInvokeHelper invokeHelper = new AsyncMethodInvokeHelper(new MethodInvoker(state.dt), new MethodInvoker(state.du), this);
                uPd9obRKke586oYQeIe(invokeHelper);
            }
            catch (Exception ex)
            {
                // The message is formed by A9d34OfsAr4TSc3p644 from a keyed string and
                // LffLUGfyAsOuTfgWZUi(ex), then passed to pg4ZllfC6t7tvDMFJFq.
                pg4ZllfC6t7tvDMFJFq(A9d34OfsAr4TSc3p644(R4e7qNdGerUJ71XUs8Q.u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(6836), LffLUGfyAsOuTfgWZUi(ex)));
            }
        }
    }
}
