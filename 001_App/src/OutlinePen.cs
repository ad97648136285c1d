using System.Drawing;
using System.Drawing.Drawing2D;

/// <summary>
/// A pen description for the speed graph: colour, dash style and width.
/// </summary>
public class OutlinePen
{
    public Color Color { get; set; } = Color.Black;

    public DashStyle DashStyle { get; set; } = DashStyle.Solid;

    public float Width { get; set; } = 1f;

    public Pen CreatePen()
    {
        return new Pen(Color, Width) { DashStyle = DashStyle };
    }
}
