/*
 * Holds grid cells that can be filled with every cell of the rectangle spanned by two corner
 * cells, and searched by position. AddCellsBetween first empties the list through ClearCells, so
 * afterwards the list holds only that rectangle. ContainsCell then matches cells by their Row and
 * Column values.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using GridModel;

namespace GridCellSets
{
	public class GridCellList : List<GridCell>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GridCellList(int capacity)
			: base(capacity)
		{
			Diagnostics2.Startup2.Log();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GridCellList()
		{
			Diagnostics2.Startup2.Log();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public GridCellList(IEnumerable<GridCell> collection)
			: base(collection)
		{
			Diagnostics2.Startup2.Log();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ContainsCell(GridCell cell)
		{
			// This is a linear scan comparing Row and Column values, and an empty list gives
			// false.
			foreach (GridCell item in this)
			{
				if (item.Column == cell.Column && item.Row == cell.Row)
				{
					return true;
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddCellsBetween(GridCell first, GridCell second)
		{
			ClearCells(this);
			// The corners may come in either order. For first (row 3, column 5) and second (row 1,
			// column 2), rows become 1..3 and columns 2..5, so 12 cells are added row by row.
			int maxRow = first.Row;
			int minRow = second.Row;
			if (maxRow < second.Row)
			{
				maxRow = second.Row;
				minRow = first.Row;
			}
			int maxColumn = first.Column;
			int minColumn = second.Column;
			if (maxColumn < minColumn)
			{
				maxColumn = second.Column;
				minColumn = first.Column;
			}
			for (int row = minRow; row <= maxRow; row++)
			{
				for (int column = minColumn; column <= maxColumn; column++)
				{
					Add(new GridCell(row, column));
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearCells(object list)
		{
			((List<GridCell>)list).Clear();
		}
	}
}
