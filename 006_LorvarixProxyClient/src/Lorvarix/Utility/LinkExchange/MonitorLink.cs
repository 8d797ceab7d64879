using System;

namespace Lorvarix.Utility.LinkExchange
{
    /// <summary>
    /// The link monitor's scheduled task: its state, and when it next checks the links.
    /// </summary>
    public static class MonitorLink
    {
        public static class ExecPlanTask
        {
            /// <summary>0 not created, 1 disabled, 2 enabled.</summary>
            public static int GetPlanTaskStatus()
            {
                return RunAsTool.TaskState.Read();
            }
        }

        /// <summary>The next check by the saved schedule, or "" while the task is off.</summary>
        public static string FormatNextRunDate()
        {
            if (ExecPlanTask.GetPlanTaskStatus() != 2)
            {
                return "";
            }
            var config = LinkMonitorController.ReadConfig();
            DateTime next = config.MonitorByDay ? DateTime.Today.AddDays(1) : DateTime.Now.AddHours(Math.Max(1, config.MonitorInterval));
            return next.ToString("yyyy-MM-dd HH:mm");
        }
    }
}
