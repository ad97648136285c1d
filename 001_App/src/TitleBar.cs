using System.Windows.Forms;

/// <summary>
/// The main window's caption bar: it shows the window's title.
/// </summary>
public class TitleBar : Control
{
    private readonly Form owner;
    private readonly object settings;

    public TitleBar(Form owner, object settings)
    {
        this.owner = owner;
        this.settings = settings;
        Dock = DockStyle.Top;
    }

    public Form Owner
    {
        get { return owner; }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
    }
}
