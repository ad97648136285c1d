/*
 * Turns keyboard and mouse input at a grid address into cell events. Each Process, Raise, Notify
 * or Activate method first screens the address with pGAPG9tRNeF and requires a non-null column
 * entry from O0kPpvCHba0. Some of them also test the cell itself. Each then builds event args from
 * the row's item at that column, the row and column indexes and Y4jPGS6fXDH for that position. The
 * args go to a virtual On method, directly or through a helper. That method checks t8gPlp1itbs,
 * gives the event to the column's GridCell and then raises the public handler, when one is
 * attached.
 */
namespace App.Grid.Controls {
  using System;
  using System.Windows.Forms;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;

  public partial class CellGridView:
  Control,
  ISupportInitialize
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void ActivateCell(Styles2.CellAddress address) {
      // When pGAPG9tRNeF rejects the address nothing is built or raised; later steps rely on the
      // row and column being usable as indexes.
      if (!pGAPG9tRNeF(address))
        return;
      global::GridCell columnCell = (global::GridCell)d936kqc5CoyWDV4gTdaR(O0kPpvCHba0, address.Column);
      if (columnCell == null)
        return;
      Cells2.GridCell cell = null;
      // A row can hold fewer items than there are columns. For example, with 3 items in the row
      // and address.Column equal to 5, cell stays null, yet the event is still raised, carrying
      // that null cell.
      if (address.Column < ((App.Grid.Rows.IItemCollection)nr5vO9KOQcGxyOG9Bw1(aUWPlNVcVs2)).VwHs8t6C86X(address.p09su2yfYAO()).kGIsS8lCMoG.Count)
        cell = aUWPlNVcVs2[address.p09su2yfYAO(), address.Column];
      CellControlEvents.CellControlEventArgs e = new CellControlEvents.CellControlEventArgs(cell, this, address.p09su2yfYAO(), address.Column, Y4jPGS6fXDH(address.p09su2yfYAO(), address.Column));
      // This path never checks Enabled, so focus gain is reported for disabled cells too.
      OnCellGotFocus(e);
    }

