/*
 * Contract for a movable separator that exposes its control, orientation, movability, increment
 * and move box, plus move callbacks that each take two points.
 */
using System.Drawing;
using System.Windows.Forms;

public interface ISeparator
{
    Control SeparatorControl { get; }
    Orientation SeparatorOrientation { get; }
    bool SeparatorCanMove { get; }
    int SeparatorIncrements { get; }
    Rectangle SeparatorMoveBox { get; }

    bool SeparatorMoving(Point p0, Point p1);
    void SeparatorMoved(Point p0, Point p1);
    void SeparatorNotMoved();
}
