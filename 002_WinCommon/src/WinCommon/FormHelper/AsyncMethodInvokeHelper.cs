using System;
using System.Threading;
using System.Windows.Forms;
using WinCommon.Util;

namespace WinCommon.FormHelper
{
    /// <summary>
    /// 异步调用帮助类: runs the work delegate off the UI thread, then the done delegate on the
    /// owner control's UI thread. An exception in the work is logged and the done delegate still
    /// runs. With no owner the done delegate runs on the worker thread; an owner whose window is
    /// gone (never created, or closed) gets no done call.
    /// </summary>
    public class AsyncMethodInvokeHelper
    {
        private readonly MethodInvoker work;
        private readonly MethodInvoker done;
        private readonly Control owner;

        public AsyncMethodInvokeHelper(MethodInvoker work, MethodInvoker done, Control owner)
        {
            this.work = work;
            this.done = done;
            this.owner = owner;
        }

        /// <summary>Runs on a new background thread.</summary>
        public void Start()
        {
            new Thread(Run) { IsBackground = true }.Start();
        }

        /// <summary>Runs on a thread-pool thread.</summary>
        public void BeginInvoke()
        {
            ThreadPool.QueueUserWorkItem(state => Run());
        }

        private void Run()
        {
            try
            {
                if (work != null)
                {
                    work();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("AsyncMethodInvokeHelper: " + ex);
            }
            if (done == null)
            {
                return;
            }
            if (owner == null)
            {
                done();
                return;
            }
            try
            {
                if (owner.IsHandleCreated && !owner.IsDisposed)
                {
                    owner.BeginInvoke(done);
                }
            }
            catch (InvalidOperationException)
            {
                // the window closed between the check and the call
            }
        }
    }
}
