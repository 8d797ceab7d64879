using System;
using System.Threading;
using System.Windows.Forms;
using Lorvarix.Data.Model;
using Lorvarix.LinkExchange.Common;

namespace Lorvarix.LinkExchange
{
    /// <summary>
    /// The main window's members its pieces call and none holds: the load (skin, sign-in, the
    /// notice poll and the ads, which nothing started), exit, and the logout steps.
    /// </summary>
    public partial class MainForm
    {
        /// <summary>The address the ad picture opens; the ad service gives none.</summary>
        private string adUrl = "";

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.SetMainSkin();
            HideFunctionPanels(sender, e);
            if (!LoginForm(true))
            {
                return;
            }
            new Thread(CheckMessageThread) { IsBackground = true }.Start();
            new Thread(LoadClientAd) { IsBackground = true }.Start();
        }

        private void ExitProgram()
        {
            IsLogined = true;
            Close();
        }

        private void ExitProgram(object sender, EventArgs e)
        {
            ExitProgram();
        }

        private void OnApplicationExit(object sender, EventArgs e)
        {
            notifyIcon.Visible = false;
        }

        private void Logout()
        {
            LoginInfo.CurrentUser = null;
        }

        private void SetLoginState(bool isLogin)
        {
            if (!isLogin)
            {
                HideFunctionPanels(this, EventArgs.Empty);
            }
        }

        private void ClearLoginInfo()
        {
            Config.SetValue("login.succeeded", false);
        }

        private void XStoolsMenuChildItem_Click(object sender, ToolStripItemClickedEventArgs e)
        {
            cmsHelp_ItemClicked(sender, e);
        }
    }
}
