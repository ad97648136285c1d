using System.Drawing;
using System.Windows.Forms;
using App.Grid.Controls;
using GridListItems;
using Styles2;
using GridColumns;
using Xunit;

namespace App.Tests.Controls
{
    public class CellGridViewTests
    {
        private class Grid : CellGridView
        {
            public void Press(Keys key)
            {
                OnKeyDown(new KeyEventArgs(key));
            }

            public void Click(Point p)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            }

            public void Release(Point p)
            {
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            }

            public void Activate(CellAddress address)
            {
                ActivateCell(address);
            }
        }

        // A column's cell behaviour; the grid raises cell events only for columns that have one.
        private class Renderer : global::GridCell
        {
            public int MouseDowns, MouseUps, DoubleClicks, GotFocus, LostFocus;
            public void Attach(global::Grid.Painting.CellPaintEventArgs p0) { }
            public void OnGotFocus(CellControlEvents.CellControlEventArgs p0) { GotFocus++; }
            public void OnLostFocus(CellControlEvents.CellControlEventArgs p0) { LostFocus++; }
            public void OnKeyDown(CellKeyEvents.CellKeyEventArgs p0) { }
            public void OnKeyUp(CellKeyEvents.CellKeyEventArgs p0) { }
            public void OnMouseEnter(CellMouseEvents.CellMouseEventArgs p0) { }
            public void OnMouseLeave(CellMouseEvents.CellMouseEventArgs p0) { }
            public void OnMouseUp(CellMouseEvents.CellMouseEventArgs p0) { MouseUps++; }
            public void OnMouseDown(CellMouseEvents.CellMouseEventArgs p0) { MouseDowns++; }
            public void OnMouseMove(CellMouseEvents.CellMouseEventArgs p0) { }
            public void OnClick(CellMouseEvents.CellMouseEventArgs p0) { }
            public void OnDoubleClick(CellMouseEvents.CellMouseEventArgs p0) { DoubleClicks++; }
        }

        private static Grid Fill(Form form, int rows)
        {
            var model = new TableModel();
            model.Columns.Add(new CollectionItem("s1", 80) { Renderer = new Renderer() });
            model.Columns.Add(new CollectionItem("s2", 80) { Renderer = new Renderer() });
            model.Columns.Add(new CollectionItem("s3", 80) { Renderer = new Renderer() });
            for (int i = 0; i < rows; i++)
                model.Rows.Add(new ListItem(new[] { "a" + i, "b" + i, "c" + i }));
            var grid = new Grid { Bounds = new Rectangle(0, 0, 300, 200) };
            grid.ColumnModel = model;
            grid.TableModel = model;
            form.Controls.Add(grid);
            form.Show();
            return grid;
        }

        // J1: the queue grid takes rows built in code; Down focuses the first row, further Downs move the
        // focus and the selection with it, and Shift+Down extends the selection from the anchor.
        [Fact]
        public void KeyboardMovesFocusAndSelection()
        {
            using (var form = new Form { ShowInTaskbar = false, ClientSize = new Size(320, 220) })
            {
                Grid grid = Fill(form, 5);
                Assert.Equal(5, grid.RowCount);

                grid.Press(Keys.Down);
                Assert.Equal(new CellAddress(0, 0), grid.FocusedCell);
                grid.Press(Keys.Down);
                grid.Press(Keys.Down);
                Assert.Equal(new CellAddress(2, 0), grid.FocusedCell);
                Assert.Equal(new[] { 2 }, grid.TableModel.Selections.SelectedIndices);
                Assert.Equal("a2", grid.TableModel.Selections.SelectedItems[0].Cells.GetCell(0).Text);

                grid.Press(Keys.Up);
                Assert.Equal(new[] { 1 }, grid.TableModel.Selections.SelectedIndices);

                grid.MultiSelect = true;
                grid.Press(Keys.Down | Keys.Shift);
                grid.Press(Keys.Down | Keys.Shift);
                Assert.Equal(new[] { 1, 2, 3 }, grid.TableModel.Selections.SelectedIndices);

                // At the last row Down finds no next cell and leaves focus where it is.
                grid.Press(Keys.End);
                Assert.Equal(4, grid.FocusedCell.GetRow());
                grid.Press(Keys.Down);
                Assert.Equal(4, grid.FocusedCell.GetRow());
            }
        }

        // J1: removing rows from the queue keeps the selection on the same rows, and drops a removed row.
        [Fact]
        public void SelectionFollowsRemovedRows()
        {
            using (var form = new Form { ShowInTaskbar = false, ClientSize = new Size(320, 220) })
            {
                Grid grid = Fill(form, 5);
                grid.MultiSelect = true;
                grid.Press(Keys.Down);
                grid.Press(Keys.Down);
                grid.Press(Keys.Down | Keys.Shift);
                grid.Press(Keys.Down | Keys.Shift);
                Assert.Equal(new[] { "a1", "a2", "a3" }, Texts(grid));

                grid.TableModel.Rows.Remove(grid.TableModel.Rows[0]);
                Assert.Equal(new[] { "a1", "a2", "a3" }, Texts(grid));
                grid.TableModel.Rows.Remove(grid.TableModel.Rows[1]);
                Assert.Equal(new[] { "a1", "a3" }, Texts(grid));
                Assert.Equal(3, grid.RowCount);
            }
        }

