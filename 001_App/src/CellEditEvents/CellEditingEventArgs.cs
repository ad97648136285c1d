/*
 * Event data for a cell about to be edited. Beyond the cell and its position, it holds the drawing
 * surface, the CellGridView and the cell bounds, plus a Cancel flag and a handled flag that
 * handlers can set. Both flags start false, since the constructor never sets them.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using App.Grid.Controls;
using CellEvents;
using Grids;

#nullable disable
namespace CellEditEvents;

public class CellEditingEventArgs : CellPositionEventArgs
{
  private IDrawingSurface gridColumn;
  private CellGridView cellEditor;
  private Rectangle bounds;
  private bool cancel;
  private bool handled;

  /// <summary>
  /// Row comes before column here, but the base constructor takes column first, so each index lands
  /// in the matching field.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellEditingEventArgs(Cells2.GridCell cell, IDrawingSurface editor, CellGridView grid, int row, int column, Rectangle cellRect)
    : base(cell, column, row)
  {
    this.gridColumn = editor;
    this.cellEditor = grid;
    this.bounds = cellRect;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public IDrawingSurface GetGridColumn() => this.gridColumn;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellGridView GetCellEditor() => this.cellEditor;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public Rectangle GetBounds() => this.bounds;

  public bool Cancel
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get {
      return this.cancel;
    }
    [MethodImpl(MethodImplOptions.NoInlining)] set {
      this.cancel = value;
    } 
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public bool GetHandled() => this.handled;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public void SetHandled(bool value) => this.handled = value;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static void TraceCreation()
  {
    Diagnostics2.Startup2.Log();
  }
}
