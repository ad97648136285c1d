using System.Drawing;
using System.Runtime.CompilerServices;
using App.Grid.Controls;
using CellEvents;

#nullable disable
namespace CellControlEvents;

/// <summary>
/// Supplies the editing grid and the bounds of the cell for control-related cell events.
/// </summary>
public class CellControlEventArgs : CellPositionEventArgs
{
  private CellGridView cellEditor;
  private Rectangle cellBounds;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellGridView GetCellEditor() => this.cellEditor;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public Rectangle GetCellBounds() => this.cellBounds;
}
