/*
 * Draws the small arrow and corner glyphs for ribbon drop-down buttons, numeric up and down input
 * controls, input-control drop-downs and the group dialog launcher. Each public override first
 * rejects a null graphics context and its other required argument. It then reads one or two colors
 * for the given element state, builds pens or a gradient brush, and strokes short pixel-exact
 * lines on the Graphics reached through the context. Geometry is fixed in pixels relative to the
 * target rectangle: the input-control glyphs centre a 5-by-4 shape in it, while the drop arrow and
 * launcher anchor to its corners.
 */
using System;
using AEUl6yGgPi4hpshiaytN;
using efj6EI5Ky9cD5equUlg;
using hpnYJ4ODaphPRBJZF6f;
using JGgbUoGGk6ahaJOuImLb;
using jEfurd2DVrdYaeIFQBX;
using olLcOGBTbuvQ0T5ioTn;
using sX87qfJnY6aMtM6Qo5u;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using um5YPF6XkU0krRDxggt;
using yaFeN85jEJqvscQKjeZ;

namespace RibbonRendering
{
    public partial class RibbonButtonRenderer : c7MKiGb8iLGqNPAmWMu.RibbonRendererBase
    {
        /// <summary>
        /// Draws nothing when no image comes back for the control in this state. Otherwise it hands
        /// the image, the target rectangle and the border side to EFboaonxFYUReTnbVcLk with a
        /// downward arrow style and empty colors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawDropDownButton(GraphicsContext g, Rectangle r, ControlElement control, RibbonElementState state, BorderSide elementState)
        {
            // Both argument checks run before any lookup, so a null context or control fails here
            // with ArgumentNullException rather than later inside the helpers. The parameter name
            // text is read from the string table.
            if (g == null)
            {
                throw new ArgumentNullException(StringTable.CFrA7zMD9sS(219538));
            }
            if (control == null)
            {
                throw new ArgumentNullException(StringTable.CFrA7zMD9sS(219584));
            }
            Image image = (Image)X9OQsWnxeVQjj2ePinkp(control, state);
            if (image != null)
            {
                EFboaonxFYUReTnbVcLk(g, image, Color.Empty, r, elementState, ArrowStyle.Down, Color.Empty, Color.Empty);
            }
        }

        /// <summary>
        /// Draws an up-pointing triangle 5 pixels wide and 4 tall, centred in r. The first pen
        /// fills the wide base row at glyphTop+3, the shorter row above it and the centre column.
        /// The second pen then draws the two slanted edges from the apex down toward the base, so
        /// the edges sit on top of the fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawInputControlNumericUpGlyph(GraphicsContext g, Rectangle r, ColorTable inputControl, RibbonElementState state)
        {
            if (g == null)
            {
                throw new ArgumentNullException(StringTable.CFrA7zMD9sS(219538));
            }
            if (inputControl == null)
            {
                throw new ArgumentNullException(StringTable.CFrA7zMD9sS(219658));
            }
            Color contentShortTextColor = inputControl.GetContentShortTextColor1(state);
            Color contentShortTextColor2 = zZG7IhnxmuJ4uYnPhGeh(inputControl, state);
            // Centres the 5-pixel-wide shape: for r.Left 10 and r.Right 30, glyphLeft is 10 + (20
            // - 4) / 2 = 18, so the glyph covers x 18 to 22. Integer division drops an odd pixel.
            // A rectangle narrower than 4 pixels gives a negative offset: width 1 gives (1 - 4) /
            // 2 = -1, placing the glyph left of r.
            int glyphLeft = r.Left + (r.Right - r.Left - 4) / 2;
            // Same centring vertically for a 4-pixel-tall shape: Top 5 and Bottom 15 give 5 + 7 /
            // 2 = 8, so the glyph covers rows 8 to 11.
            int glyphTop = r.Top + (r.Bottom - r.Top - 3) / 2;
            Pen pen = new Pen(contentShortTextColor);
            // The second pen is created inside the first try. If its construction or any draw call
            // throws, the outer finally still runs for the first pen.
            try
            {
                Pen pen2 = new Pen(contentShortTextColor2);
                try
                {
                    ((Graphics)ijwU6nnqbvBi8LWa9TQv(g)).DrawLine(pen, glyphLeft, glyphTop + 3, glyphLeft + 4, glyphTop + 3);
                    g.QbJUg2sWKN4().DrawLine(pen, glyphLeft + 1, glyphTop + 2, glyphLeft + 3, glyphTop + 2);
                    g.QbJUg2sWKN4().DrawLine(pen, glyphLeft + 2, glyphTop + 2, glyphLeft + 2, glyphTop + 1);
                    // Slanted edges run from the apex at (glyphLeft+2, glyphTop) down to each end
                    // of the row one above the base.
                    g.QbJUg2sWKN4().DrawLine(pen2, glyphLeft + 2, glyphTop, glyphLeft + 4, glyphTop + 2);
                    ((Graphics)ijwU6nnqbvBi8LWa9TQv(g)).DrawLine(pen2, glyphLeft + 2, glyphTop, glyphLeft, glyphTop + 2);
                }
                finally
                {
                    if (pen2 != null)
                    {
                        aIwEQZnqSROTcfiblB7X(pen2);
                    }
                }
            }
            finally
            {
                if (pen != null)
                {
                    ((IDisposable)pen).Dispose();
                }
            }
        }

