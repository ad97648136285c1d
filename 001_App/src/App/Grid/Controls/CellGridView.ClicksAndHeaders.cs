/*
 * Turns mouse input over grid cells and column headers into grid events, and reacts to changes in
 * column properties. The Raise methods check an address or column index, build event args that
 * carry the cell or column, the owning grid and bounds in client coordinates, and then call the
 * matching virtual On method. Each On method returns early unless EventsEnabled() is true. It lets
 * the column's cell or the header renderer react first, and then invokes the subscribed delegate.
 * Column property changes repaint only the affected strip of the grid, and they can move or clear
 * the shared focusedCell.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace App.Grid.Controls
{
	public partial class CellGridView : Control, ISupportInitialize
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaiseCellMouseDown(Styles2.CellAddress address, MouseEventArgs e)
		{
			CellMouseEvents.CellMouseEventArgs args;
			// No event is raised for an address outside the grid or for a column with no cell
			// template.
			if (!this.IsCellInRange(address) || this.columnModel.GetColumnCell(address.Column) == null)
			{
				return;
			}
			Cells2.GridCell cell = null;
			// A row can hold fewer cells than there are columns. For example, a row with 2 cells
			// clicked in column 3 leaves cell null, but the event is still raised.
			if (address.Column < ((GridListItems.ListItem)this.tableModel.Rows[address.GetRow()]).Cells.Count)
			{
				cell = ((App.Grid.Rows.IItemCollection)this.tableModel.Rows).GetRow(address.GetRow()).Cells.GetCell(address.Column);
			}
			args = new CellMouseEvents.CellMouseEventArgs(cell, this, address.GetRow(), address.Column, this.GetCellBounds(address.GetRow(), address.Column), e);
			this.OnCellMouseDown(args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ResetHitInfo()
		{
			// An empty hitInfo means the pointer is over no cell, so there is nothing to leave.
			if (this.hitInfo.IsEmpty)
			{
				return;
			}
			this.EnsureToolTip();
			// The address is saved before the field is cleared, so the leave notification still
			// gets the cell being left.
			Styles2.CellAddress previous = this.hitInfo;
			this.hitInfo = Styles2.CellAddress.Empty;
			this.NotifyCellMouseLeave(previous);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCellMouseHover(CellMouseEvents.CellMouseEventArgs e)
		{
			if (this.EventsEnabled() && this.cellMouseHover != null)
			{
				this.cellMouseHover(e.GetGrid(), e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCellClick(CellMouseEvents.CellMouseEventArgs e)
		{
			// The column cell is looked up from lastMouseCell.Column, not from the event args. The
			// cell's own OnClick runs before any external click handler.
			if (!this.IsValidCell(e.GetCellIndex()))
			{
				return;
			}
			if (!this.EventsEnabled())
			{
				return;
			}
			global::GridCell cell = this.columnModel.GetColumnCell(this.lastMouseCell.Column);
			if (cell != null)
			{
				cell.OnClick(e);
			}
			if (this.cellClick != null)
			{
				this.cellClick(e.GetGrid(), e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCellDoubleClick(CellMouseEvents.CellMouseEventArgs e)
		{
			if (!this.IsValidCell(e.GetCellIndex()))
			{
				return;
			}
			if (!this.EventsEnabled())
			{
				return;
			}
			// This uses the same order as a single click. The external double-click handler is the
			// delegate in T3CPYo1QVES.
			global::GridCell cell = this.columnModel.GetColumnCell(this.lastMouseCell.Column);
			if (cell != null)
			{
				cell.OnDoubleClick(e);
			}
			if (this.T3CPYo1QVES != null)
			{
				this.T3CPYo1QVES(e.GetGrid(), e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void OnColumnPropertyChanged(global::Grid.Cells.GridCell e)
		{
			if (!this.EventsEnabled())
			{
				return;
			}
			Rectangle rectangle;
			// An index of -1 means the change has no header index, so the whole column rectangle
			// is used instead of the header rectangle.
			if (e.GetRowIndex() != -1)
			{
				rectangle = this.GetColumnHeaderRect(e.GetRowIndex());
			}
			else
			{
				rectangle = this.GetColumnRect(e.Column);
			}
			switch (e.GetState())
			{
			case ColumnChanges.ColumnPropertyChange.Text:
			case ColumnChanges.ColumnPropertyChange.HeaderAlignment:
			case ColumnChanges.ColumnPropertyChange.Image:
			case ColumnChanges.ColumnPropertyChange.ImageOnRight:
				// Header-only changes are repainted just when the header is on screen.
				if (rectangle.IntersectsWith(this.VisibleRect))
				{
					this.Invalidate(rectangle);
				}
				break;
			case ColumnChanges.ColumnPropertyChange.Alignment:
			case ColumnChanges.ColumnPropertyChange.Renderer:
			case ColumnChanges.ColumnPropertyChange.Enabled:
				// Any Enabled change on the column holding focus clears the focused cell.
				if (e.GetState() == ColumnChanges.ColumnPropertyChange.Enabled && e.GetRowIndex() == this.focusedCell.Column)
				{
					this.focusedCell = Styles2.CellAddress.Empty;
				}
				if (rectangle.IntersectsWith(this.VisibleRect))
				{
					// Only the column's vertical strip of the data area is repainted, from the top
					// of the data area to its bottom.
					this.Invalidate(new Rectangle(rectangle.X, this.CellDataRect.Top, rectangle.Width, this.CellDataRect.Height));
				}
				break;
			case ColumnChanges.ColumnPropertyChange.Width:
			case ColumnChanges.ColumnPropertyChange.Visible:
				if (e.GetState() == ColumnChanges.ColumnPropertyChange.Visible)
				{
					// A column that becomes visible and is not the current sort column has its
					// sort order reset to None.
					if (e.Column.Visible && e.GetRowIndex() != this.sortIndex)
					{
						this.SetSortOrder(e.Column, SortOrder.None);
					}
					if (e.GetRowIndex() == this.focusedCell.Column && !e.Column.Visible)
					{
						// When the focused column is hidden, focus moves to the next visible
						// column, then to the previous one, and is cleared if neither exists. The
						// row is kept. For example, with columns 0 to 3 and column 3 hidden, next
						// gives -1 and previous gives 2, so focus becomes (row, 2).
						int column = this.columnModel.NextVisibleColumn(e.GetRowIndex());
						if (column == -1)
						{
							column = this.columnModel.PreviousVisibleColumn(e.GetRowIndex());
						}
						if (column == -1)
						{
							this.focusedCell = Styles2.CellAddress.Empty;
						}
						else
						{
							Styles2.CellAddress previous = this.focusedCell;
							this.focusedCell = new Styles2.CellAddress(previous.GetRow(), column);
						}
					}
				}
				// A width or visibility change shifts every column to its right. So the repaint
				// runs from this column's left edge to the right edge of the data area, and only
				// if that edge is not past the data area. A rectangle at X of 0 or less repaints
				// the whole data area.
				if (rectangle.X > 0)
				{
					if (rectangle.Left <= this.CellDataRect.Right)
					{
						this.Invalidate(new Rectangle(rectangle.X, this.CellDataRect.Top, this.CellDataRect.Right - rectangle.X, this.CellDataRect.Height));
					}
				}
				else
				{
					this.Invalidate(this.CellDataRect);
				}
				// The total column width can change here, so the scroll bars are laid out again.
				this.LayoutScrollBars();
				break;
			}
			// The change handler runs for every change state, including states the switch ignores,
			// once events are enabled.
			if (this.columnChangedHandler != null)
			{
				this.columnChangedHandler(e.Column, e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnHeaderMouseEnter(global::Grid.MouseEvents.ColumnMouseEventArgs e)
		{
			if (!this.EventsEnabled())
			{
				return;
			}
			// The header renderer reacts before the external header-enter handler.
			if (this.headerRenderer != null)
			{
				this.headerRenderer.OnMouseEnter(e);
			}
			if (this.headerMouseEnter != null)
			{
				this.headerMouseEnter(e.Column, e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaiseHeaderMouseEnter(int index)
		{
			global::Grid.MouseEvents.ColumnMouseEventArgs args;
			// Every header Raise method needs a valid index and a header renderer. Without a
			// renderer, no header event is raised even if handlers are subscribed.
			if (this.columnModel != null && index >= 0 && index < this.columnModel.Columns.Count)
			{
				if (this.headerRenderer != null)
				{
					GridColumns.CollectionItem column = (GridColumns.CollectionItem)this.columnModel.Columns[index];
					// The header bounds from the column model are converted to client coordinates
					// before they go into the args.
					args = new global::Grid.MouseEvents.ColumnMouseEventArgs(column, this, index, this.ToClientRect(this.columnModel.GetHeaderBounds(index)));
					this.OnHeaderMouseEnter(args);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnHeaderMouseLeave(global::Grid.MouseEvents.ColumnMouseEventArgs e)
		{
			if (!this.EventsEnabled())
			{
				return;
			}
			if (this.headerRenderer != null)
			{
				this.headerRenderer.OnMouseLeave(e);
			}
			// The header-leave handler is the delegate stored in closed.
			if (this.closed != null)
			{
				this.closed(e.Column, e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaiseHeaderMouseLeave(int index)
		{
			global::Grid.MouseEvents.ColumnMouseEventArgs args;
			if (this.columnModel != null && index >= 0 && index < this.columnModel.Columns.Count)
			{
				if (this.headerRenderer != null)
				{
					GridColumns.CollectionItem column = (GridColumns.CollectionItem)this.columnModel.Columns[index];
					args = new global::Grid.MouseEvents.ColumnMouseEventArgs(column, this, index, this.ToClientRect(this.columnModel.GetHeaderBounds(index)));
					this.OnHeaderMouseLeave(args);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnHeaderMouseUp(global::Grid.MouseEvents.ColumnMouseEventArgs e)
		{
			if (!this.EventsEnabled())
			{
				return;
			}
			if (this.headerRenderer != null)
			{
				this.headerRenderer.OnMouseUp(e);
			}
			if (this.headerMouseUp != null)
			{
				this.headerMouseUp(e.Column, e);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaiseHeaderMouseUp(int index, MouseEventArgs e)
		{
			global::Grid.MouseEvents.ColumnMouseEventArgs args;
			if (this.columnModel != null && index >= 0 && index < this.columnModel.Columns.Count)
			{
				if (this.headerRenderer != null)
				{
					// This fetches the column through GetColumn rather than by casting the
					// indexer, and it passes the mouse args on to the handler.
					GridColumns.CollectionItem column = this.columnModel.Columns.GetColumn(index);
					args = new global::Grid.MouseEvents.ColumnMouseEventArgs(column, this, index, this.ToClientRect(this.columnModel.GetHeaderBounds(index)), e);
					this.OnHeaderMouseUp(args);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnHeaderMouseDown(global::Grid.MouseEvents.ColumnMouseEventArgs e)
		{
			if (this.EventsEnabled())
			{
				if (this.headerRenderer != null)
				{
					this.headerRenderer.OnMouseDown(e);
				}
				// The header mouse-down handler is the delegate stored in focused. It runs after
				// the renderer's OnMouseDown.
				if (this.focused != null)
				{
					this.focused(e.Column, e);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void RaiseHeaderMouseDown(int index, MouseEventArgs e)
		{
			global::Grid.MouseEvents.ColumnMouseEventArgs args;
			if (this.columnModel != null && index >= 0 && index < this.columnModel.Columns.Count)
			{
				if (this.headerRenderer != null)
				{
					GridColumns.CollectionItem column = this.columnModel.Columns.GetColumn(index);
					args = new global::Grid.MouseEvents.ColumnMouseEventArgs(column, this, index, this.ToClientRect(this.columnModel.GetHeaderBounds(index)), e);
					this.OnHeaderMouseDown(args);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnHeaderMouseMove(global::Grid.MouseEvents.ColumnMouseEventArgs e)
		{
			if (!this.EventsEnabled())
			{
				return;
			}
			if (this.headerRenderer != null)
			{
				this.headerRenderer.OnMouseMove(e);
			}
			// The header mouse-move handler is the delegate stored in clicked. It is invoked after
			// the renderer has handled the move.
			if (this.clicked != null)
			{
				this.clicked(e.Column, e);
			}
		}
	}
}
