/*
 * Holds the link-exchange list control, which shows link-site data in a tabbed set of pages with a
 * grid and a filter bar. The constructor builds the response holders, runs the designer setup,
 * attaches one image list to the tab strip and subscribes to site changes from the filter bar.
 * SetColumnHeaderTexts fills grid column headers with text looked up by number. FunSelect takes a
 * function name, removes the tab pages that do not belong to it, and then opens whichever page is
 * left first. The ChangeMainFormTab event is stored in a delegate field that is updated without a
 * lock.
 */
using Lorvarix.Data.Model.LinkExchange.ApiResponse;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.LinkExchange.Properties;
using Lorvarix.SEO.CustomControl.DataGridView;
using Lorvarix.Utility.LinkExchange;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WinCommon.CommonControl.DataGridView;
using WinControlEx;

namespace Lorvarix.LinkExchange.UserControls
{
    [ToolboxItem(false)]
    public partial class LnkList : UserControl, IMainFunction
    {
        /// <summary>
        /// Created in the constructor, so it is non-null for the whole life of the control.
        /// </summary>
        private LinkSiteCheckController siteCheckController;

        /// <summary>
        /// The three Thread fields are only declared here; nothing in this part starts or reads
        /// them.
        /// </summary>
        private Thread threadLoad;

        private Thread threadRefresh;

        private ChangeMainFormTabHandler changeMainFormTabEvent;

        private ImageList imlTabImage;

        /// <summary>
        /// Not assigned in the constructor, so it is null until some other code sets it.
        /// </summary>
        private List<LinkMySiteUrlListResponseInfo> mySiteUrlList;

        /// <summary>
        /// This field and appliedSiteInfo share a type, and so do the two agree-apply fields; each
        /// of the four gets its own empty instance in the constructor.
        /// </summary>
        private LinkApplyingSiteReponseInfo applyingSiteInfo;

        private LinkApplyingSiteReponseInfo appliedSiteInfo;

        private LinkAgreeApplySiteResponseInfo agreeApplySiteInfo;

        private LinkAgreeApplySiteResponseInfo agreedApplySiteInfo;

        private LinkMyExchangeResponseInfo myExchangeInfo;

        private Thread threadCheck;

        /// <summary>
        /// Maps a string key to a time and starts empty; a missing key has no entry rather than a
        /// default time.
        /// </summary>
        private Dictionary<string, DateTime> lastRefreshTimes;

        /// <summary>
        /// Static, so one lock object is shared by every LnkList instance.
        /// </summary>
        private static object lockObject;

        /// <summary>
        /// A first-in, first-out queue of agree-apply items, created empty in the constructor.
        /// </summary>
        private Queue<LinkAgreeApplySiteItem> agreeApplyQueue;

        private IContainer components;

        private TabPage tabUrlListHis;

        private TabPage tabUrlList;

        private DataGridViewEx DataGrUrlList;

        private Panel panel5;

        private Panel panel2;

        private TabPage tabUeUsRecord;

        private DataGridViewTextBoxColumn ColId;

        private DataGridViewTextBoxColumn ColSite;

        private DataGridViewTextBoxColumn ColWeekDelta;

        private DataGridViewTextBoxColumn ColBuyCount;

        private DataGridViewTextBoxColumn ColSellCount;

        private DataGridViewTextBoxColumn ColFavoriteCount;

        private DataGridViewTextBoxColumn ColPrice;

        private DataGridViewTextBoxColumn ColUnreadCount;

        private DataGridViewTextBoxColumn ColPassState;

        private DataGridViewTextBoxColumn ColLinkNeedCount;

        private DataGridViewTextBoxColumn ColLinkNeedCounti;

        private DataGridViewTextBoxColumn ColLinkNeedCountInPage;

        private DataGridViewTextBoxColumn ColLinkNeedCountInSite;

        private DataGridViewTextBoxColumn ColLinkNeedCountAreaSite;

