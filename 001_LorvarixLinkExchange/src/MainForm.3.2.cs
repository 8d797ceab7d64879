/*
 * Handles the main console window's user input and its client ad area. Ctrl+digit shortcuts and
 * external tab-change events both go through LaunchExtTab, which records the requested function
 * and sets the Checked state of the control matching a page name. LoadClientAd queries text and
 * image ads through ClientAdHelper and hands each list to a Show method. Each Show method marshals
 * to the UI thread and adds clickable controls to YsdcMVYC0N, each carrying its link in Tag. The
 * click handlers read that Tag back and pass it to OpenUrl, and Dispose releases x6McQFYiRi before
 * the base form.
 */
using Lorvarix.Data;
using Lorvarix.Data.BLL;
using Lorvarix.Data.DAL;
using Lorvarix.Data.Model;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.WinCommon;
using CCWin;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace Lorvarix.LinkExchange
{
    /// <summary> 
    /// 总控制台主窗口，自定义皮肤窗体
    /// </summary>
    public partial class MainForm : CCSkinMain
    {
        /// <summary> 
        /// 快捷主菜单响应
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            string page = null;
            // Only Ctrl combinations are shortcuts; any key pressed without Ctrl is ignored before
            // the key code is examined.
            if (!e.Control)
                return;
            var num = e.KeyCode;
            switch (num)
            {
                // Ctrl+0 and Ctrl+7 to Ctrl+9, like any unlisted key, leave page null, so the
                // method returns below without opening anything.
                case Keys.D0:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                    break;
                case Keys.D1:
                    page = "GuideLink";
                    break;
                case Keys.D2:
                    page = "Setting";
                    break;
                case Keys.D3:
                    page = "AdvSet";
                    break;
                case Keys.D4:
                    page = "Platform";
                    break;
                case Keys.D5:
                    // 网站管理
                    page = "SiteManage";
                    break;
                case Keys.D6:
                    page = "InfoOfx";
                    break;
            }
            if (string.IsNullOrEmpty(page))
                return;

            // Ctrl+3, for example, gives "AdvSet" and ends with K9vcqVh61d.Checked set to true,
            // with FunctionEnum.None as the sub-function.
            LaunchExtTab(page, FunctionEnum.None, true);
        }

        /// <summary>
        /// 打开外部TAB页时响应
        /// </summary>
        private void MainForm_ChangeMainFormTabHandle(object sender, ChangeMainFormTabEventArgs e)
        {
            // Requests raised elsewhere carry both the page name and a sub-function, and always
            // check the matching control.
            LaunchExtTab(e.FunPage, e.SubFun, true);
        }

        /// <summary>
        /// 打开相应的Tab
        /// </summary>
        /// <param name="page">Tab标签页名字</param>
        /// <param name="fun">功能</param>
        /// <param name="isFirst">是否选中</param>
        private void LaunchExtTab(string page, FunctionEnum fun = FunctionEnum.None, bool isFirst = false)
        {
            // Stored before the Checked change, so vtMcnbhj6p already holds the requested function
            // when the matching control changes state; a shortcut always passes FunctionEnum.None,
            // clearing any earlier value.
            vtMcnbhj6p = fun;

            // An unknown name, or null, falls to the default branch, so the GuideLink control is
            // the fallback target; with isFirst false the matching control is unchecked instead.
            switch (page)
            {
                case "SiteManage":
                    rlpcOWXdN4.Checked = isFirst;
                    break;
                case "AdvSet":
                    K9vcqVh61d.Checked = isFirst;
                    break;
                case "Platform":
                    onwcmV5NHp.Checked = isFirst;
                    break;
                case "Setting":
                    tYdcNTXp0C.Checked = isFirst;
                    break;
                case "InfoOfx":
                    vkuc9hSZXF.Checked = isFirst;
                    break;
                case "GuideLink":
                default:
                    Tmqc2GkILC.Checked = isFirst;
                    break;
            }
        }

        private void Menu_Clicked(object sender, CCWin.SkinControl.SysButtonEventArgs e)
        {
            var skinSysBtn = e.SysButton;
            // Only the system button named clientBox opens the menu; other system buttons are
            // ignored here.
            if (skinSysBtn.Name != "clientBox") return;
            var pos = skinSysBtn.Location;
            // Shifts left by the menu width minus the button width so the menu's right edge lines
            // up with the button's, and down by the button height so it opens below it; a 30x20
            // button at (600,0) with a 150-wide menu gives (480,20).
            pos.Offset(-this.LvtchFZ9mM.Width + skinSysBtn.Size.Width, skinSysBtn.Size.Height);

            this.LvtchFZ9mM.Show(this, pos);
        }

        /// <summary>
        /// 系统托盘
        /// </summary>
        private void JalviraSysTray_FormClosed(object sender, FormClosedEventArgs e)
        {
            AfycFkiU81.Icon = null;
        }

        private void TrayIcon_DoubleClick(object sender, EventArgs e)
        {
            ShowMainForm(sender, e);
        }

        private void MessageTips_Click(object sender, EventArgs e)
        {
            // Reuses the tray menu handler by faking a click on Rpkckgobs9, so this takes the same
            // path as choosing that item, then hides DbycUNrE5k.
            TrayMenu_ItemClicked(sender, new ToolStripItemClickedEventArgs(Rpkckgobs9));
            DbycUNrE5k.Visible = false;
        }

        private void ExtLink_Click(object sender, EventArgs e)
        {
            OpenUrl(JPsc5XJ3Vg);
        }

        private void LoadClientAd()
        {
            try
            {
                //获取文字
                var adWords = ClientAdHelper.GetClientAdList(@"AdType=3 and AdHref!='' and datediff(dd,SetDate,getdate())>=0 and datediff(dd,getdate(),SetDate+SetDays)>=0 and ID in (select ID from (select ID,EnterTimes,ROW_NUMBER() OVER (Order by AdHref asc) as rows from ClientAdInfo) as t where t.rows>0 and t.rows<=10)");
                ShowClientAdWords(adWords);


                //获取右各项
                var adImg = ClientAdHelper.GetClientAdList(@"AdType=2 and AdHref!='' and datediff(dd,SetDate,getdate())>=0 and datediff(dd,getdate(),SetDate+SetDays)>=0 and ID in (select ID from (select ID,EnterTimes,ROW_NUMBER() OVER (Order by SetDate desc) as rows from ClientAdInfo) as t where t.rows>0 and t.rows<4)");
                ShowClientAdIMG(adImg);
            }
            catch (Exception ex)
            {
                // A failure in either query or display is only logged with this code; ads already
                // added stay on screen.
                LogWriter.WriteLog(string.Format("CAIW-00000026  {0}", ex));
            }
        }

        private void ShowClientAdWords(List<ClientAdInfo> ads)
        {
            if (this.InvokeRequired)
            {
                // Queued to the UI thread without waiting, since the controls must be created and
                // added there.
                this.BeginInvoke(new Action<List<ClientAdInfo>>(ShowClientAdWords), new object[] { ads });
                return;
            }

            // Lays out up to nine links in a three-by-three grid: x at 2, 185 and 368 (180 wide
            // plus a 3-pixel gap), y at 5, 28 and 51. Five ads fill the first row and the first
            // two cells of the second; items past index 8 are dropped. Tag carries AdHref for
            // Link_LinkClicked.
            if (ads.Count > 0)
            {
                var lText = new Lorvarix.SEO.CustomControl.CustomLinkLabel();
                lText.Text = ads[0].AdName;
                lText.Tag = ads[0].AdHref;
                lText.Location = new Point(2, 5);
                lText.Size = new Size(180, 18);
                lText.LinkClicked += Link_LinkClicked;
                YsdcMVYC0N.Controls.Add(lText);
            }
            if (ads.Count > 1)
            {
                var lText = new Lorvarix.SEO.CustomControl.CustomLinkLabel();
                lText.Text = ads[1].AdName;
                lText.Tag = ads[1].AdHref;
                lText.Location = new Point(185, 5);
                lText.Size = new Size(180, 18);
                lText.LinkClicked += Link_LinkClicked;
                YsdcMVYC0N.Controls.Add(lText);
            }
            if (ads.Count > 2)
            {
                var lText = new Lorvarix.SEO.CustomControl.CustomLinkLabel();
                lText.Text = ads[2].AdName;
                lText.Tag = ads[2].AdHref;
                lText.Location = new Point(368, 5);
                lText.Size = new Size(180, 18);
                lText.LinkClicked += Link_LinkClicked;
                YsdcMVYC0N.Controls.Add(lText);
            }

            if (ads.Count > 3)
            {
                var lText = new Lorvarix.SEO.CustomControl.CustomLinkLabel();
                lText.Text = ads[3].AdName;
                lText.Tag = ads[3].AdHref;
                lText.Location = new Point(2, 28);
                lText.Size = new Size(180, 18);
                lText.LinkClicked += Link_LinkClicked;
                YsdcMVYC0N.Controls.Add(lText);
            }
            if (ads.Count > 4)
            {
                var lText = new Lorvarix.SEO.CustomControl.CustomLinkLabel();
                lText.Text = ads[4].AdName;
                lText.Tag = ads[4].AdHref;
                lText.Location = new Point(185, 28);
                lText.Size = new Size(180, 18);
                lText.LinkClicked += Link_LinkClicked;
                YsdcMVYC0N.Controls.Add(lText);
            }
            if (ads.Count > 5)
            {
                var lText = new Lorvarix.SEO.CustomControl.CustomLinkLabel();
                lText.Text = ads[5].AdName;
                lText.Tag = ads[5].AdHref;
                lText.Location = new Point(368, 28);
                lText.Size = new Size(180, 18);
                lText.LinkClicked += Link_LinkClicked;
                YsdcMVYC0N.Controls.Add(lText);
            }

            if (ads.Count > 6)
            {
                var lText = new Lorvarix.SEO.CustomControl.CustomLinkLabel();
                lText.Text = ads[6].AdName;
                lText.Tag = ads[6].AdHref;
                lText.Location = new Point(2, 51);
                lText.Size = new Size(180, 18);
                lText.LinkClicked += Link_LinkClicked;
                YsdcMVYC0N.Controls.Add(lText);
            }
            if (ads.Count > 7)
            {
                var lText = new Lorvarix.SEO.CustomControl.CustomLinkLabel();
                lText.Text = ads[7].AdName;
                lText.Tag = ads[7].AdHref;
                lText.Location = new Point(185, 51);
                lText.Size = new Size(180, 18);
                lText.LinkClicked += Link_LinkClicked;
                YsdcMVYC0N.Controls.Add(lText);
            }
            if (ads.Count > 8)
            {
                var lText = new Lorvarix.SEO.CustomControl.CustomLinkLabel();
                lText.Text = ads[8].AdName;
                lText.Tag = ads[8].AdHref;
                lText.Location = new Point(368, 51);
                lText.Size = new Size(180, 18);
                lText.LinkClicked += Link_LinkClicked;
                YsdcMVYC0N.Controls.Add(lText);
            }
        }

        private void ShowClientAdIMG(List<ClientAdInfo> ads)
        {
            if (this.InvokeRequired)
            {
                // Unlike the text ads, this marshals synchronously, so the calling thread waits
                // until the images are added.
                this.Invoke(new Action<List<ClientAdInfo>>(ShowClientAdIMG), new object[] { ads });
                return;
            }
            string picImg = "";

            if (ads.Count > 0)
            {
                picImg = ClientAdHelper.GetAdImgFilePath(ads[0].AdPicPath);
                // An ad is skipped when its resolved path is empty or the file is missing; its
                // slot simply stays blank.
                if (picImg.Length > 0)
                {
                    if (System.IO.File.Exists(picImg))
                    {
                        PictureBox ImgAD = new PictureBox();
                        ImgAD.Image = new Bitmap(picImg);
                        ImgAD.Tag = ads[0].AdHref;
                        ImgAD.Location = new Point(25, 5);
                        ImgAD.Size = new Size(250, 60);
                        // A lone ad is stretched to 520 wide, covering both slots (25 to 545),
                        // instead of leaving the right slot at 290 empty.
                        if (ads.Count == 1)
                        {
                            ImgAD.Size = new Size(520, 60);
                        }
                        ImgAD.Cursor = Cursors.Hand;
                        ImgAD.Click += ImgAD_Click;
                        YsdcMVYC0N.Controls.Add(ImgAD);
                    }
                }
            }

            // The second image always goes in the right slot, even when the first was skipped.
            if (ads.Count > 1)
            {
                picImg = ClientAdHelper.GetAdImgFilePath(ads[1].AdPicPath);
                if (picImg.Length > 0)
                {
                    if (System.IO.File.Exists(picImg))
                    {
                        PictureBox ImgAD = new PictureBox();
                        ImgAD.Image = new Bitmap(picImg);
                        ImgAD.Tag = ads[1].AdHref;
                        ImgAD.Location = new Point(290, 5);
                        ImgAD.Size = new Size(250, 60);
                        ImgAD.Click += ImgAD_Click;
                        ImgAD.Cursor = Cursors.Hand;
                        YsdcMVYC0N.Controls.Add(ImgAD);
                    }
                }
            }
        }

        private void ImgAD_Click(object sender, EventArgs e)
        {
            var pic = sender as PictureBox;
            // Tag holds the ad link set when the control was built; a null or empty link does
            // nothing.
            if (pic.Tag != null)
            {
                string pstrURL = pic.Tag.ToString();
                if (pstrURL.Length > 0)
                {
                    OpenUrl(pstrURL);
                }
            }
        }

        private void Link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var link = sender as Lorvarix.SEO.CustomControl.CustomLinkLabel;
            // Same rule as ImgAD_Click: only a non-empty Tag is opened.
            if (link.Tag != null)
            {
                string pstrURL = link.Tag.ToString();
                if (pstrURL.Length > 0)
                {
                    OpenUrl(pstrURL);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // x6McQFYiRi is released only on an explicit dispose; base.Dispose runs in both
                // cases.
                if (x6McQFYiRi != null)
                {
                    x6McQFYiRi.Dispose();
                }
                // Forces a full collection and then blocks until pending finalizers have run.
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
            base.Dispose(disposing);
        }
    }
}
