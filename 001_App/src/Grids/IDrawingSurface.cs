/*
 * Drawing-surface contract with a region draw that takes a cell, view, address and rectangle and
 * returns a bool, paired BeginDraw and EndDraw calls, and invalidation.
 */
namespace Grids
{
    using App.Grid.Controls;
    using Cells2;
    using Styles2;
    using System.Drawing;

    public interface IDrawingSurface
    {
        bool DrawRegion(GridCell p0, CellGridView p1, CellAddress p2, Rectangle p3, bool p4);
        void BeginDraw();
        void EndDraw();
        void Invalidate();
    }
}
