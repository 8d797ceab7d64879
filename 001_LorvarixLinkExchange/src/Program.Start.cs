using System;
using Lorvarix.Stubs.License;
using WinCommon.FormHelper;
using WinCommon.Util;

namespace Lorvarix.LinkExchange
{
    /// <summary>
    /// The start's members Main and the main window call and none holds: the licence check and
    /// the background-call helper.
    /// </summary>
    static partial class Program
    {
        /// <summary>
        /// 激活许可: asks the licence service to activate this copy; refused, the start ends here,
        /// before the main window.
        /// </summary>
        private static void ActiveLicense()
        {
            string message;
            if (LicenseServer.Activate(System.Windows.Forms.Application.ProductName, Environment.MachineName, out message))
            {
                return;
            }
            LogHelper.Error("ActiveLicense: " + message);
            Console.Error.WriteLine(message);
            Environment.Exit(1);
        }

        internal static class InvokeHelper
        {
            /// <summary>Runs the helper's work on its own thread.</summary>
            public static void InvokeAsync(AsyncMethodInvokeHelper helper)
            {
                helper.Start();
            }
        }
    }
}
