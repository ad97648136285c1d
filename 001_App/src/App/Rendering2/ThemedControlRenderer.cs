/*
 * Draws list-view check boxes, glyphs, list items and item backgrounds with Windows visual-style
 * renderers, and falls back to the base renderer's drawing when theming is off or the needed
 * renderer is missing. Each draw method first picks a renderer field from the cell or item state,
 * then uses it only if the theme flag is set and the field is non-null. The renderer fields and
 * the theme flag are the state shared by all the draw methods. The two factory helpers return null
 * for elements the active theme does not define, which is the null case the draw methods fall back
 * on.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using ItemDrawFlags;
using ItemListViews;

namespace App.Rendering2
{
    public static partial class ItemRenderers
    {
        public partial class ThemedControlRenderer : ItemListView.ItemRendererBase
        {
            /// <summary>
            /// Any of these renderers may be null; each draw method checks the one it chose before
            /// drawing and otherwise hands the work to the base class.
            /// </summary>
            private VisualStyleRenderer checkedBoxRenderer;
            private VisualStyleRenderer uncheckedBoxRenderer;
            private VisualStyleRenderer checkedBoxHotRenderer;
            private VisualStyleRenderer uncheckedBoxAltRenderer;
            private VisualStyleRenderer imageRenderer;
            private VisualStyleRenderer listItemRenderer;
            private VisualStyleRenderer sortRenderer;
            private VisualStyleRenderer hotItemRenderer;
            private VisualStyleRenderer selectedItemRenderer;
            private VisualStyleRenderer iconRenderer;
            private VisualStyleRenderer disabledItemRenderer;
            private VisualStyleRenderer pressedItemRenderer;
            private VisualStyleRenderer focusedItemRenderer;
            private VisualStyleRenderer disabledCheckRenderer;
            private VisualStyleRenderer hotCheckRenderer;
            private VisualStyleRenderer pressedCheckRenderer;
            private VisualStyleRenderer indeterminateRenderer;
            private VisualStyleRenderer partialRenderer;
            private VisualStyleRenderer headerRenderer;
            /// <summary>
            /// Gates every themed drawing path; it is changed only through SetThemeEnabled.
            /// </summary>
            private bool themeEnabled;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool IsThemeEnabled() { return themeEnabled; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private void SetThemeEnabled(bool enabled) { themeEnabled = enabled; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override bool ShouldSkipThemeBackground()
            { return false; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private VisualStyleRenderer TryCreateRenderer(VisualStyleElement element)
            {
                // VisualStyleRenderer's constructor throws for an element the current theme does
                // not define, so the check comes first and null is returned instead.
                return VisualStyleRenderer.IsElementDefined(element) ? new VisualStyleRenderer(element) : null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private VisualStyleRenderer CreateRendererForPart(string className, int part, int state)
            {
                // Builds the element from a class name plus numeric part and state, then applies
                // the same null-on-undefined rule.
                VisualStyleElement element = VisualStyleElement.CreateElement(className, part, state);
                return VisualStyleRenderer.IsElementDefined(element) ? new VisualStyleRenderer(element) : null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void DrawCheckBox(Graphics g, CellData cell, Rectangle bounds)
            {
                VisualStyleRenderer renderer;
                // Enabled cells use the checked/unchecked pair; disabled cells use the other two
                // fields, for example a disabled checked cell gets checkedBoxHotRenderer.
                if (cell.Enabled)
                {
                    if (cell.Checked)
                        renderer = checkedBoxRenderer;
                    else
                        renderer = uncheckedBoxRenderer;
                }
                else
                {
                    if (cell.Checked)
                        renderer = checkedBoxHotRenderer;
                    else
                        renderer = uncheckedBoxAltRenderer;
                }
                if (this.IsThemeEnabled() && renderer != null)
                    renderer.DrawBackground(g, bounds, bounds);
                else
                    base.DrawCheckBox(g, cell, bounds);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void DrawGlyph(Graphics g, CellData cell, Rectangle bounds)
            {
                // With no glyph image, or with theming unusable, the base class draws the glyph.
                Image image = (Image)cell.GetImage(ImageKind.Glyph);
                if (image != null && this.IsThemeEnabled() && this.imageRenderer != null)
                {
                    this.imageRenderer.DrawImage(g, bounds, image);
                    return;
                }
                base.DrawGlyph(g, cell, bounds);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void DrawListItem(Graphics g, ItemListView.ListItem item, DrawFlags flags, Rectangle bounds)
            {
                // sortState stays None unless the view has a sort order and this draw is flagged
                // Sorted, so other items get no sort indicator.
                ItemCheckState sortState = ItemCheckState.None;
                VisualStyleRenderer background, indicator;
                if (GetListView().SortOrder != ItemCheckState.None && (flags & DrawFlags.Sorted) != 0)
                    sortState = GetListView().SortOrder;

                // Comparing the masked value to Hot itself requires every bit of Hot to be set.
                if ((flags & DrawFlags.Hot) == DrawFlags.Hot)
                {
                    if (sortState != ItemCheckState.None)
                        background = selectedItemRenderer;
                    else
                        background = sortRenderer;
                }
                else
                {
                    if (sortState == ItemCheckState.None)
                        background = listItemRenderer;
                    else
                        background = hotItemRenderer;
                }

                // Only Checked and Indeterminate use iconRenderer; every other state, None
                // included, uses disabledItemRenderer.
                if (sortState == ItemCheckState.Checked || sortState == ItemCheckState.Indeterminate)
                    indicator = iconRenderer;
                else
                    indicator = disabledItemRenderer;

                // The indicator must be non-null even when sortState is None and no indicator is
                // drawn, or the whole item falls back to the base class.
                if (!this.IsThemeEnabled() || background == null || indicator == null)
                {
                    base.DrawListItem(g, item, flags, bounds);
                    return;
                }

                background.DrawBackground(g, bounds, bounds);
                if (sortState != ItemCheckState.None)
                {
                    Size size = indicator.GetPartSize(g, ThemeSizeType.True);
                    // The rectangle starts at (0,0) and is shifted only horizontally, so its top
                    // sits at y 0 whatever bounds.Y is; with bounds X 10, width 100 and part width
                    // 16, X becomes 10 + 42 = 52.
                    Rectangle rectangle = new Rectangle(new Point(0, 0), size);
                    rectangle.Offset(bounds.X + (bounds.Width - size.Width) / 2, 0);
                    indicator.DrawBackground(g, rectangle, rectangle);
                }
                // Text is skipped when the item is 4 pixels wide or less; otherwise 3 pixels come
                // off each side, so width 100 at X 10 becomes width 94 at X 13.
                if (bounds.Width > 4)
                {
                    Rectangle textBounds = bounds;
                    textBounds.Inflate(-3, 0);
                    // One line, vertically centred, cut with an ellipsis, and kept inside the
                    // Graphics' current clip region.
                    TextRenderer.DrawText(g, item.Text, SystemFonts.MenuFont, textBounds, SystemColors.ControlText, TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping);
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override void DrawItemBackground(Graphics g, Rectangle bounds)
            {
                // Plain item backgrounds reuse the same renderer as unsorted, non-hot list items.
                if (this.IsThemeEnabled() && listItemRenderer != null)
                {
                    listItemRenderer.DrawBackground(g, bounds, bounds);
                    return;
                }
                base.DrawItemBackground(g, bounds);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Size GetPreferredSize(PartState state)
            {
                // With theming on, any state other than Normal grows by 6 pixels each way, e.g.
                // 20×16 becomes 26×22; Normal, or theming off, keeps the base size.
                Size size = base.GetPreferredSize(state);
                if (this.IsThemeEnabled() && state != PartState.Normal)
                {
                    size.Width += 6;
                    size.Height += 6;
                }
                return size;
            }
        }
    }
}
