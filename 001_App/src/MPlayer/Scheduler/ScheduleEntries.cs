using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using GridModel;

namespace MPlayer.Scheduler
{
	using GridCell = GridModel.GridCell;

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

		/// <summary>
		/// Replaces the entries with those stored in the file (as <see cref="SaveToFile"/> writes them).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFromFile(string path)
		{
			using (Stream stream = File.Open(path, FileMode.Open, FileAccess.Read))
			{
				ScheduleEntries loaded = (ScheduleEntries)new BinaryFormatter().Deserialize(stream);
				Clear();
				AddRange(loaded);
			}
		}

		/// <summary>
		/// Stores the entries in the file, in the form the main window reads the schedule back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveToFile(string path)
		{
			using (Stream stream = File.Create(path))
			{
				new BinaryFormatter().Serialize(stream, this);
			}
		}

		/// <summary>
		/// The obfuscator's list hook: nothing to do.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeList(ScheduleEntries list)
		{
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