        /// <summary>
        /// Mirror image of the up glyph, with the wide row at glyphTop and the apex at glyphTop+3.
        /// The second color here comes from GetContentShortTextColor2, while the up and drop-down
        /// glyphs take it from zZG7IhnxmuJ4uYnPhGeh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawInputControlNumericDownGlyph(GraphicsContext g, Rectangle r, ColorTable inputControl, RibbonElementState state)
        {
            if (g == null)
            {
                throw new ArgumentNullException(StringTable.CFrA7zMD9sS(219538));
            }
            if (inputControl == null)
            {
                throw new ArgumentNullException(StringTable.CFrA7zMD9sS(219658));
            }
            Color contentShortTextColor = inputControl.GetContentShortTextColor1(state);
            Color contentShortTextColor2 = inputControl.GetContentShortTextColor2(state);
            // Uses the same centring arithmetic as the up glyph, so for a given rectangle both
            // glyphs land on the same 5-by-4 cell.
            int glyphLeft = r.Left + (r.Right - r.Left - 4) / 2;
            int glyphTop = r.Top + (r.Bottom - r.Top - 3) / 2;
            Pen pen = new Pen(contentShortTextColor);
            try
            {
                Pen pen2 = new Pen(contentShortTextColor2);
                try
                {
                    g.QbJUg2sWKN4().DrawLine(pen, glyphLeft, glyphTop, glyphLeft + 4, glyphTop);
                    g.QbJUg2sWKN4().DrawLine(pen, glyphLeft + 1, glyphTop + 1, glyphLeft + 3, glyphTop + 1);
                    g.QbJUg2sWKN4().DrawLine(pen, glyphLeft + 2, glyphTop + 2, glyphLeft + 2, glyphTop + 1);
                    // Slanted edges run from each end of the second row down to the apex at
                    // (glyphLeft+2, glyphTop+3).
                    g.QbJUg2sWKN4().DrawLine(pen2, glyphLeft, glyphTop + 1, glyphLeft + 2, glyphTop + 3);
                    g.QbJUg2sWKN4().DrawLine(pen2, glyphLeft + 2, glyphTop + 3, glyphLeft + 4, glyphTop + 1);
                }
                finally
                {
                    if (pen2 != null)
                    {
                        aIwEQZnqSROTcfiblB7X(pen2);
                    }
                }
            }
            finally
            {
                if (pen != null)
                {
                    ((IDisposable)pen).Dispose();
                }
            }
        }

