using System;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;

namespace WinCommon.Util
{
    /// <summary>
    /// 日志帮助类: writes through log4net. The program's config file may hold a log4net section;
    /// without one the log goes to Logs/app.log under the program's folder.
    /// </summary>
    public static class LogHelper
    {
        private static readonly ILog log;

        static LogHelper()
        {
            XmlConfigurator.Configure();
            if (!LogManager.GetRepository().Configured)
            {
                var appender = new RollingFileAppender
                {
                    File = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "app.log"),
                    AppendToFile = true,
                    Layout = new PatternLayout("%date [%thread] %-5level %message%newline")
                };
                ((PatternLayout)appender.Layout).ActivateOptions();
                appender.ActivateOptions();
                BasicConfigurator.Configure(appender);
            }
            log = LogManager.GetLogger("WinCommon");
        }

        public static void Info(string message)
        {
            log.Info(message);
        }

        public static void Warn(string message)
        {
            log.Warn(message);
        }

        public static void Error(string message)
        {
            log.Error(message);
        }

        /// <summary>An error that was also shown to the user as a tip.</summary>
        public static void AddErrorTipLog(string message)
        {
            Error(message);
        }

        public static void WriteLog(string message)
        {
            log.Info(message);
        }
    }
}
