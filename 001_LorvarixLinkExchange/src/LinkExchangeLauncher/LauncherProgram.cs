/*
 * Starts the desktop app. Main installs crash handlers, applies optional command-line options, and
 * either signals an already-running copy of the same executable or opens MainForm. Unhandled
 * exceptions from UI threads and from the app domain both reach OnUnhandledException. That handler
 * logs the message and stack trace, then shows a SendError dialog.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Diagnostics;
using Lorvarix.Data;
using Lorvarix.LinkExchange;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using WinCommon.Util;
using Lorvarix.Data.Model;
using CSkin;
using Lorvarix.Utility;
using System.Runtime.CompilerServices;
using Lorvarix.SEO;
using DataUtil = Lorvarix.Data.DataUtil;
using Shortcut = Lorvarix.LinkExchange.Common.Shortcut;


namespace LinkExchangeLauncher
{
	internal sealed class LauncherProgram
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[STAThread]
		private static void Main(string[] args)
		{
			AppInitializer.Initialize();
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += OnUnhandledException;
			AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
			// A first argument equal to the table string asks for a desktop shortcut. The marker
			// file written afterwards makes this happen only once. IO and access errors are
			// swallowed so startup continues without the shortcut.
			if (args.Length != 0)
			{
				if (args[0] == StringTable.Get(1606))
				{
					try
					{
						string text = DataUtil.FileDB.SaveDirectory + StringTable.Get(1614);
						if (!File.Exists(text))
						{
							CreateShortcut(Application.StartupPath + StringTable.Get(1648), Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + StringTable.Get(1670), StringTable.Get(1692));
							File.WriteAllText(text, StringTable.Get(1614));
						}
					}
					catch (IOException)
					{
					}
					catch (UnauthorizedAccessException)
					{
					}
				}
				// The second argument is split on '-'. For example, "name-2" sets UserName to
				// "name" and VipType to 2, and marks the user as logged in from now. If the part
				// after the dash does not parse as an int, only the name is set.
				if (args.Length > 1)
				{
					args = args[1].Split('-');
					if (args.Length != 0)
					{
						LoginInfo.CurrentUser.UserName = args[0];
					}
					int vipType;
					if (args.Length > 1 && int.TryParse(args[1], out vipType))
					{
						LoginInfo.CurrentUser.VipType = vipType;
						LoginInfo.CurrentUser.IsLogin = true;
						LoginInfo.CurrentUser.LastVipType = LoginInfo.CurrentUser.VipType;
						LoginInfo.CurrentUser.LoginTime = DateTime.Now;
					}
				}
			}
			RunTimeTool.ReleaseResource();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			SessionReset.Reset();
			// When another copy is running, the registered message that MainForm receives as
			// ShowHiddenWindow is posted instead, and this process exits without showing a window.
			if (FindRunningInstance() != null)
			{
				NativeMethods.PostMessage(new IntPtr(65535), NativeMethods.RegisterWindowMessage(StringTable.Get(1730)), IntPtr.Zero, IntPtr.Zero);
				return;
			}
			Application.Run(new MainForm
			{
				ShowHiddenWindow = NativeMethods.RegisterWindowMessage(StringTable.Get(1730)),
				ExitApplication = NativeMethods.RegisterWindowMessage(StringTable.Get(1792))
			});
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void OnUnhandledException(object sender, object args)
		{
			Exception ex = null;
			if (args.GetType() == typeof(ThreadExceptionEventArgs))
			{
				ex = ((ThreadExceptionEventArgs)args).Exception;
			}
			else if (args.GetType() == typeof(UnhandledExceptionEventArgs))
			{
				ex = (Exception)((UnhandledExceptionEventArgs)args).ExceptionObject;
			}
			if (ex != null)
			{
				ReportError(ex.Message, ex.StackTrace);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReportError(string message, string stackTrace)
		{
			LogHelper.Error(StringTable.Get(1828) + message + StringTable.Get(1860) + stackTrace);
			SendError sendError = new SendError();
			sendError.ErrMsg = message;
			sendError.StackTrace = stackTrace;
			sendError.ShowDialog();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Process FindRunningInstance()
		{
			try
			{
				Process currentProcess = Process.GetCurrentProcess();
				Process[] processesByName = Process.GetProcessesByName(currentProcess.ProcessName);
				int num;
				for (num = 0; num < processesByName.Length; num++)
				{
					Process p = processesByName[num];
					if (p.Id != currentProcess.Id && Application.ExecutablePath == p.MainModule.FileName)
					{
						return p;
					}
				}
				return null;
			}
			catch
			{
				return null;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CreateShortcut(string targetPath, string shortcutPath, string description)
		{
			Shortcut shortcut = new Shortcut();
			shortcut.WorkingDirectory = Path.GetDirectoryName(targetPath);
			shortcut.Description = description;
			shortcut.Path = targetPath;
			shortcut.Save(shortcutPath);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LauncherProgram()
		{
		}
		/// <summary>
		/// The static constructor runs before Main, so AppInitializer.Initialize is called twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static LauncherProgram()
		{
			AppInitializer.Initialize();
		}
	}
}
