/*
 * Maps a ribbon element and its render state to a background color for the third, fourth and fifth
 * fill layers, and maps a ribbon part and state to a text color. Each method is a switch on the
 * element and then, where colors vary, a switch on the state. Most results are entries read from
 * indexed arrays such as BackColors, CheckedColors and ColorPalette04, or single accent fields.
 * The three background methods follow parallel indices: Group reads BackColors 138, 139 and 140
 * for Normal in layers 3, 4 and 5, and 143, 144 and 145 otherwise. Color.Empty is returned where
 * an element has no color in that layer, and unmatched combinations return Color.Red in layer 3
 * and for text, but GetDefaultColor() in layers 4 and 5.
 */
namespace App.Borders {
    #pragma warning disable 1591

    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Rendering4;
    using RibbonParts;
    using RibbonElements;
    using Styling4;

    public partial class RibbonColorTable : ColorTableBase
    {
        /// <summary>
        /// Third background layer. ApplicationButton reads index 2 of CheckedColors, ColorPalette04
        /// and ApplicationButtonColors, and layers 4 and 5 read indices 3 and 4 of the same arrays.
        /// NoInlining keeps the JIT from inlining this override into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonBackColor3(
          RibbonElement item, 
          RenderContext state) {
            switch (item) {
                case RibbonElement.Caption:
                    // Caption has a color only in this layer; layers 4 and 5 return Color.Empty
                    // for it.
                    return BackColors[195];
                case RibbonElement.Group:
                    // Only Normal is tested, so every other state, listed or not, takes the second
                    // entry: Hot gives BackColors[143].
                    if (state == RenderContext.Normal)
                        return BackColors[138];
                    return BackColors[143];
                case RibbonElement.SplitButton:
                    // The default branch covers Normal and every unlisted state, so a SplitButton
                    // never reaches Color.Red in this method.
                    switch (state) {
                        case RenderContext.Hot:
                        case RenderContext.Pressed:
                            return Palette[34];
                        case RenderContext.Checked:
                        case RenderContext.CheckedHot:
                            // Checked states give no third-layer color for a SplitButton, while
                            // Hot and Pressed share Palette[34].
                            return Color.Empty;
                        default:
                            return BackColors[124];
                    }
                case RibbonElement.QuickAccess:
                case RibbonElement.TabStrip:
                case RibbonElement.Label:
                case RibbonElement.Image:
                case RibbonElement.CheckBox:
                case RibbonElement.Gallery:
                case RibbonElement.ComboBox:
                case RibbonElement.TextBox:
                    // These element kinds have no third-layer fill in any state.
                    return Color.Empty;
                case RibbonElement.ApplicationButton:
                    switch (state) {
                        case RenderContext.Normal:
                            return CheckedColors[2];
                        case RenderContext.Hot:
                            return ColorPalette04[2];
                        case RenderContext.Pressed:
                            return ApplicationButtonColors[2];
                        default:
                            // States other than Normal, Hot and Pressed, for example Checked, fall
                            // through to Color.Red for the application button.
                            return Color.Red;
                    }
                case RibbonElement.Separator:
                    return BackColors[87];
                case RibbonElement.Tab:
                    switch (state) {
                        case RenderContext.Normal:
                        case RenderContext.CheckedHot:
                        case RenderContext.CheckedExpanded:
                        case RenderContext.CheckedFocused:
                        case RenderContext.Highlighted:
                            // For a Tab, the resting and checked states leave this layer empty;
                            // only hover, press and selection give it a color.
                            return Color.Empty;
                        case RenderContext.Hot:
                        case RenderContext.Pressed:
                            // Hot and Pressed share BackColors[78], and the same index is used for
                            // these states in all three layers.
                            return BackColors[78];
                        case RenderContext.Selected:
                            return BackColors[74];
                        case RenderContext.SelectedHot:
                        case RenderContext.SelectedPressed:
                            return BackColors[81];
                        default:
                            return Color.Red;
                    }
                case RibbonElement.Panel:
                    // Panel has a color only in this layer; layers 4 and 5 return Color.Empty for
                    // it.
                    return BackColors[148];
                case RibbonElement.DropDownButton:
                    switch (state) {
                        case RenderContext.Normal:
                            return BackColors[106];
                        case RenderContext.Hot:
                            return BackColors[114];
                        case RenderContext.Checked:
                            // Checked reads GradientColors03, while Pressed and CheckedHot share
                            // ColorPalette06 at the same index 2.
                            return GradientColors03[2];
                        case RenderContext.Pressed:
                        case RenderContext.CheckedHot:
                            return ColorPalette06[2];
                        default:
                            return Color.Red;
                    }
                case RibbonElement.Button:
                    switch (state) {
                        case RenderContext.Normal:
                            return BackColors[110];
                        case RenderContext.Hot:
                            return BackColors[118];
                        case RenderContext.Checked:
                        case RenderContext.CheckedHot:
                            // Checked buttons leave this layer empty; Pressed is not listed, so a
                            // pressed Button falls to Color.Red.
                            return Color.Empty;
                        default:
                            return Color.Red;
                    }
                default:
                    // Any element value not named above, including future enum members, returns
                    // Color.Red.
                    return Color.Red;
            }
        }