        /// <summary>
        /// Strokes a downward triangle with the same coordinates as the numeric down glyph. The
        /// second pen is scoped by a using block instead of an explicit try/finally.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawInputControlDropDownGlyph(GraphicsContext g, Rectangle r, ColorTable inputControl, RibbonElementState state)
        {
            if (g == null)
            {
                throw new ArgumentNullException(StringTable.CFrA7zMD9sS(219538));
            }
            if (inputControl == null)
            {
                throw new ArgumentNullException(StringTable.CFrA7zMD9sS(219658));
            }
            Color contentShortTextColor = inputControl.GetContentShortTextColor1(state);
            Color contentShortTextColor2 = zZG7IhnxmuJ4uYnPhGeh(inputControl, state);
            int glyphLeft = r.Left + (r.Right - r.Left - 4) / 2;
            int glyphTop = r.Top + (r.Bottom - r.Top - 3) / 2;
            Pen pen = new Pen(contentShortTextColor);
            try
            {
                using (Pen pen2 = new Pen(contentShortTextColor2))
                {
                    sln9fDnxDatq24Eut0cN(g.QbJUg2sWKN4(), pen, glyphLeft, glyphTop, glyphLeft + 4, glyphTop);
                    g.QbJUg2sWKN4().DrawLine(pen, glyphLeft + 1, glyphTop + 1, glyphLeft + 3, glyphTop + 1);
                    ((Graphics)ijwU6nnqbvBi8LWa9TQv(g)).DrawLine(pen, glyphLeft + 2, glyphTop + 2, glyphLeft + 2, glyphTop + 1);
                    g.QbJUg2sWKN4().DrawLine(pen2, glyphLeft, glyphTop + 1, glyphLeft + 2, glyphTop + 3);
                    ((Graphics)ijwU6nnqbvBi8LWa9TQv(g)).DrawLine(pen2, glyphLeft + 2, glyphTop + 3, glyphLeft + 4, glyphTop + 1);
                }
            }
            finally
            {
                if (pen != null)
                {
                    ((IDisposable)pen).Dispose();
                }
            }
        }

