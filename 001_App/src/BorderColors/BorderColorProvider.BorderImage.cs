using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using ImageStyles;
using Chrome;
using Alignment;
using Rendering4;
using Resources2;
using Styling4;
using ContentModel2;
using static Utilities.ContextChecks;
using ControlModel;

namespace BorderColors
{
    public partial class BorderColorProvider : ColorTableBase
    {
        /// <summary>
        /// Get the Border Image of the current data source.
        /// </summary>
        /// <param name="aInterfaceStates">Interface Status</param>
        /// <param name="borderSide">element side</param>
        /// <returns>Border Image</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Image GetBorderImage(BorderPart aInterfaceStates, RenderContext borderSide)
        {
            #region Border Image
            // The context check runs before the state switch, so a skipped context returns null
            // even for a state value outside the listed cases, and no exception is thrown for it.
            if (IsBorderImageSkipped(borderSide))
            {
                return null;
            }
            // Every listed state maps to the same result, so this switch acts only as a guard that
            // rejects values outside the known set. A new BorderPart member must be added here,
            // and in the matching switches of GetBorderImageStyle and GetBorderImageAlign, or it
            // will throw.
            switch (aInterfaceStates)
            {
                case BorderPart.iosState_Normal:
                case BorderPart.iosState_Hover:
                case BorderPart.iosState_Pressed:
                case BorderPart.iosState_Checked:
                case BorderPart.iosState_Indeterminate:
                case BorderPart.iosState_Unchecked:
                case BorderPart.iosState_Opened:
                case BorderPart.iosState_FirstRollOver:
                case BorderPart.iosState_Enabled:
                case BorderPart.iosState_SecondRollOver:
                case BorderPart.iosState_Static:
                case BorderPart.iosState_Selected:
                case BorderPart.iosState_Running:
                case BorderPart.iosState_Active:
                case BorderPart.iosState_Validate:
                case BorderPart.iosState_Touched:
                case BorderPart.iosState_Closed:
                case BorderPart.iosState_Disabled:
                case BorderPart.iosState_Intermediate:
                case BorderPart.iosState_Current:
                case BorderPart.iosState_CurrentHover:
                case BorderPart.iosState_CurrentPressed:
                case BorderPart.iosState_Incomplete:
                case BorderPart.iosState_Test:
                case BorderPart.iosState_FocusNormal:
                case BorderPart.iosState_FocusUnchecked:
                case BorderPart.iosState_FocusHover:
                case BorderPart.iosState_FocusPressed:
                case BorderPart.iosState_UncheckedHover:
                case BorderPart.iosState_UncheckedPressed:
                case BorderPart.iosState_FocusChecked:
                case BorderPart.iosState_CheckedHover:
                case BorderPart.iosState_CheckedPressed:
                case BorderPart.iosState_FocusIndeterminate:
                case BorderPart.iosState_IndeterminateHover:
                case BorderPart.iosState_IndeterminatePressed:
                case BorderPart.iosState_Focus:
                case BorderPart.iosState_Up:
                case BorderPart.iosState_Down:
                case BorderPart.iosState_FocusOpened:
                case BorderPart.iosState_OpenedHover:
                case BorderPart.iosState_OpenedPressed:
                case BorderPart.iosState_FocusClosed:
                case BorderPart.iosState_ClosedHover:
                case BorderPart.iosState_ClosedPressed:
                case BorderPart.iosState_FocusSelected:
                case BorderPart.iosState_SelectedHover:
                case BorderPart.iosState_SelectedPressed:
                case BorderPart.iosState_FocusActive:
                case BorderPart.iosState_ActiveHover:
                case BorderPart.iosState_ActivePressed:
                case BorderPart.iosState_FocusCurrent:
                case BorderPart.iosState_FocusDisabled:
                case BorderPart.iosState_DisabledChecked:
                case BorderPart.iosState_DisabledUnchecked:
                case BorderPart.iosState_DisabledIndeterminate:
                case BorderPart.iosState_DisabledOpened:
                case BorderPart.iosState_DisabledSelected:
                case BorderPart.iosState_UpHover:
                case BorderPart.iosState_UpPressed:
                case BorderPart.iosState_DownHover:
                case BorderPart.iosState_DownPressed:
                case BorderPart.iosState_FocusUp:
                case BorderPart.iosState_FocusDown:
                case BorderPart.iosState_FocusStatic:
                case BorderPart.iosState_StaticHover:
                case BorderPart.iosState_FocusRunning:
                case BorderPart.iosState_Default:
                case BorderPart.iosState_Custom:
                    // No border image is supplied for any known state, so callers must handle a
                    // null image for every state.
                    return null;
                default:
                    // Reached only for values not listed above, such as an undefined number cast
                    // to BorderPart. The message text comes from the resource table.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
            #endregion
        }

        /// <summary>
        /// Get the boundary style of the image of the current data source.
        /// </summary>
        /// <param name="aInterfaceStates">Interface Status</param>
        /// <param name="borderSide">element side</param>
        /// <returns>boundary style</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ImageStyle2 GetBorderImageStyle(BorderPart aInterfaceStates, RenderContext borderSide)
        {
            #region Picture Boundary Style
            // This check uses IsHidden, not IsBorderImageSkipped as GetBorderImage does, so the
            // set of contexts that short-circuit here can differ from the set that suppresses the
            // image.
            if (IsHidden(borderSide))
            {
                // Returns the zero value of ImageStyle2 rather than Stretch, and does so before
                // the state is checked, so unknown states do not throw for a hidden context.
                return 0;
            }
            switch (aInterfaceStates)
            {
                case BorderPart.iosState_Normal:
                case BorderPart.iosState_Hover:
                case BorderPart.iosState_Pressed:
                case BorderPart.iosState_Checked:
                case BorderPart.iosState_Indeterminate:
                case BorderPart.iosState_Unchecked:
                case BorderPart.iosState_Opened:
                case BorderPart.iosState_FirstRollOver:
                case BorderPart.iosState_Enabled:
                case BorderPart.iosState_SecondRollOver:
                case BorderPart.iosState_Static:
                case BorderPart.iosState_Selected:
                case BorderPart.iosState_Running:
                case BorderPart.iosState_Active:
                case BorderPart.iosState_Validate:
                case BorderPart.iosState_Touched:
                case BorderPart.iosState_Closed:
                case BorderPart.iosState_Disabled:
                case BorderPart.iosState_Intermediate:
                case BorderPart.iosState_Current:
                case BorderPart.iosState_CurrentHover:
                case BorderPart.iosState_CurrentPressed:
                case BorderPart.iosState_Incomplete:
                case BorderPart.iosState_Test:
                case BorderPart.iosState_FocusNormal:
                case BorderPart.iosState_FocusUnchecked:
                case BorderPart.iosState_FocusHover:
                case BorderPart.iosState_FocusPressed:
                case BorderPart.iosState_UncheckedHover:
                case BorderPart.iosState_UncheckedPressed:
                case BorderPart.iosState_FocusChecked:
                case BorderPart.iosState_CheckedHover:
                case BorderPart.iosState_CheckedPressed:
                case BorderPart.iosState_FocusIndeterminate:
                case BorderPart.iosState_IndeterminateHover:
                case BorderPart.iosState_IndeterminatePressed:
                case BorderPart.iosState_Focus:
                case BorderPart.iosState_Up:
                case BorderPart.iosState_Down:
                case BorderPart.iosState_FocusOpened:
                case BorderPart.iosState_OpenedHover:
                case BorderPart.iosState_OpenedPressed:
                case BorderPart.iosState_FocusClosed:
                case BorderPart.iosState_ClosedHover:
                case BorderPart.iosState_ClosedPressed:
                case BorderPart.iosState_FocusSelected:
                case BorderPart.iosState_SelectedHover:
                case BorderPart.iosState_SelectedPressed:
                case BorderPart.iosState_FocusActive:
                case BorderPart.iosState_ActiveHover:
                case BorderPart.iosState_ActivePressed:
                case BorderPart.iosState_FocusCurrent:
                case BorderPart.iosState_FocusDisabled:
                case BorderPart.iosState_DisabledChecked:
                case BorderPart.iosState_DisabledUnchecked:
                case BorderPart.iosState_DisabledIndeterminate:
                case BorderPart.iosState_DisabledOpened:
                case BorderPart.iosState_DisabledSelected:
                case BorderPart.iosState_UpHover:
                case BorderPart.iosState_UpPressed:
                case BorderPart.iosState_DownHover:
                case BorderPart.iosState_DownPressed:
                case BorderPart.iosState_FocusUp:
                case BorderPart.iosState_FocusDown:
                case BorderPart.iosState_FocusStatic:
                case BorderPart.iosState_StaticHover:
                case BorderPart.iosState_FocusRunning:
                case BorderPart.iosState_Default:
                case BorderPart.iosState_Custom:
                    // All known states use the same fixed style. Since GetBorderImage returns null
                    // for these states, this style applies only where a derived class supplies an
                    // image.
                    return ImageStyle2.Stretch;
                default:
                    // Same rejection as in GetBorderImage, so the three border methods accept
                    // exactly the same set of states.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
            #endregion
        }

        /// <summary>
        /// Get the position of the boundary image of the current data source.
        /// </summary>
        /// <param name="aInterfaceStates">Interface Status</param>
        /// <param name="borderSide">element side</param>
        /// <returns>Border Image alignment</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BorderImageAlign GetBorderImageAlign(BorderPart aInterfaceStates, RenderContext borderSide)
        {
            #region Picture Boundary Alignment
            // The hidden check comes first here too, so a hidden context returns without the state
            // being validated.
            if (IsHidden(borderSide))
            {
                // Returns the zero value of BorderImageAlign; this need not be TopLeft, which is
                // the value every known state gets below.
                return 0;
            }
            switch (aInterfaceStates)
            {
                case BorderPart.iosState_Normal:
                case BorderPart.iosState_Hover:
                case BorderPart.iosState_Pressed:
                case BorderPart.iosState_Checked:
                case BorderPart.iosState_Indeterminate:
                case BorderPart.iosState_Unchecked:
                case BorderPart.iosState_Opened:
                case BorderPart.iosState_FirstRollOver:
                case BorderPart.iosState_Enabled:
                case BorderPart.iosState_SecondRollOver:
                case BorderPart.iosState_Static:
                case BorderPart.iosState_Selected:
                case BorderPart.iosState_Running:
                case BorderPart.iosState_Active:
                case BorderPart.iosState_Validate:
                case BorderPart.iosState_Touched:
                case BorderPart.iosState_Closed:
                case BorderPart.iosState_Disabled:
                case BorderPart.iosState_Intermediate:
                case BorderPart.iosState_Current:
                case BorderPart.iosState_CurrentHover:
                case BorderPart.iosState_CurrentPressed:
                case BorderPart.iosState_Incomplete:
                case BorderPart.iosState_Test:
                case BorderPart.iosState_FocusNormal:
                case BorderPart.iosState_FocusUnchecked:
                case BorderPart.iosState_FocusHover:
                case BorderPart.iosState_FocusPressed:
                case BorderPart.iosState_UncheckedHover:
                case BorderPart.iosState_UncheckedPressed:
                case BorderPart.iosState_FocusChecked:
                case BorderPart.iosState_CheckedHover:
                case BorderPart.iosState_CheckedPressed:
                case BorderPart.iosState_FocusIndeterminate:
                case BorderPart.iosState_IndeterminateHover:
                case BorderPart.iosState_IndeterminatePressed:
                case BorderPart.iosState_Focus:
                case BorderPart.iosState_Up:
                case BorderPart.iosState_Down:
                case BorderPart.iosState_FocusOpened:
                case BorderPart.iosState_OpenedHover:
                case BorderPart.iosState_OpenedPressed:
                case BorderPart.iosState_FocusClosed:
                case BorderPart.iosState_ClosedHover:
                case BorderPart.iosState_ClosedPressed:
                case BorderPart.iosState_FocusSelected:
                case BorderPart.iosState_SelectedHover:
                case BorderPart.iosState_SelectedPressed:
                case BorderPart.iosState_FocusActive:
                case BorderPart.iosState_ActiveHover:
                case BorderPart.iosState_ActivePressed:
                case BorderPart.iosState_FocusCurrent:
                case BorderPart.iosState_FocusDisabled:
                case BorderPart.iosState_DisabledChecked:
                case BorderPart.iosState_DisabledUnchecked:
                case BorderPart.iosState_DisabledIndeterminate:
                case BorderPart.iosState_DisabledOpened:
                case BorderPart.iosState_DisabledSelected:
                case BorderPart.iosState_UpHover:
                case BorderPart.iosState_UpPressed:
                case BorderPart.iosState_DownHover:
                case BorderPart.iosState_DownPressed:
                case BorderPart.iosState_FocusUp:
                case BorderPart.iosState_FocusDown:
                case BorderPart.iosState_FocusStatic:
                case BorderPart.iosState_StaticHover:
                case BorderPart.iosState_FocusRunning:
                case BorderPart.iosState_Default:
                case BorderPart.iosState_Custom:
                    // Every known state is anchored at the top left, paired with the Stretch style
                    // returned by GetBorderImageStyle.
                    return BorderImageAlign.TopLeft;
                default:
                    // Unknown states throw here, as in the other two border methods; keep the
                    // three case lists identical.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
            #endregion
        }

        /// <summary>
        /// Get the content painting style of the current base map.
        /// </summary>
        /// <param name="aControlConfig">Component Configuration Information</param>
        /// <param name="borderSide">element side</param>
        /// <returns>Picture display style</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BackDrawMode GetContentDraw(ContentKind aControlConfig, RenderContext borderSide)
        {
            // A hidden context returns 0, the default value of BackDrawMode, rather than a named
            // member; callers comparing against Normal will not match it.
            if (IsHidden(borderSide))
            {
                // aControlConfig is not read, so the result depends only on the context: 0 when
                // hidden, Normal otherwise.
                return 0;
            }
            else
            { return BackDrawMode.Normal; }
        }

        /// <summary>
        /// Get the focus flag of the current base map to paint the content style.
        /// </summary>
        /// <param name="aControlConfig">Component Configuration Information</param>
        /// <param name="borderSide">element side</param>
        /// <returns>Focus flag for picture display style</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BackDrawMode GetContentDrawFocus(ContentKind aControlConfig, RenderContext borderSide)
        {
            // The PadlockTo context is tested before IsHidden, so it always yields Normal even if
            // IsHidden would report it as hidden; moving this branch below the hidden check would
            // change its result to 0.
            if (borderSide == RenderContext.PadlockTo)
            {
                // aControlConfig is ignored here as well. Apart from PadlockTo, a visible context
                // paints content in focused mode.
                return BackDrawMode.Normal;
            }
            else if (IsHidden(borderSide))
            {
                // Returns the zero value of BackDrawMode for hidden contexts other than PadlockTo,
                // matching what GetContentDraw returns for the same context.
                return 0;
            }
            else
            { return BackDrawMode.Focused; }
        }
    }
}
