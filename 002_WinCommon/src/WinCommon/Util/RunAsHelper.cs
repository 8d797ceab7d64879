using System;
using System.Diagnostics;
using System.IO;
using RunAsTool;

namespace WinCommon.Util
{
    /// <summary>
    /// Runs a command of the RunAsTool helper (beside the program) as administrator.
    /// </summary>
    public static class RunAsHelper
    {
        /// <summary>The started helper, or null with errMsg set when it can't be started.</summary>
        public static Process Run(CommandEnum command, ref string errMsg)
        {
            try
            {
                var info = new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RunAsTool.exe"), command.ToString())
                {
                    UseShellExecute = false,
                    Verb = "runas",
                    CreateNoWindow = true
                };
                return Process.Start(info);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return null;
            }
        }
    }
}