        private static string[] Texts(Grid grid)
        {
            return System.Array.ConvertAll(grid.SelectedItems, r => r.Cells.GetCell(0).Text);
        }

        // A disabled cell is skipped by keyboard navigation.
        [Fact]
        public void NavigationSkipsDisabledCells()
        {
            using (var form = new Form { ShowInTaskbar = false, ClientSize = new Size(320, 220) })
            {
                Grid grid = Fill(form, 4);
                grid.TableModel.Rows[1].Cells.GetCell(0).Enabled = false;
                grid.Press(Keys.Down);
                grid.Press(Keys.Down);
                Assert.Equal(new CellAddress(2, 0), grid.FocusedCell);
            }
        }

        // A click on a cell focuses it and raises the cell mouse-down event once; its bounds lie in the
        // cell area.
        [Fact]
        public void ClickOnCellFocusesItAndRaisesCellEventOnce()
        {
            using (var form = new Form { ShowInTaskbar = false, ClientSize = new Size(320, 220) })
            {
                Grid grid = Fill(form, 5);
                Rectangle bounds = grid.GetCellBounds(3, 1);
                Assert.True(grid.CellsArea.Contains(bounds));
                int raised = 0;
                grid.Opened += (s, e) =>
                {
                    raised++;
                    Assert.Equal(new CellAddress(3, 1), e.GetCellIndex());
                };
                grid.Click(new Point(bounds.X + 5, bounds.Y + 5));
                Assert.Equal(1, raised);
                Assert.Equal(1, ((Renderer)grid.ColumnModel.Columns[1].Renderer).MouseDowns);
                Assert.Equal(new CellAddress(3, 1), grid.FocusedCell);
                Assert.Equal(new[] { 3 }, grid.TableModel.Selections.SelectedIndices);
            }
        }

        // A single click's release over a cell is a cell mouse-up, not a double click.
        [Fact]
        public void ReleaseOnCellRaisesMouseUpNotDoubleClick()
        {
            using (var form = new Form { ShowInTaskbar = false, ClientSize = new Size(320, 220) })
            {
                Grid grid = Fill(form, 5);
                Rectangle bounds = grid.GetCellBounds(2, 1);
                int closing = 0, saving = 0;
                grid.Closing += (s, e) => closing++;
                grid.Saving += (s, e) => saving++;
                grid.Click(new Point(bounds.X + 5, bounds.Y + 5));
                grid.Release(new Point(bounds.X + 5, bounds.Y + 5));
                var renderer = (Renderer)grid.ColumnModel.Columns[1].Renderer;
                Assert.Equal(1, renderer.MouseUps);
                Assert.Equal(0, renderer.DoubleClicks);
                Assert.Equal(1, closing);
                Assert.Equal(0, saving);
            }
        }

        // Activating a cell tells its column's template that the cell got focus.
        [Fact]
        public void ActivatingCellReportsGotFocus()
        {
            using (var form = new Form { ShowInTaskbar = false, ClientSize = new Size(320, 220) })
            {
                Grid grid = Fill(form, 3);
                grid.Activate(new CellAddress(1, 2));
                var renderer = (Renderer)grid.ColumnModel.Columns[2].Renderer;
                Assert.Equal(1, renderer.GotFocus);
                Assert.Equal(0, renderer.LostFocus);
            }
        }

        // Rows that do not fit bring up the vertical scroll bar, and moving the focus past the bottom
        // scrolls the focused row into view.
        [Fact]
        public void FocusScrollsIntoView()
        {
            using (var form = new Form { ShowInTaskbar = false, ClientSize = new Size(320, 220) })
            {
                Grid grid = Fill(form, 40);
                grid.PerformLayout();
                Assert.True(grid.VerticalScrollVisible);
                grid.Press(Keys.Down);
                for (int i = 0; i < 30; i++)
                    grid.Press(Keys.Down);
                Assert.Equal(30, grid.FocusedCell.GetRow());
                Rectangle row = grid.GetRowBounds(30);
                Assert.True(grid.CellsArea.Contains(row));
            }
        }

        // A header press released over the header right of the last column neither clicks nor sorts.
        [Fact]
        public void HeaderReleasePastLastColumnDoesNothing()
        {
            using (var form = new Form { ShowInTaskbar = false, ClientSize = new Size(320, 220) })
            {
                Grid grid = Fill(form, 3);
                int y = grid.HeaderRect.Y + grid.HeaderHeight / 2;
                grid.Click(new Point(10, y));
                grid.Release(new Point(grid.HeaderRect.Right - 5, y));
                Assert.Equal("a0", grid.TableModel.Rows[0].Cells.GetCell(0).Text);
            }
        }
    }
}
