/*
 * Resolves a border color from a border part and a render context, for a color table that derives
 * from ColorTableBase. Contexts accepted by ContextChecks.IsExtended are handled first and never
 * reach the per-part logic. All other contexts go through a switch on the part, and many parts
 * then switch again on the context. Colors come from the instance's ColorTable, the table returned
 * by GetProfessionalTable, SystemColors, PaletteColors entries or the buttonBackColor field. Many
 * of them pass through helpers such as TintColor, ShiftColor or GetShadeColor first. An unlisted
 * part, or an unlisted context in a nested switch that ends in a throw, raises
 * ArgumentOutOfRangeException with a message from the resource strings.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BorderPart = ControlModel.BorderPart;
using ColorTableBase = Rendering4.ColorTableBase;
using ContextChecks = Utilities.ContextChecks;
using RenderContext = Styling4.RenderContext;
using ResourceStrings = Resources2.ResourceStrings;

namespace RibbonRendering
{
    public partial class BackgroundStyleProvider : ColorTableBase
    {
        /// <summary>
        /// The attribute stops the JIT from inlining this override into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetBorderColor2(BorderPart a, RenderContext b)
        {
            // For an extended context, the only combination that yields a real color is
            // OverflowFocused with Background, which returns the frame color of ColorTable. Every
            // other extended combination returns Color.Empty instead of throwing.
            if (ContextChecks.IsExtended(b))
            {
                if (b == RenderContext.OverflowFocused && a == BorderPart.Background)
                {
                    return GetFrameColor(ColorTable);
                }
                return Color.Empty;
            }

            // Each group of case labels shares one answer, and the numeric BorderPart casts are
            // handled exactly like the named parts listed beside them.
            switch (a)
            {
                case BorderPart.Default:
                case BorderPart.Separator:
                case (ControlModel.BorderPart)2:
                case BorderPart.Header:
                case BorderPart.Footer:
                case BorderPart.Caption:
                case BorderPart.Content:
                case BorderPart.Panel:
                case BorderPart.PanelHeader:
                case BorderPart.PanelFooter:
                case BorderPart.Group:
                case BorderPart.GroupHeader:
                case BorderPart.GroupFooter:
                case BorderPart.Tab:
                case BorderPart.TabHeader:
                case BorderPart.TabContent:
                case BorderPart.Page:
                case BorderPart.PageHeader:
                case BorderPart.StatusBar:
                    // For this large group of container and layout parts, the color depends only
                    // on the context, apart from the Separator check in the checked contexts.
                    switch (b)
                    {
                        case RenderContext.Normal:
                            // Here and below, the result of GetProfessionalTable is cast to
                            // ProfessionalColorTable; the cast throws InvalidCastException if that
                            // object is of another type.
                            return TintColor(((ProfessionalColorTable)GetProfessionalTable(this)).ButtonSelectedBorder);
                        case RenderContext.Hot:
                            return GetShadeColor(ColorTable);
                        case RenderContext.Pressed:
                            return GetAccentColor(GetProfessionalTable(this));
                        case RenderContext.Checked:
                        case RenderContext.SelectedChecked:
                            // Example: Separator with Checked or SelectedChecked returns
                            // SeparatorDark from the professional table, while Header with the
                            // same context falls through to ColorTable.ButtonPressedBorder.
                            if (a == BorderPart.Separator)
                            {
                                return ((ProfessionalColorTable)GetProfessionalTable(this)).SeparatorDark;
                            }
                            return ColorTable.ButtonPressedBorder;
                        case RenderContext.SelectedHot:
                            return ColorTable.MenuBorder;
                        case RenderContext.SelectedPressed:
                            return GetFrameColor(ColorTable);
                        // Any context not listed in this switch ends here with an exception rather
                        // than a fallback color.
                        default:
                            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                    }

                // Background is the only part in this method with a case for OverflowHot. Its
                // Normal color comes from SystemColors rather than from either table.
                case BorderPart.Background:
                    switch (b)
                    {
                        case RenderContext.Normal:
                            return SystemColors.Control;
                        case RenderContext.Hot:
                            return ColorTable.MenuStripGradientEnd;
                        case RenderContext.Pressed:
                            return ColorTable.ButtonSelectedGradientBegin;
                        case RenderContext.Checked:
                        case RenderContext.SelectedChecked:
                            return ColorTable.ButtonPressedGradientBegin;
                        case RenderContext.SelectedHot:
                            return ColorTable.ButtonPressedGradientEnd;
                        case RenderContext.OverflowHot:
                            return ColorTable.MenuStripGradientBegin;
                        case RenderContext.SelectedPressed:
                            // SelectedPressed reads ButtonPressedGradientBegin from the
                            // professional table, whereas Checked and SelectedChecked read the
                            // same property from ColorTable.
                            return ((ProfessionalColorTable)GetProfessionalTable(this)).ButtonPressedGradientBegin;
                        default:
                            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                    }

                // This button group never throws on context: Normal gets the tinted
                // selected-border color of the professional table, and every other context gets
                // that table's shade color.
                case (ControlModel.BorderPart)20:
                case BorderPart.ButtonDropDown:
                case BorderPart.ButtonSplit:
                case BorderPart.LinkButton:
                case BorderPart.ToolButton:
                case BorderPart.ToolDropDownButton:
                case BorderPart.ToolSplitButton:
                case BorderPart.QuickAccessButton:
                case BorderPart.ApplicationButton:
                case BorderPart.HelpButton:
                case BorderPart.CloseButton:
                case BorderPart.MinimizeButton:
                case BorderPart.MaximizeButton:
                case BorderPart.RestoreButton:
                case BorderPart.ScrollUpButton:
                case BorderPart.ScrollDownButton:
                case BorderPart.ScrollLeftButton:
                case BorderPart.ScrollRightButton:
                case BorderPart.SpinUpButton:
                case BorderPart.SpinDownButton:
                case (ControlModel.BorderPart)40:
                case BorderPart.CollapseButton:
                case BorderPart.LauncherButton:
                    if (b == RenderContext.Normal)
                    {
                        return TintColor(((ProfessionalColorTable)GetProfessionalTable(this)).ButtonSelectedBorder);
                    }
                    return GetShadeColor(GetProfessionalTable(this));

                // This part mirrors the button group for Normal but tints ColorTable's border
                // instead. For other contexts it returns the buttonBackColor field, so the result
                // follows whatever that field holds at call time.
                case (ControlModel.BorderPart)43:
                    if (b == RenderContext.Normal)
                    {
                        return TintColor(ColorTable.ButtonSelectedBorder);
                    }
                    return buttonBackColor;

                // Normal gets ShiftColor applied to the accent color of ColorTable, and every
                // other context gets a fixed PaletteColors entry.
                case BorderPart.ToggleButton:
                    if (b == RenderContext.Normal)
                    {
                        return ColorTableBase.ShiftColor(GetAccentColor(ColorTable));
                    }
                    return PaletteColors[85];

                // The same palette entry is used in both branches, shifted only for Normal.
                case BorderPart.OptionButton:
                    if (b == RenderContext.Normal)
                    {
                        return ColorTableBase.ShiftColor(PaletteColors[192]);
                    }
                    return PaletteColors[192];

                // These parts, like Label, DropDown and the menu group below, ignore the context
                // entirely.
                case BorderPart.CheckBox:
                case (ControlModel.BorderPart)47:
                    return GetShadeColor(ColorTable);

                case BorderPart.Label:
                    return ColorTable.MenuBorder;

                // Unlike the switches that throw, this one has a default, so any context other
                // than Normal and Pressed returns ColorTable.MenuBorder.
                case (ControlModel.BorderPart)49:
                case BorderPart.ComboBox:
                    switch (b)
                    {
                        case RenderContext.Normal:
                            return SystemColors.Control;
                        case RenderContext.Pressed:
                            return ((ProfessionalColorTable)GetProfessionalTable(this)).ButtonSelectedBorder;
                        default:
                            return ColorTable.MenuBorder;
                    }

                case (ControlModel.BorderPart)51:
                    return ((ProfessionalColorTable)GetProfessionalTable(this)).MenuItemBorder;

                // A background property of the professional table serves as the border color here.
                case BorderPart.DropDown:
                    return ((ProfessionalColorTable)GetProfessionalTable(this)).ToolStripDropDownBackground;

                // Normal shifts the accent color of the professional table, and every other
                // context uses ColorTable.MenuBorder.
                case BorderPart.Gallery:
                case BorderPart.GalleryScroller:
                    if (b == RenderContext.Normal)
                    {
                        return ColorTableBase.ShiftColor(GetAccentColor(GetProfessionalTable(this)));
                    }
                    return ColorTable.MenuBorder;

                // GalleryItem checks Normal, then Hot, and gives every remaining context the
                // unshifted selected-border color. For example, Pressed returns the same value
                // that Normal passes to ShiftColor.
                case BorderPart.GalleryItem:
                    if (b == RenderContext.Normal)
                    {
                        return ColorTableBase.ShiftColor(((ProfessionalColorTable)GetProfessionalTable(this)).ButtonSelectedBorder);
                    }
                    if (b == RenderContext.Hot)
                    {
                        return ColorTable.MenuStripGradientBegin;
                    }
                    return ((ProfessionalColorTable)GetProfessionalTable(this)).ButtonSelectedBorder;

                // These parts read MenuBorder from the professional table, while Label above reads
                // MenuBorder from ColorTable.
                case BorderPart.Menu:
                case BorderPart.Popup:
                case (ControlModel.BorderPart)58:
                    return ((ProfessionalColorTable)GetProfessionalTable(this)).MenuBorder;

                // ContextMenu reads neither table directly. Normal uses GetFocusBorderColor, and
                // other contexts call StartColor on the table from GetCachedColorTable.
                case BorderPart.ContextMenu:
                    if (b == RenderContext.Normal)
                    {
                        return GetFocusBorderColor();
                    }
                    return GetCachedColorTable().StartColor();

                case BorderPart.ListItem:
                case BorderPart.TreeNode:
                case BorderPart.GridCell:
                case BorderPart.GridHeader:
                case (ControlModel.BorderPart)64:
                case BorderPart.TreeHeader:
                case BorderPart.GridRow:
                    // List, tree and grid parts share one context table, and GridCell alone is
                    // singled out.
                    switch (b)
                    {
                        case RenderContext.Normal:
                            // In the unselected contexts GridCell returns Color.Empty. In the
                            // selected contexts it gets MenuBorder like the other parts in this
                            // group.
                            if (a == BorderPart.GridCell)
                            {
                                return Color.Empty;
                            }
                            return ColorTableBase.ShiftColor(((ProfessionalColorTable)GetProfessionalTable(this)).ButtonSelectedBorder);
                        case RenderContext.Hot:
                        case RenderContext.Pressed:
                        case RenderContext.Checked:
                            if (a == BorderPart.GridCell)
                            {
                                return Color.Empty;
                            }
                            // Hot, Pressed and Checked share GetDefaultBorderColor for every part
                            // in this group except GridCell.
                            return GetDefaultBorderColor(GetProfessionalTable(this));
                        case RenderContext.SelectedHot:
                        case RenderContext.SelectedPressed:
                        case RenderContext.SelectedChecked:
                            return ColorTable.MenuBorder;
                        default:
                            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                    }

                // Track and Thumb both call BlendColors on OverflowButtonGradientEnd and
                // SystemColors.Highlight with weights of 0.5 each, but for different contexts.
                // Track uses it only for Pressed and Checked and gives the selected contexts a
                // shade color.
                case BorderPart.Track:
                    switch (b)
                    {
                        case RenderContext.Normal:
                            return ColorTableBase.ShiftColor(ColorTable.ButtonSelectedBorder);
                        case RenderContext.Hot:
                            return ((ProfessionalColorTable)GetProfessionalTable(this)).OverflowButtonGradientEnd;
                        case RenderContext.Pressed:
                        case RenderContext.Checked:
                            return ColorTableBase.BlendColors(ColorTable.OverflowButtonGradientEnd, 0.5f, SystemColors.Highlight, 0.5f);
                        case RenderContext.SelectedHot:
                        case RenderContext.SelectedPressed:
                        case RenderContext.SelectedChecked:
                            return GetShadeColor(GetProfessionalTable(this));
                        default:
                            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                    }

                case BorderPart.Thumb:
                    switch (b)
                    {
                        case RenderContext.Normal:
                            return TintColor(GetAccentColor(GetProfessionalTable(this)));
                        case RenderContext.Hot:
                        case RenderContext.SelectedHot:
                            // Thumb treats SelectedHot like Hot, whereas Track gives SelectedHot
                            // the shade color.
                            return ((ProfessionalColorTable)GetProfessionalTable(this)).OverflowButtonGradientEnd;
                        case RenderContext.Pressed:
                        case RenderContext.Checked:
                        // Thumb uses the 0.5 and 0.5 blend for every pressed or checked context,
                        // selected or not.
                        case RenderContext.SelectedPressed:
                        case RenderContext.SelectedChecked:
                            return ColorTableBase.BlendColors(ColorTable.OverflowButtonGradientEnd, 0.5f, SystemColors.Highlight, 0.5f);
                        default:
                            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
                    }

                // A part not listed above ends here, and its exception message uses a different
                // resource string from the one raised for an unlisted context.
                default:
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }
    }
}
