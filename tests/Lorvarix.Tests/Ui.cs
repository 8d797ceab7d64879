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
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                {
                    throw new TimeoutException("condition not met in time");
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
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !known.Contains(f) && f.Visible && f.Modal);
                if (dialog == null)
                {
                    return;
                }
                timer.Stop();
                timer.Dispose();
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
            if (initialised)
            {
                return;
            }
            initialised = true;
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
