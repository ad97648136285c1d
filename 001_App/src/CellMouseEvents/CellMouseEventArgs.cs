/*
 * Mouse event data for a grid cell. It holds the cell, the CellGridView, the row and column and
 * the cell's bounds alongside the standard mouse fields. One constructor fills those mouse fields
 * with neutral values, and the other copies them from a live MouseEventArgs.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Grid.Controls;
using Cells2;
using Styles2;

#nullable disable
namespace CellMouseEvents;

public class CellMouseEventArgs : MouseEventArgs
{
  private Cells2.GridCell grid;
  private CellGridView cellEditor;
  private int rowIndex;
  private int column;
  private Rectangle cellBounds;

  /// <summary>
  /// For events with no real mouse input: no button, zero clicks, position (-1, -1) and zero wheel
  /// delta.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellMouseEventArgs(Cells2.GridCell cell, CellGridView grid, int row, int column, Rectangle cellRect)
    : base(MouseButtons.None, 0, -1, -1, 0)
  {
    this.grid = cell;
    this.cellEditor = grid;
    this.rowIndex = row;
    this.column = column;
    this.cellBounds = cellRect;
  }

  /// <summary>
  /// Copies button, clicks, position and delta from mea, so mea must not be null.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellMouseEventArgs(Cells2.GridCell cell, CellGridView grid, int row, int column, Rectangle cellRect, MouseEventArgs mea)
    : base(mea.Button, mea.Clicks, mea.X, mea.Y, mea.Delta)
  {
    this.grid = cell;
    this.cellEditor = grid;
    this.rowIndex = row;
    this.column = column;
    this.cellBounds = cellRect;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public Cells2.GridCell GetGrid() => this.grid;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellGridView GetCellEditor() => this.cellEditor;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public int GetRowIndex() => this.rowIndex;

  public int Column
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get {
      return this.column;
    } 
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public Rectangle GetCellBounds() => this.cellBounds;

  /// <summary>
  /// Returns a new CellAddress, row first, on each call.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellAddress GetCellIndex()
  {
    return new CellAddress(this.GetRowIndex(), this.Column);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static void TraceCreation()
  {
    Diagnostics2.Startup2.Log();
  }

  /// <summary>
  /// These helpers cast obj to MouseEventArgs and throw InvalidCastException for any other type.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static int GetClicks(object obj) => ((MouseEventArgs) obj).Clicks;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static int GetX(object obj) => ((MouseEventArgs) obj).X;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static int GetDelta(object obj) => ((MouseEventArgs) obj).Delta;
}
