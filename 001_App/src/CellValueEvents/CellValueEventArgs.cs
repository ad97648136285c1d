/*
 * Cell event data that adds a RowData and an arbitrary tag object to the cell position. The
 * three-argument constructor leaves both indices at -1 and logs each creation.
 */
using System.Runtime.CompilerServices;
using Cells2;
using CellEvents;
using GridRows;

#nullable disable
namespace CellValueEvents;

public class CellValueEventArgs : CellPositionEventArgs
{
  private RowData rowData;
  private object tag;

  /// <summary>
  /// Column comes before row, matching the base constructor, so both pass through unchanged.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellValueEventArgs(Cells2.GridCell cell, int column, int row, RowData rowData, object tag)
    : base(cell, column, row)
  {
    this.rowData = rowData;
    this.tag = tag;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellValueEventArgs(Cells2.GridCell group, RowData groupItems, object grouppingVersion)
    : this(group, -1, -1, groupItems, grouppingVersion)
  {
    CellValueEventArgs.TraceCreation();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public RowData GetRowData() => this.rowData;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public object GetTag() => this.tag;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static void TraceCreation()
  {
    Diagnostics2.Startup2.Log();
  }
}
