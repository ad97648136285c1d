/*
 * Handles keyboard, layout and mouse-up input for the grid control. Arrow, Page Up/Down and
 * Home/End keys pick a new focused cell through FindNextCell and then update the table model's
 * selection, extending it with Shift when MultiSelect is on. Keys that are not navigation keys
 * either start a custom-key edit or go to the focused cell's key handlers, and key-up filters keys
 * the same way. Mouse-up finishes a column resize, passes the release to the last mouse cell, and
 * turns a header press and release into a header click and possibly a sort. The shared state is
 * FocusedCell, LastMouseCell, resizingColumnIndex/resizingColumnWidth and pressedColumn, where -1
 * means none.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Grid.Editing;
using GridColumns;
using TableSelection;
using App.Grid.Rows;
namespace App.Grid.Controls
{
	/// <summary>
	/// Represents a table control to display data in a spreadsheet style grid.
	/// </summary>
	public partial class CellGridView : Control, System.ComponentModel.ISupportInitialize
	{
		/// <summary>
		/// Raises the System.Windows.Forms.Control.KeyDown event.
		/// </summary>
		/// <param name="e">A System.Windows.Forms.KeyEventArgs that contains the event data.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// The base call raises KeyDown, so subscribers see the key before focus moves.
			base.OnKeyDown(e);
			// Navigation, edit-start and cell key handling run only with a valid focused cell;
			// with no focus, only the branch below acts.
			if (IsValidCell(FocusedCell))
			{
				if (IsNavigationKey(e.KeyData))
				{
					// Masking with KeyCode drops modifiers, so Shift+Up is still treated as Up.
					Keys key = GetKeyData(e) & Keys.KeyCode;
					if (key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right)
					{
						Styles2.CellAddress newPos;
						if (key == Keys.Up)
						{
							// The second argument depends on the row position: at row 0 Up passes
							// false, and with RowCount 10 at row 9 Down passes false.
							newPos = FindNextCell(FocusedCell, FocusedCell.GetRow() > 0, false, false, false);
						}
						else if (key == Keys.Down)
						{
							newPos = FindNextCell(FocusedCell, FocusedCell.GetRow() < RowCount - 1, true, false, false);
						}
						else if (key == Keys.Left)
						{
							newPos = FindNextCell(FocusedCell, false, false, false, true);
						}
						else
						{
							newPos = FindNextCell(FocusedCell, false, true, false, true);
						}
						// An empty result means no cell was found, so focus and selection stay as
						// they are.
						if (newPos != Styles2.CellAddress.Empty)
						{
							FocusedCell = newPos;
							// Shift extends the selection only when MultiSelect is on; otherwise
							// the selection is replaced by the single focused cell.
							if ((e.KeyData & Keys.Modifiers) == Keys.Shift && MultiSelect)
							{
								((ColumnCollection.IOverlay)GetSelections(TableModel)).ExtendSelection(FocusedCell);
							}
							else
							{
								TableModel.Selections.SelectCell(FocusedCell);
							}
						}
					}
					else if (GetKeyData(e) == Keys.Prior)
					{
						if (RowCount <= 0)
						{
							return;
						}
						Styles2.CellAddress pageCell;
						// With no vertical scrollbar, the search starts at row 0 in the focused
						// column.
						if (!VerticalScrollVisible)
						{
							int firstRow = 0;
							pageCell = FindNextCell(new Styles2.CellAddress(firstRow, FocusedCell.Column), true, true, true, false);
						}
						else if (FocusedCell.GetRow() > GetScrollValue(VerticalScrollBar) && IsCellEnabled(GetCellAt(TableModel, VerticalScrollBar.Value, FocusedCell.Column)))
						{
							// If focus is below the top visible row and the top visible cell in
							// this column is enabled, the search starts at that top row.
							pageCell = FindNextCell(new Styles2.CellAddress(GetScrollValue(VerticalScrollBar), FocusedCell.Column), true, true, true, false);
						}
						else
						{
							// Otherwise the search goes up one page: with Value 20 and LargeChange
							// 10 it starts at row 11; with Value 3 the result -6 is clamped to -1.
							pageCell = FindNextCell(new Styles2.CellAddress(Math.Max(-1, VerticalScrollBar.Value - (VerticalScrollBar.LargeChange - 1)), FocusedCell.Column), true, true, true, false);
						}
						if (pageCell != Styles2.CellAddress.Empty)
						{
							FocusedCell = pageCell;
							TableModel.Selections.SelectCell(FocusedCell);
						}
					}
					else if (e.KeyData == Keys.Next)
					{
						if (RowCount <= 0)
						{
							return;
						}
						Styles2.CellAddress pageCell;
						if (!VerticalScrollVisible)
						{
							// With no vertical scrollbar, the search starts at the last row.
							pageCell = FindNextCell(new Styles2.CellAddress(RowCount - 1, FocusedCell.Column), true, false, true, false);
						}
						else if (FocusedCell.GetRow() >= GetScrollValue(VerticalScrollBar) + GetScrollLargeChange(VerticalScrollBar))
						{
							// When focus is already past the visible page, the search moves down
							// one LargeChange, capped at the last row: RowCount 50, row 45,
							// LargeChange 10 gives 49.
							pageCell = FindNextCell(new Styles2.CellAddress(MinOf(RowCount - 1, FocusedCell.GetRow() + VerticalScrollBar.LargeChange), FocusedCell.Column), true, false, true, false);
						}
						else if (FocusedCell.GetRow() == GetScrollValue(VerticalScrollBar) + VerticalScrollBar.LargeChange - 1 && RowRect(GetScrollValue(VerticalScrollBar) + GetScrollLargeChange(VerticalScrollBar)).Bottom > CellDataRect.Bottom)
						{
							// When focus is on row Value+LargeChange-1 and the next row runs past
							// the bottom of CellDataRect, the step is one row shorter: Value 0,
							// LargeChange 10, row 9 gives 18.
							pageCell = FindNextCell(new Styles2.CellAddress(MinOf(RowCount - 1, FocusedCell.GetRow() - 1 + VerticalScrollBar.LargeChange), FocusedCell.Column), true, false, true, false);
						}
						else
						{
							// Otherwise the search jumps to the bottom row of the current page,
							// Value+LargeChange-1.
							pageCell = FindNextCell(new Styles2.CellAddress(GetScrollValue(VerticalScrollBar) + VerticalScrollBar.LargeChange - 1, FocusedCell.Column), true, false, true, false);
						}
						if (pageCell != Styles2.CellAddress.Empty)
						{
							FocusedCell = pageCell;
							// Page Up and Page Down always select a single cell; Shift is not
							// checked here.
							SetSelectedCell(GetSelections(TableModel), FocusedCell);
						}
					}
					else if ((e.KeyData == Keys.Home || e.KeyData == Keys.End) && RowCount > 0)
					{
						Styles2.CellAddress edgeCell;
						if (e.KeyData == Keys.Home)
						{
							edgeCell = FindNextCell(Styles2.CellAddress.Empty, true, true, true, true);
						}
						else
						{
							// End starts from the last row, at a column index equal to that row's
							// cell count, which is one past its last cell.
							edgeCell = FindNextCell(new Styles2.CellAddress(RowCount - 1, ((System.Collections.CollectionBase)GetCells(((IItemCollection)GetRows(TableModel)).GetItem(RowCount - 1))).Count), true, false, true, true);
						}
						if (edgeCell != Styles2.CellAddress.Empty)
						{
							FocusedCell = edgeCell;
							((ColumnCollection.IOverlay)GetSelections(TableModel)).SelectCell(FocusedCell);
						}
					}
				}
				else if (e.KeyData == CustomEditKey && EditStartAction == EditStartAction.CustomKey)
				{
					// The custom key starts an edit only when EditStartAction is CustomKey;
					// otherwise the key goes to the focused cell.
					StartCellEdit(FocusedCell);
				}
				else
				{
					ProcessCellKeyDown(FocusedCell, e);
				}
			}
			else if (FocusedCell == Styles2.CellAddress.Empty)
			{
				// With no focused cell, only unmodified-keycode Down or Right can set a first
				// focus, searching from Empty.
				Keys key = e.KeyData & Keys.KeyCode;
				if (!IsNavigationKey(e.KeyData) || (key != Keys.Down && key != Keys.Right))
				{
					return;
				}
				Styles2.CellAddress cP;
				if (key == Keys.Down)
				{
					cP = FindNextCell(FocusedCell, true, true, true, false);
				}
				else
				{
					cP = FindNextCell(FocusedCell, false, true, true, true);
				}
				if (cP == Styles2.CellAddress.Empty)
				{
					return;
				}
				FocusedCell = cP;
				if ((e.KeyData & Keys.Modifiers) == Keys.Shift && MultiSelect)
				{
					SelectCellRange(TableModel.Selections, FocusedCell);
					return;
				}
				SetSelectedCell(TableModel.Selections, FocusedCell);
			}
		}
		/// <summary>
		/// Raises the control:System.Windows.Forms.Control.KeyUp event.
		/// </summary>
		/// <param name="e">A KeyEventArgs that contains the event data.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnKeyUp(KeyEventArgs e)
		{
			// Navigation keys and the custom edit key return before ProcessCellKeyUp, matching how
			// OnKeyDown keeps them from cell handling.
			RaiseKeyUp(this, e);
			if (IsNavigationKey(GetKeyData(e)))
			{
				return;
			}
			if (e.KeyData == CustomEditKey && EditStartAction == EditStartAction.CustomKey)
			{
				return;
			}
			ProcessCellKeyUp(FocusedCell, e);
		}
		/// <summary>
		/// Raises the System.Windows.Forms.Control.Layout event.
		/// </summary>
		/// <param name="levent">A System.Windows.Forms.LayoutEventArgs that contains the event data.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnLayout(LayoutEventArgs levent)
		{
			// Layout is skipped until the handle exists and while initializing is set.
			if (!IsHandleCreated || initializing)
			{
				return;
			}
			// Subscribers are notified before the scrollbars are laid out again.
			RaiseLayout(this, levent);
			LayoutScrollBars();
		}
		/// <summary>
		/// Overridden. Raises the OnMouseUp event.
		/// </summary>
		/// <param name="e">A MouseEventArgs that contains the mouse information</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (!CanRaiseMouseEvents())
			{
				return;
			}
			// The mouse is tracked for any button, but the rest of the handling applies only to
			// the left button.
			TrackMouse(e.X, e.Y);
			XPTable.Models.TableRegion region = HitTestRegion(GetMouseX(e), e.Y);
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			// The release goes to the cell where the mouse was last tracked, and JGUPepF30i3 is
			// then reset to Empty.
			Styles2.CellAddress cellPos = LastMouseCell;
			if (!cellPos.IsEmpty)
			{
				if (IsValidCell(LastMouseCell))
				{
					ProcessCellMouseUp(LastMouseCell, e);
				}
				JGUPepF30i3 = Styles2.CellAddress.Empty;
			}
			// A column index other than -1 means a resize drag is in progress.
			if (resizingColumnIndex != -1)
			{
				if (resizingColumnWidth != -1)
				{
					FinishResizeLine(ColumnHeaderRect(resizingColumnIndex).Left + resizingColumnWidth);
				}
				// A width of 0 or less is not applied to the column.
				if (resizingColumnWidth > 0)
				{
					ColumnModel.Columns.GetColumn(resizingColumnIndex).Width = resizingColumnWidth;
				}
				// Both resize fields go back to -1 before the scrollbars are laid out again and
				// the client area is repainted.
				resizingColumnIndex = -1;
				resizingColumnWidth = -1;
				LayoutScrollBars();
				Invalidate(PseudoClientRect, true);
			}
			if (region == XPTable.Models.TableRegion.ColumnHeader)
			{
				int column = ColumnIndexAt(e.X, GetMouseY(e));
				// Returns when no header was pressed; any resize above has already been finished.
				if (pressedColumn == -1)
				{
					return;
				}
				// A click counts only when the release is over the pressed column; a different hot
				// column goes back to Normal and the pressed column becomes Hot.
				if (pressedColumn == column)
				{
					if (hotColumn != -1 && hotColumn != column)
					{
						ColumnModel.Columns.GetColumn(hotColumn).SetState(XPTable.Models.ColumnState.Normal);
					}
					ApplyColumnState(ColumnAt(ColumnModel.Columns, pressedColumn), XPTable.Models.ColumnState.Hot);
					OnHeaderClick(column, e);
				}
				pressedColumn = -1;
				// Sorting needs a column under the pointer that is sortable, a table model and at
				// least one row.
				if (column != -1 && ((CollectionItem)ColumnAt(GetColumns(ColumnModel), column)).Sortable && TableModel != null && ((System.Collections.CollectionBase)GetRows(TableModel)).Count > 0)
				{
					Sort(column);
				}
				Invalidate(HeaderRect, false);
			}
			else if (pressedColumn != -1)
			{
				// A release outside the header still clears the pressed column and repaints the
				// header.
				pressedColumn = -1;
				InvalidateRect(this, HeaderRect, false);
			}
		}
	}
}