        /// <summary>
        /// Fourth background layer, built like layer 3 with most BackColors indices one higher (106
        /// to 107, 114 to 115, 124 to 125). Unmatched combinations return GetDefaultColor() instead
        /// of Color.Red.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonBackColor4(
          RibbonElement item, 
          RenderContext state) {
            switch (item) {
                case RibbonElement.DropDownButton:
                    switch (state) {
                        case RenderContext.Normal:
                            return BackColors[107];
                        case RenderContext.Hot:
                            return BackColors[115];
                        case RenderContext.Checked:
                            return GradientColors03[3];
                        case RenderContext.Pressed:
                        case RenderContext.CheckedHot:
                            return ColorPalette06[3];
                        default:
                            // States other than Normal, Hot, Checked, Pressed and CheckedHot fall
                            // back to GetDefaultColor(), for example SelectedHot.
                            return GetDefaultColor();
                    }
                case RibbonElement.SplitButton:
                    switch (state) {
                        case RenderContext.Hot:
                        case RenderContext.Pressed:
                            // Here the hot and pressed SplitButton uses the single AccentColor09
                            // field rather than an indexed palette entry as in layer 3.
                            return AccentColor09;
                        case RenderContext.Checked:
                        case RenderContext.CheckedHot:
                            return Color.Empty;
                        default:
                            // Normal and other unlisted SplitButton states still get a color,
                            // BackColors[125], so only the two checked states leave this layer
                            // empty.
                            return BackColors[125];
                    }
                case RibbonElement.Group:
                    if (state == RenderContext.Normal)
                        return BackColors[139];
                    return BackColors[144];
                case RibbonElement.QuickAccess:
                case RibbonElement.Caption:
                case RibbonElement.TabStrip:
                case RibbonElement.Label:
                case RibbonElement.Image:
                case RibbonElement.CheckBox:
                // Caption and Panel, colored in layer 3, have no fourth-layer color.
                case RibbonElement.Panel:
                case RibbonElement.Gallery:
                case RibbonElement.ComboBox:
                case RibbonElement.TextBox:
                    return Color.Empty;
                case RibbonElement.ApplicationButton:
                    switch (state) {
                        case RenderContext.Normal:
                            return CheckedColors[3];
                        case RenderContext.Hot:
                            return ColorPalette04[3];
                        case RenderContext.Pressed:
                            return ApplicationButtonColors[3];
                        default:
                            return GetDefaultColor();
                    }
                case RibbonElement.Separator:
                    return BackColors[88];
                case RibbonElement.Tab:
                    switch (state) {
                        case RenderContext.Normal:
                        case RenderContext.CheckedHot:
                        case RenderContext.CheckedExpanded:
                        case RenderContext.CheckedFocused:
                        case RenderContext.Highlighted:
                            return Color.Empty;
                        case RenderContext.Hot:
                        case RenderContext.Pressed:
                            // The Tab hover and press color stays at BackColors[78] in this layer,
                            // while Selected and SelectedHot move up one index to 75 and 82.
                            return BackColors[78];
                        case RenderContext.Selected:
                            return BackColors[75];
                        case RenderContext.SelectedHot:
                        case RenderContext.SelectedPressed:
                            return BackColors[82];
                        default:
                            return GetDefaultColor();
                    }
                case RibbonElement.Button:
                    switch (state) {
                        case RenderContext.Normal:
                            return BackColors[111];
                        case RenderContext.Hot:
                            return BackColors[119];
                        case RenderContext.Checked:
                        case RenderContext.CheckedHot:
                            return Color.Empty;
                        default:
                            // A pressed Button reaches GetDefaultColor() here, the counterpart of
                            // Color.Red in layer 3.
                            return GetDefaultColor();
                    }
                default:
                    return GetDefaultColor();
            }
        }

        /// <summary>
        /// Fifth background layer. Every button, input and container kind returns Color.Empty, so
        /// only Group, ApplicationButton, Separator and Tab are colored here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonBackColor5(
          RibbonElement item, 
          RenderContext state) {
            switch (item) {
                case RibbonElement.QuickAccess:
                case RibbonElement.Caption:
                case RibbonElement.TabStrip:
                case RibbonElement.Label:
                case RibbonElement.Image:
                case RibbonElement.Button:
                case RibbonElement.DropDownButton:
                case RibbonElement.SplitButton:
                case RibbonElement.CheckBox:
                case RibbonElement.Panel:
                case RibbonElement.Gallery:
                case RibbonElement.ComboBox:
                case RibbonElement.TextBox:
                    return Color.Empty;
                case RibbonElement.Group:
                    if (state == RenderContext.Normal)
                        return BackColors[140];
                    return BackColors[145];
                case RibbonElement.ApplicationButton:
                    switch (state) {
                        case RenderContext.Normal:
                            return CheckedColors[4];
                        case RenderContext.Hot:
                            return ColorPalette04[4];
                        case RenderContext.Pressed:
                            return ApplicationButtonColors[4];
                        default:
                            return GetDefaultColor();
                    }
                case RibbonElement.Separator:
                    // Only this layer checks CheckedExpanded for a Separator and leaves it empty;
                    // every other state gives BackColors[89].
                    if (state == RenderContext.CheckedExpanded)
                        return Color.Empty;
                    return BackColors[89];
                case RibbonElement.Tab:
                    switch (state) {
                        // Default is handled for Tab only in this layer, returning AccentColor01;
                        // in layers 3 and 4 Default falls through to their fallback.
                        case RenderContext.Default:
                            return AccentColor01;
                        case RenderContext.Normal:
                        case RenderContext.CheckedHot:
                        case RenderContext.CheckedExpanded:
                        case RenderContext.CheckedFocused:
                        case RenderContext.Highlighted:
                            return Color.Empty;
                        case RenderContext.Hot:
                        case RenderContext.Pressed:
                            return BackColors[78];
                        case RenderContext.Selected:
                            // Selected tabs step through BackColors 74, 75 and 76 across layers 3
                            // to 5, and SelectedHot or SelectedPressed through 81, 82 and 83.
                            return BackColors[76];
                        case RenderContext.SelectedHot:
                        case RenderContext.SelectedPressed:
                            return BackColors[83];
                        default:
                            return GetDefaultColor();
                    }
                default:
                    // Elements not listed above, for example an unlisted enum value, get
                    // GetDefaultColor().
                    return GetDefaultColor();
            }
        }

        /// <summary>
        /// Text color keyed by RibbonPart rather than RibbonElement. Any part not listed returns
        /// Color.Red.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Color GetRibbonTextColor(
          RibbonPart element, 
          RenderContext state) {
            switch (element) {
                case RibbonPart.QuickAccessItem:
                case RibbonPart.Button:
                case RibbonPart.DropDownButton:
                case RibbonPart.SplitButton:
                case RibbonPart.CheckBox:
                case RibbonPart.Label:
                    // Default gives AccentColor01; every other state, including Hot and Pressed,
                    // shares BackColors[126] for these control parts.
                    if (state == RenderContext.Default)
                        return AccentColor01;
                    return BackColors[126];
                case RibbonPart.GroupCaption:
                case RibbonPart.WindowCaption:
                    // Group and window captions use one text color for every state.
                    return BackColors[199];
                case RibbonPart.Tab:
                    switch (state) {
                        case RenderContext.Default:
                            return AccentColor01;
                        case RenderContext.Selected:
                        case RenderContext.SelectedHot:
                        case RenderContext.SelectedPressed:
                            // Selected tab text uses the accentColor field, which is read
                            // separately from AccentColor01.
                            return accentColor;
                        case RenderContext.CheckedExpanded:
                        case RenderContext.CheckedFocused:
                        case RenderContext.Highlighted:
                            // These checked and highlighted tab states share BackColors[71].
                            return BackColors[71];
                        default:
                            // Normal, Hot, Pressed and any other state not listed above use
                            // BackColors[70].
                            return BackColors[70];
                    }
                default:
                    return Color.Red;
            }
        }
    }
    #pragma warning restore 1591
}
