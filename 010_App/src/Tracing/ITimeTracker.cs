/*
 * Defines a disposable, closable tracker that records or adds time as tick ranges or durations.
 */
using System;

namespace Tracing
{
	internal interface ITimeTracker : IDisposable
	{
		void Close();

		void RecordTicks(long start, long end);

		void AddTicks(long start, long end);

		void RecordDuration(TimeSpan duration);

		void AddDuration(TimeSpan duration);
	}
}