        private DataGridViewTextBoxColumn ColPrIP;

        private DataGridViewTextBoxColumn ColBaseInClude;

        private DataGridViewTextBoxColumn ColKeyInclude;

        private DataGridViewTextBoxColumn ColDmDate;

        private DataGridViewTextBoxColumn ColEditor;

        private DataGridViewTextBoxColumn ColUserId;

        private DataGridViewTextBoxColumn ColSiteCreateTime;

        private CustomDataGridViewLinkColumn ColUrl;

        private CustomDataGridViewLinkColumn ColSiteStatusDesc;

        private TabControl tab;

        private CommonMenu cmsUrlListMenu;

        private TabPage tabUrlListPrinp;

        private TabPage tabUrlWapFrame;

        private UcPageControl pagerHistory;

        private Label lblPageCountHis;

        private FilterBar FilterBar;

        private Label lblTitle;

        /// <summary>
        /// Custom accessors that keep the ChangeMainFormTab handlers in changeMainFormTabEvent.
        /// </summary>
        public event ChangeMainFormTabHandler ChangeMainFormTab {
            // Lock-free add: combine the handler with a snapshot, then swap the result in only if
            // the field still holds that snapshot, retrying when another thread changed it in
            // between, so no concurrent add is lost.
            add {
                ChangeMainFormTabHandler changeMainFormTabHandler = this.changeMainFormTabEvent;
                ChangeMainFormTabHandler changeMainFormTabHandler2;
                do {
                    changeMainFormTabHandler2 = changeMainFormTabHandler;
                    ChangeMainFormTabHandler value2 = (ChangeMainFormTabHandler)Delegate.Combine(changeMainFormTabHandler2, value);
                    changeMainFormTabHandler = Interlocked.CompareExchange<ChangeMainFormTabHandler>(ref this.changeMainFormTabEvent, value2, changeMainFormTabHandler2);
                }
                while (!object.ReferenceEquals(changeMainFormTabHandler, changeMainFormTabHandler2));
            }
            // Same compare-and-swap loop as add, but with Delegate.Remove; removing a handler that
            // was never added leaves the list unchanged.
            remove {
                ChangeMainFormTabHandler changeMainFormTabHandler = this.changeMainFormTabEvent;
                ChangeMainFormTabHandler changeMainFormTabHandler2;
                do {
                    changeMainFormTabHandler2 = changeMainFormTabHandler;
                    ChangeMainFormTabHandler value2 = (ChangeMainFormTabHandler)Delegate.Remove(changeMainFormTabHandler2, value);
                    changeMainFormTabHandler = Interlocked.CompareExchange<ChangeMainFormTabHandler>(ref this.changeMainFormTabEvent, value2, changeMainFormTabHandler2);
                }
                while (!object.ReferenceEquals(changeMainFormTabHandler, changeMainFormTabHandler2));
            }
        }

