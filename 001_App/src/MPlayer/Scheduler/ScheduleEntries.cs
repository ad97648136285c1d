using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GridModel;

namespace MPlayer.Scheduler
{
	[Serializable]
	[DoNotObfuscate]
	public partial class ScheduleEntries : List<ScheduleEntry>
	{
		/// <summary>
		/// Returns the first entry in list order whose inclusive row and column ranges hold the
		/// cell, or null if none does. Where entries overlap, the earlier one wins.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ScheduleEntry FindEntryAt(GridCell cell)
		{
			foreach (ScheduleEntry entry in this)
			{
				if (cell.Row < entry.StartRow || cell.Row > entry.EndRow)
				{
					continue;
				}
				if (cell.Column < entry.StartCol || cell.Column > entry.EndCol)
				{
					continue;
				}
				return entry;
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ScheduleEntries()
		{
			InvokeHelper();
			InitializeList(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeHelper()
		{
			Diagnostics2.Startup2.Log();
		}
	}
}
