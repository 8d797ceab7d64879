/*
 * Starts the desktop application by routing unhandled UI-thread and AppDomain exceptions to a log
 * entry and a SendError dialog, applying command-line arguments, and then either signalling an
 * already running copy or running MainForm. With "/update" as the first argument, a desktop
 * shortcut to LinkExchange.exe is created once, guarded by a marker file in the FileDB save
 * directory. A second argument of the form name-number presets the current user's login state
 * before any form opens. Another instance is detected by comparing the executable paths of
 * processes that share this process's name.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

using Lorvarix.Data;
using Lorvarix.Data.Model;
using Lorvarix.SEO;
using Lorvarix.LinkExchange;
using Lorvarix.LinkExchange.Common;
using WinCommon.Util;
using Lorvarix.LinkExchange.Forms;
using Shortcut = Lorvarix.LinkExchange.Common.Shortcut;

namespace Launcher {
	
	internal sealed partial class Program
	{		
		[STAThread]
		static void Main(string[] args)
		{
			Bootstrap.Init.kLjw4iIsCLsZtxc4lksN0j();
			// CatchException makes WinForms raise ThreadException for UI-thread errors instead of
			// showing its own dialog, so both error paths reach OnUnhandledException.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += OnUnhandledException;
			AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
			if (args.Length > 0)
			{
				if (args[0] == "/update")
				{
					try
					{
						// The marker file records that the shortcut was made; while it exists,
						// later update launches skip shortcut creation.
						string text = DataUtil.FileDB.SaveDirectory + "\\autoboot";
						if (!File.Exists(text))
						{
							CreateShortcut(Application.StartupPath + "\\LinkExchange.exe", Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\¶ÏÏßÖØÁ¬.lnk", "¶ÏÏßÖØÁ¬¹¤¾ß");
							File.WriteAllText(text, "\\autoboot");
						}
					}
					catch (IOException)
					{
					}
					catch (UnauthorizedAccessException)
					{
					}
				}
				// The second argument is read whether or not the first one was "/update".
				if (args.Length > 1)
				{
					// For example "alice-2" gives UserName "alice" and VipType 2 and marks the
					// user logged in; "alice-x" sets only the name, because the number fails to
					// parse.
					args = args[1].Split('-');
					if (args.Length > 0)
					{
						LoginInfo.CurrentUser.UserName = args[0];
					}
					int i;
					if (args.Length > 1 && int.TryParse(args[1], out i))
					{
						LoginInfo.CurrentUser.VipType = i;
						LoginInfo.CurrentUser.IsLogin = true;
						LoginInfo.CurrentUser.LastVipType = LoginInfo.CurrentUser.VipType;
						LoginInfo.CurrentUser.LoginTime = DateTime.Now;
					}
				}
			}
			RunTimeTool.ReleaseResource();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Setup.ControlState.skOBZnQztdrBF();
			// When another copy is already running, this process only signals it and exits without
			// opening a form.
			if (GetRunningInstance() != null)
			{
				// 0xFFFF is the broadcast window handle; both processes register the same message
				// name, so they get the same id, which MainForm receives as ShowHiddenWindow.
				NativeMethods.PostMessage(new IntPtr(0xFFFF), NativeMethods.RegisterWindowMessage("ExchangeLink_MyForm_Show"), IntPtr.Zero, IntPtr.Zero);
				return;
			}
			Application.Run(new MainForm
			{
				ShowHiddenWindow = NativeMethods.RegisterWindowMessage("ExchangeLink_MyForm_Show"),
				ExitApplication = NativeMethods.RegisterWindowMessage("ExchangeLink_MyForm_ExitApplication")
			});
		}

		/// <summary>
		/// The argument is typed object so that one method can serve both event handlers; the exact
		/// type check picks how to pull out the exception.
		/// </summary>
		static void OnUnhandledException(object sender, object e)
		{
			Exception ex = null;
			if (e.GetType() == typeof(ThreadExceptionEventArgs))
			{
				ex = (Exception)GetThreadException(e);
			}
			else if (e.GetType() == typeof(UnhandledExceptionEventArgs))
			{
				ex = (Exception)GetUnhandledException(e);
			}
			if (ex != null)
			{
				ReportError(GetExceptionMessage(ex), GetExceptionStackTrace(ex));
			}
		}

		/// <summary>
		/// Logs two looked-up prefix strings joined with the message and stack trace, then blocks
		/// on a modal SendError dialog that carries both.
		/// </summary>
		static void HandleError(object e, object g)
		{
			LogError(BuildErrorLog(StringResources.Lookup.onBGzQrIpA(1828), e, StringResources.Lookup.onBGzQrIpA(1860), g));
			SendError sendError = new SendError();
			SetErrorMessage(sendError, e);
			SetErrorStackTrace(sendError, g);
			ShowDialog2(sendError);
		}

		/// <summary>
		/// Skips its own process by Id and returns the first other process whose main module path
		/// exactly matches this executable. Any exception, such as denied access to another
		/// process's MainModule, ends the whole search with null, so the launch continues as if no
		/// other copy were running.
		/// </summary>
		static Process GetRunningInstance()
		{
			try
			{
				Process currentProcess = Process.GetCurrentProcess();
				string processName = currentProcess.ProcessName;
				Process[] processesByName = Process.GetProcessesByName(processName);
				for (int i = 0; i < processesByName.Length; i++)
				{
					Process process = processesByName[i];
					if (GetProcessId(process) == GetProcessId(currentProcess))
					{
						continue;
					}
					if (StringEquals(GetExecutablePath(), GetModuleFileName(GetMainModule(process))))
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

		/// <summary>
		/// Takes the target exe path, the .lnk path and the description, and uses the target's
		/// folder as the working directory.
		/// </summary>
		static void CreateShortcut(object e, object g, object i)
		{
			Shortcut shortcut = new Shortcut();
			SetShortcutWorkingDirectory(shortcut, GetDirectoryName(e));
			SetShortcutDescription(shortcut, i);
			SetShortcutPath(shortcut, e);
			SaveShortcut(shortcut, g);
		}

		public Program()
		{
			pEFo5yo2Uj8csIQmViy(this);
		}

		/// <summary>
		/// Runs the bootstrap before Main, and Main also calls it first.
		/// </summary>
		static Program()
		{
			InitializeBootstrap();
		}

		internal static object GetThreadException(object obj_0)
		{
			return ((ThreadExceptionEventArgs)obj_0).Exception;
		}

		internal static object GetUnhandledException(object obj_0)
		{
			return ((UnhandledExceptionEventArgs)obj_0).ExceptionObject;
		}

		internal static object GetExceptionMessage(object obj_0)
		{
			return ((Exception)obj_0).Message;
		}

		internal static object GetExceptionStackTrace(object obj_0)
		{
			return ((Exception)obj_0).StackTrace;
		}

		internal static void ReportError(object obj_0, object obj_1)
		{
			HandleError(obj_0, obj_1);
		}

		internal static object BuildErrorLog(object obj_0, object obj_1, object obj_2, object obj_3)
		{
			return string.Concat((string)obj_0, (string)obj_1, (string)obj_2, (string)obj_3);
		}

		internal static void LogError(object obj_0)
		{
			string parameter = (string)obj_0;
			LogHelper.Error(parameter);
		}

		internal static void SetErrorMessage(object obj_0, object obj_1)
		{
			((SendError)obj_0).ErrMsg = (string)obj_1;
		}

		internal static void SetErrorStackTrace(object obj_0, object obj_1)
		{
			((SendError)obj_0).StackTrace = (string)obj_1;
		}

		internal static DialogResult ShowDialog2(object obj_0)
		{
			return ((Form)obj_0).ShowDialog();
		}

		internal static int GetProcessId(object obj_0)
		{
			return ((Process)obj_0).Id;
		}

		internal static object GetExecutablePath()
		{
			return Application.ExecutablePath;
		}

		internal static object GetMainModule(object obj_0)
		{
			return ((Process)obj_0).MainModule;
		}

		internal static object GetModuleFileName(object obj_0)
		{
			return ((ProcessModule)obj_0).FileName;
		}

		/// <summary>
		/// String equality here is ordinal and case-sensitive, so paths differing only in letter
		/// case do not match.
		/// </summary>
		internal static bool StringEquals(object obj_0, object obj_1)
		{
			return (string)obj_0 == (string)obj_1;
		}

		internal static object GetDirectoryName(object obj_0)
		{
			return Path.GetDirectoryName((string)obj_0);
		}

		internal static void SetShortcutWorkingDirectory(object obj_0, object obj_1)
		{
			((Shortcut)obj_0).WorkingDirectory = (string)obj_1;
		}

		internal static void SetShortcutDescription(object obj_0, object obj_1)
		{
			((Shortcut)obj_0).Description = (string)obj_1;
		}

		internal static void SetShortcutPath(object obj_0, object obj_1)
		{
			((Shortcut)obj_0).Path = (string)obj_1;
		}

		internal static void SaveShortcut(object obj_0, object obj_1)
		{
			((Shortcut)obj_0).Save((string)obj_1);
		}

		internal static void InitializeBootstrap()
		{
			Bootstrap.Init.kLjw4iIsCLsZtxc4lksN0j();
		}
	}
}
