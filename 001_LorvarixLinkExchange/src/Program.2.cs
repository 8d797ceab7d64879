/*
 * Starts the WinForms application. Main routes unhandled UI-thread and AppDomain exceptions to a
 * logged error dialog and reads optional command-line arguments. It then either signals a copy of
 * the program that is already running or runs MainForm. A second argument split on '-' fills
 * LoginInfo.CurrentUser before any form exists.
 */
using Lorvarix.Data.DataUtil;
using Lorvarix.Data.Model;
using Lorvarix.LinkExchange.Common;
using Lorvarix.LinkExchange.Forms;
using Lorvarix.SEO;
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WinCommon.Util;

namespace Lorvarix.LinkExchange
{
	internal sealed partial class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			y0SwLMbSFxllK5sf6Wm.NH4ncKbFPwe0NyEeurB.kLjw4iIsCLsZtxc4lksN0j();
			// CatchException sends UI-thread exceptions to Application.ThreadException instead of
			// ending the process, so it must be set before any window is created.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += Program.OnUnhandledException;
			AppDomain.CurrentDomain.UnhandledException += Program.OnUnhandledException;
			if (args.Length != 0)
			{
				if (args[0] == aXlPB3bI0uXqYD1A3Zt.ndHIDybodgleMSTK6Ur.P6TAzxMsFw(1606))
				{
					try
					{
						// The marker file shows the shortcut was already made, so a missing file
						// makes it again; IO and access errors are swallowed so startup continues.
						string text = FileDB.SaveDirectory + aXlPB3bI0uXqYD1A3Zt.ndHIDybodgleMSTK6Ur.P6TAzxMsFw(1614);
						if (!File.Exists(text))
						{
							Program.CreateShortcut(Application.StartupPath + aXlPB3bI0uXqYD1A3Zt.ndHIDybodgleMSTK6Ur.P6TAzxMsFw(1648), Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + aXlPB3bI0uXqYD1A3Zt.ndHIDybodgleMSTK6Ur.P6TAzxMsFw(1670), aXlPB3bI0uXqYD1A3Zt.ndHIDybodgleMSTK6Ur.P6TAzxMsFw(1692));
							File.WriteAllText(text, aXlPB3bI0uXqYD1A3Zt.ndHIDybodgleMSTK6Ur.P6TAzxMsFw(1614));
						}
					}
					catch (IOException)
					{
					}
					catch (UnauthorizedAccessException)
					{
					}
				}
				if (args.Length > 1)
				{
					// Example: "alice-2" gives ["alice","2"], setting UserName alice and VipType 2
					// and marking the user logged in; "alice-x" sets only the name.
					args = args[1].Split(new char[]
					{
						'-'
					});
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
			rxOFhNbMui6sTZbqV7b.W7xPuFbASSmsGo7G7db.vplmqgKzwZdBr();
			if (Program.FindRunningInstance() != null)
			{
				// 65535 is the broadcast window handle, so every top-level window gets the
				// registered message, and MainForm is given the same id below.
				NativeMethods.PostMessage((IntPtr)65535, NativeMethods.RegisterWindowMessage(aXlPB3bI0uXqYD1A3Zt.ndHIDybodgleMSTK6Ur.P6TAzxMsFw(1730)), IntPtr.Zero, IntPtr.Zero);
				return;
			}
			Application.Run(new MainForm
			{
				ShowHiddenWindow = NativeMethods.RegisterWindowMessage(aXlPB3bI0uXqYD1A3Zt.ndHIDybodgleMSTK6Ur.P6TAzxMsFw(1730)),
				ExitApplication = NativeMethods.RegisterWindowMessage(aXlPB3bI0uXqYD1A3Zt.ndHIDybodgleMSTK6Ur.P6TAzxMsFw(1792))
			});
		}

		private static void OnUnhandledException(object sender, object args)
		{
			Exception ex = null;
			// Exact type checks mean any other argument type leaves ex null and shows nothing.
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
				Program.ShowError(ex.Message, ex.StackTrace);
			}
		}

		private static void ShowError(string Msg, string StackTrace)
		{
			LogHelper.Error(aXlPB3bI0uXqYD1A3Zt.ndHIDybodgleMSTK6Ur.P6TAzxMsFw(1828) + Msg + aXlPB3bI0uXqYD1A3Zt.ndHIDybodgleMSTK6Ur.P6TAzxMsFw(1860) + StackTrace);
			SendError sendError = new SendError();
			sendError.ErrMsg = Msg;
			sendError.StackTrace = StackTrace;
			// ShowDialog blocks the calling thread until the dialog closes.
			sendError.ShowDialog();
		}

		private static Process FindRunningInstance()
		{
			try
			{
				Process currentProcess = Process.GetCurrentProcess();
				Process[] processes = Process.GetProcessesByName(currentProcess.ProcessName);
				for (int i = 0; i < processes.Length; i++)
				{
					Process process = processes[i];
					// MainModule can throw for processes this one cannot inspect; the catch then
					// returns null and startup continues as a single copy.
					if (process.Id != currentProcess.Id && Application.ExecutablePath == process.MainModule.FileName)
					{
						return process;
					}
				}
				return null;
			}
			catch
			{
				return null;
			}
		}

		private static void CreateShortcut(string target, string shortcutPath, string shortcutName)
		{
			Shortcut shortcut = new Shortcut();
			// The shortcut starts the program in its own folder.
			shortcut.WorkingDirectory = Path.GetDirectoryName(target);
			shortcut.Description = shortcutName;
			shortcut.Path = target;
			shortcut.Save(shortcutPath);
		}

		public Program()
		{
			GJfZ6un1vqC0naUyZ6x(this);
		}

		static Program()
		{
			y0SwLMbSFxllK5sf6Wm.NH4ncKbFPwe0NyEeurB.kLjw4iIsCLsZtxc4lksN0j();
		}
	}
}
