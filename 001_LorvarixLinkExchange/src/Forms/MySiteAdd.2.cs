/*
 * Fills the controls from one site record and fills the form's drop-downs. Two background actions
 * fetch the site-type and link-type lists and drop entries whose ID is 0. They pass the lists to
 * DealSiteTypes and DealTargetTypes, which switch to the UI thread with Invoke before binding.
 * DisPlayData makes the same switch, then copies each field of the record into a control and sets
 * the review status. BindSiteTypes fills the four weight drop-downs with fixed values 0 to 10 and
 * needs no network. A fetched list can arrive after DisPlayData has already selected a value, so
 * the Deal methods select it again from f1FyCv5ebt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Lorvarix.Utility;
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.Data.DAL.LinkExchange;
using CCWin;

namespace Lorvarix.LinkExchange.Forms
{
    /// <summary>
    /// 添加网站
    /// </summary>
    public partial class MySiteAdd : CCSkinMain
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DisPlayData(LinkMySiteResponseInfo mySiteInfo, string mySiteVerifyMessage)
        {
            // When this is called from a worker thread, it runs again on the UI thread with the
            // same arguments. The return stops the worker from touching any control.
            if (InvokeRequired)
            {
                Invoke(new DisPlayDataDelegate(DisPlayData), mySiteInfo, mySiteVerifyMessage);
                return;
            }

            // KybyDnsW1P is enabled first and is disabled again only when no record came back.
            KybyDnsW1P.Enabled = true;

            if (mySiteInfo == null)
            {
                KybyDnsW1P.Enabled = false;
                // A non-empty verify message is shown as it is. Otherwise the generic failure text
                // is shown.
                if (mySiteVerifyMessage.Length > 0)
                {
                    MessageBoxEx.Show(mySiteVerifyMessage);
                }
                else
                {
                    MessageBoxEx.Show("获取网站信息失败");
                }
                return;
            }

            // The URL box is locked once a record is loaded, so the URL shown always matches the
            // record.
            S1FyzOtjL4.Enabled = false;

            TW9VdmGuiV.Text = mySiteInfo.SiteName;
            S1FyzOtjL4.Text = mySiteInfo.SiteUrl;

            // These assignments only select an item if the drop-down already holds that ID. A type
            // list that is still loading is handled by the re-selection in DealSiteTypes and
            // DealTargetTypes.
            IXdVNKs2Z2.SelectedValue = Convert.ToInt32(mySiteInfo.SiteType);
            EAwVkLODT0.SelectedValue = Convert.ToInt32(mySiteInfo.LinkType);

            DFeVGraS9G.Text = mySiteInfo.SiteDetails;

            // An empty value or "0" gives the plain label. Otherwise the label shows the count of
            // comma-separated entries, so "3,8,12" gives "合作栏目(3)".
            if (string.IsNullOrEmpty(mySiteInfo.CooperatedColumns) || mySiteInfo.CooperatedColumns == "0")
            {
                e33V1tDlUS.Text = "合作栏目";
            }
            else
            {
                e33V1tDlUS.Text = "合作栏目(" + mySiteInfo.CooperatedColumns.Split(',').Length + ")";
            }

            uIGVyZApqW.SelectedValue = Convert.ToInt32(mySiteInfo.BaiduWeight);
            OFRVVWypcr.SelectedValue = Convert.ToInt32(mySiteInfo.MobileWeight);

            anrVKwZM9N.Text = mySiteInfo.LinkNumber.ToString();
            MxHV5BI2ib.Text = mySiteInfo.OutLinkNumber.ToString();
            ntwV3vtNpF.Text = mySiteInfo.IncludeNumber.ToString();
            DZuVROHlvX.Text = mySiteInfo.DomainAge.ToString();

            // Each comma-separated column value is appended to gDNy7jYxwX. These values are
            // appended to whatever the list already holds.
            foreach (string item in (mySiteInfo.CooperatedColumns ?? string.Empty).Split(','))
            {
                gDNy7jYxwX.Add(item);
            }

            if (string.IsNullOrEmpty(mySiteInfo.TargetTypeValue) || mySiteInfo.TargetTypeValue == "0")
            {
                y6LVT2DGfv.Text = "合作栏目";
            }
            else
            {
                y6LVT2DGfv.Text = "合作栏目(" + mySiteInfo.TargetTypeValue.Split(',').Length + ")";
            }

            oEUVMvVwO1.SelectedValue = Convert.ToInt32(mySiteInfo.TargetBaiduWeight);
            d3JVWgM8yg.SelectedValue = Convert.ToInt32(mySiteInfo.TargetMobileWeight);

            yq1VI0YP3Y.Text = mySiteInfo.TargetOutLinkNumber.ToString();
            HUBVssgTeh.Text = mySiteInfo.TargetIncludeNumber.ToString();

            // TargetType -1 selects index 0 and 1 selects index 1. Every other value, such as 0 or
            // 2, falls to index 2.
            switch (mySiteInfo.TargetType)
            {
                case -1:
                    rdYVocNUSt.SelectedIndex = 0;
                    break;
                case 1:
                    rdYVocNUSt.SelectedIndex = 1;
                    break;
                default:
                    rdYVocNUSt.SelectedIndex = 2;
                    break;
            }

            foreach (string item in (mySiteInfo.TargetTypeValue ?? string.Empty).Split(','))
            {
                YoTyrPkDCq.Add(item);
            }

            GZty0B9KeM.Visible = true;

            // IsRefused and IsPassed are read independently. A passed site still gets one of the
            // two status texts, but its label is disabled.
            if (mySiteInfo.IsRefused)
            {
                GZty0B9KeM.Text = "审核拒绝";
            }
            else
            {
                GZty0B9KeM.Text = "审核中...";
            }

            if (mySiteInfo.IsPassed)
            {
                dTnVHLmvoH.Visible = true;
                GZty0B9KeM.Enabled = false;
                LogHelper.WriteLog("网站已通过审核");
                // SiteName is stored only for a site that has passed review.
                SiteName = mySiteInfo.SiteName;
            }
            else
            {
                dTnVHLmvoH.Visible = false;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BindSiteTypes()
        {
            // The list has ID 0 with an empty title, then IDs 1 to 9, then ID 10, which makes 11
            // entries. Each title is the ID as text.
            List<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo> typeItems = new List<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo>();
            typeItems.Add(new Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo() { ID = 0, Title = string.Empty, ParentID = 0 });

            for (int i = 1; i < 10; i++)
            {
                typeItems.Add(new Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo() { ID = i, Title = i.ToString(), ParentID = i });
            }

            typeItems.Add(new Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo() { ID = 10, Title = "10", ParentID = 10 });

            BindControlHelper.BindComboxBox(uIGVyZApqW, typeItems, "Title", "ID");
            // The second drop-down gets its own list instance from ToList(). The item objects in
            // the two lists are the same.
            BindControlHelper.BindComboxBox(oEUVMvVwO1, (IList<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo>)typeItems.ToList(), "Title", "ID");

            // radioTypeItems is a separate list holding the same items, bound to the mobile-weight
            // pair of drop-downs in the same way.
            List<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo> radioTypeItems = new List<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo>();

            foreach (var item in typeItems)
            {
                radioTypeItems.Add(item);
            }

            BindControlHelper.BindComboxBox(OFRVVWypcr, radioTypeItems, "Title", "ID");
            BindControlHelper.BindComboxBox(d3JVWgM8yg, (IList<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo>)radioTypeItems.ToList(), "Title", "ID");

            rdYVocNUSt.Text = "简体中文";
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetSiteTypes()
        {
            // The fetch runs off the UI thread through the delegate's BeginInvoke. Failures are
            // caught inside the action and shown in a message box.
            var action = new Action(() =>
            {
                try
                {
                    LinkBaseInfoDAL linkBaseInfoDAL = new LinkBaseInfoDAL();
                    List<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo> resultList = new List<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo>();
                    resultList = linkBaseInfoDAL.GetLinkSiteTypeList();

                    foreach (Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo item in resultList)
                    {
                        // Every fetched item is added to gwRyeRPgI6 before the removal below, so
                        // that list also receives the entries with ID 0.
                        gwRyeRPgI6.Add(item);
                    }

                    RemoveEmptyTypeItems(resultList);

                    DealSiteTypes(resultList);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("获取网站类型列表" + ex.Message);
                }
            });

            action.BeginInvoke(null, null);

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetTargetTypes()
        {
            var action = new Action(() =>
            {
                try
                {
                    LinkBaseInfoDAL linkBaseInfoDAL = new LinkBaseInfoDAL();
                    List<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo> resultList = new List<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo>();
                    // Unlike the site-type list, this one is not copied anywhere before its ID 0
                    // entries are removed.
                    resultList = linkBaseInfoDAL.GetLinkTypeList();
                    for (int i = 0; i < resultList.Count; i++)
                    {
                        if (resultList[i].ID == 0)
                        {
                            resultList.RemoveAt(i);
                            // The index steps back after a removal so the item that slid into slot
                            // i is checked too. For IDs [0, 0, 3], both zeros go and [3] is left.
                            i--;
                        }
                    }

                    DealTargetTypes(resultList);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("获取网站类型列表" + ex.Message);
                }
            });

            action.BeginInvoke(null, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveEmptyTypeItems(List<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo> typeList)
        {
            for (int i = 0; i < typeList.Count; i++)
            {
                if (typeList[i].ID == 0)
                {
                    typeList.RemoveAt(i);
                    i--;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DealSiteTypes(List<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo> resultListForSiteType)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the worker until the binding has finished on the UI thread.
                this.Invoke(new DealTypeItemsDelegate(DealSiteTypes), resultListForSiteType);

                return;
            }

            BindControlHelper.BindComboxBox(IXdVNKs2Z2, resultListForSiteType, "Title", "ID");

            // When f1FyCv5ebt holds a site with a non-empty SiteUrl, its SiteType is selected
            // again after the new list is bound. The selection made in DisPlayData may have come
            // before the list existed.
            if (f1FyCv5ebt != null && !string.IsNullOrEmpty(f1FyCv5ebt.SiteUrl))
            {
                IXdVNKs2Z2.SelectedValue = Convert.ToInt32(f1FyCv5ebt.SiteType);
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DealTargetTypes(List<Lorvarix.Data.Model.LinkExchange.ApiResponse.LinkBaseResponseInfo> resultListForTargetType)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DealTypeItemsDelegate(DealTargetTypes), resultListForTargetType);
                return;
            }

            BindControlHelper.BindComboxBox(EAwVkLODT0, resultListForTargetType, "Title", "ID");

            if (f1FyCv5ebt != null && !string.IsNullOrEmpty(f1FyCv5ebt.SiteUrl))
            {
                // Same re-selection as for site types, using the stored LinkType against the
                // freshly bound link-type list.
                EAwVkLODT0.SelectedValue = Convert.ToInt32(f1FyCv5ebt.LinkType);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UrlTextBox_TextChanged(object sender, EventArgs e)
        {
            // Every text change calls SetTimerEnable(true), with no check of the new text.
            SetTimerEnable(true);
        }
    }
}
