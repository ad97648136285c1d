/*
 * Defines a column-header listener, extending IGridListener, that receives a paint event and mouse
 * enter, leave, up, down, move, click and double-click events with column mouse arguments.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;

public interface IMouseListener : IGridListener
{
	void OnPaint(Grid.HeaderPainting.ColumnHeaderPaintEventArgs e);

	void OnMouseEnter(Grid.MouseEvents.ColumnMouseEventArgs e);

	void OnMouseLeave(Grid.MouseEvents.ColumnMouseEventArgs e);

	void OnMouseUp(Grid.MouseEvents.ColumnMouseEventArgs e);

	void OnMouseDown(Grid.MouseEvents.ColumnMouseEventArgs e);

	void OnMouseMove(Grid.MouseEvents.ColumnMouseEventArgs e);

	void OnClick(Grid.MouseEvents.ColumnMouseEventArgs e);

	void OnDoubleClick(Grid.MouseEvents.ColumnMouseEventArgs e);
}
