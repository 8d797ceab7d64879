// Stand-in for RunAsTool, the helper the program starts elevated to switch the link monitor's
// scheduled task in the Windows Task Scheduler. No scheduler here: the task's state is kept in a
// file beside the tool, and TaskState reads it back.
using System;
using System.IO;

namespace RunAsTool
{
    public enum CommandEnum
    {
        ENABLE_LINK_MONITOR_TASK,
        DISABLE_LINK_MONITOR_TASK
    }

    /// <summary>The task's state: 0 not created, 1 disabled, 2 enabled.</summary>
    public static class TaskState
    {
        private static string StateFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LinkMonitorTask.state"); }
        }

        public static int Read()
        {
            return File.Exists(StateFile) ? int.Parse(File.ReadAllText(StateFile).Trim()) : 0;
        }

        internal static void Write(int state)
        {
            File.WriteAllText(StateFile, state.ToString());
        }
    }

    internal static class Program
    {
        private static int Main(string[] args)
        {
            CommandEnum command;
            if (args.Length == 0 || !Enum.TryParse(args[0], out command))
            {
                Console.Error.WriteLine("usage: RunAsTool ENABLE_LINK_MONITOR_TASK|DISABLE_LINK_MONITOR_TASK");
                return 1;
            }
            TaskState.Write(command == CommandEnum.ENABLE_LINK_MONITOR_TASK ? 2 : 1);
            return 0;
        }
    }
}
