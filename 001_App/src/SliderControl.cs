using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DecimalEvents;

/// <summary>
/// A horizontal slider (the seek bar, 0..1000, and the volume, 0..125). Value stays within
/// Minimum..Maximum and each change raises ValueChanged once. A left press or drag puts the thumb under
/// the mouse before MouseDown/MouseMove reach subscribers; arrows move by SmallChange, Page Up/Down by
/// LargeChange, the wheel by WheelStep. SecondaryValue marks a second position (-1: none); SetProgress
/// fills the track up to a position (-1: none).
/// </summary>
public class SliderControl : Control
{
    private int minimum;
    private int maximum = 100;
    private int value;
    private int secondaryValue = -1;
    private int progress = -1;
    private bool dragging;

    public event DecimalChangedEventHandler ValueChanged;

    public SliderControl()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.Selectable, true);
        SmallChange = 1;
        LargeChange = 5;
        WheelStep = 1;
        ThumbSize = new Size(10, 15);
        TrackHeight = 5;
        ThumbColor = Color.Gray;
        ThumbHighlightColor = Color.LightGray;
        TrackColor = Color.DimGray;
        BarBackColor = Color.Transparent;
    }

    public int Minimum
    {
        get { return minimum; }
        set
        {
            minimum = value;
            if (maximum < minimum)
                maximum = minimum;
            Value = this.value;
            Invalidate();
        }
    }

    public int Maximum
    {
        get { return maximum; }
        set
        {
            maximum = value;
            if (minimum > maximum)
                minimum = maximum;
            Value = this.value;
            Invalidate();
        }
    }

    public int Value
    {
        get { return value; }
        set
        {
            int clamped = Math.Max(minimum, Math.Min(maximum, value));
            if (clamped == this.value)
                return;
            this.value = clamped;
            Invalidate();
            ValueChanged?.Invoke(this, clamped);
        }
    }

    public int SecondaryValue
    {
        get { return secondaryValue; }
        set
        {
            secondaryValue = value;
            Invalidate();
        }
    }

    public void SetSecondaryValue(int value)
    {
        SecondaryValue = value;
    }

    public int Progress
    {
        get { return progress; }
    }

    public void SetProgress(int value)
    {
        progress = value;
        Invalidate();
    }

    public int SmallChange { get; set; }

    public int LargeChange { get; set; }

    public int WheelStep { get; set; }

    public Color BarBackColor { get; set; }

    public Color ThumbColor { get; set; }

    public Color ThumbHighlightColor { get; set; }

    public int ThumbShape { get; set; }

    public Size ThumbSize { get; set; }

    public Color TrackColor { get; set; }

    public int TrackHeight { get; set; }

    public bool DrawFocusRectangle { get; set; }

    private Rectangle TrackRect
    {
        get
        {
            int half = ThumbSize.Width / 2;
            return new Rectangle(half, (Height - TrackHeight) / 2, Math.Max(0, Width - 2 * half), TrackHeight);
        }
    }

    private int PositionOf(int v)
    {
        Rectangle track = TrackRect;
        if (maximum == minimum)
            return track.Left;
        return track.Left + (int)((long)(v - minimum) * track.Width / (maximum - minimum));
    }

    /// <summary>
    /// The value at a client x position.
    /// </summary>
    public int ValueAt(int x)
    {
        Rectangle track = TrackRect;
        if (track.Width <= 0)
            return minimum;
        double fraction = Math.Max(0.0, Math.Min(1.0, (x - track.Left) / (double)track.Width));
        return minimum + (int)Math.Round(fraction * (maximum - minimum));
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && Enabled)
        {
            dragging = true;
            Capture = true;
            Value = ValueAt(e.X);
        }
        base.OnMouseDown(e);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        if (dragging)
            Value = ValueAt(e.X);
        base.OnMouseMove(e);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        if (dragging)
        {
            dragging = false;
            Capture = false;
        }
        base.OnMouseUp(e);
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
        if (WheelStep != 0)
            Value += Math.Sign(e.Delta) * WheelStep;
        base.OnMouseWheel(e);
    }

    protected override bool IsInputKey(Keys keyData)
    {
        switch (keyData & Keys.KeyCode)
        {
            case Keys.Left:
            case Keys.Right:
            case Keys.Up:
            case Keys.Down:
                return true;
        }
        return base.IsInputKey(keyData);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        switch (e.KeyCode)
        {
            case Keys.Left:
            case Keys.Down:
                Value -= SmallChange;
                break;
            case Keys.Right:
            case Keys.Up:
                Value += SmallChange;
                break;
            case Keys.PageDown:
                Value -= LargeChange;
                break;
            case Keys.PageUp:
                Value += LargeChange;
                break;
            case Keys.Home:
                Value = minimum;
                break;
            case Keys.End:
                Value = maximum;
                break;
        }
        base.OnKeyDown(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        if (BarBackColor.A > 0)
        {
            using (Brush b = new SolidBrush(BarBackColor))
                g.FillRectangle(b, ClientRectangle);
        }
        Rectangle track = TrackRect;
        using (Brush b = new SolidBrush(TrackColor))
            g.FillRectangle(b, track);
        if (progress >= 0)
        {
            int end = PositionOf(Math.Min(maximum, minimum + progress));
            using (Brush b = new SolidBrush(Color.FromArgb(120, ThumbHighlightColor)))
                g.FillRectangle(b, track.Left, track.Top, end - track.Left, track.Height);
        }
        int x = PositionOf(value);
        using (Brush b = new SolidBrush(ThumbHighlightColor))
            g.FillRectangle(b, track.Left, track.Top, x - track.Left, track.Height);
        if (secondaryValue >= minimum && secondaryValue <= maximum)
        {
            int sx = PositionOf(secondaryValue);
            using (Pen p = new Pen(ForeColor))
                g.DrawLine(p, sx, track.Top - 2, sx, track.Bottom + 2);
        }
        Rectangle thumb = new Rectangle(x - ThumbSize.Width / 2, (Height - ThumbSize.Height) / 2, ThumbSize.Width, ThumbSize.Height);
        using (Brush b = new SolidBrush(dragging ? ThumbHighlightColor : ThumbColor))
        {
            if (ThumbShape == 4)
                g.FillEllipse(b, thumb);
            else
                g.FillRectangle(b, thumb);
        }
        if (DrawFocusRectangle && Focused)
            ControlPaint.DrawFocusRectangle(g, ClientRectangle);
    }
}
