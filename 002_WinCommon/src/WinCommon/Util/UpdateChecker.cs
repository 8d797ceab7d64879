using System;
using System.Configuration;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;

namespace WinCommon.Util
{
    /// <summary>
    /// 检查更新: reads the update page (the "UpdateCheckUrl" setting of the program's config, when
    /// set, in place of the given address), takes the first version number on it and its first
    /// link, and offers that link when the version is newer than the running program.
    /// </summary>
    public static class UpdateChecker
    {
        /// <summary>Read once, as UrlSet does (Mono's configuration and concurrent first reads).</summary>
        private static readonly string UpdateCheckUrl = ConfigurationManager.AppSettings["UpdateCheckUrl"];

        public static void CheckUpdate(string url, bool silent)
        {
            string page;
            try
            {
                using (var client = new WebClient { Timeout = 10000 })
                {
                    client.Encoding = System.Text.Encoding.UTF8;
                    page = client.DownloadString(UpdateCheckUrl ?? url);
                }
            }
            catch (System.Net.WebException ex)
            {
                if (!silent)
                {
                    MessageExUtil.ShowTips("检查更新失败：" + ex.Message);
                }
                return;
            }
            Match version = Regex.Match(page, @"\d+(\.\d+){1,3}");
            Version latest;
            Version current = (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version;
            if (!version.Success || !Version.TryParse(version.Value, out latest) || latest <= current)
            {
                if (!silent)
                {
                    MessageExUtil.ShowTips("当前已是最新版本。");
                }
                return;
            }
            Match link = Regex.Match(page, @"href\s*=\s*[""']([^""']+)[""']", RegexOptions.IgnoreCase);
            if (MessageExUtil.ShowYesNoAndTips("发现新版本 " + latest + "，是否前往下载？") == System.Windows.Forms.DialogResult.Yes && link.Success)
            {
                Process.Start(link.Groups[1].Value);
            }
        }
    }
}
