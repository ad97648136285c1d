using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The speed graph (Mbit/s): UpdateValues adds a sample of the download speed, the speed limit and the
/// overall speed; the graph scrolls and scales to the largest value shown. The limit line is hidden while
/// unlimited and drawn at zero while blocked. A left click sets the limit to the speed at the clicked
/// height and raises SpeedChanged with it.
/// </summary>
public class DownloadPolicy : Control
{
    public delegate void SpeedChangedHandler(double limit);

    private const int SampleCount = 120;

    private readonly GraphAppearance appearance = new GraphAppearance();
    private readonly List<decimal> speeds = new List<decimal>();
    private readonly List<decimal> overall = new List<decimal>();
    private decimal limit;
    private bool blocked;
    private bool unlimited = true;
    private bool autoMode;

    public event SpeedChangedHandler SpeedChanged;

    public DownloadPolicy()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
    }

    public GraphAppearance Appearance
    {
        get { return appearance; }
    }

    public Border3DStyle BorderStyle { get; set; }

    public IndicatorMode Orientation { get; set; }

    public bool ShowValue { get; set; }

    public bool ShowTicks { get; set; }

    public bool IsBlocked
    {
        get { return blocked; }
    }

    public bool IsUnlimited
    {
        get { return unlimited; }
    }

    public bool IsAutoMode
    {
        get { return autoMode; }
    }

    public decimal Limit
    {
        get { return limit; }
    }

    public int SampleTotal
    {
        get { return speeds.Count; }
    }

    public void SetBlocked(bool value)
    {
        blocked = value;
        Invalidate();
    }

    public void SetUnlimited(bool value)
    {
        unlimited = value;
        Invalidate();
    }

    public void SetAutoMode(bool value)
    {
        autoMode = value;
        Invalidate();
    }

    public void UpdateValues(decimal speed, decimal speedLimit, decimal overallSpeed)
    {
        speeds.Add(speed);
        overall.Add(overallSpeed);
        if (speeds.Count > SampleCount)
        {
            speeds.RemoveAt(0);
            overall.RemoveAt(0);
        }
        limit = speedLimit;
        Invalidate();
    }

    /// <summary>
    /// The top of the scale: the largest speed or limit shown plus a fifth, at least 1.
    /// </summary>
    public decimal ScaleMaximum
    {
        get
        {
            decimal max = 0;
            foreach (decimal v in speeds)
                max = Math.Max(max, v);
            foreach (decimal v in overall)
                max = Math.Max(max, v);
            if (!unlimited && !blocked)
                max = Math.Max(max, limit);
            return Math.Max(1m, max * 1.2m);
        }
    }

    /// <summary>
    /// The speed at a client y position.
    /// </summary>
    public decimal SpeedAt(int y)
    {
        if (Height <= 0)
            return 0;
        decimal fraction = (decimal)Math.Max(0, Math.Min(Height, Height - y)) / Height;
        return fraction * ScaleMaximum;
    }

    private float YOf(decimal v, decimal scale)
    {
        return Height - 1 - (float)(v / scale) * (Height - 2);
    }

    protected override void OnMouseClick(MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            decimal speed = Math.Round(SpeedAt(e.Y), 2);
            limit = speed;
            unlimited = false;
            blocked = false;
            Invalidate();
            SpeedChanged?.Invoke((double)speed);
        }
        base.OnMouseClick(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        Graphics g = e.Graphics;
        decimal scale = ScaleMaximum;
        using (Pen grid = appearance.BaseStyle.CreatePen())
        {
            for (int i = 1; i < 4; i++)
                g.DrawLine(grid, 0, Height * i / 4, Width, Height * i / 4);
        }
        DrawSeries(g, overall, appearance.CheckedStyle, scale);
        DrawSeries(g, speeds, appearance.FocusedStyle, scale);
        if (blocked)
        {
            using (Pen p = appearance.DisabledStyle.CreatePen())
                g.DrawLine(p, 0, Height - 1, Width, Height - 1);
        }
        else if (!unlimited)
        {
            using (Pen p = (autoMode ? appearance.HoverStyle : appearance.PressedStyle).CreatePen())
            {
                float y = YOf(limit, scale);
                g.DrawLine(p, 0, y, Width, y);
            }
        }
        if (appearance.ShowBorder)
            ControlPaint.DrawBorder3D(g, ClientRectangle, BorderStyle);
    }

    private void DrawSeries(Graphics g, List<decimal> series, OutlinePen style, decimal scale)
    {
        if (series.Count < 2)
            return;
        PointF[] points = new PointF[series.Count];
        float step = Width / (float)(SampleCount - 1);
        float x0 = Width - (series.Count - 1) * step;
        for (int i = 0; i < series.Count; i++)
            points[i] = new PointF(x0 + i * step, YOf(series[i], scale));
        using (Pen p = style.CreatePen())
            g.DrawLines(p, points);
    }
}
