using System;
using App.Diagnostics;
using Instrumentation;
using Metrics;
using Placeholders;

namespace App.Diagnostics.CounterSets
{
    internal partial class CounterSet : ICounterGroup, System.IDisposable
    {
        private bool disposed;
        /// <summary>
        /// One slot per CounterId, indexed by the enum's integer value, so the enum must run from 0
        /// to 13 without gaps. Null after Close, so every setter and recorder fails in GetHandle
        /// once the set is closed.
        /// </summary>
        private CounterHandle[] handles;
        /// <summary>
        /// One instance is shared by every set built without an instance name.
        /// </summary>
        private static readonly CounterHandle placeholder;
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        static CounterSet()
        {
            placeholder = new PlaceholderMarker();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public CounterSet(string instanceName)
        {
            InitializeBase(this);
            disposed = false;
            // The length of 14 must match the number of CounterId values.
            handles = new CounterHandle[14];
            for (int index = 0; index < handles.Length; index++)
            {
                // A null name fills all fourteen slots with the same shared placeholder, and no
                // counter instance is created.
                if (instanceName != null)
                {
                    handles[index] = new CounterHandle(instanceName, (CounterId)index);
                }
                else
                {
                    handles[index] = placeholder;
                }
            }
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public void Close()
        {
            if (handles != null)
            {
                for (int index = 0; index < handles.Length; index++)
                {
                    if (handles[index] != null)
                    {
                        DisposeHandle(handles[index]);
                    }
                }
                // Clearing the array makes a second Close do nothing.
                handles = null;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public void Dispose()
        {
            DisposeSet(this, true);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    Close();
                }
                disposed = true;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        private CounterHandle GetHandle
        (
            CounterId id
        )
        {
            // An id outside 0 to 13 throws IndexOutOfRangeException.
            CounterHandle handle = handles[(int)id];
            return handle;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public void SetValues(long total, long part)
        {
            SetRawValue(GetHandle(CounterId.ValuesTotal), total);
            SetRawValue(GetHandle(CounterId.ValuesPart), part);
            // The remainder is total minus part, so total 100 and part 30 give 70. There is no
            // range check: a part above the total yields a negative remainder, and the subtraction
            // wraps on overflow unless checked arithmetic is enabled.
            SetRawValue(GetHandle(CounterId.ValuesRemainder), total - part);
            // The two ratio counters receive the same raw values as the remainder and the part.
            SetRawValue(GetHandle(CounterId.ValuesRemainderRatio), total - part);
            SetRawValue(GetHandle(CounterId.ValuesPartRatio), part);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public void SetTotals(long first, long second)
        {
            // The sum of 5 and 7 is 12. The same overflow rule as SetValues applies.
            SetRawValue(GetHandle(CounterId.TotalsSum), first + second);
            SetRawValue(GetHandle(CounterId.TotalsFirst), first);
            SetRawValue(GetHandle(CounterId.TotalsSecond), second);
            // The rate counters receive the raw values as given, the same as TotalsFirst and
            // TotalsSecond.
            SetRawValue(GetHandle(CounterId.TotalsFirstRate), first);
            SetRawValue(GetHandle(CounterId.TotalsSecondRate), second);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public void RecordDuration(System.TimeSpan duration)
        {
            // TotalMilliseconds is truncated toward zero, so 2.9 ms adds 2 and anything under 1 ms
            // adds 0. The sum and its base move together: recording 10 ms and 30 ms grows the sum
            // by 40 and the base by 2, for an average of 20.
            IncrementHandleBy(GetHandle
            (
                CounterId.DurationAverage
            ), (long)duration.TotalMilliseconds);
            // The base counts samples. Updating it without the sum, or the sum without it, skews
            // the average.
            IncrementHandle(GetHandle
            (
                CounterId.DurationAverageBase
            ));
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public void RecordLatency(System.TimeSpan latency)
        {
            // Uses the same truncation and sum/base pairing as RecordDuration.
            IncrementHandleBy(GetHandle
            (
                CounterId.LatencyAverage
            ), (long)latency.TotalMilliseconds);
            IncrementHandle(GetHandle
            (
                CounterId.LatencyAverageBase
            ));
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void DisposeHandle(object handle)
        {
            ((CounterHandle)handle).Dispose();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void DisposeSet(object set, bool disposing)
        {
            ((CounterSet)set).Dispose(disposing);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void SetRawValue(object handle, long value)
        {
            ((CounterHandle)handle).SetRawValue(value);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void IncrementHandleBy(object handle, long value)
        {
            ((CounterHandle)handle).IncrementBy2(value);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void IncrementHandle(object handle)
        {
            ((CounterHandle)handle).Increment2();
        }
    }
}
