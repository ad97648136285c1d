/*
 * Keyboard event data for a grid cell. It wraps the key data of an existing KeyEventArgs and adds
 * the cell, the CellGridView, the cell's row and column, and its bounds.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Grid.Controls;
using Cells2;
using Styles2;

#nullable disable
namespace CellKeyEvents;

public class CellKeyEventArgs : KeyEventArgs
{
  private Cells2.GridCell grid;
  private CellGridView cellEditor;
  private int rowIndex;
  private int column;
  private Rectangle cellBounds;

  /// <summary>
  /// Only kea.KeyData reaches the base, so Handled and SuppressKeyPress start false instead of
  /// taking kea's state. The row and column are read out of the address and stored as separate
  /// fields.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellKeyEventArgs(Cells2.GridCell cell, CellGridView grid, CellAddress address, Rectangle cellRect, KeyEventArgs kea)
    : base(kea.KeyData)
  {
    this.grid = cell;
    this.cellEditor = grid;
    this.rowIndex = address.GetRow();
    this.column = address.Column;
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
  /// Throws InvalidCastException unless obj is a KeyEventArgs.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static Keys GetKeyData(object obj) => ((KeyEventArgs) obj).KeyData;
}
