/*
 * Base event data that names one cell by its GridCell and its column and row indices, and which
 * the other cell event classes extend. Handlers can only read the indices; they can be changed
 * only from within the assembly.
 */
using System;
using System.Runtime.CompilerServices;
using Cells2;
using Styles2;

#nullable disable
namespace CellEvents;

public class CellPositionEventArgs : EventArgs
{
  private Cells2.GridCell cell;
  private int columnIndex;
  private int rowIndex;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellPositionEventArgs(Cells2.GridCell cell, int column, int row)
  {
    this.cell = cell;
    this.columnIndex = column;
    this.rowIndex = row;
  }

  /// <summary>
  /// Used when no position applies: both indices become -1, and then the creation is logged.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellPositionEventArgs(Cells2.GridCell row)
    : this(row, -1, -1)
  {
    Diagnostics2.Startup2.Log();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public Cells2.GridCell GetCell() => this.cell;

  public int Column
  {
    [MethodImpl(MethodImplOptions.NoInlining)] get {
      return this.columnIndex;
    } 
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void SetColumnIndex(int value) => this.columnIndex = value;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public int GetRowIndex() => this.rowIndex;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void SetRowIndex(int value) => this.rowIndex = value;

  /// <summary>
  /// Builds a new CellAddress on each call, row first, from the current indices.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellAddress GetCellIndex()
  {
    return new CellAddress(this.GetRowIndex(), this.Column);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal static void LogConstruction()
  {
    Diagnostics2.Startup2.Log();
  }
}
