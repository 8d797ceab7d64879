/*
 * Runs the skinned main window's navigation and sponsor display. Ctrl+digit shortcuts and the
 * change-tab event raised by other screens both lead into SwitchFunctionTab, which records the
 * requested function and then checks one of six tab controls. The system menu button pops up a
 * menu beside itself, and the exit and about items pass control to other handlers. LoadClientAd
 * fetches two ad lists and places text links and up to two images into the same container. Every
 * ad click goes through IsWebUrl, so only absolute http or https addresses are ever handed to
 * Process.Start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Controls;
using Lorvarix.SEO;
using CCWin;
using CCWin.SkinControl;
using System.Diagnostics;
using Lorvarix.SEO.CustomControl;
using Lorvarix.Utility;
using Lorvarix.Data.BLL;
using Lorvarix.Data.DAL;
using System.IO;
using System.Runtime.CompilerServices;
using Lorvarix.Data.Model;
using Lorvarix.Data;
using System.Linq;


namespace Lorvarix.LinkExchange
{
    /// <summary>
    /// 主界面
    /// </summary>
    public partial class MainForm : CCWin.CCSkinMain
    {
        /// <summary>
        /// 处理切换功能页的快捷键（Ctrl + 数字键）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // tabKey stays null for any key without a mapping, and the empty check below then does
            // nothing.
            String tabKey = null;

            // Only Ctrl chords are handled here; plain digit presses reach the focused control
            // unchanged.
            if (e.Control)
            {
                // Keys.D1 to D6 are the top-row digits, so numeric keypad digits (NumPad1 and so
                // on) never switch tabs.
                switch (e.KeyCode)
                {
                    case Keys.D1:
                        tabKey = ConstKey.FUNCTION_TAB_1;
                        break;
                    case Keys.D2:
                        tabKey = ConstKey.FUNCTION_TAB_2;
                        break;
                    case Keys.D3:
                        tabKey = ConstKey.FUNCTION_TAB_3;
                        break;
                    case Keys.D4:
                        tabKey = ConstKey.FUNCTION_TAB_4;
                        break;
                    case Keys.D5:
                        tabKey = ConstKey.FUNCTION_TAB_5;
                        break;
                    case Keys.D6:
                        tabKey = ConstKey.FUNCTION_TAB_6;
                        break;
                    default:
                        break;
                }

                // Ctrl with any other key, such as Ctrl+7, leaves tabKey null and no tab changes.
                if (!String.IsNullOrEmpty(tabKey))
                {
                    // Shortcuts carry no preferred function, so FunctionEnum.None is stored for
                    // the new tab.
                    SwitchFunctionTab(tabKey, FunctionEnum.None, true);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnChangeMainFormTab(object sender, ChangeMainFormTabEventArgs e)
        {
            // Lets other screens choose both the tab and the function it should start with;
            // SuffixKeyWord is compared against the same ConstKey tab values the shortcuts use.
            SwitchFunctionTab(e.TabName, e.SubTabName, true);
        }

        /// <summary>
        /// 切换到指定的功能页
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SwitchFunctionTab(String tabKey, FunctionEnum function, Boolean isChecked)
        {
            // The function is stored before any Checked change, so code reacting to that change
            // can already read it.
            CurrentFunctionEnum = function;

            // Plain string equality against the constants; a key that matches none of the six goes
            // to the final branch.
            if (tabKey == ConstKey.FUNCTION_TAB_1)
            {
                rboTab1.Checked = isChecked;
            }
            else if (tabKey == ConstKey.FUNCTION_TAB_2)
            {
                rboTab2.Checked = isChecked;
            }
            else if (tabKey == ConstKey.FUNCTION_TAB_3)
            {
                rboTab3.Checked = isChecked;
            }
            else if (tabKey == ConstKey.FUNCTION_TAB_4)
            {
                rboTab4.Checked = isChecked;
            }
            else if (tabKey == ConstKey.FUNCTION_TAB_5)
            {
                rboTab5.Checked = isChecked;
            }
            else if (tabKey == ConstKey.FUNCTION_TAB_6)
            {
                rboTab6.Checked = isChecked;
            }
            else
            {
                // An unknown or null key falls back to the first tab, so a caller always lands on
                // some tab.
                rboTab1.Checked = isChecked;
            }
        }

        /// <summary>
        /// 系统主菜单点击处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_SysBottomClick(object sender, SysButtonEventArgs e)
        {
            // The cast assumes every system button raised here is a CmSysButton; any other type
            // would throw InvalidCastException.
            var sysButton = e.SysButton;

            if (sysButton.Name == ConstKey.SYS_BUTTON_MENU)
            {
                // Point is a struct, so Offset below moves this copy and leaves the button itself
                // in place.
                var menuLocation = sysButton.Location;

                // Shifts the popup so its right edge lines up with the button's right edge and its
                // top sits just under the button. Example: a button at (600, 0) sized 30×24 with a
                // 150-wide menu gives (600 - 150 + 30, 24) = (480, 24).
                menuLocation.Offset(-mainMenu.Width + sysButton.Size.Width, sysButton.Size.Height);
                // Showing the menu relative to this form keeps the point in form coordinates,
                // matching the button location it came from.
                mainMenu.Show(this, menuLocation);
            }
        }

        /// <summary>
        /// 系统关闭时激发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs once the form has closed; only notifyIcon's icon is cleared here, while
            // components is released in Dispose.
            notifyIcon.Icon = null;
        }

        /// <summary>
        /// 退出系统
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExitMenuItem_Click(object sender, EventArgs e)
        {
            // Exit from the menu goes through ExitProgram, which receives the original sender and
            // arguments.
            ExitProgram(sender, e);
        }

        /// <summary>
        /// 关于工具
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AboutMenuItem_Click(object sender, EventArgs e)
        {

            // Calls the tools menu click handler with mnuMain1 wrapped as the clicked item, so
            // the about action runs through that one handler.
            XStoolsMenuChildItem_Click(sender, new ToolStripItemClickedEventArgs(mnuMain1));
            // messageTips is hidden only after that handler has returned.
            this.messageTips.Visible = false;

        }

        /// <summary>
        /// 点击打开广告跳转网址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenAdUrl_Click(object sender, EventArgs e)
        {
            // The stored URL is opened only when it parses as absolute http or https; otherwise
            // the click does nothing.
            if (IsWebUrl(adUrl))
            {
                System.Diagnostics.Process.Start(adUrl);
            }
        }
        /// <summary>
        /// 加载并显示接入商广告
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadClientAd()
        {
            // Both fetches share one catch, so a failure on the text list also skips the image
            // list; the error is logged and the form carries on without those ads.
            try
            {
                List<ClientAdInfo> clientAdList = ClientAdHelper.GetClientAdList(ConstKey.ARTICLE_CLIENT_AD);

                // Text ads are handled before image ads; both methods add controls to the same
                // pnlTop container.
                ShowTextLinkAd(clientAdList);

                List<ClientAdInfo> bottomAd = ClientAdHelper.GetClientAdList(ConstKey.ARTICLE_BOTTOM_AD);

                ShowOnlyBigAd(bottomAd);

            }
            catch (Exception ex)
            {
                // Concatenating the exception uses its ToString, so the log line includes type,
                // message and stack trace.
                WinCommon.Util.LogHelper.Error(String.Concat(ConstKey.ERROR_MSG_OF_CLIENTAD, ex));
            }
        }

        /// <summary>
        /// 加载并显示接入商文字广告
        /// </summary>
        /// <param name="clientAdList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowTextLinkAd(List<ClientAdInfo> clientAdList)
        {
            // Safe to call from a worker thread: the call is re-posted to the UI thread, where
            // InvokeRequired is false and the body runs.
            if (InvokeRequired)
            {
                // BeginInvoke returns at once, so the caller moves on to the image ads without
                // waiting for the labels to be added.
                this.BeginInvoke(new Action(() =>
                {
                    ShowTextLinkAd(clientAdList);
                }));
                return;
            }

            // Lays out at most nine links in a 3×3 grid, with columns at x = 2, 185, 368 (180
            // wide, 3 px apart) and rows at y = 5, 28, 51. Item i goes to column i % 3 and row i /
            // 3, so item 4 lands at (185, 28). Items past the ninth are ignored, and an empty list
            // adds nothing.
            if (clientAdList.Count > 0)
            {
                CustomLinkLabel label1 = new CustomLinkLabel();
                label1.Text = clientAdList[0].AdName;
                // The link target is kept in Tag so one OpenAd handler serves every label.
                label1.Tag = clientAdList[0].AdHref;
                label1.Location = new Point(2, 5);
                label1.Size = new Size(180, 18);
                label1.LinkClicked += new LinkLabelLinkClickedEventHandler(OpenAd);
                pnlTop.Controls.Add(label1);
            }
            if (clientAdList.Count > 1)
            {
                CustomLinkLabel label2 = new CustomLinkLabel();
                label2.Text = clientAdList[1].AdName;
                label2.Tag = clientAdList[1].AdHref;
                label2.Location = new Point(185, 5);
                label2.Size = new Size(180, 18);
                label2.LinkClicked += new LinkLabelLinkClickedEventHandler(OpenAd);
                pnlTop.Controls.Add(label2);
            }
            if (clientAdList.Count > 2)
            {
                CustomLinkLabel label3 = new CustomLinkLabel();
                label3.Text = clientAdList[2].AdName;
                label3.Tag = clientAdList[2].AdHref;
                label3.Location = new Point(368, 5);
                label3.Size = new Size(180, 18);
                label3.LinkClicked += new LinkLabelLinkClickedEventHandler(OpenAd);
                pnlTop.Controls.Add(label3);
            }

            if (clientAdList.Count > 3)
            {
                CustomLinkLabel label4 = new CustomLinkLabel();
                label4.Text = clientAdList[3].AdName;
                label4.Tag = clientAdList[3].AdHref;
                label4.Location = new Point(2, 28);
                label4.Size = new Size(180, 18);
                label4.LinkClicked += new LinkLabelLinkClickedEventHandler(OpenAd);
                pnlTop.Controls.Add(label4);
            }
            if (clientAdList.Count > 4)
            {
                CustomLinkLabel label5 = new CustomLinkLabel();
                label5.Text = clientAdList[4].AdName;
                label5.Tag = clientAdList[4].AdHref;
                label5.Location = new Point(185, 28);
                label5.Size = new Size(180, 18);
                label5.LinkClicked += new LinkLabelLinkClickedEventHandler(OpenAd);
                pnlTop.Controls.Add(label5);
            }
            if (clientAdList.Count > 5)
            {
                CustomLinkLabel label6 = new CustomLinkLabel();
                label6.Text = clientAdList[5].AdName;
                label6.Tag = clientAdList[5].AdHref;
                label6.Location = new Point(368, 28);
                label6.Size = new Size(180, 18);
                label6.LinkClicked += new LinkLabelLinkClickedEventHandler(OpenAd);
                pnlTop.Controls.Add(label6);
            }
            if (clientAdList.Count > 6)
            {
                CustomLinkLabel label4 = new CustomLinkLabel();
                label4.Text = clientAdList[6].AdName;
                label4.Tag = clientAdList[6].AdHref;
                label4.Location = new Point(2, 51);
                label4.Size = new Size(180, 18);
                label4.LinkClicked += new LinkLabelLinkClickedEventHandler(OpenAd);
                pnlTop.Controls.Add(label4);
            }
            if (clientAdList.Count > 7)
            {
                CustomLinkLabel label5 = new CustomLinkLabel();
                label5.Text = clientAdList[7].AdName;
                label5.Tag = clientAdList[7].AdHref;
                label5.Location = new Point(185, 51);
                label5.Size = new Size(180, 18);
                label5.LinkClicked += new LinkLabelLinkClickedEventHandler(OpenAd);
                pnlTop.Controls.Add(label5);
            }
            if (clientAdList.Count > 8)
            {
                CustomLinkLabel label6 = new CustomLinkLabel();
                label6.Text = clientAdList[8].AdName;
                label6.Tag = clientAdList[8].AdHref;
                label6.Location = new Point(368, 51);
                label6.Size = new Size(180, 18);
                label6.LinkClicked += new LinkLabelLinkClickedEventHandler(OpenAd);
                pnlTop.Controls.Add(label6);
            }

        }

        /// <summary>
        /// 加在和显示接入商整幅图片广告
        /// </summary>
        /// <param name="bigAdList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowOnlyBigAd(List<ClientAdInfo> bigAdList)
        {
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has added the pictures,
                // unlike the text ads, which are posted.
                this.Invoke(new Action(() =>
                {
                    ShowOnlyBigAd(bigAdList);
                }));
                return;
            }

            // Reused for each slot; an empty path from GetAdImgFilePath means that ad is skipped.
            String imgPath = "";
            //只取List的第1和第2张图片
            if (bigAdList.Count > 0)
            {
                imgPath = ClientAdHelper.GetAdImgFilePath(bigAdList[0].AdPicPath);
                // An empty path and a missing file both skip the slot without error, and the other
                // image is still tried.
                if (imgPath.Length > 0)
                {
                    if (File.Exists(imgPath))
                    {
                        PictureBox pic1 = new PictureBox();
                        pic1.Image = new Bitmap(imgPath);
                        pic1.Tag = bigAdList[0].AdHref;
                        pic1.Location = new Point(25, 5);
                        pic1.Size = new Size(250, 60);
                        // With a single ad the picture widens to 520 and spans both slots (25 to
                        // 545) instead of leaving the right slot blank.
                        if (bigAdList.Count == 1)
                        {
                            pic1.Size = new Size(520, 60);
                        }
                        pic1.Cursor = Cursors.Hand;
                        pic1.Click += new EventHandler(OpenImageAd);
                        pnlTop.Controls.Add(pic1);
                    }
                }
            }
            // The second image always goes at x = 290, whether or not the first one loaded.
            if (bigAdList.Count > 1)
            {
                imgPath = ClientAdHelper.GetAdImgFilePath(bigAdList[1].AdPicPath);
                if (imgPath.Length > 0)
                {
                    if (File.Exists(imgPath))
                    {
                        PictureBox pic2 = new PictureBox();
                        pic2.Image = new Bitmap(imgPath);
                        pic2.Tag = bigAdList[1].AdHref;
                        pic2.Location = new Point(290, 5);
                        pic2.Size = new Size(250, 60);
                        pic2.Click += new EventHandler(OpenImageAd);
                        pic2.Cursor = Cursors.Hand;
                        pnlTop.Controls.Add(pic2);
                    }
                }
            }
        }

        /// <summary>
        /// 打开广告跳转URL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenAd(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var adLabel = default(CustomLinkLabel);
            var adUrl = default(String);

            // The as cast yields null for any sender that is not a CustomLinkLabel, and such
            // clicks are ignored.
            adLabel = sender as CustomLinkLabel;
            if (adLabel != null)
            {
                if (adLabel.Tag != null)
                {
                    adUrl = adLabel.Tag.ToString();
                    // IsWebUrl already rejects empty strings; together the checks keep file paths,
                    // other schemes and relative text from being launched.
                    if (adUrl.Length > 0 && IsWebUrl(adUrl))
                    {
                        System.Diagnostics.Process.Start(adUrl);
                    }
                }
            }
        }

        /// <summary>
        /// 点击图片广告打开跳转URL
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenImageAd(object sender, EventArgs e)
        {
            var adPicture = default(PictureBox);
            var adUrl = default(String);

            // Same guard chain as OpenAd, applied to the PictureBox ads, whose Tag holds the
            // AdHref.
            adPicture = sender as PictureBox;
            if (adPicture != null)
            {
                if (adPicture.Tag != null)
                {
                    adUrl = adPicture.Tag.ToString();
                    if (adUrl.Length > 0 && IsWebUrl(adUrl))
                    {
                        System.Diagnostics.Process.Start(adUrl);
                    }
                }
            }
        }

        /// <summary>
        /// 判断是否为 http/https 网址
        /// </summary>
        private static Boolean IsWebUrl(String url)
        {
            // Examples: an absolute https address returns true; ftp or file URIs parse but fail
            // the scheme test; a bare host name without a scheme is not absolute, so TryCreate
            // fails; null also fails to parse and returns false.
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components is released only when disposing is true, meaning the call came from
            // Dispose rather than a finalizer; the base class then disposes the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