    /// <summary>
    /// The column's GridCell always sees the key before CellKeyDownHandler subscribers do. An
    /// override that skips the base call suppresses both.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnCellKeyDown(CellKeyEvents.CellKeyEventArgs e) {
      // A false result from t8gPlp1itbs silences the event for the column and for subscribers
      // alike.
      if (!t8gPlp1itbs())
        return;
      global::GridCell columnCell = (global::GridCell)d936kqc5CoyWDV4gTdaR(O0kPpvCHba0, e.Column);
      if (columnCell != null)
        AZml54c5DXaemXvrYYuu(columnCell, e);
      // The null check avoids invoking a delegate when nobody has subscribed. The sender passed is
      // e.GetGrid(), not this control directly.
      if (CellKeyDownHandler != null)
        Rhij5Ic5kgivn73bZq85(CellKeyDownHandler, e.GetGrid(), e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void ProcessCellKeyDown(Styles2.CellAddress address, System.Windows.Forms.KeyEventArgs keyArgs) {
      if (!pGAPG9tRNeF(address))
        return;
      // venc74zCWCKowI0dYpp is applied to the cell that CrxsjNpjKUP returns for the address. A
      // false result drops the key press before any args exist.
      if (!venc74zCWCKowI0dYpp(aUWPlNVcVs2.CrxsjNpjKUP(address)))
        return;
      if (O0kPpvCHba0.In7sYUVq3Pm(address.Column) == null)
        return;
      Cells2.GridCell cell = null;
      // The item count comes from the row item's own collection, so short rows yield a null cell,
      // as in ActivateCell.
      if (address.Column < ((System.Collections.CollectionBase)a0vlcAKHrqJKh2oK6hf(d0hjmIzPiTxfcSuNggI(nr5vO9KOQcGxyOG9Bw1(aUWPlNVcVs2), address.p09su2yfYAO()))).Count)
        cell = ((GridListItems.ListItem)d0hjmIzPiTxfcSuNggI(aUWPlNVcVs2.vXvsjxpPZ0y, address.p09su2yfYAO())).kGIsS8lCMoG.SmDsu7QW1rp(address.Column);
      CellKeyEvents.CellKeyEventArgs e = new CellKeyEvents.CellKeyEventArgs(cell, this, address, Y4jPGS6fXDH(address.p09su2yfYAO(), address.Column), keyArgs);
      // Unlike key-up, key-down is dispatched straight to the virtual method.
      OnCellKeyDown(e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnCellKeyUp(CellKeyEvents.CellKeyEventArgs e) {
      if (!t8gPlp1itbs())
        return;
      global::GridCell columnCell = O0kPpvCHba0.In7sYUVq3Pm(e.Column);
      if (columnCell != null)
        columnCell.OnKeyUp(e);
      if (CellKeyUpHandler != null)
        CellKeyUpHandler.Invoke(e.GetGrid(), e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void ProcessCellKeyUp(Styles2.CellAddress address, System.Windows.Forms.KeyEventArgs keyArgs) {
      if (!pGAPG9tRNeF(address))
        return;
      // Key-up on a disabled cell is discarded, so no args are built for it.
      if (!((Cells2.GridCell)sSFFMdz6aQSevx6hc7D(aUWPlNVcVs2, address)).Enabled)
        return;
      if (O0kPpvCHba0.In7sYUVq3Pm(address.Column) == null)
        return;
      Cells2.GridCell cell = null;
      if (address.Column < aUWPlNVcVs2.vXvsjxpPZ0y.VwHs8t6C86X(address.p09su2yfYAO()).kGIsS8lCMoG.Count)
        cell = (Cells2.GridCell)vgZNGEc56lACVBvL6Xue(aUWPlNVcVs2.vXvsjxpPZ0y.VwHs8t6C86X(address.p09su2yfYAO()).kGIsS8lCMoG, address.Column);
      CellKeyEvents.CellKeyEventArgs e = new CellKeyEvents.CellKeyEventArgs(cell, this, address, Y4jPGS6fXDH(address.p09su2yfYAO(), address.Column), keyArgs);
      // The finished args go to r2c2GYc52FOm2df1BM2k, with this grid as the first argument.
      r2c2GYc52FOm2df1BM2k(this, e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnCellMouseEnter(CellMouseEvents.CellMouseEventArgs e) {
      if (!t8gPlp1itbs())
        return;
      // The column index here comes from zDGylvc5vrSFcUjQGP2W(e) rather than from e.Column, as the
      // other On methods use.
      global::GridCell columnCell = O0kPpvCHba0.In7sYUVq3Pm(zDGylvc5vrSFcUjQGP2W(e));
      if (columnCell != null)
        FA30kxc5dFX2ZY7souHI(columnCell, e);
      if (CellMouseEnterHandler != null)
        CellMouseEnterHandler.Invoke(e.GetGrid(), e);
    }

    /// <summary>
    /// Unlike ProcessCellMouseClick, this path neither tests Enabled nor has mouse arguments, so
    /// its args carry no MouseEventArgs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void RaiseCellClick(Styles2.CellAddress address) {
      if (!pGAPG9tRNeF(address))
        return;
      if (O0kPpvCHba0.In7sYUVq3Pm(address.Column) == null)
        return;
      Cells2.GridCell cell = null;
      if (address.Column < ((App.Grid.Rows.IItemCollection)nr5vO9KOQcGxyOG9Bw1(aUWPlNVcVs2)).VwHs8t6C86X(address.p09su2yfYAO()).kGIsS8lCMoG.Count)
        cell = (Cells2.GridCell)vgZNGEc56lACVBvL6Xue(((GridListItems.ListItem)d0hjmIzPiTxfcSuNggI(aUWPlNVcVs2.vXvsjxpPZ0y, address.p09su2yfYAO())).kGIsS8lCMoG, address.Column);
      CellMouseEvents.CellMouseEventArgs e = new CellMouseEvents.CellMouseEventArgs(cell, this, address.p09su2yfYAO(), address.Column, Y4jPGS6fXDH(address.p09su2yfYAO(), address.Column));
      // Dispatch goes through JLaQAxc5bV05eGeyOXbD, with this grid as the first argument.
      JLaQAxc5bV05eGeyOXbD(this, e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnCellMouseLeave(CellMouseEvents.CellMouseEventArgs e) {
      if (!t8gPlp1itbs())
        return;
      global::GridCell columnCell = (global::GridCell)d936kqc5CoyWDV4gTdaR(O0kPpvCHba0, e.Column);
      if (columnCell != null)
        columnCell.OnMouseLeave(e);
      if (CellMouseLeaveHandler != null)
        CellMouseLeaveHandler.Invoke(e.GetGrid(), e);
    }

    /// <summary>
    /// Because it is protected internal, code elsewhere in the assembly can raise a leave for an
    /// address. It goes straight to OnCellMouseLeave.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void NotifyCellMouseLeave(Styles2.CellAddress address) {
      if (!pGAPG9tRNeF(address))
        return;
      if (O0kPpvCHba0.In7sYUVq3Pm(address.Column) == null)
        return;
      Cells2.GridCell cell = null;
      // This uses the same bounds rule as the other builders: a column past the row's item count
      // yields a null cell.
      if (address.Column < ((System.Collections.CollectionBase)a0vlcAKHrqJKh2oK6hf(((App.Grid.Rows.IItemCollection)nr5vO9KOQcGxyOG9Bw1(aUWPlNVcVs2)).VwHs8t6C86X(address.p09su2yfYAO()))).Count)
        cell = (Cells2.GridCell)vgZNGEc56lACVBvL6Xue(a0vlcAKHrqJKh2oK6hf(d0hjmIzPiTxfcSuNggI(aUWPlNVcVs2.vXvsjxpPZ0y, address.p09su2yfYAO())), address.Column);
      CellMouseEvents.CellMouseEventArgs e = new CellMouseEvents.CellMouseEventArgs(cell, this, address.p09su2yfYAO(), address.Column, Y4jPGS6fXDH(address.p09su2yfYAO(), address.Column));
      OnCellMouseLeave(e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnCellMouseUp(CellMouseEvents.CellMouseEventArgs e) {
      if (!t8gPlp1itbs())
        return;
      global::GridCell columnCell = (global::GridCell)d936kqc5CoyWDV4gTdaR(O0kPpvCHba0, e.Column);
      if (columnCell != null)
        columnCell.OnMouseUp(e);
      // This is the only handler here whose sender comes from m62q2Xc50lOWqxnRU1sp(e) rather than
      // from e.GetGrid().
      if (CellMouseUpHandler != null)
        ad9R43c5sYOvKofcwBUq(CellMouseUpHandler, m62q2Xc50lOWqxnRU1sp(e), e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void ProcessCellMouseUp(Styles2.CellAddress address, System.Windows.Forms.MouseEventArgs mouseArgs) {
      if (!pGAPG9tRNeF(address))
        return;
      // Releases over disabled cells are ignored before the column lookup.
      if (!aUWPlNVcVs2.CrxsjNpjKUP(address).Enabled)
        return;
      if (O0kPpvCHba0.In7sYUVq3Pm(address.Column) == null)
        return;
      Cells2.GridCell cell = null;
      if (address.Column < ((System.Collections.CollectionBase)a0vlcAKHrqJKh2oK6hf(d0hjmIzPiTxfcSuNggI(aUWPlNVcVs2.vXvsjxpPZ0y, address.p09su2yfYAO()))).Count)
        cell = (Cells2.GridCell)vgZNGEc56lACVBvL6Xue(a0vlcAKHrqJKh2oK6hf(d0hjmIzPiTxfcSuNggI(aUWPlNVcVs2.vXvsjxpPZ0y, address.p09su2yfYAO())), address.Column);
      // Passing mouseArgs lets handlers read the button and position of the release. The focus and
      // click-only paths omit these.
      CellMouseEvents.CellMouseEventArgs e = new CellMouseEvents.CellMouseEventArgs(cell, this, address.p09su2yfYAO(), address.Column, Y4jPGS6fXDH(address.p09su2yfYAO(), address.Column), mouseArgs);
      // The finished args go to QWXksJc5m6hO3KEOKylr with this grid as the first argument, not
      // directly to OnCellMouseUp.
      QWXksJc5m6hO3KEOKylr(this, e);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnCellMouseDown(CellMouseEvents.CellMouseEventArgs e) {
      if (!t8gPlp1itbs())
        return;
      global::GridCell columnCell = (global::GridCell)d936kqc5CoyWDV4gTdaR(O0kPpvCHba0, e.Column);
      if (columnCell != null)
        OrCsy1c5x2SAShpwmFqM(columnCell, e);
      if (CellMouseDownHandler != null)
        ad9R43c5sYOvKofcwBUq(CellMouseDownHandler, e.GetGrid(), e);
    }

    /// <summary>
    /// The order matches mouse-up: address check, Enabled check, column lookup, then args built
    /// with mouseArgs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected void ProcessCellMouseClick(Styles2.CellAddress address, System.Windows.Forms.MouseEventArgs mouseArgs) {
      if (!pGAPG9tRNeF(address))
        return;
      if (!aUWPlNVcVs2.CrxsjNpjKUP(address).Enabled)
        return;
      if (d936kqc5CoyWDV4gTdaR(O0kPpvCHba0, address.Column) == null)
        return;
      Cells2.GridCell cell = null;
      if (address.Column < ((System.Collections.CollectionBase)a0vlcAKHrqJKh2oK6hf(((App.Grid.Rows.IItemCollection)nr5vO9KOQcGxyOG9Bw1(aUWPlNVcVs2)).VwHs8t6C86X(address.p09su2yfYAO()))).Count)
        cell = aUWPlNVcVs2.vXvsjxpPZ0y.VwHs8t6C86X(address.p09su2yfYAO()).kGIsS8lCMoG.SmDsu7QW1rp(address.Column);
      CellMouseEvents.CellMouseEventArgs e = new CellMouseEvents.CellMouseEventArgs(cell, this, address.p09su2yfYAO(), address.Column, Y4jPGS6fXDH(address.p09su2yfYAO(), address.Column), mouseArgs);
      // The click args are handed to S5QMDQc5aGmI2iq8I0f7 with this grid as the first argument.
      S5QMDQc5aGmI2iq8I0f7(this, e);
    }

    /// <summary>
    /// This is the same gate, column and subscriber sequence as the other On methods. The column's
    /// part is routed through stjEmvc590ZgUvZjJGFn.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual void OnCellMouseMove(CellMouseEvents.CellMouseEventArgs e) {
      if (!t8gPlp1itbs())
        return;
      global::GridCell columnCell = O0kPpvCHba0.In7sYUVq3Pm(e.Column);
      if (columnCell != null)
        stjEmvc590ZgUvZjJGFn(columnCell, e);
      if (CellMouseMoveHandler != null)
        CellMouseMoveHandler.Invoke(e.GetGrid(), e);
    }
  }
}
