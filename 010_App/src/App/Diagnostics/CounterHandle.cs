using System;
using System.Diagnostics;

namespace App.Diagnostics
{
    internal partial class CounterHandle : System.IDisposable
    {
        /// <summary>
        /// Set by the first Dispose(bool) call; any later call then does nothing.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Null after ReleaseCounter. The increment and raw-value members dereference it, so they
        /// must not be called after release.
        /// </summary>
        private PerformanceCounter counter;
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        protected CounterHandle()
        {
            disposed = false;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public void ReleaseCounter()
        {
            // The null check, plus clearing the field below, makes a repeated release do nothing.
            if (counter != null)
            {
                // The instance is removed from its category while the counter is still open, and
                // only then closed.
                RemoveInstance2(counter);
                CloseCounter(counter);
                counter = null;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public void Dispose()
        {
            DisposeInstance(this, true);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public virtual void Dispose(bool disposing)
        {
            // The counter is released only when the first call passes true. A first call with
            // false marks the handle disposed and leaves the counter open, and a later call with
            // true no longer releases it.
            if (!disposed)
            {
                if (disposing)
                {
                    ReleaseCounter();
                }
                disposed = true;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public virtual void Increment2()
        {
            // The new value returned by the increment is discarded.
            IncrementCounter(counter);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public virtual void IncrementBy2(long value)
        {
            IncrementCounterBy(counter, value);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        public virtual void SetRawValue(long value)
        {
            AssignRawValue(counter, value);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static long GetRawValue(object target)
        {
            // Throws InvalidCastException if target is not a PerformanceCounter, and
            // NullReferenceException if it is null.
            return ((System.Diagnostics.PerformanceCounter)target).RawValue;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void AssignRawValue(object target, long value)
        {
            ((System.Diagnostics.PerformanceCounter)target).RawValue = value;
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void RemoveInstance2(object target)
        {
            ((System.Diagnostics.PerformanceCounter)target).RemoveInstance();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void CloseCounter(object target)
        {
            ((System.Diagnostics.PerformanceCounter)target).Close();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static void DisposeInstance(object target, bool disposing)
        {
            ((CounterHandle)target).Dispose(disposing);
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static long IncrementCounter(object target)
        {
            return ((System.Diagnostics.PerformanceCounter)target).Increment();
        }
        [System.Runtime.CompilerServices.MethodImpl
        (
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining
        )]
        internal static long IncrementCounterBy(object target, long value)
        {
            return ((System.Diagnostics.PerformanceCounter)target).IncrementBy(value);
        }
    }
}
