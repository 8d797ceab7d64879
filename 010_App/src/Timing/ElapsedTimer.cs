/*
 * Measures elapsed time as a stopwatch driven by UTC wall-clock ticks. Start stamps the current
 * time, and Stop adds the open interval to the stored total. Every read adds any still-open
 * interval to that total, so time accumulates across start/stop cycles until Reset zeroes it.
 */
using System;
using System.Runtime.CompilerServices;

namespace Timing
{
	internal class ElapsedTimer
	{
		private long elapsed;

		private bool isRunning;

		private long startTimestamp;

		public TimeSpan Elapsed => new TimeSpan(GetRawElapsedTicks());

		/// <summary>
		/// Ticks are 100 ns, so dividing by 10000 truncates to whole milliseconds: 25,999 ticks
		/// reads as 2.
		/// </summary>
		public long ElapsedMilliseconds => GetRawElapsedTicks() / 10000;

		public long ElapsedTicks => GetElapsedTicks();

		public bool IsRunning => isRunning;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ElapsedTimer()
		{
			Reset();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private long GetRawElapsedTicks()
		{
			return GetElapsedTicks();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private long GetElapsedTicks()
		{
			long num = elapsed;
			if (isRunning)
			{
				num += GetTimestamp() - startTimestamp;
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long GetTimestamp()
		{
			return DateTime.UtcNow.Ticks;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Reset()
		{
			elapsed = 0L;
			startTimestamp = 0L;
			isRunning = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Start()
		{
			// Ignoring a repeated Start keeps the open interval's start from moving forward, so no
			// running time is lost.
			if (!isRunning)
			{
				startTimestamp = GetTimestamp();
				isRunning = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ElapsedTimer StartNew()
		{
			ElapsedTimer elapsedTimer = new ElapsedTimer();
			elapsedTimer.Start();
			return elapsedTimer;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Stop()
		{
			if (isRunning)
			{
				elapsed += GetTimestamp() - startTimestamp;
				isRunning = false;
			}
		}
	}
}