        /// <summary>
        /// Draws the dialog-launcher mark: a bracket with 6-pixel legs at the top-left of r and a
        /// small wedge with a diagonal tail at the bottom-right. Pressed draws only the dark
        /// strokes, with a gradient pen. Every other element value falls through the switch to the
        /// two-pen version, which adds second-color strokes: an inner bracket offset by one pixel
        /// and an outline along the right and bottom edges.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawRibbonDialogBoxLauncher(ButtonElement element, GraphicsContext g, Rectangle r, RibbonColorTable colorTable, RibbonElementState state)
        {
            if (g == null)
            {
                throw new ArgumentNullException(StringTable.CFrA7zMD9sS(219538));
            }
            if (colorTable == null)
            {
                throw new ArgumentNullException(StringTable.CFrA7zMD9sS(219690));
            }
            switch (element)
            {
            case ButtonElement.Pressed:
            {
                // The gradient spans r grown by one pixel on every side (X-1, Y-1, Width+2,
                // Height+2). Strokes on r's border therefore fall inside the 45-degree blend
                // rather than on its end points.
                LinearGradientBrush brush = new LinearGradientBrush(new RectangleF((float)(r.X - 1), (float)(r.Y - 1), (float)(r.Width + 2), (float)(r.Height + 2)), colorTable.GetRibbonGroupDialogLight(state), eAtOkNnxkb0A30dIQW6a(colorTable, state), 45f);
                Pen pen = new Pen(brush);
                try
                {
                    ((Graphics)ijwU6nnqbvBi8LWa9TQv(g)).DrawLine(pen, r.Left, r.Top + 5, r.Left, r.Top);
                    g.QbJUg2sWKN4().DrawLine(pen, r.Left, r.Top, r.Left + 5, r.Top);
                    ((Graphics)ijwU6nnqbvBi8LWa9TQv(g)).DrawLine(pen, r.Right - 5, r.Bottom - 2, r.Right - 2, r.Bottom - 2);
                    ((Graphics)ijwU6nnqbvBi8LWa9TQv(g)).DrawLine(pen, r.Right - 4, r.Bottom - 3, r.Right - 3, r.Bottom - 3);
                    g.QbJUg2sWKN4().DrawLine(pen, r.Right - 2, r.Bottom - 2, r.Right - 2, r.Bottom - 5);
                    ((Graphics)ijwU6nnqbvBi8LWa9TQv(g)).DrawLine(pen, r.Right - 3, r.Bottom - 3, r.Right - 3, r.Bottom - 4);
                    g.QbJUg2sWKN4().DrawLine(pen, r.Right - 5, r.Bottom - 5, r.Right - 3, r.Bottom - 3);
                    // Returning inside try still runs the finally. The code after the switch is
                    // reached only for non-Pressed elements.
                    return;
                }
                finally
                {
                    if (pen != null)
                    {
                        aIwEQZnqSROTcfiblB7X(pen);
                    }
                }
            }
            }
            // In the non-pressed path, borderPen2 carries the dark launcher color and borderPen3
            // the color from H35ukVnxrURZb8JSgxbj.
            Pen borderPen2 = new Pen(colorTable.GetRibbonGroupDialogDark(state));
            try
            {
                Pen borderPen3 = new Pen(H35ukVnxrURZb8JSgxbj(colorTable, state));
                try
                {
                    // Outer bracket: from (Left, Top+5) up to the corner, then right to (Left+5,
                    // Top).
                    sln9fDnxDatq24Eut0cN(g.QbJUg2sWKN4(), borderPen2, r.Left, r.Top + 5, r.Left, r.Top);
                    g.QbJUg2sWKN4().DrawLine(borderPen2, r.Left, r.Top, r.Left + 5, r.Top);
                    ((Graphics)ijwU6nnqbvBi8LWa9TQv(g)).DrawLine(borderPen3, r.Left + 1, r.Top + 5, r.Left + 1, r.Top + 1);
                    g.QbJUg2sWKN4().DrawLine(borderPen3, r.Left + 1, r.Top + 1, r.Left + 5, r.Top + 1);
                    // Outline at r.Right-1 and r.Bottom-1, the last pixel column and row inside r
                    // since Right is X + Width. The diagonal to (Right-4, Bottom-5) closes it.
                    g.QbJUg2sWKN4().DrawLine(borderPen3, r.Right - 1, r.Bottom - 5, r.Right - 1, r.Bottom - 1);
                    g.QbJUg2sWKN4().DrawLine(borderPen3, r.Right - 1, r.Bottom - 1, r.Right - 4, r.Bottom - 1);
                    g.QbJUg2sWKN4().DrawLine(borderPen3, r.Right - 1, r.Bottom - 1, r.Right - 4, r.Bottom - 5);
                    ((Graphics)ijwU6nnqbvBi8LWa9TQv(g)).DrawLine(borderPen2, r.Right - 5, r.Bottom - 2, r.Right - 2, r.Bottom - 2);
                    ((Graphics)ijwU6nnqbvBi8LWa9TQv(g)).DrawLine(borderPen2, r.Right - 4, r.Bottom - 3, r.Right - 3, r.Bottom - 3);
                    g.QbJUg2sWKN4().DrawLine(borderPen2, r.Right - 2, r.Bottom - 2, r.Right - 2, r.Bottom - 5);
                    g.QbJUg2sWKN4().DrawLine(borderPen2, r.Right - 3, r.Bottom - 3, r.Right - 3, r.Bottom - 4);
                    // Dark diagonal tail from (Right-5, Bottom-5) to the wedge tip at (Right-3,
                    // Bottom-3). It is drawn after the second-color strokes, so it lies on top of
                    // them.
                    g.QbJUg2sWKN4().DrawLine(borderPen2, r.Right - 5, r.Bottom - 5, r.Right - 3, r.Bottom - 3);
                }
                finally
                {
                    if (borderPen3 != null)
                    {
                        ((IDisposable)borderPen3).Dispose();
                    }
                }
            }
            finally
            {
                if (borderPen2 != null)
                {
                    aIwEQZnqSROTcfiblB7X(borderPen2);
                }
            }
        }

