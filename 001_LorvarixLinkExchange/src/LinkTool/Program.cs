/*
 * Starts a single-instance Windows Forms application. It first installs handlers that log any
 * unhandled exception and show it in a SendError dialog. It can then make a one-time desktop
 * shortcut and fill LoginInfo.CurrentUser from the command line. Finally it either signals a copy
 * that is already running and exits, or runs MainForm. The running copy and the new MainForm get
 * their message id from the same registered name, so Windows gives both the same value.
 */
using Lorvarix.Data.DataUtil;
using Lorvarix.Data.Model;
using Lorvarix.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.SEO;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WinCommon.Util;

namespace LinkTool
{
    internal sealed class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // CatchException sends UI-thread exceptions to Application.ThreadException; the
            // AppDomain handler below catches exceptions from other threads.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new ThreadExceptionEventHandler(Program.OnUnhandledException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Program.OnUnhandledException);
            if (args.Length != 0)
            {
                // The shortcut step runs only when the first argument equals this fixed string.
                if (args[0] == IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(1606))
                {
                    try
                    {
                        string text = FileDB.SaveDirectory + IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(1614);
                        // The marker file records that the shortcut was made, so later launches
                        // skip it; IO and access errors are swallowed so startup goes on without a
                        // shortcut.
                        if (!File.Exists(text))
                        {
                            Program.CreateShortcut(Application.StartupPath + IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(1648), Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(1670), IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(1692));
                            File.WriteAllText(text, IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(1614));
                        }
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
                // The second argument is split on '-', and args is replaced by the parts. For
                // example "name-2" sets UserName to "name", VipType to 2 and marks the user logged
                // in; "name" alone or "name-x" sets only UserName.
                if (args.Length > 1)
                {
                    args = args[1].Split(new char[]
                    {
                        '-'
                    });
                    if (args.Length != 0)
                    {
                        LoginInfo.CurrentUser.UserName = args[0];
                    }
                    int num;
                    if (args.Length > 1 && int.TryParse(args[1], out num))
                    {
                        LoginInfo.CurrentUser.VipType = num;
                        LoginInfo.CurrentUser.IsLogin = true;
                        LoginInfo.CurrentUser.LastVipType = LoginInfo.CurrentUser.VipType;
                        LoginInfo.CurrentUser.LoginTime = DateTime.Now;
                    }
                }
            }
            RunTimeTool.ReleaseResource();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            yE7FA504R75wNrvirPS.rnC5yP0cuAQBvbXtH46.GLAgh7bzP4aAx();
            if (Program.FindRunningInstance() != null)
            {
                // Handle 65535 is the Win32 broadcast handle, so every top-level window gets the
                // registered message; this copy then exits without opening a form.
                NativeMethods.PostMessage((IntPtr)65535, NativeMethods.RegisterWindowMessage(IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(1730)), IntPtr.Zero, IntPtr.Zero);
                return;
            }
            Application.Run(new MainForm
            {
                ShowHiddenWindow = NativeMethods.RegisterWindowMessage(IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(1730)),
                ExitApplication = NativeMethods.RegisterWindowMessage(IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(1792))
            });
        }

        private static void OnUnhandledException(object sender, object args)
        {
            Exception ex = null;
            // The check matches the exact argument type; any other args leave ex null and nothing
            // is shown.
            if (args.GetType() == typeof(ThreadExceptionEventArgs))
            {
                ex = ((ThreadExceptionEventArgs)args).Exception;
            }
            else if (args.GetType() == typeof(UnhandledExceptionEventArgs))
            {
                ex = (Exception)((UnhandledExceptionEventArgs)args).ExceptionObject;
            }
            if (ex == null)
            {
                return;
            }
            Program.ShowError(ex.Message, ex.StackTrace);
        }

        private static void ShowError(string message, string stackTrace)
        {
            // The error is logged before the modal dialog opens, so the record exists even if the
            // user never closes the dialog.
            LogHelper.Error(IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(1828) + message + IuBHMy0pknNPnI0yS2c.zWgOXV0HPgob8FsiotN.VRxvzAj4of(1860) + stackTrace);
            new SendError
            {
                ErrMsg = message,
                StackTrace = stackTrace
            }.ShowDialog();
        }

        /// <summary>
        /// Returns another process with the same name whose executable path matches this one, or
        /// null. Any exception, such as being denied access to another process's MainModule, ends
        /// the whole search and reports no instance.
        /// </summary>
        private static Process FindRunningInstance()
        {
            Process result;
            try
            {
                Process currentProcess = Process.GetCurrentProcess();
                Process[] processesByName = Process.GetProcessesByName(currentProcess.ProcessName);
                for (int i = 0; i < processesByName.Length; i++)
                {
                    Process process = processesByName[i];
                    if (process.Id != currentProcess.Id)
                    {
                        if (Application.ExecutablePath == process.MainModule.FileName)
                        {
                            return process;
                        }
                    }
                }
                result = null;
            }
            catch
            {
                result = null;
            }
            return result;
        }

        private static void CreateShortcut(string targetPath, string shortcutPath, string description)
        {
            // The working directory is the target's own folder.
            new Shortcut
            {
                WorkingDirectory = Path.GetDirectoryName(targetPath),
                Description = description,
                Path = targetPath
            }.Save(shortcutPath);
        }
    }
}
