/*
 * Routes numbers into fourteen counters, one slot per counter kind, whose slot index equals the
 * kind value cast to int. The constructor fills every slot with a counter built from the instance
 * name and that slot's kind, or with one shared placeholder when the name is null. The Add methods
 * feed fixed slots, and Close disposes the counters and clears the array, so all Add calls must
 * come before Close.
 */
using System;

namespace MPsIL3Ci16DoJoSBXj
{
    /// <summary>
    /// Holds one counter per counter kind for a single instance. Without an instance name every slot
    /// holds the same shared placeholder counter.
    /// </summary>
    internal partial class CounterSet : KrxwbOMJegtoA7OaUx.h154YBVcg2B3TtQtGW, IDisposable
    {
        private const int CounterCount = 14;

        /// <summary>
        /// Created once by the static constructor and placed in every slot of every set built
        /// without a name.
        /// </summary>
        private static readonly object SharedEmptyCounter;

        private bool _disposed;
        /// <summary>
        /// Close sets this to null, so a second Close returns at once.
        /// </summary>
        private object[] _counters;

        static CounterSet()
        {
            SharedEmptyCounter = new STB89lHhexwmZqL946.s3NVRJ7YpPbiQeyi3L();
        }

        public CounterSet(string instanceName)
        {
            Hb3SJVbTCTZaMgodabU(this);
            _disposed = false;
            _counters = new doNZ9fivGajm7cOXvm.I7UWH7Nm2av32p32gk[CounterCount];
            for (int i = 0; i < _counters.Length; ++i)
            {
                if (instanceName == null)
                {
                    _counters[i] = SharedEmptyCounter;
                }
                else
                {
                    // The kind comes from the loop index, so slot 3 gets a counter for kind 3.
                    _counters[i] = new doNZ9fivGajm7cOXvm.I7UWH7Nm2av32p32gk(instanceName, (ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)i);
                }
            }
        }

        /// <summary>
        /// Disposes every counter and drops the set.
        /// </summary>
        public void Close()
        {
            if (_counters == null)
            {
                return;
            }
            for (int i = 0; i < _counters.Length; ++i)
            {
                if (_counters[i] != null)
                {
                    ((doNZ9fivGajm7cOXvm.I7UWH7Nm2av32p32gk)_counters[i]).Dispose();
                }
            }
            _counters = null;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public virtual void Dispose(bool disposing)
        {
            // Close runs at most once through this path, because _disposed is set after the first
            // call.
            if (!_disposed && disposing)
            {
                Close();
            }
            // This is set even when disposing is false, so a later Dispose(true) will not call
            // Close.
            _disposed = true;
        }

        private doNZ9fivGajm7cOXvm.I7UWH7Nm2av32p32gk GetCounter(ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X kind)
        {
            return (doNZ9fivGajm7cOXvm.I7UWH7Nm2av32p32gk)_counters[(int)kind];
        }

        /// <summary>
        /// With total 10 and part 3, slot 0 gets 10, slots 1 and 3 get 3, and slots 2 and 4 get 7.
        /// </summary>
        public void AddTotalAndPart(long total, long part)
        {
            GetCounter((ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)0).BA3ekWFtMe(total);
            GetCounter((ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)1).BA3ekWFtMe(part);
            GetCounter((ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)2).BA3ekWFtMe(total - part);
            GetCounter((ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)4).BA3ekWFtMe(total - part);
            GetCounter((ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)3).BA3ekWFtMe(part);
        }

        /// <summary>
        /// With first 4 and second 6, slot 5 gets 10, slots 6 and 8 get 4, and slots 7 and 9 get 6.
        /// </summary>
        public void AddPair(long first, long second)
        {
            GetCounter((ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)5).BA3ekWFtMe(first + second);
            GetCounter((ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)6).BA3ekWFtMe(first);
            GetCounter((ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)7).BA3ekWFtMe(second);
            GetCounter((ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)8).BA3ekWFtMe(first);
            GetCounter((ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)9).BA3ekWFtMe(second);
        }

        public void AddFirstDuration(TimeSpan duration)
        {
            // The cast drops fractional milliseconds, so 2.9 ms gives 2.
            GetCounter((ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)10).upue09fVlX((long)duration.TotalMilliseconds);
            // This call takes no value, so it runs once for every sample.
            GetCounter((ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)11).NjOemEGjHx();
        }

        public void AddSecondDuration(TimeSpan duration)
        {
            // Follows the same pattern as AddFirstDuration, using slots 12 and 13.
            GetCounter((ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)12).upue09fVlX((long)duration.TotalMilliseconds);
            GetCounter((ATDZiwAT2H7eZTG1Yk.aFDL8Re2e6nc7uDj8X)13).NjOemEGjHx();
        }
    }
}
