/*
 * Maps each ribbon border part and render state to three settings used when painting that border:
 * a back-color style, an image alignment and an angle. Each of the three overrides first tests the
 * render context and may return early for every part. Only after that does it switch on the part
 * value. A part value that no case lists throws ArgumentOutOfRangeException. The methods don't
 * call each other, so they can be called in any order, and adding a new border part means adding a
 * case to every switch.
 */
namespace App.Borders
{
    public partial class RibbonColorTable : Rendering4.ColorTableBase
    {
        /// <summary>
        /// Picks the color style in three tiers. Menu, scroll-bar, window and several numbered
        /// parts get Regular. Ribbon, tab, group, gallery, button, combo and minimized-ribbon parts
        /// get Solid. Two part groups choose by context. For example, SplitButtonChecked with
        /// context Pressed returns Regular, but with Hot it returns Solid. The NoInlining attribute
        /// keeps each of these overrides a separate call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Styles3.BackColorStyle GetBorderColorStyle(ControlModel.BorderPart part, Styling4.RenderContext context)
        {
            // This test runs before the part switch. When HasRenderFlag reports DefaultHot for the
            // context, the method returns Automatic for every part value, even one that the switch
            // below would reject with an exception.
            if (HasRenderFlag(context, Styling4.RenderContext.DefaultHot))
                return Styles3.BackColorStyle.Automatic;

            // The case lists are grouped by result, so moving a part between tiers means moving
            // its case label, not editing a return.
            switch (part)
            {
                // Every part in this list returns Regular regardless of context, because the
                // DefaultHot check above is the only context test on this path.
                case (ControlModel.BorderPart)46:
                case ControlModel.BorderPart.MenuItemHot:
                case ControlModel.BorderPart.MenuItemChecked:
                case ControlModel.BorderPart.MenuSeparator:
                case (ControlModel.BorderPart)52:
                case ControlModel.BorderPart.ScrollBarThumb:
                case ControlModel.BorderPart.ScrollBarArrow:
                case ControlModel.BorderPart.ScrollBarTrack:
                case (ControlModel.BorderPart)56:
                case (ControlModel.BorderPart)57:
                case (ControlModel.BorderPart)58:
                case (ControlModel.BorderPart)59:
                case (ControlModel.BorderPart)60:
                case (ControlModel.BorderPart)61:
                case (ControlModel.BorderPart)62:
                case (ControlModel.BorderPart)63:
                case (ControlModel.BorderPart)64:
                case (ControlModel.BorderPart)65:
                case ControlModel.BorderPart.WindowBorder:
                    return Styles3.BackColorStyle.Regular;
                // Every part in this list returns Solid regardless of context. Most ribbon-body
                // parts land here, including gallery, group and button parts.
                case (ControlModel.BorderPart)0:
                case (ControlModel.BorderPart)1:
                case ControlModel.BorderPart.QuickAccessToolbar:
                case (ControlModel.BorderPart)3:
                case ControlModel.BorderPart.ApplicationMenu:
                case (ControlModel.BorderPart)5:
                case (ControlModel.BorderPart)6:
                case ControlModel.BorderPart.TabSelected:
                case ControlModel.BorderPart.TabHot:
                case ControlModel.BorderPart.ContextTab:
                case ControlModel.BorderPart.ContextTabSelected:
                case ControlModel.BorderPart.TabPanel:
                case (ControlModel.BorderPart)12:
                case ControlModel.BorderPart.GroupCaption:
                case ControlModel.BorderPart.GroupDialogLauncher:
                case ControlModel.BorderPart.GroupCollapsed:
                case ControlModel.BorderPart.GroupHot:
                case ControlModel.BorderPart.GroupPopup:
                case (ControlModel.BorderPart)18:
                case ControlModel.BorderPart.GalleryScrollUp:
                case ControlModel.BorderPart.GalleryScrollDown:
                case ControlModel.BorderPart.GalleryExpand:
                case (ControlModel.BorderPart)22:
                case ControlModel.BorderPart.GalleryItemSelected:
                case ControlModel.BorderPart.GalleryItemHot:
                case ControlModel.BorderPart.GalleryPopup:
                case (ControlModel.BorderPart)26:
                case ControlModel.BorderPart.ButtonHot:
                case (ControlModel.BorderPart)28:
                case (ControlModel.BorderPart)30:
                case ControlModel.BorderPart.DropDownButton:
                case (ControlModel.BorderPart)34:
                case (ControlModel.BorderPart)35:
                case (ControlModel.BorderPart)36:
                case (ControlModel.BorderPart)37:
                case (ControlModel.BorderPart)38:
                case ControlModel.BorderPart.ComboBoxDropDown:
                case (ControlModel.BorderPart)40:
                case (ControlModel.BorderPart)41:
                case (ControlModel.BorderPart)42:
                case ControlModel.BorderPart.KeyTip:
                case (ControlModel.BorderPart)44:
                case (ControlModel.BorderPart)45:
                case ControlModel.BorderPart.MenuHeader:
                case ControlModel.BorderPart.MenuFooter:
                case ControlModel.BorderPart.MinimizedRibbon:
                case ControlModel.BorderPart.MinimizedRibbonPopup:
                    return Styles3.BackColorStyle.Solid;
                // This test compares with ==, not with HasRenderFlag. Only a context exactly equal
                // to Pressed yields Regular, and any other value, including one combining Pressed
                // with other bits, falls through to Solid.
                case (ControlModel.BorderPart)29:
                case ControlModel.BorderPart.SplitButtonChecked:
                    if (context == Styling4.RenderContext.Pressed)
                        return Styles3.BackColorStyle.Regular;
                    return Styles3.BackColorStyle.Solid;
                // Part 33 is the only part whose style has three outcomes, and all three depend on
                // the context.
                case (ControlModel.BorderPart)33:
                    // Normal and Hot give Solid, while checked and selected states give Highlight.
                    // Any context not listed, such as Pressed, reaches the default and gives
                    // Regular.
                    switch (context)
                    {
                        case Styling4.RenderContext.Normal:
                        case Styling4.RenderContext.Hot:
                        case Styling4.RenderContext.DefaultHot:
                            return Styles3.BackColorStyle.Solid;
                        case Styling4.RenderContext.Checked:
                        case Styling4.RenderContext.SelectedHot:
                        case Styling4.RenderContext.SelectedPressed:
                        case Styling4.RenderContext.SelectedChecked:
                            return Styles3.BackColorStyle.Highlight;
                        default:
                            return Styles3.BackColorStyle.Regular;
                    }
                // This is reached only for a part value missing from every case above. The
                // exception message is fetched from the resource table by its numeric id.
                default:
                    throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Chooses where the border image is aligned. A plain context gives Solid for every part.
        /// Otherwise gallery parts, parts 34 to 36 and the minimized-ribbon parts give Bottom, and
        /// every other listed part gives Left. For example, GalleryPopup in a non-plain context
        /// returns Bottom and TabHot returns Left.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Alignment.BorderImageAlign GetBorderColorAlign(ControlModel.BorderPart part, Styling4.RenderContext context)
        {
            // The plain-context check comes first, so for such a context no part value is
            // validated and an unlisted part returns Solid instead of throwing.
            if (Utilities.ContextChecks.IsPlain(context))
                return Alignment.BorderImageAlign.Solid;

            switch (part)
            {
                // This Bottom group is a subset of the parts that get Solid from
                // GetBorderColorStyle. The two groupings differ, so a part's alignment can't be
                // inferred from its style case.
                case ControlModel.BorderPart.GalleryScrollUp:
                case ControlModel.BorderPart.GalleryScrollDown:
                case ControlModel.BorderPart.GalleryExpand:
                case (ControlModel.BorderPart)22:
                case ControlModel.BorderPart.GalleryItemSelected:
                case ControlModel.BorderPart.GalleryItemHot:
                case ControlModel.BorderPart.GalleryPopup:
                case (ControlModel.BorderPart)34:
                case (ControlModel.BorderPart)35:
                case (ControlModel.BorderPart)36:
                case ControlModel.BorderPart.MinimizedRibbon:
                case ControlModel.BorderPart.MinimizedRibbonPopup:
                    return Alignment.BorderImageAlign.Bottom;
                // Unlike GetBorderColorStyle, this method treats parts 29, 33 and
                // SplitButtonChecked the same in every non-plain context: each gets Left with no
                // further context test.
                case (ControlModel.BorderPart)0:
                case (ControlModel.BorderPart)1:
                case ControlModel.BorderPart.QuickAccessToolbar:
                case (ControlModel.BorderPart)3:
                case ControlModel.BorderPart.ApplicationMenu:
                case (ControlModel.BorderPart)5:
                case (ControlModel.BorderPart)6:
                case ControlModel.BorderPart.TabSelected:
                case ControlModel.BorderPart.TabHot:
                case ControlModel.BorderPart.ContextTab:
                case ControlModel.BorderPart.ContextTabSelected:
                case ControlModel.BorderPart.TabPanel:
                case (ControlModel.BorderPart)12:
                case ControlModel.BorderPart.GroupCaption:
                case ControlModel.BorderPart.GroupDialogLauncher:
                case ControlModel.BorderPart.GroupCollapsed:
                case ControlModel.BorderPart.GroupHot:
                case ControlModel.BorderPart.GroupPopup:
                case (ControlModel.BorderPart)18:
                case (ControlModel.BorderPart)26:
                case ControlModel.BorderPart.ButtonHot:
                case (ControlModel.BorderPart)28:
                case (ControlModel.BorderPart)29:
                case (ControlModel.BorderPart)30:
                case ControlModel.BorderPart.SplitButtonChecked:
                case ControlModel.BorderPart.DropDownButton:
                case (ControlModel.BorderPart)33:
                case (ControlModel.BorderPart)37:
                case (ControlModel.BorderPart)38:
                case ControlModel.BorderPart.ComboBoxDropDown:
                case (ControlModel.BorderPart)40:
                case (ControlModel.BorderPart)41:
                case (ControlModel.BorderPart)42:
                case ControlModel.BorderPart.KeyTip:
                case (ControlModel.BorderPart)44:
                case (ControlModel.BorderPart)45:
                case (ControlModel.BorderPart)46:
                case ControlModel.BorderPart.MenuItemHot:
                case ControlModel.BorderPart.MenuItemChecked:
                case ControlModel.BorderPart.MenuSeparator:
                case ControlModel.BorderPart.MenuHeader:
                case ControlModel.BorderPart.MenuFooter:
                case (ControlModel.BorderPart)52:
                case ControlModel.BorderPart.ScrollBarThumb:
                case ControlModel.BorderPart.ScrollBarArrow:
                case ControlModel.BorderPart.ScrollBarTrack:
                case (ControlModel.BorderPart)56:
                case (ControlModel.BorderPart)57:
                case (ControlModel.BorderPart)58:
                case (ControlModel.BorderPart)59:
                case (ControlModel.BorderPart)60:
                case (ControlModel.BorderPart)61:
                case (ControlModel.BorderPart)62:
                case (ControlModel.BorderPart)63:
                case (ControlModel.BorderPart)64:
                case (ControlModel.BorderPart)65:
                case ControlModel.BorderPart.WindowBorder:
                    return Alignment.BorderImageAlign.Left;
                // Same exception and resource id as in GetBorderColorStyle. A part added to the
                // enum but not to this list throws here even if the other methods accept it.
                default:
                    throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Returns the angle for the border. A plain context gives -1f for every part, and a
        /// non-plain context gives 90f for every listed part. Because all cases return the same
        /// value, the switch decides the result only by rejecting part values it doesn't list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override float GetBorderColorAngle(ControlModel.BorderPart part, Styling4.RenderContext context)
        {
            // The IsPlain check is shared with GetBorderColorAlign, so a context judged plain gets
            // Solid alignment from that method and -1f here. An unlisted part also returns -1f
            // here rather than throwing.
            if (Utilities.ContextChecks.IsPlain(context))
                return -1f;

            switch (part)
            {
                // Every part in this single group returns 90f. Giving one part a different angle
                // means splitting it out into a separate case with its own return.
                case (ControlModel.BorderPart)0:
                case (ControlModel.BorderPart)1:
                case ControlModel.BorderPart.QuickAccessToolbar:
                case (ControlModel.BorderPart)3:
                case ControlModel.BorderPart.ApplicationMenu:
                case (ControlModel.BorderPart)5:
                case (ControlModel.BorderPart)6:
                case ControlModel.BorderPart.TabSelected:
                case ControlModel.BorderPart.TabHot:
                case ControlModel.BorderPart.ContextTab:
                case ControlModel.BorderPart.ContextTabSelected:
                case ControlModel.BorderPart.TabPanel:
                case (ControlModel.BorderPart)12:
                case ControlModel.BorderPart.GroupCaption:
                case ControlModel.BorderPart.GroupDialogLauncher:
                case ControlModel.BorderPart.GroupCollapsed:
                case ControlModel.BorderPart.GroupHot:
                case ControlModel.BorderPart.GroupPopup:
                case (ControlModel.BorderPart)18:
                case ControlModel.BorderPart.GalleryScrollUp:
                case ControlModel.BorderPart.GalleryScrollDown:
                case ControlModel.BorderPart.GalleryExpand:
                case (ControlModel.BorderPart)22:
                case ControlModel.BorderPart.GalleryItemSelected:
                case ControlModel.BorderPart.GalleryItemHot:
                case ControlModel.BorderPart.GalleryPopup:
                case (ControlModel.BorderPart)26:
                case ControlModel.BorderPart.ButtonHot:
                case (ControlModel.BorderPart)28:
                case (ControlModel.BorderPart)29:
                case (ControlModel.BorderPart)30:
                case ControlModel.BorderPart.SplitButtonChecked:
                case ControlModel.BorderPart.DropDownButton:
                case (ControlModel.BorderPart)33:
                case (ControlModel.BorderPart)34:
                case (ControlModel.BorderPart)35:
                case (ControlModel.BorderPart)36:
                case (ControlModel.BorderPart)37:
                case (ControlModel.BorderPart)38:
                case ControlModel.BorderPart.ComboBoxDropDown:
                case (ControlModel.BorderPart)40:
                case (ControlModel.BorderPart)41:
                case (ControlModel.BorderPart)42:
                case ControlModel.BorderPart.KeyTip:
                case (ControlModel.BorderPart)44:
                case (ControlModel.BorderPart)45:
                case (ControlModel.BorderPart)46:
                case ControlModel.BorderPart.MenuItemHot:
                case ControlModel.BorderPart.MenuItemChecked:
                case ControlModel.BorderPart.MenuSeparator:
                case ControlModel.BorderPart.MenuHeader:
                case ControlModel.BorderPart.MenuFooter:
                case (ControlModel.BorderPart)52:
                case ControlModel.BorderPart.ScrollBarThumb:
                case ControlModel.BorderPart.ScrollBarArrow:
                case ControlModel.BorderPart.ScrollBarTrack:
                case (ControlModel.BorderPart)56:
                case (ControlModel.BorderPart)57:
                case (ControlModel.BorderPart)58:
                case (ControlModel.BorderPart)59:
                case (ControlModel.BorderPart)60:
                case (ControlModel.BorderPart)61:
                case (ControlModel.BorderPart)62:
                case (ControlModel.BorderPart)63:
                case (ControlModel.BorderPart)64:
                case (ControlModel.BorderPart)65:
                case ControlModel.BorderPart.WindowBorder:
                case ControlModel.BorderPart.MinimizedRibbon:
                case ControlModel.BorderPart.MinimizedRibbonPopup:
                    return 90f;
                // This is reached only in a non-plain context for a part value missing from the
                // list above, and uses the same resource id as the other two methods.
                default:
                    throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        } // GetBorderColorAngle
    }
}
