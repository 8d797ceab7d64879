using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using F8UssjNRZTTcsPrJCf;
using Ei0RX0aqvGOQnq5oIhe;

namespace cHLRPiC3x6HcVyZTjS
{
	internal partial class PerformanceCounterSet
	{
		internal object Definitions;

		private static readonly object instance;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static PerformanceCounterSet()
		{
			// The type initializer builds this once. If category creation throws here, the type
			// fails with TypeInitializationException and Instance stays unusable for the rest of
			// the app domain.
			PerformanceCounterSet.instance = new PerformanceCounterSet();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private PerformanceCounterSet()
		{
			CounterDefinition[] definitions = null;
			RegisterInstance(this);
			// Each RawBase or AverageBase entry must come directly after the RawFraction or
			// AverageCount64 counter it divides, so keep those pairs adjacent and in this order.
			definitions = new CounterDefinition[]
			{
				new CounterDefinition(StringResources.GetString(1572), StringResources.GetString(1604), PerformanceCounterType.NumberOfItems32),
				new CounterDefinition(StringResources.GetString(1710), StringResources.GetString(1742), PerformanceCounterType.NumberOfItems32),
				new CounterDefinition(StringResources.GetString(1856), StringResources.GetString(1892), PerformanceCounterType.NumberOfItems32),
				new CounterDefinition(StringResources.GetString(2028), StringResources.GetString(2068), PerformanceCounterType.RawFraction),
				new CounterDefinition(StringResources.GetString(2228), StringResources.GetString(2068), PerformanceCounterType.RawBase),
				new CounterDefinition(StringResources.GetString(2278), StringResources.GetString(2302), PerformanceCounterType.NumberOfItems32),
				new CounterDefinition(StringResources.GetString(2460), StringResources.GetString(2502), PerformanceCounterType.NumberOfItems32),
				new CounterDefinition(StringResources.GetString(2596), StringResources.GetString(2640), PerformanceCounterType.NumberOfItems32),
				new CounterDefinition(StringResources.GetString(2728), StringResources.GetString(2774), PerformanceCounterType.RateOfCountsPerSecond32),
				new CounterDefinition(StringResources.GetString(2862), StringResources.GetString(2914), PerformanceCounterType.RateOfCountsPerSecond32),
				new CounterDefinition(StringResources.GetString(3008), StringResources.GetString(3068), PerformanceCounterType.AverageCount64),
				new CounterDefinition(StringResources.GetString(3236), StringResources.GetString(3068), PerformanceCounterType.AverageBase),
				new CounterDefinition(StringResources.GetString(3298), StringResources.GetString(3364), PerformanceCounterType.AverageCount64),
				new CounterDefinition(StringResources.GetString(3466), StringResources.GetString(3364), PerformanceCounterType.AverageBase),
				new CounterDefinition(StringResources.GetString(3534), StringResources.GetString(3572), PerformanceCounterType.NumberOfItems32)
			};
			// This has to be set before EnsureCategory, which reads it.
			this.Definitions = definitions;
			this.EnsureCategory();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EnsureCategory()
		{
			// An existing category is left as it is, so added or changed definitions take effect
			// only after the category is deleted and created again.
			if (CategoryExists(StringResources.GetString(162)))
			{
				return;
			}
			CounterCreationDataCollection counters = new CounterCreationDataCollection();
			int i = 0;
			// Definitions are copied in array order, which keeps each base counter right after its
			// partner as Windows requires.
			while (i < ((Array)this.Definitions).Length)
			{
				AddCountersTo(((object[])this.Definitions)[i], counters);
				i++;
			}
			// MultiInstance means every counter written to this category needs an instance name.
			// Creating a category usually needs administrative rights.
			CreateCategory(StringResources.GetString(162), StringResources.GetString(3730), PerformanceCounterCategoryType.MultiInstance, counters);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static PerformanceCounterSet Instance()
		{
			return (PerformanceCounterSet)PerformanceCounterSet.instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool CategoryExists(object d)
		{
			return PerformanceCounterCategory.Exists((string)d);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddCountersTo(object d, object e)
		{
			((CounterDefinition)d).AddTo((CounterCreationDataCollection)e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateCategory(object d, object e, PerformanceCounterCategoryType g, object i)
		{
			return PerformanceCounterCategory.Create((string)d, (string)e, g, (CounterCreationDataCollection)i);
		}
	}
}
