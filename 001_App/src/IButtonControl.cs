/*
 * Internal contract for a button-like control, with drag events that report a rectangle or an
 * offset, a checked state, click triggering, painter lookup and bounds setting.
 */
using System;

internal interface IButtonControl
{
    event EventHandler<ButtonDragRectangleEventArgs> ButtonDragRectangle;
    event EventHandler<ButtonDragOffsetEventArgs> ButtonDragOffset;

    Hosting2.HostControl View { get; }
    Page2 Page { get; }
    bool Checked { get; set; }

    HostControl GetHostHandle();

    bool GetChecked();
    void SetChecked(bool p0);

    BalloonLabel GetPainter(Hosting2.HostControl p0);
    void PerformClick();
    void SetBounds(BarOrientation p0, BarOrientation p1);
}
