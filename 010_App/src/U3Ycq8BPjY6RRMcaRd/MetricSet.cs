/*
 * Groups fourteen counters for one category, one per MetricKind value, and sends paired
 * measurements into them so that each call updates several related counters at once. The
 * constructor fills the array, and the Record methods index it by kind through GetCounter. Close
 * or Dispose disposes each slot and then drops the array. The static constructor runs the embedded
 * resource bootstrap and then creates one sentinel object that every instance shares.
 */
using System;

namespace U3Ycq8BPjY6RRMcaRd
{
    internal class MetricSet : MetricBase, IDisposable
    {
        private bool disposed;

        /// <summary>
        /// The array is held as object and cast at each use. Its index equals the integer value of
        /// a MetricKind, so the kinds used must stay within 0 to 13.
        /// </summary>
        private object counters;

        private static readonly object sentinel;

        static MetricSet()
        {
            MetricSet.InvokeBootstrap();
            MetricSet.sentinel = new Sentinel();
        }

        public MetricSet(string category)
        {
            this.disposed = false;
            this.counters = new Counter[14];
            for (int i = 0; i < ((Array)this.counters).Length; i++)
            {
                // A null category puts the same shared sentinel in every slot instead of creating
                // counters.
                if (category != null)
                {
                    ((object[])this.counters)[i] = new Counter(category, (MetricKind)i);
                }
                else
                {
                    ((object[])this.counters)[i] = MetricSet.sentinel;
                }
            }
        }

        public void Close()
        {
            if (this.counters == null)
            {
                return;
            }
            for (int i = 0; i < ((Array)this.counters).Length; i++)
            {
                if (((object[])this.counters)[i] != null)
                {
                    MetricSet.DisposeCounter(((object[])this.counters)[i]);
                }
            }
            // Nulling the array makes a second Close return early. Record calls must come before
            // Close, since GetCounter indexes this array.
            this.counters = null;
        }

        public void Dispose()
        {
            MetricSet.DisposeInstance(this, true);
        }

        public virtual void Dispose(bool disposing)
        {
            if (!this.disposed && disposing)
            {
                this.Close();
            }
            // The flag is set even when disposing is false, so a later Dispose(true) no longer
            // closes the counters.
            this.disposed = true;
        }

        private Counter GetCounter(MetricKind kind)
        {
            return (Counter)((object[])this.counters)[(int)kind];
        }

        public void RecordRange(long total, long part)
        {
            MetricSet.AddToCounter(this.GetCounter(MetricKind.RangeTotal), total);
            MetricSet.AddToCounter(this.GetCounter(MetricKind.RangePart), part);
            // Example: a total of 100 and a part of 30 send 100, 30, 70, 70 and 30 to the five
            // range counters, in that order.
            MetricSet.AddToCounter(this.GetCounter(MetricKind.RangeRemainder), total - part);
            MetricSet.AddToCounter(this.GetCounter(MetricKind.RangeRemainderRate), total - part);
            MetricSet.AddToCounter(this.GetCounter(MetricKind.RangePartRate), part);
        }

        public void RecordTotals(long first, long second)
        {
            // The sum is computed in long arithmetic before it is passed, so 40 and 60 give 100
            // for TotalsSum.
            MetricSet.AddToCounter(this.GetCounter(MetricKind.TotalsSum), first + second);
            MetricSet.AddToCounter(this.GetCounter(MetricKind.TotalsFirst), first);
            MetricSet.AddToCounter(this.GetCounter(MetricKind.TotalsSecond), second);
            MetricSet.AddToCounter(this.GetCounter(MetricKind.TotalsFirstRate), first);
            MetricSet.AddToCounter(this.GetCounter(MetricKind.TotalsSecondRate), second);
        }

        public void RecordLatency(TimeSpan latency)
        {
            // The cast truncates fractional milliseconds, so 12.9 ms is stored as 12.
            MetricSet.SetCounter(this.GetCounter(MetricKind.LatencyMilliseconds), (long)latency.TotalMilliseconds);
            MetricSet.ResetCounter(this.GetCounter(MetricKind.LatencySample));
        }

        public void RecordElapsed(TimeSpan elapsed)
        {
            MetricSet.SetCounter(this.GetCounter(MetricKind.ElapsedMilliseconds), (long)elapsed.TotalMilliseconds);
            MetricSet.ResetCounter(this.GetCounter(MetricKind.ElapsedSample));
        }

        internal static void InvokeBootstrap()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }

        internal static void DisposeCounter(object counter)
        {
            ((Counter)counter).Dispose();
        }

        internal static void DisposeInstance(object instance, bool disposing)
        {
            ((MetricSet)instance).Dispose(disposing);
        }

        internal static void AddToCounter(object counter, long value)
        {
            ((Counter)counter).dZ6ibwqs0l(value);
        }

        internal static void SetCounter(object counter, long value)
        {
            ((Counter)counter).aZEic387hM(value);
        }

        internal static void ResetCounter(object counter)
        {
            ((Counter)counter).N7IiTkqm8x();
        }
    }
}
