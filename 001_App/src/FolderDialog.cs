using System;
using System.Drawing;
using System.Windows.Forms;
using ImageButtons;

/// <summary>
/// The messages button: a header showing HeaderValues' image, heading and description; a click on it
/// raises MouseClick for the owner to open the messages.
/// </summary>
public class FolderDialog : Control
{
    private readonly HeaderValues headerValues = new HeaderValues();
    private readonly ElementState headerState = new ElementState();

    public FolderDialog()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        headerValues.Changed += (s, e) => Invalidate();
    }

    public HeaderValues HeaderValues
    {
        get { return headerValues; }
    }

    public ElementState HeaderState
    {
        get { return headerState; }
    }

    public Widgets2.DisplayMode DisplayMode { get; set; }

    /// <summary>
    /// The header's values, as the item its description belongs to.
    /// </summary>
    public object Dialog
    {
        get { return headerValues; }
    }

    public object CurrentItem
    {
        get { return headerValues; }
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        Rectangle r = ClientRectangle;
        if (headerState.Back.Draw != Chrome.BackDrawMode.False && !headerState.Back.Color1.IsEmpty)
        {
            using (Brush b = new SolidBrush(headerState.Back.Color1))
                e.Graphics.FillRectangle(b, r);
        }
        if (headerValues.Image != null)
        {
            e.Graphics.DrawImage(headerValues.Image, r.X + 2, r.Y + (r.Height - headerValues.Image.Height) / 2);
            r.X += headerValues.Image.Width + 4;
            r.Width -= headerValues.Image.Width + 4;
        }
        Color heading = headerState.Content.ShortText.Color1.IsEmpty ? ForeColor : headerState.Content.ShortText.Color1;
        Color description = headerState.Content.LongText.Color1.IsEmpty ? ForeColor : headerState.Content.LongText.Color1;
        string text = Text.Length > 0 ? Text : headerValues.Heading;
        TextRenderer.DrawText(e.Graphics, text, Font, r, heading, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        if (headerValues.Description.Length > 0)
            TextRenderer.DrawText(e.Graphics, headerValues.Description, Font, r, description, TextFormatFlags.VerticalCenter | TextFormatFlags.Right | TextFormatFlags.EndEllipsis);
    }

    protected override void OnTextChanged(EventArgs e)
    {
        Invalidate();
        base.OnTextChanged(e);
    }
}
