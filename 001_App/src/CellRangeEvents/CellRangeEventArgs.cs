/*
 * Cell event data whose rowIndex is passed to the base as both column and row; each construction
 * is logged.
 */
using System.Runtime.CompilerServices;
using Cells2;
using CellEvents;

#nullable disable
namespace CellRangeEvents;

public class CellRangeEventArgs : CellPositionEventArgs
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellRangeEventArgs(Cells2.GridCell row, int rowIndex, int groupOrderIndex)
    : base(row, rowIndex, rowIndex)
  {
    Diagnostics2.Startup2.Log();
  }
}
