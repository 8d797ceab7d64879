using System;
using iEFyxd3fJh2WxCLjOA;
using hrLmS4SigtpwEJsNho;
using JtixctorsmBOKI4WLi;
using Transport;

namespace App.Telemetry
{
    /// <summary>
    /// 提供多种统计组件的统计表。
    /// </summary>
    internal partial class MetricBuffer : IStreamChannel, IDisposable
    {
        private bool disposed;

        private object counters;

        private static readonly object NullCounter;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static MetricBuffer()
        {
            NullCounter = new NullCounterType();
        }

        /// <summary>
        /// 实例构造函数。
        /// </summary>
        /// <param name="name">统计集的名称，如果为空，则统计表不记录这个统计组中的任何统计。</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MetricBuffer(string name)
        {
            diWWZyFKkXmC5usRZc2(this);
            disposed = false;
            // There is one counter for each MetricKind value from 0 to 13, stored at the index
            // equal to the kind. GetCounter relies on this order.
            counters = new MetricCounter[14];
            for (int num = 0; num < ((Array)counters).Length; num++)
            {
                // With a null name every slot holds the same shared NullCounter instead of a named
                // counter.
                if (name == null)
                {
                    ((object[])counters)[num] = NullCounter;
                }
                else
                {
                    ((object[])counters)[num] = new MetricCounter(name, (MetricKind)num);
                }
            }
        }

        /// <summary>
        /// 释放统计表中的所有统计项。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Close()
        {
            // Close sets the array to null at the end, so a repeated Close returns here. No
            // recording method may be called after closing.
            if (counters == null)
            {
                return;
            }
            for (int num = 0; num < ((Array)counters).Length; num++)
            {
                if (((object[])counters)[num] != null)
                {
                    DisposeCounter(((object[])counters)[num]);
                }
            }
            counters = null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            DisposeSelf(this, true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose(bool disposing)
        {
            // The flag is set even when disposing is false, so a later Dispose() will not call
            // Close.
            if (!disposed)
            {
                if (disposing)
                {
                    Close();
                }
            }
            disposed = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private MetricCounter GetCounter(MetricKind kind)
        {
            return (MetricCounter)((object[])counters)[(int)kind];
        }

        /// <summary>
        /// 设置性能统计集信息。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetSize(long first, long second)
        {
            // Kinds 2 and 4 both receive the difference. For example, first 100 and second 30 give
            // 70.
            IncrementCounter(GetCounter((MetricKind)0), first);
            IncrementCounter(GetCounter((MetricKind)1), second);
            IncrementCounter(GetCounter((MetricKind)2), first - second);
            IncrementCounter(GetCounter((MetricKind)4), first - second);
            IncrementCounter(GetCounter((MetricKind)3), second);
        }

        /// <summary>
        /// 设置静态统计集信息。
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RecordSample(long first, long second)
        {
            // Kind 5 receives the sum, so 100 and 30 give 130. Kinds 6 and 8 take first, and kinds
            // 7 and 9 take second.
            IncrementCounter(GetCounter((MetricKind)5), first + second);
            IncrementCounter(GetCounter((MetricKind)6), first);
            IncrementCounter(GetCounter((MetricKind)7), second);
            IncrementCounter(GetCounter((MetricKind)8), first);
            IncrementCounter(GetCounter((MetricKind)9), second);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetReadTimeout(TimeSpan interval)
        {
            // The cast truncates TotalMilliseconds toward zero, so 1.7 ms adds 1. The paired
            // counter 11 is reset afterwards.
            AddToCounter(GetCounter((MetricKind)10), (long)interval.TotalMilliseconds);
            ResetCounter(GetCounter((MetricKind)11));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetWriteTimeout(TimeSpan interval)
        {
            // This follows the same pattern as the read timeout, using kinds 12 and 13.
            AddToCounter(GetCounter((MetricKind)12), (long)interval.TotalMilliseconds);
            ResetCounter(GetCounter((MetricKind)13));
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeCounter(object counter)
        {
            ((MetricCounter)counter).Dispose();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeSelf(object buffer, bool disposing)
        {
            ((MetricBuffer)buffer).Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void IncrementCounter(object counter, long value)
        {
            ((MetricCounter)counter).kNnlH5Hc9n(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddToCounter(object counter, long value)
        {
            ((MetricCounter)counter).dqTlV2RFJD(value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResetCounter(object counter)
        {
            ((MetricCounter)counter).c4ClUXnUXp();
        }
    }
}
