/*
 * Starts the WinForms application. It installs handlers that send unhandled UI-thread and
 * app-domain exceptions to an error dialog, reads optional command-line arguments, and then either
 * signals a copy that is already running or runs the main form. A first argument of "loaderUpdate"
 * creates a desktop shortcut once, and a marker file records that this was done. A second argument
 * of the form "name-number" presets the current user's login state. Resource release, visual
 * styles and license activation all happen before the single-instance check, so they run even when
 * this copy exits early.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.Data;
using Lorvarix.Data.Model;
using System.Diagnostics;
using System.Threading;
using System.Runtime.CompilerServices;
using CCWin.Win32;
using DataUtil = Lorvarix.Data.DataUtil;

namespace Lorvarix.LinkExchange
{
    static partial class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void Main(string[] args)
        {
            // 在应用程序中未能预期的异常进行捕获
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            // 使用Application.ThreadException可以捕获到UI控件的异常，不会造成程序假死退出
            Application.ThreadException += OnUnhandledException;

            // This and the ThreadException hook share OnUnhandledException, which tells the two
            // event-argument types apart at run time.
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;

            if (args != null && args.Length > 0)
            {
                if (args[0] == "loaderUpdate")
                {
                    try
                    {
                        // The path is built by plain concatenation, so SaveDirectory must end with
                        // a directory separator.
                        string details = DataUtil.FileDB.SaveDirectory + "update_loader.txt";
                        if (!File.Exists(details))
                        {
                            // The marker file is written only after CreateShortcut returns, so if
                            // it throws, the marker stays absent and a later loaderUpdate run
                            // tries again.
                            CreateShortcut(Application.StartupPath + "\\lnkLoader.exe", Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\爱链工具", "爱链工具");
                            File.WriteAllText(details, "update_loader.txt");
                        }
                      
                    }
                    catch (System.IO.IOException)
                    {
                        // 处理I/O异常
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // 处理访问权限异常
                    }
                }

                // The second argument is read whatever the first one is. Example: "abc-2" splits
                // into "abc" and "2", which sets UserName to abc, VipType to 2 and IsLogin to
                // true. With "abc" or "abc-x", only UserName changes.
                if (args.Length > 1)
                {
                    string[] paras = args[1].Split('-');

                    LoginInfo.CurrentUser.UserName = paras[0];

                    int vipType;
                    if (paras.Length > 1 && int.TryParse(paras[1], out vipType))
                    {
                        LoginInfo.CurrentUser.VipType = vipType;
                        LoginInfo.CurrentUser.IsLogin = true;

                        LoginInfo.CurrentUser.LastVipType = LoginInfo.CurrentUser.VipType;
                        LoginInfo.CurrentUser.LoginTime = DateTime.Now;
                    }
                }
            }

            SEO.RunTimeTool.ReleaseResource();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ActiveLicense();

            if (GetRunningInstance() != null)
            {
                // 0xffff is HWND_BROADCAST, so every top-level window gets this message. The
                // running copy's main form knows it because registering the same message string
                // returns the same id, which is also handed to ShowHiddenWindow below.
                NativeMethods.PostMessage((IntPtr)0xffff, NativeMethods.RegisterWindowMessage(QueryKey.MSG_FINDMONITOR), IntPtr.Zero, IntPtr.Zero);
                return;
            }

            Application.Run(new MainForm
            {
                ShowHiddenWindow = NativeMethods.RegisterWindowMessage(QueryKey.MSG_FINDMONITOR),
                ExitApplication = NativeMethods.RegisterWindowMessage(QueryKey.MSG_EXIT),
            });

        }

        // 处理异常

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnUnhandledException(object sender, object obj)
        {
            Exception e = null;
            // The type check is exact, so a derived event-argument type matches neither branch and
            // nothing is shown.
            if (obj.GetType() == typeof(System.Threading.ThreadExceptionEventArgs))
            {
                e = ((System.Threading.ThreadExceptionEventArgs)obj).Exception;
            }
            else if (obj.GetType() == typeof(System.UnhandledExceptionEventArgs))
            {
                // If ExceptionObject is not an Exception, e stays null and no dialog appears.
                e = ((System.UnhandledExceptionEventArgs)obj).ExceptionObject as Exception;
            }

            if (e != null)
            {
                ShowError(e.Message, e.StackTrace);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowError(string message, string stackTrace)
        {
            WinCommon.Util.LogHelper.Error("MainContent.Program.SendError" + message + "127" + stackTrace);
            SendError sendError = new SendError();

            sendError.ErrMsg = message;
            sendError.StackTrace = stackTrace;
            // The dialog is modal and blocks the calling thread until it is closed.
            sendError.ShowDialog();
        }

        /// <summary>
        /// 防止多次打开程序
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Process GetRunningInstance()
        {
            try
            {
                Process current = Process.GetCurrentProcess();
                // Processes with the same name are counted only if their executable path matches,
                // so a copy run from another folder does not block this one.
                Process[] pProcess = Process.GetProcessesByName(current.ProcessName);
                for (int i = 0; i < pProcess.Length; i++)
                {
                    Process checkP = pProcess[i];
                    if (checkP.Id != current.Id)
                    {
                        try
                        {
                            // Reading MainModule can throw for processes this one cannot inspect;
                            // the error is swallowed and that process is skipped.
                            if (Application.ExecutablePath == checkP.MainModule.FileName)
                            {
                                return checkP;
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch
            {

            }
            // Null is returned both when no match is found and when enumeration fails, and in
            // either case startup goes on normally.
            return null;
        }
        
        /// <summary>
        /// 创建桌面快捷方式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CreateShortcut(string path, string shortcutPath, string name)
        {
            Shortcut shortcut = new Shortcut();

            // The shortcut's working directory is set to the folder of the target executable.
            shortcut.WorkingDirectory = Path.GetDirectoryName(path);

            shortcut.Description = name;

            shortcut.Path = path;

            shortcut.Save(shortcutPath);
        }
    }
}
