using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A segmented level meter: Percent lights that share of SegmentCount bars. While IsActive a timer runs
/// one lit bar along the meter to show activity.
/// </summary>
public class FooterState : Control
{
    public enum LayoutMode
    {
        Horizontal,
        Vertical
    }

    private readonly Timer timer = new Timer { Interval = 150 };
    private int percent;
    private bool isActive;
    private int phase;

    public FooterState()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        SegmentCount = 10;
        BarWidth = 4;
        SegmentGap = 2;
        BarColor = Color.DarkGray;
        timer.Tick += OnTick;
    }

    public Color BarColor { get; set; }

    public int BarWidth { get; set; }

    public int SegmentCount { get; set; }

    public int SegmentGap { get; set; }

    public int Spacing { get; set; }

    public LayoutMode Style { get; set; }

    public int Percent
    {
        get { return percent; }
        set
        {
            percent = Math.Max(0, Math.Min(100, value));
            Invalidate();
        }
    }

    /// <summary>
    /// The number of bars Percent lights.
    /// </summary>
    public int LitSegments
    {
        get { return SegmentCount * percent / 100; }
    }

    public bool IsActive
    {
        get { return isActive; }
        set
        {
            isActive = value;
            timer.Enabled = value;
            Invalidate();
        }
    }

    private void OnTick(object sender, EventArgs e)
    {
        phase = SegmentCount == 0 ? 0 : (phase + 1) % SegmentCount;
        Invalidate();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
            timer.Dispose();
        base.Dispose(disposing);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        int lit = LitSegments;
        for (int i = 0; i < SegmentCount; i++)
        {
            bool on = i < lit && (!isActive || i == phase);
            int offset = Spacing + i * (BarWidth + SegmentGap);
            Rectangle r = Style == LayoutMode.Vertical
                ? new Rectangle(offset, 0, BarWidth, Height)
                : new Rectangle(0, Height - offset - BarWidth, Width, BarWidth);
            using (Brush b = new SolidBrush(on ? BarColor : Color.FromArgb(60, BarColor)))
                e.Graphics.FillRectangle(b, r);
        }
    }
}
