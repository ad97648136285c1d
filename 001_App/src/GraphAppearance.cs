using System.Drawing;

/// <summary>
/// The pens and colours of the speed graph: BaseStyle draws the grid, FocusedStyle the download speed,
/// CheckedStyle the overall speed, PressedStyle the speed limit, DisabledStyle the limit while blocked.
/// </summary>
public class GraphAppearance
{
    public OutlinePen BaseStyle { get; set; } = new OutlinePen();

    public OutlinePen SelectionStyle { get; set; } = new OutlinePen();

    public OutlinePen DisabledStyle { get; set; } = new OutlinePen();

    public OutlinePen FocusedStyle { get; set; } = new OutlinePen();

    public OutlinePen PressedStyle { get; set; } = new OutlinePen();

    public OutlinePen CheckedStyle { get; set; } = new OutlinePen();

    public OutlinePen HoverStyle { get; set; } = new OutlinePen();

    public Color PrimaryColor { get; set; }

    public Color SecondaryColor { get; set; }

    public bool Highlighted { get; set; }

    public bool Rounded { get; set; }

    public bool Active { get; set; }

    public bool ShowBorder { get; set; }
}
