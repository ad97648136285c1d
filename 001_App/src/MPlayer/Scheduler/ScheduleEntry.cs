/*
 * Describes a serializable rectangular block of grid cells with a speed limit, stored as inclusive
 * start and end rows and columns copied from two corner cells. The sizes, the drawing rectangle,
 * cloning and the overlap test all derive from those four bounds. They assume the start is not
 * past the end, since the constructor does not reorder the corners.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using GridModel;

namespace MPlayer.Scheduler
{
	using GridCell = GridModel.GridCell;

	[Serializable]
	[DoNotObfuscate]
	public partial class ScheduleEntry
	{
		[DoNotObfuscate]
		public int StartRow;
		[DoNotObfuscate]
		public int EndRow;
		[DoNotObfuscate]
		public int StartCol;
		[DoNotObfuscate]
		public int EndCol;
		[DoNotObfuscate]
		public double SpeedLimit;

		public int Columns
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The bounds are inclusive, so StartCol 2 and EndCol 5 give 4 columns.
				return EndCol - StartCol + 1;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ScheduleEntry(GridCell start, GridCell end)
			: this(start, end, 0.0)
		{
			Diagnostics2.Startup2.Log();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ScheduleEntry(GridCell start, GridCell end, double speedLimit)
		{
			StartRow = start.Row;
			StartCol = start.Column;
			EndRow = end.Row;
			EndCol = end.Column;
			SpeedLimit = speedLimit;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public int RowCount()
		{
			return EndRow - StartRow + 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public Rectangle ToRectangle()
		{
			// X and Y take the column and row, so the rectangle is measured in cell units.
			return new Rectangle(StartCol, StartRow, Columns, RowCount());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ScheduleEntry Clone()
		{
			return new ScheduleEntry(new GridCell(StartRow, StartCol), new GridCell(EndRow, EndCol), SpeedLimit);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Overlaps(ScheduleEntry other)
		{
			// Touching counts as overlapping: columns 2..5 and 5..7 share column 5 and overlap.
			if (StartCol > other.EndCol)
			{
				return false;
			}
			if (EndCol < other.StartCol)
			{
				return false;
			}
			if (StartRow > other.EndRow)
			{
				return false;
			}
			return EndRow >= other.StartRow;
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
	}
}
