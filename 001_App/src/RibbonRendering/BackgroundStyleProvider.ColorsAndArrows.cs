/*
 * Builds this provider's color scheme from the active ColorTable and the system Control color, and
 * renders small arrow glyphs as bitmaps. InitializeColors takes a base and a blend color and
 * adjusts both for a few specific Control colors. It derives weighted mixes from them and stores
 * the results in the palette array, in single color fields and in three five-entry gradient
 * arrays. Each arrow method draws one filled triangle on a new transparent 32-bit ARGB bitmap, in
 * some cases with an outline or bar, and hands the bitmap to the caller.
 */
using Rendering4;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace RibbonRendering
{
    public partial class BackgroundStyleProvider : ColorTableBase
    {
        #region Implementation

        /// <summary>
        /// The base and blend colors are adjusted first and everything else is derived afterwards,
        /// so the system-color tint flows into every mix, palette entry and gradient built below;
        /// reordering these steps would leave the derived colors untinted.
        /// </summary>
        private void InitializeColors()
        {
            Color baseColor = GetBaseColor(ColorTable);
            Color blendColor = GetBlendColor(ColorTable);
            // ToArgb returns a signed int, so opaque colors come out negative and the comparisons
            // below run on those signed values, not on unsigned hex.
            int controlArgb = SystemColors.Control.ToArgb();
            // Control values above the threshold are tinted only when they equal one of the three
            // listed values. The threshold value itself fails the strict greater-than and falls
            // through to the else branch. Any Control color matching none of the five listed
            // values leaves both colors unchanged.
            if (controlArgb > -2830136)
            {
                if (controlArgb == -2039837 || controlArgb == -1250856 || controlArgb == -986896)
                {
                    // The weights 0.93 and 0.07 sum to 1, so each color keeps most of its own
                    // value and moves slightly toward the shade color; for example, with Control
                    // equal to -986896 both colors get this adjustment.
                    baseColor = BlendColors(baseColor, 0.93f, GetShadeColor(), 0.07f);
                    blendColor = BlendColors(blendColor, 0.93f, GetShadeColor(), 0.07f);
                }
            }
            else if (controlArgb == -4144960 || controlArgb == -2830136)
            {
                // In this branch only baseColor moves toward the shade color, while blendColor
                // moves toward black, so the two colors drift apart slightly instead of shifting
                // together.
                baseColor = MixColors(baseColor, 0.95f, GetShadeColor(), 0.05f);
                blendColor = MixColors(blendColor, 0.95f, Color.Black, 0.05f);
            }

            // Each pair of weights below sums to 1, so a name such as mostlyBase means 80% base
            // and 20% blend. Both BlendColors and MixColors are used with matching weights, and
            // the two can give different results.
            Color mostlyBase = BlendColors(baseColor, 0.8f, blendColor, 0.2f);
            Color mostlyBlend = MixColors(baseColor, 0.2f, blendColor, 0.8f);
            // paleBase, paleTint and faintBase are all computed by the same BlendColors call with
            // the same inputs, so they start out equal; paleBlend uses MixColors with those
            // weights.
            Color paleBase = BlendColors(baseColor, 0.1f, Color.White, 0.9f);
            Color overlayMix = BlendColors(baseColor, 0.7f, GetOverlayColor(), 0.3f);
            // The alpha-only overloads keep the RGB of the given color and replace only its
            // opacity, so halfOverlay is the overlay color at 128 of 255 opacity.
            Color halfOverlay = Color.FromArgb(128, GetOverlayColor());
            Color translucentWhite = Color.FromArgb(196, Color.White);
            Color lightMix = BlendColors(baseColor, 0.2f, blendColor, 0.8f);
            Color overlayLight = BlendColors(baseColor, 0.3f, GetOverlayColor(), 0.7f);
            Color nearWhite = Color.FromArgb(249, 250, 250);
            Color midMix = MixColors(baseColor, 0.6f, blendColor, 0.4f);
            Color softLight = MixColors(baseColor, 0.4f, Color.White, 0.6f);
            // The three text colors share the system ControlText RGB and differ only in alpha
            // (152, 104, 72), giving strong, medium and faint strokes that follow the system text
            // color.
            Color textStrong = Color.FromArgb(152, SystemColors.ControlText);
            Color textMedium = Color.FromArgb(104, SystemColors.ControlText);
            Color textFaint = Color.FromArgb(72, SystemColors.ControlText);
            Color evenMix = MixColors(baseColor, 0.5f, blendColor, 0.5f);
            Color menuLight = BlendColors(ColorTable.MenuStripGradientEnd, 0.4f, Color.White, 0.6f);
            Color deepMix = MixColors(baseColor, 0.7f, blendColor, 0.3f);
            Color borderMix = BlendColors(baseColor, 0.8f, blendColor, 0.2f);
            Color paleTint = BlendColors(baseColor, 0.1f, Color.White, 0.9f);
            Color paleBlend = MixColors(baseColor, 0.1f, Color.White, 0.9f);
            Color faintBase = BlendColors(baseColor, 0.1f, Color.White, 0.9f);
            Color heavyMix = MixColors(baseColor, 0.8f, blendColor, 0.2f);
            Color overlayTint = BlendColors(baseColor, 0.2f, GetOverlayColor(), 0.8f);
            Color halfWhite = BlendColors(baseColor, 0.5f, Color.White, 0.5f);
            Color lightBase = MixColors(baseColor, 0.75f, Color.White, 0.25f);
            Color nearBase = MixColors(baseColor, 0.9f, blendColor, 0.1f);

            // PaletteColors is read by position, so the order of entries matters: inserting or
            // removing one shifts every entry after it. Color.Empty entries keep their slot
            // without holding a color.
            this.PaletteColors = new Color[] {
                Color.Red, Color.Red, GetPlaceholderColor(), GetPlaceholderColor(), GetPlaceholderColor(), Color.Red, Color.Red, Color.Red, GetPlaceholderColor(), Color.Red, Color.Red, GetPlaceholderColor(), GetPlaceholderColor(), Color.Red, Color.Red, Color.Red,
                Color.Red, GetPlaceholderColor(), GetPlaceholderColor(), GetPlaceholderColor(), Color.Red, Color.Red, GetPlaceholderColor(), Color.Red, Color.Red, GetPlaceholderColor(), Color.Red, GetPlaceholderColor(), Color.Red, Color.Red, GetPlaceholderColor(), Color.Red,
                Color.Red, Color.Red, Color.Red, Color.Red, Color.Red, GetPlaceholderColor(), Color.Red, GetPlaceholderColor(), Color.Red, Color.Red, Color.Red, Color.Red, Color.Red, GetPlaceholderColor(), Color.Red, GetPlaceholderColor(),
                Color.Red, GetPlaceholderColor(), Color.Red, GetPlaceholderColor(), Color.Red, GetPlaceholderColor(), Color.Red, Color.Red, Color.Red, Color.Red, GetPlaceholderColor(), GetPlaceholderColor(), GetPlaceholderColor(), GetPlaceholderColor(), GetPlaceholderColor(), GetPlaceholderColor(),
                Color.Red, GetPlaceholderColor(), GetPlaceholderColor(), Color.Red, Color.Red, Color.Red, Color.Red, SystemColors.ControlText, SystemColors.ControlText, borderMix, paleTint, paleBlend, faintBase, Color.Empty, heavyMix, overlayTint,
                Color.FromArgb(196, GetSelectedColor(ColorTable)), ((ProfessionalColorTable)ResolveColorTable(this)).ButtonSelectedGradientMiddle, GetPressedColor(ColorTable), GetPressedColor(ColorTable), ((ProfessionalColorTable)ResolveColorTable(this)).ButtonSelectedGradientMiddle, ColorTable.MenuBorder,
                mostlyBase, mostlyBlend, paleBase, overlayMix, overlayMix, halfOverlay, translucentWhite, GetPlaceholderColor(), Color.Red, halfOverlay, translucentWhite, Color.Red, Color.Red, textMedium, textFaint, GetPlaceholderColor(),
                GetPlaceholderColor(), deepMix, menuLight, halfOverlay, translucentWhite, overlayMix, mostlyBlend, overlayMix, Color.Red, GetPlaceholderColor(), mostlyBlend, Color.Red, Color.Red, GetPlaceholderColor(), GetPlaceholderColor(), Color.Red,
                Color.Red, Color.Red, Color.Red, midMix, midMix, softLight, softLight, Color.Empty, Color.Empty, SystemColors.ControlText, GetPlaceholderColor(), Color.Red, GetPlaceholderColor(), GetPlaceholderColor(), Color.Red, Color.Red,
                Color.Red, GetPlaceholderColor(), Color.Red, GetBlendColor(ResolveColorTable(this)), baseColor, nearBase, Color.FromArgb(32, Color.White), Color.FromArgb(32, GetOverlayColor()), ColorTable.MenuBorder, baseColor, nearBase, Color.FromArgb(32, Color.White), Color.FromArgb(32, Color.White), baseColor, nearBase, mostlyBase,
                SystemColors.ControlText, GetTextColor(), baseColor, ColorTable.MenuBorder, evenMix, GetMarginColor(ResolveColorTable(this)), GetPlaceholderColor(), GetPlaceholderColor(), Color.Red, Color.Red, Color.Red, GetPlaceholderColor(), GetPlaceholderColor(), Color.Red, Color.Red, Color.Red,
                Color.Red, Color.Red, Color.Red, GetPlaceholderColor(), GetPlaceholderColor(), Color.Red, Color.Red, GetPlaceholderColor(), Color.Red, GetPlaceholderColor(), GetPlaceholderColor(), GetPlaceholderColor(), GetPlaceholderColor(), Color.Red, Color.Red, GetPlaceholderColor(),
                Color.Red, Color.Red, Color.Red, GetPlaceholderColor(), GetPlaceholderColor(), Color.Red, Color.Red, Color.Red, Color.Red, SystemColors.Window, mostlyBase, ColorTable.MenuBorder, ((ProfessionalColorTable)ResolveColorTable(this)).SeparatorDark, ((ProfessionalColorTable)ResolveColorTable(this)).SeparatorDark, GetSeparatorColor(ColorTable), ColorTable.ToolStripDropDownBackground,
                GetBlendColor(ColorTable), GetMarginMiddleColor(ColorTable), GetHighlightColor(), GetPlaceholderColor(), Color.Red, GetBlendColor(ResolveColorTable(this)), faintBase, GetContrastColor(), Color.Red, GetPlaceholderColor(), halfWhite, lightBase, lightMix, overlayLight, nearWhite, textStrong,
                GetPlaceholderColor(), Color.Red, GetPlaceholderColor(), Color.Red, Color.Red, Color.Red, GetPlaceholderColor(), GetPlaceholderColor(), Color.Red, Color.Red, Color.Red, Color.Red
            };

            // The fields below are fixed at this point; they are set only here and are not
            // recomputed if the color table or system colors change later.
            this.accentColor = GetAccentColor();
            this.grayMid = Color.FromArgb(183, 183, 183);
            this.grayLight = Color.FromArgb(237, 237, 237);

            this.dropDownBack = mostlyBase;
            this.checkBackground = ColorTable.CheckBackground;
            this.DefaultBackColor = mostlyBase;
            this.nt0ImosYAXE = mostlyBlend;
            this.tabBackColor = Color.FromArgb(250, 250, 250);
            // Color is a struct, so gridBackColor gets a copy of the value, and later changes to
            // tabBackColor do not reach it.
            this.gridBackColor = this.tabBackColor;

            // The explicit cast throws InvalidCastException at run time if ResolveColorTable
            // returns something that is not a ProfessionalColorTable; every cast in this method
            // has that same requirement.
            this.ContextSeparatorColor = ((ProfessionalColorTable)ResolveColorTable(this)).MenuBorder;
            this.checkBorderColor = ((ProfessionalColorTable)ResolveColorTable(this)).CheckBackground;
            this.checkPressedFlat = GetCheckPressedColor();
            this.fallbackColor = SystemColors.Info;
            this.buttonBackColor = SystemColors.WindowFrame;
            this.separatorColor = SystemColors.InfoText;
            this.accentColor2 = Color.Empty;
            this.textColor = Color.Empty;

            this.menuGradientColors = new Color[] { Color.FromArgb(48, 235, 235, 235), Color.FromArgb(235, 235, 235) };
            // Arrays are reference types, so overflowBackground and menuGradientColors point to
            // the same array; writing to an element through either field changes both.
            this.overflowBackground = this.menuGradientColors;
            // The overflow border uses four stops, two alpha steps each of halfOverlay and
            // overlayMix, while the button gradient uses four alpha steps of halfOverlay alone.
            this.overflowBorder = new Color[] { Color.FromArgb(160, halfOverlay), halfOverlay, Color.FromArgb(48, overlayMix), overlayMix };
            this.buttonGradientColors = new Color[] { Color.FromArgb(200, halfOverlay), halfOverlay, Color.FromArgb(48, halfOverlay), Color.FromArgb(196, halfOverlay) };

            // These mixes pull the overlay color toward the selected and pressed button colors of
            // the table; selectedHalf weighs each side at 0.5, and selectedQuarter keeps only 0.25
            // of the overlay.
            Color selectedHalf = MixColors(GetOverlayColor(), 0.5f, ColorTable.ButtonSelectedGradientEnd, 0.5f);
            Color selectedQuarter = MixColors(GetOverlayColor(), 0.25f, ColorTable.ButtonSelectedGradientEnd, 0.75f);
            Color pressedMix = MixColors(GetOverlayColor(), 0.6f, ColorTable.ButtonPressedGradientMiddle, 0.4f);
            Color pressedQuarter = BlendColors(GetOverlayColor(), 0.25f, ((ProfessionalColorTable)ResolveColorTable(this)).ButtonPressedGradientMiddle, 0.75f);

            Color checkPressedLight = BlendColors(Color.White, 0.25f, ((ProfessionalColorTable)ResolveColorTable(this)).CheckPressedBackground, 0.75f);
            // Each gradient array holds five colors read by position; the first and last entries
            // of TopGradientColors both come from ImageMarginGradientBegin, so the gradient starts
            // and ends on that color.
            this.TopGradientColors = new Color[] { ((ProfessionalColorTable)ResolveColorTable(this)).SeparatorLight, this.ColorTable.ImageMarginGradientBegin, GetMarginMiddleColor(this.ColorTable), GetMarginColor(this.ColorTable), this.ColorTable.ImageMarginGradientBegin };
            this.MiddleGradientColors = new Color[] { selectedHalf, selectedQuarter, GetMarginEndColor(this.ColorTable), pressedMix, pressedQuarter };
            this.BottomGradientColors = new Color[] { selectedHalf, checkPressedLight, ((ProfessionalColorTable)ResolveColorTable(this)).CheckPressedBackground, selectedQuarter, checkPressedLight };
        }


        /// <summary>
        /// Draws a down-pointing triangle on a 9 by 9 canvas: the base runs along y = 3 and the
        /// apex sits at (4, 6).
        /// </summary>
        private Image CreateArrowDownImage(Color color)
        {
            Image image = new Bitmap(9, 9, PixelFormat.Format32bppArgb);
            Graphics graphics = Graphics.FromImage(image);
            try
            {
                SolidBrush brush = new SolidBrush(color);
                try
                {
                    // The fill runs from x = 2 while the outline below starts at x = 1, so the
                    // half-alpha outline adds one pixel of softer edge on the left.
                    graphics.FillPolygon(brush, new Point[] { new Point(2, 3), new Point(4, 6), new Point(7, 3) });
                }
                finally
                {
                    if (brush != null)
                    {
                        brush.Dispose();
                    }
                }
                // The outline uses the same color at alpha 128, so it blends with the fill and the
                // background instead of drawing a hard edge.
                Pen pen = new Pen(Color.FromArgb(128, color));
                try
                {
                    graphics.DrawPolygon(pen, new Point[] { new Point(1, 3), new Point(4, 6), new Point(7, 3) });
                }
                finally
                {
                    if (pen != null)
                    {
                        pen.Dispose();
                    }
                }
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
            // Brush, pen and Graphics are disposed in finally blocks even if drawing throws, but
            // the returned bitmap is not, so the caller owns it and must dispose it.
            return image;
        }

        /// <summary>
        /// The apex (6, 2) sits above the base at y = 6, so this triangle points up. The 13 by 7
        /// canvas leaves room around the glyph, and the image has no outline.
        /// </summary>
        private Image CreateArrowUpImage(Color color)
        {
            Image image = new Bitmap(13, 7, PixelFormat.Format32bppArgb);
            Graphics graphics = Graphics.FromImage(image);
            try
            {
                SolidBrush brush = new SolidBrush(color);
                try
                {
                    graphics.FillPolygon(brush, new Point[] { new Point(3, 6), new Point(6, 2), new Point(9, 6) });
                }
                finally
                {
                    if (brush != null)
                    {
                        brush.Dispose();
                    }
                }
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
            return image;
        }

        /// <summary>
        /// This is the same triangle shape as in CreateArrowDownImage, moved right to x = 4..9
        /// inside a 13 by 7 canvas and drawn without an outline.
        /// </summary>
        private Image CreateSmallArrowDownImage(Color color)
        {
            Image image = new Bitmap(13, 7, PixelFormat.Format32bppArgb);
            Graphics graphics = Graphics.FromImage(image);
            try
            {
                SolidBrush brush = new SolidBrush(color);
                try
                {
                    graphics.FillPolygon(brush, new Point[] { new Point(4, 3), new Point(6, 6), new Point(9, 3) });
                }
                finally
                {
                    if (brush != null)
                    {
                        brush.Dispose();
                    }
                }
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
            return image;
        }

        /// <summary>
        /// Uses the same triangle as the small down arrow and adds a bar above it.
        /// </summary>
        private Image CreateArrowDownWithLineImage(Color color)
        {
            Image image = new Bitmap(13, 7, PixelFormat.Format32bppArgb);
            Graphics graphics = Graphics.FromImage(image);
            try
            {
                SolidBrush brush = new SolidBrush(color);
                try
                {
                    graphics.FillPolygon(brush, new Point[] { new Point(4, 3), new Point(6, 6), new Point(9, 3) });
                }
                finally
                {
                    if (brush != null)
                    {
                        brush.Dispose();
                    }
                }
                Pen pen = new Pen(color);
                try
                {
                    // The bar spans x = 4 to 8 on row 1, two rows above the triangle's base at y =
                    // 3, so the two shapes stay separate.
                    graphics.DrawLine(pen, 4, 1, 8, 1);
                }
                finally
                {
                    if (pen != null)
                    {
                        pen.Dispose();
                    }
                }
            }
            finally
            {
                if (graphics != null)
                {
                    graphics.Dispose();
                }
            }
            return image;
        }
        #endregion
    }
}
