using System;
using System.Drawing;
using System.Windows.Forms;
using ImageButtons;

/// <summary>
/// A label with an icon: LabelValues.Image on the left and LabelValues.Text (the control's Text) beside it,
/// drawn with LabelContent's text colour.
/// </summary>
public class InfoLabel : Control
{
    private readonly LabelValues labelValues = new LabelValues();
    private readonly ContentState labelContent = new ContentState();

    public InfoLabel()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        BackColor = Color.Transparent;
        labelValues.Changed += OnValuesChanged;
    }

    public LabelValues LabelValues
    {
        get { return labelValues; }
    }

    public ContentState LabelContent
    {
        get { return labelContent; }
    }

    public override string Text
    {
        get { return labelValues.Text; }
        set { labelValues.Text = value; }
    }

    private void OnValuesChanged(object sender, EventArgs e)
    {
        if (base.Text != labelValues.Text)
            base.Text = labelValues.Text;
        Invalidate();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        Rectangle r = ClientRectangle;
        Image image = labelValues.Image;
        if (image != null)
        {
            e.Graphics.DrawImage(image, r.X, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);
            r.X += image.Width + 2;
            r.Width -= image.Width + 2;
        }
        Color color = labelContent.ShortText.Color1.IsEmpty ? ForeColor : labelContent.ShortText.Color1;
        TextRenderer.DrawText(e.Graphics, labelValues.Text, Font, r, color, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
    }
}
