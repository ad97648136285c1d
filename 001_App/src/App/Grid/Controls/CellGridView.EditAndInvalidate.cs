/*
 * Handles in-place cell editing, cell and row repainting, key handling, nested redraw suspension,
 * initialization and scroll-bar layout for the grid control. StartCellEdit runs a chain of checks
 * on the address, column, cell and editor, then raises a cancellable BeginEditing event. Only then
 * does it store the cell and editor in editingCell and activeEditor, which EndCellEdit and
 * CloseEditor clear again. The repaint helpers compute cell or row bounds and invalidate just the
 * part that lies inside CellsArea. LayoutScrollBars sizes and ranges both scroll bars from the
 * content width, ContentHeight and the row counts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GridListItems;
using GridColumns;


namespace App.Grid.Controls
{
   public partial class CellGridView : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
   {
      /// <summary>
      /// Checks run from cheapest to costliest, and any failure returns silently. Once another
      /// cell's edit has been ended here, a later refusal leaves no cell in edit at all.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void StartCellEdit(Styles2.CellAddress address)
      {
         if(!IsValidCell(address))
            return;

         if(!Model.Columns.GetColumn(address.Column).Visible)
            return;

         if(!CanEditCell(address))
            return;

         // Starting an edit on another cell first ends the current edit; a second
         // request for the same cell does nothing.
         if(EditingCell != Styles2.CellAddress.Empty)
         {
            if(IsSameCell(EditingCell, address))
               return;

            EndCellEdit();
         }

         Cells2.GridCell cell = Cells.GetCell(address);
         Grids.IDrawingSurface editor = Model.GetEditor(address.Column);
         if(editor == null)
            return;

         if(!IsCellEditable(cell))
            return;

         if(!IsColumnReadyForEdit(Model.Columns.GetColumn(address.Column)))
            return;

         // When ShouldCloseEditor agrees, CloseEditor drops the edit state without calling
         // EndDraw.
         if(ShouldCloseEditor(address))
         {
            CloseEditor();
         }

         Rectangle bounds = GetCellBounds(address);
         CellEditEvents.CellEditingEventArgs e = new CellEditEvents.CellEditingEventArgs(cell, editor, this, address.GetRow(), address.Column, bounds);

         // Handlers of the BeginEditing event can cancel the edit, and their handled flag is
         // passed on to DrawRegion.
         OnBeginEditing(e);
         if(e.Cancel)
            return;

         // The editing fields are set only after DrawRegion succeeds, so a failed placement leaves
         // the grid with no cell in edit. BeginDraw runs last, after the state is recorded.
         if(!editor.DrawRegion(cell, this, address, bounds, e.GetHandled()))
            return;

         editingCell = address;
         activeEditor = editor;
         editor.BeginDraw();
      }

      /// <summary>
      /// Ends the edit through the editor's EndDraw and repaints the whole row of the edited cell.
      /// It does nothing when no cell is in edit.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void EndCellEdit()
      {
         if(EditingCell == Styles2.CellAddress.Empty)
            return;

         CurrentEditor.EndDraw();
         Invalidate(GetRowBounds(editingCell.GetRow()));
         editingCell = Styles2.CellAddress.Empty;
         activeEditor = null;
      }

      /// <summary>
      /// Unlike EndCellEdit, this only invalidates the editor and clears the state. It calls no
      /// EndDraw and does not repaint the row.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void CloseEditor()
      {
         if(EditingCell == Styles2.CellAddress.Empty)
            return;

         CurrentEditor.Invalidate();
         editingCell = Styles2.CellAddress.Empty;
         activeEditor = null;
      }

      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public bool IsCellEditableAt(int row, int column)
      {
         return CanEditCell(new Styles2.CellAddress(row, column));
      }

      /// <summary>
      /// IsValidCell is checked first, so the column and cell lookups below never see an invalid
      /// address. The cell's AllowEdit and the column's Editable flag must both be true.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public bool CanEditCell(Styles2.CellAddress address)
      {
         if(!IsValidCell(address))
            return false;

         if(!IsColumnActive(Model.Columns.GetColumn(address.Column)))
            return false;

         if(!Cells.GetCell(address).AllowEdit)
            return false;

         return Model.Columns.GetColumn(address.Column).Editable;
      }

      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public bool IsCellEnabledAt(int row, int column)
      {
         return IsCellEnabled(new Styles2.CellAddress(row, column));
      }

      /// <summary>
      /// Follows the same order as CanEditCell, but tests visibility and enabled state instead of
      /// the edit flags.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public bool IsCellEnabled(Styles2.CellAddress address)
      {
         if(!IsValidCell(address))
            return false;

         if(!Model.Columns.GetColumn(address.Column).Visible)
            return false;

         if(!IsGridCellEnabled(Cells.GetCell(address)))
            return false;

         return Model.Columns.GetColumn(address.Column).Enabled;
      }

      /// <summary>
      /// Repaints only this cell's own area, located from its row index and column index.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void InvalidateRowCells(Cells2.GridCell cell)
      {
         InvalidateCellArea(GetRowIndex(cell.Row), GetColumnIndex(cell));
      }

      /// <summary>
      /// Empty bounds mean there is nothing to repaint. The rectangle is clipped to CellsArea, so a
      /// cell half scrolled out at (0,-10,100,20) repaints just (0,0,100,10) if CellsArea starts at
      /// y 0. Passing false leaves child controls uninvalidated.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void InvalidateCellArea(int row, int column)
      {
         Rectangle cellBounds = GetCellBounds(row, column);
         if(cellBounds == Rectangle.Empty)
            return;

         if(!cellBounds.IntersectsWith(CellsArea))
            return;

         Invalidate(Rectangle.Intersect(CellsArea, cellBounds), false);
      }

      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void InvalidateCell(Styles2.CellAddress address)
      {
         InvalidateCellArea(address.GetRow(), address.Column);
      }

      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void OnRowHeightChanged(ListItem item)
      {
         InvalidateRow(item.Index);
      }

      /// <summary>
      /// Follows the same clip-to-CellsArea rule as InvalidateCellArea, but for the whole row
      /// rectangle.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void InvalidateRow(int row)
      {
         Rectangle r = GetRowBounds(row);
         if(r == Rectangle.Empty)
            return;

         if(!r.IntersectsWith(CellsArea))
            return;

         Invalidate(Rectangle.Intersect(CellsArea, r), false);
      }

      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void InvalidateCellRow(Styles2.CellAddress address)
      {
         InvalidateRow(address.GetRow());
      }

      /// <summary>
      /// Any Alt combination is not a navigation key. Prior and Next are the Keys names for PageUp
      /// and PageDown, and Tab counts here even though IsInputKey does not take it.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      protected internal bool IsNavigationKey(Keys keyData)
      {
         if((keyData & Keys.Alt) == Keys.Alt)
            return false;

         Keys key = keyData & Keys.KeyCode;

         switch(key)
         {
            case Keys.Home:
            case Keys.End:
            case Keys.Up:
            case Keys.Down:
            case Keys.Left:
            case Keys.Right:
            case Keys.Prior:
            case Keys.Next:
               return true;
            default:
               return key == Keys.Tab;
         }
      }

      /// <summary>
      /// Returning true makes arrows, paging keys, Home and End reach the control's key events
      /// instead of being used for dialog navigation. Alt combinations are left to menus, and all
      /// other keys are decided by the base class.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      protected override bool IsInputKey(Keys keyData)
      {
         if((keyData & Keys.Alt) == Keys.Alt)
            return false;

         Keys key = keyData & Keys.KeyCode;

         switch(key)
         {
            case Keys.Left:
            case Keys.Up:
            case Keys.Right:
            case Keys.Down:
            case Keys.PageDown:
            case Keys.PageUp:
            case Keys.Home:
            case Keys.End:
               return true;
         }

         return base.IsInputKey(keyData);
      }

      /// <summary>
      /// Suspensions nest through redrawSuspendCount, and only the first one sends the message to
      /// the window. When CanSetRedraw is false, no count is taken.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void SuspendRedraw()
      {
         if(!CanSetRedraw(this))
            return;

         if(redrawSuspendCount == 0)
         {
            Native2.NativeMethods.SendMessage(Handle, 0x000B, 0, 0);
         }

         redrawSuspendCount++;
      }

      /// <summary>
      /// Extra calls with no suspension pending are ignored. Drawing comes back only when the
      /// outermost suspension ends, followed by a refresh and a full invalidate that includes child
      /// controls.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void ResumeRedraw()
      {
         if(redrawSuspendCount <= 0)
            return;

         redrawSuspendCount--;

         if(redrawSuspendCount != 0)
            return;

         Native2.NativeMethods.SendMessage(GetWindowHandle(this), 0x000B, -1, 0);
         RefreshControl(this);
         Invalidate(true);
      }

      /// <summary>
      /// BeginInit and EndInit implement ISupportInitialize. EndInit clears the flag and then
      /// forces a layout pass.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void BeginInit()
      {
         initializing = true;
      }

      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void EndInit()
      {
         initializing = false;

         PerformLayout();
      }

      [System.ComponentModel.Browsable(false)]
      public bool IsInitializing
      {
         [MethodImplAttribute(MethodImplOptions.NoInlining)]
         get
         {
            return initializing;
         }
      }

      /// <summary>
      /// The tooltip state is created once, and its owner handle is taken on that first call. The
      /// text is copied from ToolTipText and pushed on every call.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void EnsureToolTip()
      {
         if(toolTip == null)
         {
            toolTip = new ToolTipState();

            toolTip.Flags = 3;
            toolTip.OwnerHandle = Handle;
         }

         toolTip.Text = ToolTipText;

         Native2.NativeMethods.UpdateToolTip(toolTip);
      }

      /// <summary>
      /// Returns early and leaves the bars as they are until layout is ready, a model exists and
      /// the control has a non-zero size.
      /// </summary>
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      public void LayoutScrollBars()
      {
         try
         {
            if(!IsLayoutReady)
               return;

            if(Model == null)
               return;

            if(GetClientWidth(this) == 0)
               return;

            if(Height == 0)
               return;

            // The horizontal bar is judged first against the full inner width. Vertical need is
            // then judged against the height left after a horizontal bar, if there is one.
            bool horizontalNeeded = GetContentWidth(Model) > GetClientWidth(this) - GetBorderSize() * 2;
            bool verticalNeeded = ContentHeight > Height - GetBorderSize() * 2 - (horizontalNeeded ? GetHorizontalScrollBarHeight() : 0);

            if(verticalNeeded)
            {
               // A vertical bar narrows the view, so the horizontal need is decided again. With
               // width 500 and border 1, content 490 fits the first test, since 490 is not over
               // 498. With a 17-pixel vertical bar it no longer fits, since 490 is over 481.
               horizontalNeeded = Model.ContentWidth > Width - GetBorderSize() * 2 - GetVerticalScrollBarWidth();
            }

            if(horizontalNeeded)
            {
               Rectangle horizontalBounds = new Rectangle(GetBorderSize(), Height - GetBorderSize() - GetHorizontalScrollBarHeight(),
                  GetClientWidth(this) - GetBorderSize() * 2,
                  SystemInformation.HorizontalScrollBarHeight);

               // The bar is shortened so the two bars do not overlap in the corner.
               if(verticalNeeded)
               {
                  horizontalBounds.Width -= SystemInformation.VerticalScrollBarWidth;
               }

               horizontalScrollBar.Visible = true;
               horizontalScrollBar.Bounds = horizontalBounds;
               SetMinimum(horizontalScrollBar, 0);
               horizontalScrollBar.Maximum = GetContentWidth(Model);

               SetSmallChange(horizontalScrollBar, CollectionItem.DefaultSmallChange);
               // LargeChange is one pixel less than the visible width. Clamping Value keeps the
               // scrolled position from passing the end after a resize: with Maximum 800 and
               // LargeChange 480, Value is held at 320 or less.
               horizontalScrollBar.LargeChange = horizontalBounds.Width >= 1 ? horizontalBounds.Width - 1 : 0;

               if(horizontalScrollBar.Value > horizontalScrollBar.Maximum - horizontalScrollBar.LargeChange)
               {
                  horizontalScrollBar.Value = horizontalScrollBar.Maximum - horizontalScrollBar.LargeChange;
               }
            }
            else
            {
               // A hidden bar is reset to 0 so the content is not left scrolled.
               SetScrollBarVisible(horizontalScrollBar, false);
               horizontalScrollBar.Value = 0;
            }

            if(verticalNeeded)
            {
               Rectangle verticalBounds = new Rectangle(Width - GetBorderSize() - GetVerticalScrollBarWidth(), GetBorderSize(),
                  SystemInformation.VerticalScrollBarWidth,
                  Height - GetBorderSize() * 2);

               if(horizontalNeeded)
               {
                  verticalBounds.Height -= SystemInformation.HorizontalScrollBarHeight;
               }

               verticalScrollBar.Visible = true;
               verticalScrollBar.Bounds = verticalBounds;

               verticalScrollBar.Minimum = 0;
               // This bar counts in rows, not pixels. With 50 rows and 10 visible, Maximum is 49,
               // LargeChange is 9 and Value is held at 40 or less.
               SetMaximum(verticalScrollBar, RowCount > VisibleRowCount ? RowCount - 1 : VisibleRowCount);
               SetSmallChange(verticalScrollBar, 1);

               verticalScrollBar.LargeChange = VisibleRowCount >= 1 ? VisibleRowCount - 1 : 0;
               if(verticalScrollBar.Value > verticalScrollBar.Maximum - verticalScrollBar.LargeChange)
                  verticalScrollBar.Value = verticalScrollBar.Maximum - verticalScrollBar.LargeChange;
            }
            else
            {
               SetScrollBarVisible(verticalScrollBar, false);
               verticalScrollBar.Value = 0;
            }
         }
         catch
         {
         }
      }
   }
}
