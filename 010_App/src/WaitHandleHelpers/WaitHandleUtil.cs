/*
 * Wraps the WaitHandle wait calls in methods that take their handles as object and cast them to
 * WaitHandle or WaitHandle[] in the Native methods. Each outer method passes its arguments
 * unchanged to the matching Native method.
 */
using System.Threading;

namespace WaitHandleHelpers
{
    internal static class WaitHandleUtil
    {
        internal static bool WaitAllWithTimeout(object handles, int millisecondsTimeout, bool exitContext)
        {
            return WaitAllNative(handles, millisecondsTimeout, exitContext);
        }

        /// <summary>
        /// Waits with no timeout and returns the index of the handle that was signaled.
        /// </summary>
        internal static int WaitAnyHandles(object handles)
        {
            return WaitAnyNative(handles);
        }

        internal static int WaitAnyWithTimeout(object handles, int millisecondsTimeout, bool exitContext)
        {
            // On timeout, WaitAny returns WaitHandle.WaitTimeout instead of an index, so callers
            // must check for that value.
            return WaitAnyNativeWithTimeout(handles, millisecondsTimeout, exitContext);
        }

        internal static bool WaitOneWithTimeout(object handle, int millisecondsTimeout, bool exitContext)
        {
            return WaitOneNative(handle, millisecondsTimeout, exitContext);
        }

        static WaitHandleUtil()
        {
            WaitHandleUtil.InitializeHandles();
        }

        /// <summary>
        /// Returns false on timeout; a timeout of Timeout.Infinite (-1) waits until every handle is
        /// signaled.
        /// </summary>
        internal static bool WaitAllNative(object handles, int millisecondsTimeout, bool exitContext)
        {
            return WaitHandle.WaitAll((WaitHandle[])handles, millisecondsTimeout, exitContext);
        }

        internal static int WaitAnyNative(object handles)
        {
            return WaitHandle.WaitAny((WaitHandle[])handles);
        }

        internal static int WaitAnyNativeWithTimeout(object handles, int millisecondsTimeout, bool exitContext)
        {
            return WaitHandle.WaitAny((WaitHandle[])handles, millisecondsTimeout, exitContext);
        }

        /// <summary>
        /// Passing anything other than a WaitHandle throws InvalidCastException at this cast.
        /// </summary>
        internal static bool WaitOneNative(object handle, int millisecondsTimeout, bool exitContext)
        {
            return ((WaitHandle)handle).WaitOne(millisecondsTimeout, exitContext);
        }

        internal static void InitializeHandles()
        {
        }
    }
}
