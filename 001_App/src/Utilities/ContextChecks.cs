using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using BorderStyles;
using TextDrawing;
using Styling4;
using TextLayout;

namespace Utilities
{
    /// <summary>
    /// Shared helpers of the palettes and renderers: state tests on a <see cref="RenderContext"/>,
    /// colour blending, corner/orientation mapping and small control helpers.
    /// </summary>
    public static class ContextChecks
    {
        // The override states: a palette asked for one of these gives its "inherit" value (Color.Empty,
        // Inherit, NotSet, ...) so the value of the state below it is used.
        private static bool IsOverride(RenderContext state)
        {
            switch (state)
            {
                case RenderContext.NormalOverride:
                case RenderContext.FocusOverride:
                case RenderContext.BoldOverride:
                case RenderContext.SelectedOverride:
                case RenderContext.PressedOverride:
                case RenderContext.DisabledOverride:
                case RenderContext.DefaultOverride:
                case RenderContext.EmphasisOverride:
                case RenderContext.LinkVisitedOverride:
                    return true;
                default:
                    return false;
            }
        }

        // Every palette guard below asks the same question under another name: is this an override state?
        public static bool fFRIPu7DcVj(RenderContext state) { return IsOverride(state); }
        public static bool IsOverrideState(RenderContext state) { return IsOverride(state); }
        public static bool IsOverrideState(RenderContext state, RenderContext flags) { return HasFlags(state, flags); }
        public static bool IsOverrideContext(RenderContext state) { return IsOverride(state); }
        public static bool IsDisabled(RenderContext state) { return IsOverride(state); }
        public static bool IsEmpty(RenderContext state) { return IsOverride(state); }
        public static bool IsInactive(RenderContext state) { return IsOverride(state); }
        public static bool IsHidden(RenderContext state) { return IsOverride(state); }
        public static bool IsSuppressed(RenderContext state) { return IsOverride(state); }
        public static bool IsPlain(RenderContext state) { return IsOverride(state); }
        public static bool IsExcluded(RenderContext state) { return IsOverride(state); }
        public static bool UsesDefaultBackground(RenderContext state) { return IsOverride(state); }
        public static bool UsesDefault(RenderContext state) { return IsOverride(state); }
        public static bool IsStatusContext(RenderContext state) { return IsOverride(state); }
        public static bool IsSimpleRendering(RenderContext state) { return IsOverride(state); }
        public static bool IsSimpleContext(RenderContext state) { return IsOverride(state); }
        public static bool IsNull(RenderContext state) { return IsOverride(state); }
        public static bool IsDefault(RenderContext state) { return IsOverride(state); }
        public static bool IsCustomContext(RenderContext state) { return IsOverride(state); }
        public static bool IsBowStern(RenderContext state) { return IsOverride(state); }
        public static bool IsSpecialState(RenderContext state) { return IsOverride(state); }
        public static bool IsSpecialContext(RenderContext state) { return IsOverride(state); }
        public static bool IsReduced(RenderContext state) { return IsOverride(state); }
        public static bool IsLinkContext(RenderContext state) { return IsOverride(state); }
        public static bool IsExtended(RenderContext state) { return IsOverride(state); }
        public static bool IsExtendedState(RenderContext state) { return IsOverride(state); }
        public static bool IsEmptyContext(RenderContext state) { return IsOverride(state); }
        public static bool IsDefaultContext(RenderContext state) { return IsOverride(state); }
        public static bool IsContextBlocked(RenderContext state) { return IsOverride(state); }
        public static bool IsMissing(RenderContext state) { return IsOverride(state); }
        public static bool HidesBackImage(RenderContext state) { return IsOverride(state); }

        /// <summary>True when every flag of <paramref name="flags"/> is set in <paramref name="state"/>.</summary>
        public static bool HasFlags(RenderContext state, RenderContext flags) { return (state & flags) == flags; }
        public static bool HasFlag(RenderContext state, RenderContext flags) { return HasFlags(state, flags); }
        public static bool HasState(RenderContext state, RenderContext flags) { return HasFlags(state, flags); }
        public static bool IrsIPY445A5(RenderContext state, RenderContext flags) { return HasFlags(state, flags); }

        /// <summary>Mixes two colours by the given weights (each channel: a*wa + b*wb).</summary>
        public static Color BlendColors(Color a, float wa, Color b, float wb)
        {
            return Color.FromArgb(Clamp(a.R * wa + b.R * wb), Clamp(a.G * wa + b.G * wb), Clamp(a.B * wa + b.B * wb));
        }
        public static Color MixColors(Color a, float wa, Color b, float wb) { return BlendColors(a, wa, b, wb); }
        public static Color epiIPLP7CNn(Color a, float wa, Color b, float wb) { return BlendColors(a, wa, b, wb); }

        /// <summary>A lighter shade of the colour (half way to white).</summary>
        public static Color nC3IPfGptkp(Color color) { return BlendColors(color, 0.5f, Color.White, 0.5f); }

        private static int Clamp(float v) { return v < 0 ? 0 : v > 255 ? 255 : (int)v; }