        /// <summary>
        /// Draws the drop arrow anchored at r's top-left corner rather than centred. The
        /// non-pressed path strokes the same 5-by-4 triangle as the input-control glyphs. Pressed
        /// fills a slightly larger gradient triangle instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawRibbonDropArrow(ButtonElement element, GraphicsContext g, Rectangle r, RibbonColorTable colorTable, RibbonElementState state)
        {
            if (g == null)
            {
                throw new ArgumentNullException(StringTable.CFrA7zMD9sS(219538));
            }
            if (colorTable == null)
            {
                throw new ArgumentNullException(StringTable.CFrA7zMD9sS(219690));
            }
            // The Disabled state swaps both color sources: the dark color comes from
            // v6sQGSnxBEQskVAMxycn and the second from GetRibbonDisabledLight. Any other state
            // uses GetRibbonDropArrowDark and dQYEEJnxASXcj0rg0f5Y.
            Color ribbonDropArrowDark = state == RibbonElementState.Disabled ? v6sQGSnxBEQskVAMxycn(colorTable, state) : colorTable.GetRibbonDropArrowDark(state);
            Color ribbonDisabledLight = state == RibbonElementState.Disabled ? colorTable.GetRibbonDisabledLight(state) : dQYEEJnxASXcj0rg0f5Y(colorTable, state);
            switch (element)
            {
            // Pressed only breaks, falling through to the filled triangle below the switch. Every
            // other element value takes the default branch and returns from it.
            case ButtonElement.Pressed:
                break;
            default:
            {
                Pen pen = new Pen(ribbonDropArrowDark);
                try
                {
                    using (Pen pen2 = new Pen(ribbonDisabledLight))
                    {
                        g.QbJUg2sWKN4().DrawLine(pen, r.Left, r.Top, r.Left + 4, r.Top);
                        g.QbJUg2sWKN4().DrawLine(pen, r.Left + 1, r.Top + 1, r.Left + 3, r.Top + 1);
                        sln9fDnxDatq24Eut0cN(g.QbJUg2sWKN4(), pen, r.Left + 2, r.Top + 1, r.Left + 2, r.Top + 2);
                        sln9fDnxDatq24Eut0cN(g.QbJUg2sWKN4(), pen2, r.Left, r.Top + 1, r.Left + 2, r.Top + 3);
                        sln9fDnxDatq24Eut0cN(g.QbJUg2sWKN4(), pen2, r.Left + 2, r.Top + 3, r.Left + 4, r.Top + 1);
                    }
                    // Returns so the gradient fill below is skipped. The finally still runs for
                    // the dark pen, and the using block has already ended for the other.
                    return;
                }
                finally
                {
                    if (pen != null)
                    {
                        ((IDisposable)pen).Dispose();
                    }
                }
            }
            }
            // The gradient runs at 45 degrees from the second color to the dark color over r grown
            // by one pixel per side, the same bounds the pressed launcher uses.
            LinearGradientBrush brush = new LinearGradientBrush(new RectangleF((float)(r.X - 1), (float)(r.Y - 1), (float)(r.Width + 2), (float)(r.Height + 2)), ribbonDisabledLight, ribbonDropArrowDark, 45f);
            try
            {
                // Corners are (Left-1, Top-1), (Left+5, Top) and the apex (Left+2, Top+3). The
                // fill reaches one pixel left of and above r and extends a column past the stroked
                // arrow's right end at Left+4.
                g.QbJUg2sWKN4().FillPolygon(brush, new Point[]
                {
                    new Point(r.Left - 1, r.Top - 1),
                    new Point(r.Left + 2, r.Top + 3),
                    new Point(r.Left + 5, r.Top)
                });
            }
            finally
            {
                if (brush != null)
                {
                    aIwEQZnqSROTcfiblB7X(brush);
                }
            }
        }
    }
}
