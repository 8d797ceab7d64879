/*
 * Builds a right-click menu whose entries depend on which screen it serves. InitializeComponent
 * creates every menu item and separator once and sets its name, size and caption, but attaches
 * none of them to the menu. Setting ShowMenuFor calls DoChange, which empties the menu and adds
 * back the subset of those shared instances chosen for that FunctionEnum value. The menu therefore
 * stays empty until ShowMenuFor is first set. Because the same item objects are reused by every
 * layout, any property set on one, such as Enabled or Checked, carries over when the layout
 * changes.
 */
using Lorvarix.LinkExchange.Common;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvarix.LinkExchange.Controls
{
    /// <summary>
    /// The designer region builds the items, and the ShowMenuFor property decides which of them are
    /// shown.
    /// </summary>
    public class CommonMenu : ContextMenuStrip
    {
        #region Form Designer

        /// <summary>
        /// 这个类的默认构造函数(Ctor)。
        /// </summary>
        public CommonMenu()
            : base()
        {
            //
            // 必要的构造函数调用
            //
            InitializeComponent();
        }

        /// <summary>
        /// 使用指定容器构造这个类的实例。
        /// </summary>
        public CommonMenu(IContainer container)
            : base()
        {
            // Registering with the container lets the container dispose this menu when it is
            // itself disposed; a null container throws here before any item is built.
            container.Add(this);

            // Items are built after registration, so both constructors end with the same complete
            // set of items and an empty menu.
            InitializeComponent();
        }

        /// <summary>
        /// Only constructs and configures the items; none is added to Items, and
        /// ResumeLayout(false) skips an immediate layout pass because nothing is shown yet.
        /// </summary>
        private void InitializeComponent()
        {
            this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyAllUrlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.publishLinkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkManageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getBacklinkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelExchangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteLinkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyUrlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tagSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sectionSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelMonitorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siteInfoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorSettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToBlacklistMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.approveExchangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forbidExchangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.passiveExchangeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exchangePageUrlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToWhitelistMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shareSectionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ipCheckMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.separator4 = new System.Windows.Forms.ToolStripSeparator();
            this.separator5 = new System.Windows.Forms.ToolStripSeparator();
            this.separator6 = new System.Windows.Forms.ToolStripSeparator();
            this.separator7 = new System.Windows.Forms.ToolStripSeparator();
            this.separator8 = new System.Windows.Forms.ToolStripSeparator();
            this.SuspendLayout();
            // 
            // selectAllMenuItem
            // 
            this.selectAllMenuItem.Name = "selectAllMenuItem";
            this.selectAllMenuItem.Size = new System.Drawing.Size(166, 22);
            this.selectAllMenuItem.Text = "全选";
            // 
            // copyAllUrlMenuItem
            // 
            this.copyAllUrlMenuItem.Name = "copyAllUrlMenuItem";
            this.copyAllUrlMenuItem.Size = new System.Drawing.Size(166, 22);
            this.copyAllUrlMenuItem.Text = "复制所有URL";
            // 
            // publishLinkMenuItem
            // 
            this.publishLinkMenuItem.Name = "publishLinkMenuItem";
            this.publishLinkMenuItem.Size = new System.Drawing.Size(166, 22);
            this.publishLinkMenuItem.Text = "发布链接";
            // 
            // linkManageMenuItem
            // 
            this.linkManageMenuItem.Name = "linkManageMenuItem";
            this.linkManageMenuItem.Size = new System.Drawing.Size(166, 22);
            this.linkManageMenuItem.Text = "链接管理";
            // 
            // getBacklinkMenuItem
            // 
            this.getBacklinkMenuItem.Name = "getBacklinkMenuItem";
            this.getBacklinkMenuItem.Size = new System.Drawing.Size(166, 22);
            this.getBacklinkMenuItem.Text = "获取反链";
            // 
            // cancelExchangeMenuItem
            // 
            this.cancelExchangeMenuItem.Name = "cancelExchangeMenuItem";
            this.cancelExchangeMenuItem.Size = new System.Drawing.Size(166, 22);
            this.cancelExchangeMenuItem.Text = "取消交换";
            // 
            // deleteLinkMenuItem
            // 
            this.deleteLinkMenuItem.Name = "deleteLinkMenuItem";
            this.deleteLinkMenuItem.Size = new System.Drawing.Size(166, 22);
            this.deleteLinkMenuItem.Text = "删除链接";
            // 
            // editMenuItem
            // 
            this.editMenuItem.Name = "editMenuItem";
            this.editMenuItem.Size = new System.Drawing.Size(166, 22);
            this.editMenuItem.Text = "编辑";
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Size = new System.Drawing.Size(166, 22);
            this.copyMenuItem.Text = "复制";
            // 
            // copyUrlMenuItem
            // 
            this.copyUrlMenuItem.Name = "copyUrlMenuItem";
            this.copyUrlMenuItem.Size = new System.Drawing.Size(166, 22);
            this.copyUrlMenuItem.Text = "复制URL";
            // 
            // tagSettingMenuItem
            // 
            this.tagSettingMenuItem.Name = "tagSettingMenuItem";
            this.tagSettingMenuItem.Size = new System.Drawing.Size(166, 22);
            this.tagSettingMenuItem.Text = "标签设置";
            // 
            // sectionSettingMenuItem
            // 
            this.sectionSettingMenuItem.Name = "sectionSettingMenuItem";
            this.sectionSettingMenuItem.Size = new System.Drawing.Size(166, 22);
            this.sectionSettingMenuItem.Text = "版块设置";
            // 
            // cancelMonitorMenuItem
            // 
            this.cancelMonitorMenuItem.Name = "cancelMonitorMenuItem";
            this.cancelMonitorMenuItem.Size = new System.Drawing.Size(166, 22);
            this.cancelMonitorMenuItem.Text = "取消监控";
            // 
            // siteInfoMenuItem
            // 
            this.siteInfoMenuItem.Name = "siteInfoMenuItem";
            this.siteInfoMenuItem.Size = new System.Drawing.Size(166, 22);
            this.siteInfoMenuItem.Text = "网站信息";
            // 
            // monitorSettingMenuItem
            // 
            this.monitorSettingMenuItem.Name = "monitorSettingMenuItem";
            this.monitorSettingMenuItem.Size = new System.Drawing.Size(166, 22);
            this.monitorSettingMenuItem.Text = "监控设置";
            // 
            // addToBlacklistMenuItem
            // 
            this.addToBlacklistMenuItem.Name = "addToBlacklistMenuItem";
            this.addToBlacklistMenuItem.Size = new System.Drawing.Size(166, 22);
            this.addToBlacklistMenuItem.Text = "加入黑名单";
            // 
            // approveExchangeMenuItem
            // 
            this.approveExchangeMenuItem.Name = "approveExchangeMenuItem";
            this.approveExchangeMenuItem.Size = new System.Drawing.Size(166, 22);
            this.approveExchangeMenuItem.Text = "批准交换";
            // 
            // forbidExchangeMenuItem
            // 
            this.forbidExchangeMenuItem.Name = "forbidExchangeMenuItem";
            this.forbidExchangeMenuItem.Size = new System.Drawing.Size(166, 22);
            this.forbidExchangeMenuItem.Text = "禁止交换";
            // 
            // passiveExchangeMenuItem
            // 
            this.passiveExchangeMenuItem.Name = "passiveExchangeMenuItem";
            this.passiveExchangeMenuItem.Size = new System.Drawing.Size(166, 22);
            this.passiveExchangeMenuItem.Text = "被动交换";
            // 
            // exchangePageUrlMenuItem
            // 
            this.exchangePageUrlMenuItem.Name = "exchangePageUrlMenuItem";
            this.exchangePageUrlMenuItem.Size = new System.Drawing.Size(166, 22);
            this.exchangePageUrlMenuItem.Text = "交换页URL";
            // 
            // addToWhitelistMenuItem
            // 
            this.addToWhitelistMenuItem.Name = "addToWhitelistMenuItem";
            this.addToWhitelistMenuItem.Size = new System.Drawing.Size(166, 22);
            this.addToWhitelistMenuItem.Text = "加入白名单";
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Size = new System.Drawing.Size(166, 22);
            this.exportMenuItem.Text = "导出";
            // 
            // shareSectionMenuItem
            // 
            this.shareSectionMenuItem.Name = "shareSectionMenuItem";
            this.shareSectionMenuItem.Size = new System.Drawing.Size(166, 22);
            this.shareSectionMenuItem.Text = "分享版块";
            // 
            // ipCheckMenuItem
            // 
            this.ipCheckMenuItem.Name = "ipCheckMenuItem";
            this.ipCheckMenuItem.Size = new System.Drawing.Size(166, 22);
            this.ipCheckMenuItem.Text = "IP排查";
            // 
            // addPageMenuItem
            // 
            this.addPageMenuItem.Name = "addPageMenuItem";
            this.addPageMenuItem.Size = new System.Drawing.Size(166, 22);
            this.addPageMenuItem.Text = "添加页面";
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(163, 6);
            // 
            // separator2
            // 
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(163, 6);
            // 
            // separator3
            // 
            this.separator3.Name = "separator3";
            this.separator3.Size = new System.Drawing.Size(163, 6);
            // 
            // separator4
            // 
            this.separator4.Name = "separator4";
            this.separator4.Size = new System.Drawing.Size(163, 6);
            // 
            // separator5
            // 
            this.separator5.Name = "separator5";
            this.separator5.Size = new System.Drawing.Size(163, 6);
            // 
            // separator6
            // 
            this.separator6.Name = "separator6";
            this.separator6.Size = new System.Drawing.Size(163, 6);
            // 
            // separator7
            // 
            this.separator7.Name = "separator7";
            this.separator7.Size = new System.Drawing.Size(163, 6);
            // 
            // separator8
            // 
            this.separator8.Name = "separator8";
            this.separator8.Size = new System.Drawing.Size(6, 6);
            // 
            // CommonMenu
            // 
            this.ResumeLayout(false);

        }

        #endregion

        #region 公共方法

        /// <summary>
        /// Backing store for ShowMenuFor; it starts at the default value of FunctionEnum, and the
        /// menu has no entries until the property is assigned.
        /// </summary>
        private FunctionEnum showMenuFor;
        /// <summary>
        /// 当前为那个功能显示菜单
        /// </summary>
        public FunctionEnum ShowMenuFor
        {
            get { return showMenuFor; }
            // Every assignment rebuilds the menu, even when the new value equals the old one; the
            // field is written first because DoChange reads it back through the getter.
            set
            {
                showMenuFor = value;

                DoChange();
            }
        }

        /// <summary>
        /// 根据设置更改菜单显示方式
        /// </summary>
        private void DoChange()
        {
            FunctionEnum fe = ShowMenuFor;

            // Clearing drops the previous layout's entries so they are not duplicated when the new
            // set is added; the item objects stay alive in their fields for reuse.
            Items.Clear();
            this.SuspendLayout();

            #region 根据不同的菜单显示来显示菜单项
            // Matching is exact, so a combined flag value reaches a listed combination case or
            // default, and both leave the menu empty rather than merging the single lists. For
            // example, InitiativeApply alone yields five entries (select all, separator1, copy all
            // URLs, separator2, delete link), while LinkHall | InitiativeApply yields none.
            switch (fe)
            {
                // None, like the combination cases and default, leaves the menu with no entries.
                case FunctionEnum.None:
                    break;
                case FunctionEnum.LinkHall:
                    // LinkHall shows thirteen entries with separators in the order 1, 2, 4, 3; a
                    // separator's number does not fix its position.
                    this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {selectAllMenuItem,           separator1,     copyAllUrlMenuItem,     ipCheckMenuItem,     separator2,     publishLinkMenuItem,     getBacklinkMenuItem,     separator4, exportMenuItem, shareSectionMenuItem, separator3, cancelExchangeMenuItem, deleteLinkMenuItem });
                    break;
                case FunctionEnum.InitiativeApply:
                    this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {selectAllMenuItem,           separator1,     copyAllUrlMenuItem,     separator2,     deleteLinkMenuItem });
                    break;
                case FunctionEnum.LinkHall | FunctionEnum.InitiativeApply:
                    break;
                case FunctionEnum.PassiveApply:
                    this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {selectAllMenuItem,           separator1,     copyAllUrlMenuItem,     separator2,     editMenuItem, deleteLinkMenuItem });
                    break;
                case FunctionEnum.LinkHall | FunctionEnum.PassiveApply:
                    break;
                case FunctionEnum.InitiativeApply | FunctionEnum.PassiveApply:
                    break;
                case FunctionEnum.LinkHall | FunctionEnum.InitiativeApply | FunctionEnum.PassiveApply:
                    break;
                case FunctionEnum.SiteList:
                    // The site list omits select all and all separators, showing just three
                    // commands.
                    this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {addPageMenuItem,     copyAllUrlMenuItem,     addToWhitelistMenuItem });
                    break;
                case FunctionEnum.SubJectHall:
                    // SubJectHall uses only separator3, so its first five commands run together
                    // without dividers.
                    this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {selectAllMenuItem,           copyAllUrlMenuItem,     exportMenuItem,     publishLinkMenuItem,     shareSectionMenuItem, separator3, cancelExchangeMenuItem, deleteLinkMenuItem });
                    break;
                case FunctionEnum.WaitMyLinkUp:
                    // WaitMyLinkUp and WaitOtherLinkUp build identical fifteen-entry menus from
                    // the same items.
                    this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {selectAllMenuItem,           separator1,     copyMenuItem,     copyUrlMenuItem,     separator2,     copyAllUrlMenuItem, separator3, sectionSettingMenuItem, cancelMonitorMenuItem, siteInfoMenuItem, separator4, cancelExchangeMenuItem, deleteLinkMenuItem, separator5, monitorSettingMenuItem });
                    break;
                case FunctionEnum.WaitOtherLinkUp:
                    this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {selectAllMenuItem,           separator1,     copyMenuItem,     copyUrlMenuItem,     separator2,     copyAllUrlMenuItem, separator3, sectionSettingMenuItem, cancelMonitorMenuItem, siteInfoMenuItem, separator4, cancelExchangeMenuItem, deleteLinkMenuItem, separator5, monitorSettingMenuItem });
                    break;
                case FunctionEnum.ExhangeSuccess:
                    this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {selectAllMenuItem,           separator1,     addToBlacklistMenuItem,     approveExchangeMenuItem,     separator2,     forbidExchangeMenuItem, separator3, sectionSettingMenuItem, cancelMonitorMenuItem, passiveExchangeMenuItem, exchangePageUrlMenuItem, separator4, monitorSettingMenuItem, addToWhitelistMenuItem });
                    break;
                case FunctionEnum.MonitorList:
                    // MonitorList shows three commands, all of which also appear in the
                    // ExhangeSuccess layout.
                    this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {addToBlacklistMenuItem,     approveExchangeMenuItem,     addToWhitelistMenuItem });
                    break;
                default:
                    break;
            }
            #endregion

            // Resuming without an argument performs layout, so the new entries are arranged before
            // the menu is next shown.
            this.ResumeLayout();
        }

        #endregion

        #region 私有成员

        #region 释放内存
        /// <summary>
        /// 释放此实例使用的资源
        /// </summary>
        /// <param name="disposing">彻底释放是真，否则为假。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it has been assigned;
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region 子项
        /// <summary>
        /// Each menu item lives in a field for the menu's lifetime so DoChange can reattach the
        /// same instance to any layout.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyAllUrlMenuItem;
        private System.Windows.Forms.ToolStripMenuItem publishLinkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem linkManageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getBacklinkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelExchangeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteLinkMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyUrlMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tagSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sectionSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cancelMonitorMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siteInfoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorSettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToBlacklistMenuItem;
        private System.Windows.Forms.ToolStripMenuItem approveExchangeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forbidExchangeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem passiveExchangeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exchangePageUrlMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToWhitelistMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shareSectionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ipCheckMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addPageMenuItem;
        #endregion

        /// <summary>
        /// Separators are shared the same way; within any one layout each separator is used at most
        /// once.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator separator1;
        private System.Windows.Forms.ToolStripSeparator separator2;
        private System.Windows.Forms.ToolStripSeparator separator3;
        private System.Windows.Forms.ToolStripSeparator separator4;
        private System.Windows.Forms.ToolStripSeparator separator5;
        private System.Windows.Forms.ToolStripSeparator separator6;
        private System.Windows.Forms.ToolStripSeparator separator7;
        private System.Windows.Forms.ToolStripSeparator separator8;
        #endregion


    }
}
