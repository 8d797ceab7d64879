// Stand-in for the user32 calls of the main window, its start and its notice popup: window
// messages between instances and window animation are Windows host services. Each registered
// message name gets one fixed number; a broadcast reaches no other process; animation does nothing
// more than the form's own Show.
using System;
using System.Collections.Generic;

namespace CCWin.Win32
{
    public static class NativeMethods
    {
        private static readonly List<string> messages = new List<string>();

        public static uint RegisterWindowMessage(string name)
        {
            lock (messages)
            {
                if (!messages.Contains(name))
                {
                    messages.Add(name);
                }
                return (uint)(0xC000 + messages.IndexOf(name));
            }
        }

        public static bool PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam)
        {
            return true;
        }

        public static bool AnimateWindow(IntPtr hWnd, int time, int flags)
        {
            return true;
        }
    }
}
