/*
 * Fetched data passes through one field: LoadServerData stores the response in DFckosOGR4 and
 * ShowData reads it, so the load must finish before the data is shown. BindSiteType fills the
 * cVGNuN7G0O combo box from oA6kcT2isI.
 */
using System;
using System.Windows.Forms;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.Data.Model.LinkExchange.ApiRequest;
using Lorvarix.LinkExchange.Common;
using WinCommon.FormHelper;
using Lorvarix.Data.Model;
using WinCommon.Util;
using WinControlEx;
using WinCommon.CommonControl;
using R4e7qNdGerUJ71XUs8Q;

namespace Lorvarix.LinkExchange.UserControls
{
    public partial class SubjectHall : UserControl, IMainFunction
    {
        /// <summary>
        /// 获取服务器的数据
        /// </summary>
        private void LoadServerData()
        {
            LinkExchangeCenterRequestInfo reqInfo = null;
            // The request goes inside an array so that the call below can place a new one in slot
            // 0; args[0] is read back afterwards rather than reqInfo, which stays null.
            object[] args = new object[] { reqInfo, true };
            L2oqwFaPoYWp3RYHsXB(this, new WKa2RlXr6cl2bObZie(OSckRrTJS0), args);
            DFckosOGR4 = (LinkExchangeCenterResponseInfo)uFItSqa2i3LlugZvU7c((LinkExchangeCenterRequestInfo)args[0]);
        }

        /// <summary>
        /// 显示内容
        /// </summary>
        private void ShowData()
        {
            // A missing response and a missing site list are handled alike, with a count of 0.
            if (DFckosOGR4 != null && DFckosOGR4.SiteList != null)
            {
                erPY9uanjgNS5w7XSL6(ychNk7b9Qo, DFckosOGR4.SiteList.Count);
                ogTrW5ltvSKMhPOwF6a(hr2NBWgPKc, nfKCN5a7dteuegKDMOw(DFckosOGR4));
                awo6dHagPtLDViEt8S5(hr2NBWgPKc, false);
            }
            else
            {
                erPY9uanjgNS5w7XSL6(ychNk7b9Qo, 0);
            }
            // Both branches reach this line, so the loading state is cleared even when nothing
            // came back.
            ychNk7b9Qo.Loading = false;
            VjWkp7O9KP(true);
        }

        /// <summary>
        /// 绑定类型
        /// </summary>
        private void BindSiteType()
        {
            Lln7olaS61mpYMaDtXa(cVGNuN7G0O, new EventHandler(QP4k5YYOga));
            // The same handler, QP4k5YYOga, is passed to the calls just before and just after this
            // bind.
            BindControlHelper.BindComboxBox<LinkMySiteUrlListResponseInfo>(cVGNuN7G0O, oA6kcT2isI, u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(3046), u3RA4Ud46jaYU2j4quQ.Kk5xzO8JqJ(5730));
            dhNlNXli7e7e8GdvLCV(cVGNuN7G0O, new EventHandler(QP4k5YYOga));
        }
    }
}
