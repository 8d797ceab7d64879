/*
 * Shows two tab pages, each holding its own sub-panel, and passes the panels' requests to switch
 * the main form's tab on to this control's listeners. A panel is built the first time its page is
 * selected, or again after it has been disposed; later selections only ask it to reload.
 * ReloadData and the Load handler both reuse the selection handler for the current page.
 */
using System;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using SkinResource;

namespace Lorvarix.LinkExchange.UserControls
{
    /// <summary>
    /// 链大厅，包含链大厅的内容
    /// </summary>
    public partial class HallTab : UserControl, IMainFunction
    {

        //定义一个事件
        public event ChangeMainFormTabHandler ChangeMainFormTab;

        //定义一个自定义控件类型的成员变量
        private LnkHall multiReadLinkTab = null;
        private SubjectHall architectureHallControl = null;

        //构造函数
        public HallTab()
        {
            //初始化组件
            InitializeComponent();

           // The strip is cut into frames of the 16x16 ImageSize, so its first two frames become
           // image indexes 0 and 1 below.
           SmallImageList.Images.AddStrip(SkinResource.LinkExchange.halltab);
           combinedTabControl.ImageList = SmallImageList;

           CombinedSplitTabPage.ImageIndex = 0;
           ArchitectureSplitTabPage.ImageIndex = 1;
        }

        //用于重新加载当前标签页里面的数据
        public void ReloadData( )
        {
            //直接调用标签选定事件的处理方法，重新加载当前标签页的内容
            TabControlEventArgs eTemp = new TabControlEventArgs(combinedTabControl.SelectedTab, combinedTabControl.SelectedIndex, TabControlAction.Selected);
            // The handler is called directly with built arguments because the TabControl raises
            // Selected only when the selection changes, not for a page that is already shown.
            TabControl1_Selected(combinedTabControl, eTemp);

        }

        //子标签被选择时发生事件
        public void SetSubTab(FunctionEnum tabName)
        {

        }

        /// <summary>
        /// 整合的标签被选定时的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Selecting and Deselecting actions are ignored, so only the page being shown gets
            // built or reloaded.
            if (e.Action == TabControlAction.Selected)
            {
                if (e.TabPage == CombinedSplitTabPage)//链道推荐被选择时，读取界面数据，包括链道推荐界面
                {
                    //链道推荐tab中内容使用单独控件定制而成
                    if (multiReadLinkTab == null || multiReadLinkTab.IsDisposed)
                    {
                        multiReadLinkTab = new LnkHall();
                        multiReadLinkTab.ChangeMainFormTab += new ChangeMainFormTabHandler(UserControl_ChangeMainFormTab);
                        multiReadLinkTab.Dock = System.Windows.Forms.DockStyle.Fill;
                        e.TabPage.Controls.Add(this.multiReadLinkTab);
                    }
                    else
                    {
                        multiReadLinkTab.ReloadData();
                    }
                }
                else if (e.TabPage == ArchitectureSplitTabPage)//专题推广被选择时，读取界面数据
                {
                    if (architectureHallControl == null || architectureHallControl.IsDisposed)
                    {
                        architectureHallControl = new SubjectHall();
                        architectureHallControl.ChangeMainFormTab += new ChangeMainFormTabHandler(UserControl_ChangeMainFormTab);
                        this.architectureHallControl.Dock = System.Windows.Forms.DockStyle.Fill;
                        e.TabPage.Controls.Add(this.architectureHallControl);
                    }
                    else
                    {
                        architectureHallControl.ReloadData();
                    }
                }                
            }
        }

        /// <summary>
        /// The event is raised only when something has subscribed to it.
        /// </summary>
        private void OnChangeMainFormTab(ChangeMainFormTabEventArgs e)
        {
            if (ChangeMainFormTab != null)
            {
                ChangeMainFormTab(this, e);
            }
        }

        /// <summary>
        /// Events from either panel are passed on with this control as the sender, not the panel.
        /// </summary>
        void UserControl_ChangeMainFormTab(object sender, ChangeMainFormTabEventArgs e)
        {
            OnChangeMainFormTab(e);
        }

        /// <summary>
        /// This fills the first page when the control loads, since no selection change has happened
        /// yet.
        /// </summary>
        private void HallTab_Load(object sender, EventArgs e)
        {
            ReloadData();
        }
    }
}
