using System;

namespace App.Timing
{
    /// <summary>
    /// 一个尽可能轻量级的定时器，方便高速精确计数以及暂停、继续。
    /// </summary>
    internal partial class ElapsedTimer
    {
        private long elapsedTicks;
        private bool isRunning;
        private long startTicks;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ElapsedTimer()
        {
            QqK1Q8VAdQP1WUS4irc(this);
            // Reset leaves the timer stopped with zero accumulated time, so a new timer does not
            // run until Start is called.
            Reset();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private long GetElapsedTicksCore()
        {
            return CalculateElapsedTicks();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private long CalculateElapsedTicks()
        {
            // While running, the open segment is added without stopping the timer. For example,
            // 50000 stored ticks plus 20000 ticks since Start gives 70000.
            long num = elapsedTicks;
            if (isRunning)
            {
                long num2 = ReadTicks() - startTicks;
                num += num2;
            }
            return num;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long NowTicks()
        {
            // Ticks are 100-nanosecond DateTime units read from the UTC clock.
            return UtcNow().Ticks;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Reset()
        {
            elapsedTicks = 0L;
            isRunning = false;
            startTicks = 0L;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Start()
        {
            // A second Start while running keeps the earlier start point.
            if (!isRunning)
            {
                startTicks = ReadTicks();
                isRunning = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static ElapsedTimer CreateStarted()
        {
            ElapsedTimer timer = new ElapsedTimer();
            StartTimer(timer);
            return timer;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Stop()
        {
            // Stop folds the open segment into the total, so time accumulates across Start/Stop
            // pairs until Reset. Calling it while stopped changes nothing.
            if (isRunning)
            {
                long num = ReadTicks() - startTicks;
                elapsedTicks += num;
                isRunning = false;
            }
        }

        public System.TimeSpan Elapsed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new System.TimeSpan(GetElapsedTicksCore());
            }
        }

        public long ElapsedMilliseconds
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // 10000 ticks make one millisecond, and the division truncates, so 25000 ticks
                // report 2.
                return GetElapsedTicksCore() / 10000L;
            }
        }

        public long ElapsedTicks
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return CalculateElapsedTicks();
            }
        }

        public bool IsRunning
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return isRunning;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static long ReadTicks()
        {
            return NowTicks();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime UtcNow()
        {
            return DateTime.UtcNow;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StartTimer(object timer)
        {
            ((ElapsedTimer)timer).Start();
        }
    }
}