        /// <summary>
        /// The data holders and the queue are created before InitializeComponent and InitControls,
        /// so they are already non-null while those two calls run.
        /// </summary>
        public LnkList()
        {
            this.siteCheckController = new LinkSiteCheckController();
            this.applyingSiteInfo = new LinkApplyingSiteReponseInfo();
            this.appliedSiteInfo = new LinkApplyingSiteReponseInfo();
            this.agreeApplySiteInfo = new LinkAgreeApplySiteResponseInfo();
            this.agreedApplySiteInfo = new LinkAgreeApplySiteResponseInfo();
            this.myExchangeInfo = new LinkMyExchangeResponseInfo();
            this.lastRefreshTimes = new Dictionary<string, DateTime>();
            this.agreeApplyQueue = new Queue<LinkAgreeApplySiteItem>();
            this.InitializeComponent();
            this.InitControls();

            // A 32-bit, 16x16 image list with a transparent key color, built in code rather than
            // in the designer and then assigned to the tab control.
            ImageList imageList = new ImageList();
            imageList.ColorDepth = ColorDepth.Depth32Bit;
            imageList.ImageSize = new Size(16, 16);
            imageList.TransparentColor = Color.Transparent;
            this.imlTabImage = imageList;
            this.imlTabImage.Images.Add(Resources.ico_activex);
            this.tab.ImageList = this.imlTabImage;

            // Each tab page gets a fixed index into imlTabImage; the list is filled and attached
            // to the tab control first.
            this.tabUrlListHis.ImageIndex = 0;
            this.tabUrlListPrinp.ImageIndex = 1;
            this.tabUrlList.ImageIndex = 2;
            this.tabUrlWapFrame.ImageIndex = 3;
            this.tabUeUsRecord.ImageIndex = 4;

            // Subscribed last, so site changes raised while InitializeComponent and InitControls
            // run never reach FilterBar_SelectedSiteChange.
            this.FilterBar.SelectedSiteChange += new SiteSelectedHandler(this.FilterBar_SelectedSiteChange);
        }

        /// <summary>
        /// Sets each column header to the text VRxvzAj4of returns for a fixed number.
        /// ColSiteCreateTime is not set here and keeps the header it already had.
        /// </summary>
        private void SetColumnHeaderTexts()
        {
            this.ColId.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(5750);
            this.ColWeekDelta.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(5772);
            this.ColSellCount.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(5800);
            this.ColFavoriteCount.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(5832);
            this.ColPrice.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(5866);
            this.ColPassState.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2744);
            this.ColLinkNeedCount.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(5896);
            this.ColSiteStatusDesc.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(5914);
            this.ColSite.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(5942);
            this.ColBuyCount.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(5964);
            this.ColUnreadCount.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(5992);
            this.ColLinkNeedCounti.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6036);
            this.ColLinkNeedCountInPage.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2820);
            this.ColLinkNeedCountInSite.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2964);
            this.ColLinkNeedCountAreaSite.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(3012);
            this.ColPrIP.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2840);
            this.ColBaseInClude.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2878);
            this.ColKeyInclude.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2986);
            this.ColDmDate.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6076);
            this.ColEditor.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(2938);
            this.ColUserId.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6106);
            this.ColUrl.HeaderText = IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(6138);
        }

        /// <summary>
        /// Narrows the tab control to one function. Names that match none of the three branches
        /// remove nothing, so every page stays.
        /// </summary>
        public void FunSelect(string functionName)
        {
            // For this name, tabUeUsRecord is the only one of the five named pages left, and
            // InitUeUsRecord runs before the first remaining page is opened below.
            if (functionName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(44))
            {
                this.tab.TabPages.Remove(this.tabUrlListHis);
                this.tab.TabPages.Remove(this.tabUrlListPrinp);
                this.tab.TabPages.Remove(this.tabUrlList);
                this.tab.TabPages.Remove(this.tabUrlWapFrame);
                this.InitUeUsRecord();
            }
            else if (functionName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(0))
            {
                this.tab.TabPages.Remove(this.tabUrlList);
                this.tab.TabPages.Remove(this.tabUrlWapFrame);
                this.tab.TabPages.Remove(this.tabUeUsRecord);
            }
            else if (functionName == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(22))
            {
                this.tab.TabPages.Remove(this.tabUrlListHis);
                this.tab.TabPages.Remove(this.tabUrlListPrinp);
                this.tab.TabPages.Remove(this.tabUeUsRecord);
            }

            // When no page is left there is nothing to open, so the method returns without calling
            // tab_Selected.
            if (this.tab.TabPages.Count <= 0)
            {
                return;
            }
            // Calls the selection handler directly with the first remaining page at index 0 and a
            // null sender, which loads that page just as a user selection would.
            this.tab_Selected(null, new TabControlEventArgs(this.tab.TabPages[0], 0, TabControlAction.Selected));
        }
    }
}
