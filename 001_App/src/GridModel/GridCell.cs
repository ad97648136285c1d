/*
 * Holds a cell position as public Row and Column fields. The two-argument constructor sets both,
 * and the parameterless one leaves them at zero.
 */
using System.Runtime.CompilerServices;

namespace GridModel
{
	public partial class GridCell
	{
		public int Row;
		public int Column;

		public GridCell()
		{
		}

		public GridCell(int row, int column)
		{
			Row = row;
			Column = column;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InvokeHelper()
		{
			Diagnostics2.Startup2.Log();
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