        public static bool HasAnySide(CornerStyle corners) { return (corners & CornerStyle.All) != CornerStyle.None; }
        public static bool IsVisible(CornerStyle corners) { return HasAnySide(corners); }
        public static bool CalIPv4ipQf(CornerStyle corners) { return (corners & CornerStyle.Left) != 0; }
        public static bool CsMIP8t6Ojq(CornerStyle corners) { return (corners & CornerStyle.Top) != 0; }
        public static bool w9JIP91EVgU(CornerStyle corners) { return (corners & CornerStyle.Right) != 0; }

        /// <summary>Maps the sides of a top-oriented element onto an element drawn in the given orientation.</summary>
        public static CornerStyle AdjustForOrientation(CornerStyle corners, BarOrientation orientation)
        {
            if ((corners & CornerStyle.All) == CornerStyle.All || (corners & CornerStyle.All) == CornerStyle.None)
                return corners;
            bool top = (corners & CornerStyle.Top) != 0, bottom = (corners & CornerStyle.Bottom) != 0;
            bool left = (corners & CornerStyle.Left) != 0, right = (corners & CornerStyle.Right) != 0;
            CornerStyle rest = corners & ~CornerStyle.All;
            switch (orientation)
            {
                case BarOrientation.Bottom:
                case BarOrientation.Rotate180:
                    return rest | (bottom ? CornerStyle.Top : 0) | (top ? CornerStyle.Bottom : 0) | (right ? CornerStyle.Left : 0) | (left ? CornerStyle.Right : 0);
                case BarOrientation.Left:
                case BarOrientation.Rotate270:
                    return rest | (right ? CornerStyle.Top : 0) | (left ? CornerStyle.Bottom : 0) | (top ? CornerStyle.Left : 0) | (bottom ? CornerStyle.Right : 0);
                case BarOrientation.Right:
                case BarOrientation.Rotate90:
                    return rest | (left ? CornerStyle.Top : 0) | (right ? CornerStyle.Bottom : 0) | (bottom ? CornerStyle.Left : 0) | (top ? CornerStyle.Right : 0);
                default:
                    return corners;
            }
        }
        public static CornerStyle ForOrientation(CornerStyle corners, BarOrientation orientation) { return AdjustForOrientation(corners, orientation); }
        public static CornerStyle RotateCorners(CornerStyle corners, BarOrientation orientation) { return AdjustForOrientation(corners, orientation); }

        /// <summary>The rectangle less the padding on the side the orientation names.</summary>
        public static Rectangle qQAIPD9Vefs(BarOrientation orientation, Rectangle rect, Padding padding)
        {
            switch (orientation)
            {
                case BarOrientation.Left:
                case BarOrientation.Right:
                    return new Rectangle(rect.X + padding.Left, rect.Y, Math.Max(0, rect.Width - padding.Horizontal), rect.Height);
                default:
                    return new Rectangle(rect.X, rect.Y + padding.Top, rect.Width, Math.Max(0, rect.Height - padding.Vertical));
            }
        }

        /// <summary>A rounded rectangle path.</summary>
        public static GraphicsPath DkEIPZ3Jkvy(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            int d = Math.Min(radius * 2, Math.Min(rect.Width, rect.Height));
            if (d <= 0)
            {
                path.AddRectangle(rect);
                return path;
            }
            path.AddArc(rect.X, rect.Y, d, d, 180, 90);
            path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
            path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
            path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90);
            path.CloseFigure();
            return path;
        }

        /// <summary>The padding an override state takes: none.</summary>
        public static Padding aTRI1YyX6FD() { return Padding.Empty; }

        public static TextRenderingHint ToTextRenderingHint(TextHintKind hint)
        {
            switch (hint)
            {
                case TextHintKind.ClearTypeGridFit: return TextRenderingHint.ClearTypeGridFit;
                default: return TextRenderingHint.SystemDefault;
            }
        }

        public static bool IsValid(Control control) { return control != null && !control.IsDisposed; }

        public static void AddChild(Control parent, Control child)
        {
            if (parent != null && child != null && child.Parent != parent)
                parent.Controls.Add(child);
        }

        public static void RemoveFromParent(Control control)
        {
            if (control != null && control.Parent != null)
                control.Parent.Controls.Remove(control);
        }

        /// <summary>The innermost active control below the control's container.</summary>
        public static Control GetActiveControl(Control control)
        {
            ContainerControl container = control as ContainerControl ?? (control == null ? null : control.FindForm());
            Control active = container == null ? null : container.ActiveControl;
            while (active is ContainerControl && ((ContainerControl)active).ActiveControl != null)
                active = ((ContainerControl)active).ActiveControl;
            return active;
        }

        private static int lastInstanceId;

        /// <summary>A new number on each call (the id a drop-down item keeps for its lifetime).</summary>
        public static int VxsI1htR25K()
        {
            return System.Threading.Interlocked.Increment(ref lastInstanceId);
        }

        /// <summary>A share (a star size) as text, read back by gMsI1ILGnmW whatever the culture.</summary>
        public static string M3bI1rhcdyw(double value)
        {
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static double gMsI1ILGnmW(string text)
        {
            return double.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
