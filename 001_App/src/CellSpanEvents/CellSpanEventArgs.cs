/*
 * Cell event data that passes insertAt to the base as both its column and its row, logging each
 * construction.
 */
using System.Runtime.CompilerServices;
using Cells2;
using CellEvents;

#nullable disable
namespace CellSpanEvents;

public class CellSpanEventArgs : CellPositionEventArgs
{
  [MethodImpl(MethodImplOptions.NoInlining)]
  public CellSpanEventArgs(Cells2.GridCell row, int insertAt, int groupOrderIndex)
    : base(row, insertAt, insertAt)
  {
    Diagnostics2.Startup2.Log();
  }
}
