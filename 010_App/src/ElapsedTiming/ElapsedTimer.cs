/*
 * Measures elapsed time like a stopwatch, adding up intervals across repeated Start and Stop calls
 * and using DateTime.UtcNow ticks (100 ns units) as its timestamps. Stop adds the running interval
 * to elapsedTicks. The read methods add the live interval as they read, without changing any
 * state. The static constructor runs the embedded resource bootstrap before any member is used.
 */
using System;

namespace ElapsedTiming
{
    internal class ElapsedTimer
    {
        /// <summary>
        /// Holds ticks from completed intervals only; the interval in progress is tracked through
        /// startTimestamp until Stop.
        /// </summary>
        private long elapsedTicks;

        private bool isRunning;
        private long startTimestamp;

        public ElapsedTimer()
        {
            this.Reset();
        }

        private long GetElapsedDateTimeTicks()
        {
            return this.GetRawElapsedTicks();
        }

        private long GetRawElapsedTicks()
        {
            long result = this.elapsedTicks;
            if (this.isRunning)
            {
                // Example: a timer started at tick 1,000,000 and read at 1,250,000 adds 250,000
                // ticks, which is 25 ms, to the stored total.
                long current = ElapsedTimer.GetTimestampTicks() - this.startTimestamp;
                result += current;
            }
            return result;
        }

        public static long GetUtcTicks()
        {
            return DateTime.UtcNow.Ticks;
        }

        public void Reset()
        {
            this.elapsedTicks = 0L;
            this.isRunning = false;
            this.startTimestamp = 0L;
        }

        public void Start()
        {
            // Ignoring a second Start keeps the original startTimestamp, so the running interval
            // is not cut short.
            if (this.isRunning)
            {
                return;
            }
            this.startTimestamp = ElapsedTimer.GetTimestampTicks();
            this.isRunning = true;
        }

        public static ElapsedTimer CreateStarted()
        {
            ElapsedTimer result;
            result = new ElapsedTimer();
            result.Start();
            return result;
        }

        public void Stop()
        {
            // Without this check, a Stop on an idle timer would add a difference measured from an
            // old or zero startTimestamp.
            if (!this.isRunning)
            {
                return;
            }
            long elapsed = ElapsedTimer.GetTimestampTicks() - this.startTimestamp;
            this.elapsedTicks += elapsed;
            this.isRunning = false;
        }

        public TimeSpan Elapsed()
        {
            return new TimeSpan(this.GetElapsedDateTimeTicks());
        }

        public long ElapsedMilliseconds()
        {
            // There are 10,000 ticks per millisecond, and integer division truncates, so 19,999
            // ticks gives 1.
            return this.GetElapsedDateTimeTicks() / 10000L;
        }

        public long ElapsedTicks()
        {
            return this.GetRawElapsedTicks();
        }

        public bool IsRunning()
        {
            return this.isRunning;
        }

        static ElapsedTimer()
        {
            ElapsedTimer.InitializeBootstrap();
        }

        internal static long GetTimestampTicks()
        {
            return ElapsedTimer.GetUtcTicks();
        }

        internal static DateTime GetUtcNow()
        {
            return DateTime.UtcNow;
        }

        internal static void InvokeStart(object timer)
        {
            ((ElapsedTimer)timer).Start();
        }

        internal static void InitializeBootstrap()
        {
            EmbeddedResources.EmbeddedResourceLoader.EnsureInitialized();
        }
    }
}
