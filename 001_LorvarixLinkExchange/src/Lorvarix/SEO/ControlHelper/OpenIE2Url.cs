/*
 * Opens an address in the default browser; a null or empty address does nothing, and a failed
 * launch is only logged as a warning.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using WinCommon.Util;

namespace Lorvarix.SEO.ControlHelper
{
    /// <summary>
    /// 打开网址: opens an address in the system's browser.
    /// </summary>
    public static class OpenIE2Url
    {
        public static void Nav2Url(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                url = "http://" + url;
            }
            try
            {
                Process.Start(url);
            }
            catch (Exception ex) when (ex is Win32Exception || ex is InvalidOperationException)
            {
                LogHelper.Warn("打开网址失败：" + url + " " + ex.Message);
            }
        }
    }
}
