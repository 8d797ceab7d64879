using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Lorvarix.Tests
{
    /// <summary>
    /// Drives forms in the test thread: pumps messages until a condition holds, and answers the
    /// next modal dialog.
    /// </summary>
    public static class Ui
    {
        public static void WaitUntil(Func<bool> condition, int timeoutMs = 15000)
        {
            WaitUntil(condition, () => "", timeoutMs);
        }

        /// <summary>As WaitUntil, with what describe tells in the timeout's message.</summary>
        public static void WaitUntil(Func<bool> condition, Func<string> describe, int timeoutMs = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                {
                    throw new TimeoutException("condition not met in time " + describe());
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Once a dialog other than the given open forms shows up, closes it with the result,
        /// first letting act run on it. Returns the dialog's text when it is closed.
        /// </summary>
        public static void AnswerNextDialog(DialogResult result, Action<Form> act = null)
        {
            var known = Application.OpenForms.Cast<Form>().ToList();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            Pending.Add(timer);
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !known.Contains(f) && f.Visible && f.Modal);
                if (dialog == null)
                {
                    return;
                }
                timer.Stop();
                timer.Dispose();
                Pending.Remove(timer);
                // Mono's message box draws its text itself, so its string fields are read too.
                var fields = dialog.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(dialog));
                LastDialogText = dialog.Text + "|" + string.Join("|", fields.Concat(dialog.Controls.Cast<Control>().Select(c => c.Text)));
                act?.Invoke(dialog);
                dialog.DialogResult = result;
            };
            timer.Start();
        }

        public static string LastDialogText { get; private set; }

        /// <summary>Answers not yet given; a test's start drops those an earlier test left.</summary>
        public static readonly System.Collections.Generic.List<System.Windows.Forms.Timer> Pending = new System.Collections.Generic.List<System.Windows.Forms.Timer>();

        /// <summary>
        /// Runs act on the next dialog that shows up (the dialog's own loop keeps running, so act
        /// may wait on it), then closes the dialog if act left it open.
        /// </summary>
        public static void OnNextDialog<T>(Action<T> act) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                {
                    return;
                }
                timer.Stop();
                timer.Dispose();
                act(dialog);
                if (!dialog.IsDisposed && dialog.Visible)
                {
                    dialog.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
        }

        /// <summary>Raises a protected event method of a control, as the user's action would.</summary>
        public static void Raise(Control control, string method, EventArgs args)
        {
            Type type = control.GetType();
            System.Reflection.MethodInfo info = null;
            while (info == null && type != null)
            {
                info = type.GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);
                type = type.BaseType;
            }
            info.Invoke(control, new object[] { args });
        }
    }
}

namespace Lorvarix.Tests
{
    using System.IO;
    using System.Reflection;

    /// <summary>
    /// Test helpers: a private field of a form, a fresh data folder for the local stores.
    /// </summary>
    public static class TestEnv
    {
        private static bool initialised;

        /// <summary>Points the local SQLite stores at a new temporary folder, once per run.</summary>
        public static void Init()
        {
            Ui.Pending.ForEach(t => t.Dispose());
            Ui.Pending.Clear();
            if (initialised)
            {
                return;
            }
            initialised = true;
            // Mono's ConfigurationManager, first read from a worker thread, stays empty for every
            // thread of this AppDomain; the program reads it first on its main thread too.
            Lorvarix.Data.BLL.LorvarixHttpApiConfigManager.GetApiConfig();
            Lorvarix.Data.Model.Proxy.UrlSet.GetUrl("", 0, "", 0);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WinCommon.Util.UpdateChecker).TypeHandle);
            string dir = Path.Combine(Path.GetTempPath(), "lorvarix-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            WinCommon.SQLiteDataAccess.DBHelper.DataDirectory = dir;
        }

        public static T Field<T>(object owner, string name)
        {
            FieldInfo field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)field.GetValue(owner);
        }
    }
}
