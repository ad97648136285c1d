/*
 * Holds one block of metric values: an integer array plus twelve integer fields, each read and
 * written through its own accessor. Every accessor is marked NoInlining, so the JIT keeps each get
 * or set as a separate call. No accessor changes any field but its own.
 */
using System.Runtime.CompilerServices;

namespace Metrics.Counters
{
	/// <summary>
	/// The integer fields start at zero and the array at null until something assigns them.
	/// </summary>
	internal class MetricBlock
	{
		private int[] values;
		private int total;
		private int peak;
		private int hits;
		private int misses;
		private int errors;
		private int low;
		private int high;
		private int mean;
		private int spread;
		private int depth;
		private int span;
		private int limit;
		/// <summary>
		/// Returns the stored array itself, not a copy, so writes through the result change the
		/// block's own data; the result is null if no array was assigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int[] GetValues()
		{
			return values;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetValues(int[] a)
		{
			values = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetTotal()
		{
			return total;
		}

		/// <summary>
		/// Stores the value as given, with no range check; negative numbers are accepted here, as
		/// in every setter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetTotal(int a)
		{
			total = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetPeak()
		{
			return peak;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetPeak(int a)
		{
			peak = a;
		}

		/// <summary>
		/// Hits, Misses and Errors use property syntax instead of Get/Set pairs, but the attribute
		/// on each get and set still blocks inlining.
		/// </summary>
		internal int Hits
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return hits;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				hits = value;
			}
		}

		internal int Misses
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return misses;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				misses = value;
			}
		}

		internal int Errors
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return errors;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				errors = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetLow()
		{
			return low;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetLow(int a)
		{
			low = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetHigh()
		{
			return high;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetHigh(int a)
		{
			high = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetMean()
		{
			return mean;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetMean(int a)
		{
			mean = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSpread()
		{
			return spread;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetSpread(int a)
		{
			spread = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetDepth()
		{
			return depth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDepth(int a)
		{
			depth = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSpan()
		{
			return span;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetSpan(int a)
		{
			span = a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetLimit()
		{
			return limit;
		}

		/// <summary>
		/// The limit is only stored; no code here compares any field against it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetLimit(int a)
		{
			limit = a;
		}
	}
}
