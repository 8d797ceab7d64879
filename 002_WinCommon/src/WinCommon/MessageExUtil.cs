/*
 * Wraps MessageBox.Show so every dialog is owned by the active form and, except for one method,
 * has the same caption. Each method picks a button set and an icon and returns the button that was
 * pressed. Each call blocks until the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace WinCommon
{
    /// <summary>
    /// 消息框: the program's message boxes, each titled "提示".
    /// </summary>
    public static class MessageExUtil
    {
        private const string Caption = "提示";

        /// <summary>
        /// Form.ActiveForm is null when no form of this program has focus; the box is then shown
        /// without an owner.
        /// </summary>
        private static IWin32Window Owner
        {
            get { return Form.ActiveForm; }
        }

        public static DialogResult ShowTips(string message)
        {
            return MessageBox.Show(Owner, message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static DialogResult ShowWarning(string message)
        {
            return MessageBox.Show(Owner, message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowError(string message)
        {
            return MessageBox.Show(Owner, message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowError(Exception ex)
        {
            // Only the exception's Message is shown, not its stack trace or inner exceptions.
            return ShowError(ex.Message);
        }

        public static DialogResult ShowMessage(string message)
        {
            // Uses the MessageBox defaults: an OK button and no icon.
            return MessageBox.Show(Owner, message, Caption);
        }

        public static DialogResult ShowYesNoAndTips(string message)
        {
            return MessageBox.Show(Owner, message, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>The question under a heading line.</summary>
        public static DialogResult ShowYesNoAndTips(string message, string detail)
        {
            // The detail comes first, so ("Delete?", "3 rows selected") shows "3 rows selected"
            // with "Delete?" on the next line.
            return MessageBox.Show(Owner, detail + "\r\n" + message, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ShowYesNoAndWarning(string message)
        {
            return MessageBox.Show(Owner, message, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowOkCancelTips(string message)
        {
            // Returns OK or Cancel; closing the box without pressing OK gives Cancel.
            return MessageBox.Show(Owner, message, Caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
        }

        public static DialogResult ShowOKCancelAndTipAndError(string message, string caption)
        {
            // This is the only method that takes its own caption instead of "提示".
            return MessageBox.Show(Owner, message, caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
        }

        public static DialogResult ConfirmYesNoOrIgnore(string message)
        {
            // The buttons are Abort, Retry and Ignore, so callers get DialogResult.Abort, Retry or
            // Ignore, never Yes or No.
            return MessageBox.Show(Owner, message, Caption, MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Question);
        }
    }
}
