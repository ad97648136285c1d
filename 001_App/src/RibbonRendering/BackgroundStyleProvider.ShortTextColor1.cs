/*
 * Supplies the text-layout setting and the primary text color for ribbon content, chosen by
 * content kind and render state, as overrides of the color table base. Both methods call
 * IsLinkContext first, so link states skip the kind switch: layout returns NotSet, and color picks
 * from a small set of link colors. Outside links, both switches accept the same set of kinds and
 * throw ArgumentOutOfRangeException for any other value, with the message taken from the resource
 * strings. Colors come from system colors, the color tables, the separatorColor field and the
 * GetTextColor and GetBackColor helpers.
 */
namespace RibbonRendering
{
    public partial class BackgroundStyleProvider : Rendering4.ColorTableBase
    {
        /// <summary>
        /// Decides the multi-line short-text setting: NotSet for any link context whatever the
        /// kind, otherwise Default for each listed kind. The kind is not checked on the link path,
        /// so an unknown kind throws only outside links.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Layout2.ShortTextResult GetContentShortTextMultiLineH(ContentModel2.ContentKind kind, Styling4.RenderContext context)
        {
            if (Utilities.ContextChecks.IsLinkContext(context))
            {
                return Layout2.ShortTextResult.NotSet;
            }
            // This case list matches the one in GetContentShortTextColor1, where kind 37 is
            // handled before the switch. A kind added to the enum must be added in both places or
            // it reaches the throw.
            switch (kind)
            {
                case (ContentModel2.ContentKind)0:
                case (ContentModel2.ContentKind)1:
                case ContentModel2.ContentKind.DropDownButton:
                case ContentModel2.ContentKind.SplitButton:
                case ContentModel2.ContentKind.CheckBox:
                case ContentModel2.ContentKind.RadioButton:
                case (ContentModel2.ContentKind)6:
                case (ContentModel2.ContentKind)7:
                case ContentModel2.ContentKind.Spinner:
                case ContentModel2.ContentKind.Gallery:
                case (ContentModel2.ContentKind)10:
                case ContentModel2.ContentKind.ColorPicker:
                case ContentModel2.ContentKind.FontPicker:
                case ContentModel2.ContentKind.ProgressBar:
                case ContentModel2.ContentKind.TrackBar:
                case ContentModel2.ContentKind.StatusLabel:
                case ContentModel2.ContentKind.ToolTipTitle:
                case ContentModel2.ContentKind.ToolTipText:
                case ContentModel2.ContentKind.KeyTip:
                case ContentModel2.ContentKind.MenuItem:
                case (ContentModel2.ContentKind)20:
                case ContentModel2.ContentKind.MenuItemShortcut:
                case ContentModel2.ContentKind.MenuHeader:
                case ContentModel2.ContentKind.ContextMenuItem:
                case ContentModel2.ContentKind.Tab:
                case ContentModel2.ContentKind.ContextualTab:
                case ContentModel2.ContentKind.TabGroupCaption:
                case ContentModel2.ContentKind.QuickAccessButton:
                case ContentModel2.ContentKind.ApplicationButton:
                case ContentModel2.ContentKind.TitleText:
                case ContentModel2.ContentKind.SelectedTab:
                case ContentModel2.ContentKind.PressedButton:
                case (ContentModel2.ContentKind)32:
                case ContentModel2.ContentKind.GroupSeparator:
                case ContentModel2.ContentKind.GroupLauncher:
                case ContentModel2.ContentKind.InactiveCaption:
                case ContentModel2.ContentKind.ActiveCaption:
                case (ContentModel2.ContentKind)37:
                case ContentModel2.ContentKind.MenuSeparator:
                case ContentModel2.ContentKind.ToolbarSeparator:
                case ContentModel2.ContentKind.GallerySeparator:
                case (ContentModel2.ContentKind)41:
                case (ContentModel2.ContentKind)42:
                case ContentModel2.ContentKind.TreeNode:
                case (ContentModel2.ContentKind)44:
                case (ContentModel2.ContentKind)45:
                case ContentModel2.ContentKind.CustomSeparator:
                case ContentModel2.ContentKind.CustomSeparatorLight:
                case ContentModel2.ContentKind.CustomSeparatorDark:
                case ContentModel2.ContentKind.PanelTitle:
                case ContentModel2.ContentKind.PanelText:
                case (ContentModel2.ContentKind)51:
                case (ContentModel2.ContentKind)52:
                case (ContentModel2.ContentKind)53:
                case (ContentModel2.ContentKind)54:
                case (ContentModel2.ContentKind)55:
                case (ContentModel2.ContentKind)56:
                case ContentModel2.ContentKind.DimmedText:
                case ContentModel2.ContentKind.Hint:
                case ContentModel2.ContentKind.Note:
                case ContentModel2.ContentKind.Badge:
                case ContentModel2.ContentKind.Caption:
                case ContentModel2.ContentKind.Footer:
                case ContentModel2.ContentKind.Custom:
                    return Layout2.ShortTextResult.Default;
                default:
                    // The message comes from the resource table by numeric key, and the rejected
                    // kind value is not passed to the exception.
                    throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Picks the primary text color in a fixed order: link states first, then kind 37, then the
        /// Disabled state, then the per-kind switch. Because Disabled is checked before the switch,
        /// a disabled context returns ControlDark even for a kind the switch would reject, and kind
        /// 37 keeps ColorTable.SeparatorLight even when disabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Drawing.Color GetContentShortTextColor1(ContentModel2.ContentKind kind, Styling4.RenderContext context)
        {
            if (Utilities.ContextChecks.IsLinkContext(context))
            {
                // Only these three link states get a color, and hover asks GetActiveLinkColor
                // instead of using a fixed color. Any other context that IsLinkContext accepts
                // yields Color.Empty.
                switch (context)
                {
                    case Styling4.RenderContext.LinkNormal:
                        return System.Drawing.Color.Blue;
                    case Styling4.RenderContext.LinkVisited:
                        return System.Drawing.Color.Purple;
                    case Styling4.RenderContext.LinkHover:
                        return GetActiveLinkColor();
                    default:
                        return System.Drawing.Color.Empty;
                }
            }
            // This check sits before the Disabled check, so this kind never gets the disabled
            // gray. It reads SeparatorLight from the ColorTable property, not from
            // ResolveColorTable like the separator kinds below.
            if (kind == (ContentModel2.ContentKind)37)
            {
                return ColorTable.SeparatorLight;
            }
            if (context == Styling4.RenderContext.Disabled)
            {
                return System.Drawing.SystemColors.ControlDark;
            }
            switch (kind)
            {
                // The three custom separator kinds share the separatorColor field in every state
                // that reaches the switch.
                case ContentModel2.ContentKind.CustomSeparator:
                case ContentModel2.ContentKind.CustomSeparatorLight:
                case ContentModel2.ContentKind.CustomSeparatorDark:
                    return separatorColor;
                case ContentModel2.ContentKind.GroupSeparator:
                case ContentModel2.ContentKind.MenuSeparator:
                case ContentModel2.ContentKind.ToolbarSeparator:
                case ContentModel2.ContentKind.GallerySeparator:
                    // The cast to ProfessionalColorTable throws InvalidCastException if
                    // ResolveColorTable returns some other type.
                    return ((System.Windows.Forms.ProfessionalColorTable)ResolveColorTable(this)).SeparatorLight;
                // Caption kinds follow the system caption text colors and ignore hot or pressed
                // state.
                case ContentModel2.ContentKind.InactiveCaption:
                    return System.Drawing.SystemColors.InactiveCaptionText;
                case ContentModel2.ContentKind.ActiveCaption:
                    return System.Drawing.SystemColors.ActiveCaptionText;
                // Plain text kinds use GetTextColor for every state that reaches the switch.
                case (ContentModel2.ContentKind)0:
                case (ContentModel2.ContentKind)1:
                case ContentModel2.ContentKind.DropDownButton:
                case ContentModel2.ContentKind.SplitButton:
                case ContentModel2.ContentKind.CheckBox:
                case ContentModel2.ContentKind.RadioButton:
                case (ContentModel2.ContentKind)6:
                case (ContentModel2.ContentKind)7:
                case ContentModel2.ContentKind.Spinner:
                case ContentModel2.ContentKind.Gallery:
                case (ContentModel2.ContentKind)10:
                case ContentModel2.ContentKind.ColorPicker:
                case ContentModel2.ContentKind.FontPicker:
                case ContentModel2.ContentKind.ProgressBar:
                case ContentModel2.ContentKind.TrackBar:
                case ContentModel2.ContentKind.StatusLabel:
                case ContentModel2.ContentKind.ToolTipTitle:
                case ContentModel2.ContentKind.ToolTipText:
                case ContentModel2.ContentKind.KeyTip:
                case ContentModel2.ContentKind.TabGroupCaption:
                case ContentModel2.ContentKind.TitleText:
                case (ContentModel2.ContentKind)32:
                case ContentModel2.ContentKind.GroupLauncher:
                case (ContentModel2.ContentKind)41:
                case (ContentModel2.ContentKind)42:
                case ContentModel2.ContentKind.TreeNode:
                case (ContentModel2.ContentKind)44:
                case (ContentModel2.ContentKind)45:
                case ContentModel2.ContentKind.PanelTitle:
                case ContentModel2.ContentKind.PanelText:
                case (ContentModel2.ContentKind)51:
                case (ContentModel2.ContentKind)52:
                case (ContentModel2.ContentKind)53:
                case (ContentModel2.ContentKind)54:
                case (ContentModel2.ContentKind)55:
                case ContentModel2.ContentKind.Hint:
                case ContentModel2.ContentKind.Note:
                case ContentModel2.ContentKind.Badge:
                case ContentModel2.ContentKind.Caption:
                case ContentModel2.ContentKind.Footer:
                case ContentModel2.ContentKind.Custom:
                    return GetTextColor();
                case ContentModel2.ContentKind.Tab:
                case ContentModel2.ContentKind.ContextualTab:
                case ContentModel2.ContentKind.QuickAccessButton:
                case ContentModel2.ContentKind.ApplicationButton:
                case ContentModel2.ContentKind.SelectedTab:
                case ContentModel2.ContentKind.PressedButton:
                    // Only Hot switches these tab and button kinds to HighlightText. Pressed,
                    // Checked and any other state keep the normal text color.
                    if (context == Styling4.RenderContext.Hot)
                    {
                        return System.Drawing.SystemColors.HighlightText;
                    }
                    return GetTextColor();
                // Kind 56 gets the full text color only when Hot, Pressed or Checked. Every other
                // state, HotDisabled included, gets a blend that passes the back color with weight
                // 0.3 and the text color with weight 0.7. Disabled never arrives here because it
                // returns earlier.
                case (ContentModel2.ContentKind)56:
                    switch (context)
                    {
                        case Styling4.RenderContext.Hot:
                        case Styling4.RenderContext.Pressed:
                        case Styling4.RenderContext.Checked:
                            return GetTextColor();
                        case Styling4.RenderContext.HotDisabled:
                        default:
                            return Rendering4.ColorTableBase.BlendColors(GetBackColor(), 0.3f, GetTextColor(), 0.7f);
                    }
                // Uses the same 0.3 and 0.7 weights as kind 56, but blends against
                // SystemColors.ControlText instead of GetTextColor, and does so in every state
                // that reaches the switch.
                case ContentModel2.ContentKind.DimmedText:
                    return Rendering4.ColorTableBase.BlendColors(GetBackColor(), 0.3f, System.Drawing.SystemColors.ControlText, 0.7f);
                // Menu kinds read MenuItemText from ColorTable, so hot or pressed menu items keep
                // the same text color here.
                case ContentModel2.ContentKind.MenuItem:
                case (ContentModel2.ContentKind)20:
                case ContentModel2.ContentKind.MenuItemShortcut:
                case ContentModel2.ContentKind.MenuHeader:
                case ContentModel2.ContentKind.ContextMenuItem:
                    return ColorTable.MenuItemText;
                default:
                    // Reached only for kinds outside the lists above, and only when the context is
                    // neither a link state nor Disabled.
                    throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }
    }
}
