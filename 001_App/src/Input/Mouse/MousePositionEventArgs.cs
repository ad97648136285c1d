/*
 * Event data holding one mouse position that handlers can read and replace.
 */
using System;
using System.Drawing;

namespace Input.Mouse
{
  public class MousePositionEventArgs : EventArgs
  {
    private Point position;

    public Point GetPosition() => this.position;

    public void SetPosition(Point value) => this.position = value;
  }
}
