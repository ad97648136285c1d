/*
 * Event data exposing a hosted control and a drawing point through read-only getters.
 */
using System;
using System.Drawing;
using Hosting2;

namespace Input.Drag
{
  public class DragDropEventArgs : EventArgs
  {
    private HostControl data;

    private Point location;

    public HostControl GetData() => this.data;

    public Point GetLocation() => this.location;
  }
}
