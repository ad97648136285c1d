/*
 * Event data for a cell that also carries the CellGridView and the cell's rectangle. The
 * constructor takes row before column but passes them to CellPositionEventArgs in its
 * column-then-row order.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using App.Grid.Controls;
using CellEvents;

#nullable disable
namespace CellControlEvents;

public class CellControlEventArgs : CellPositionEventArgs
{
  private CellGridView cellEditor;
  private Rectangle cellBounds;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellControlEventArgs(Cells2.GridCell cell, CellGridView grid, int row, int column, Rectangle cellRect)
    : base(cell, column, row)
  {
    this.cellEditor = grid;
    this.cellBounds = cellRect;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellGridView GetCellEditor() => this.cellEditor;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public Rectangle GetCellBounds() => this.cellBounds;
}
