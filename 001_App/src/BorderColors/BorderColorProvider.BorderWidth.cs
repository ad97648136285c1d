using System;
using System.Runtime.CompilerServices;
using ControlModel;
using Rendering4;
using Resources2;
using Styling4;
using Utilities;

namespace BorderColors
{
    public partial class BorderColorProvider : ColorTableBase
    {
        /// <summary>
        /// Returns the gradient angle, in degrees, for a part's border colour. Every listed part
        /// gets the same 90 degrees, so the part only decides between 90 and an exception.
        /// NoInlining keeps this override from being inlined by the JIT.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override float GetBorderColorAngle(BorderPart part, RenderContext context)
        {
            // An empty context returns -1 before the part is looked at, so even an unknown part
            // gives -1 and not an exception. Callers must test for -1 first, because 0 is a valid
            // answer for both width and rounding.
            if (IsContextEmpty(context))
            {
                return -1f;
            }

            // All known parts share one angle here. A part that needs its own angle needs a
            // separate case placed before the return.
            switch (part)
            {
                case BorderPart.RoundedButton:
                case BorderPart.RoundedSliderNotch:
                case BorderPart.RoundedSliderNotchArc:
                case BorderPart.RoundedSliderNotchTopBottom:
                case BorderPart.RoundedSliderNotchLeftRight:
                case BorderPart.RoundedSliderNotchLeftRightArc:
                case BorderPart.RoundedSliderArc:
                case BorderPart.RoundedTaskButton:
                case BorderPart.RoundedRepeaterNotch:
                case BorderPart.RoundedRepeaterNotchArc:
                case BorderPart.RoundedRepeaterNotchTopBottom:
                case BorderPart.RoundedRepeaterNotchLeftRight:
                case BorderPart.RoundedRepeaterNotchLeftRightArc:
                case BorderPart.RoundedRepeaterArc:
                case BorderPart.RoundedStepDown:
                case BorderPart.RoundedStepUp:
                case BorderPart.RoundedStepDownArc:
                case BorderPart.RoundedStepUpArc:
                case BorderPart.RoundedStepDownTopBottom:
                case BorderPart.RoundedStepUpTopBottom:
                case BorderPart.RoundedStepDownLeftRight:
                case BorderPart.RoundedStepUpLeftRight:
                case BorderPart.RoundedStepDownLeftRightArc:
                case BorderPart.RoundedStepUpLeftRightArc:
                case BorderPart.RoundedTextBox:
                case BorderPart.RoundedTextBoxArc:
                case BorderPart.RoundedTextBoxTopBottom:
                case BorderPart.RoundedTextBoxTopLeft:
                case BorderPart.RoundedTextBoxTopRight:
                case BorderPart.RoundedTextBoxBottomRight:
                case BorderPart.RoundedTextBoxBottomLeft:
                case BorderPart.RoundedColorPicker:
                case BorderPart.RoundedColorPickerArc:
                case BorderPart.RoundedColorPickerTopBottom:
                case BorderPart.RoundedColorPickerLeftRight:
                case BorderPart.RoundedColorPickerLeftRightArc:
                case BorderPart.RoundedDataGridBox:
                case BorderPart.RoundedDataGridBoxArc:
                case BorderPart.RoundedDataGridBoxTopBottom:
                case BorderPart.RoundedDataGridBoxLeftRight:
                case BorderPart.RoundedDataGridBoxLeftRightArc:
                case BorderPart.RoundedComboTree:
                case BorderPart.RoundedComboTreeArc:
                case BorderPart.RoundedComboTreeTopBottom:
                case BorderPart.RoundedComboTreeTopBottomTop:
                case BorderPart.RoundedComboTreeTopBottomBottom:
                case BorderPart.RoundedComboTreeLeftRight:
                case BorderPart.RoundedComboTreeLeftRightArc:
                case BorderPart.RoundedComboTreeLeftRightLeft:
                case BorderPart.RoundedComboTreeLeftRightRight:
                case BorderPart.RoundedInput:
                case BorderPart.RoundedInputArc:
                case BorderPart.RoundedInputTop:
                case BorderPart.RoundedInputBottom:
                case BorderPart.RoundedInputLeft:
                case BorderPart.RoundedInputRight:
                case BorderPart.RoundedRating:
                case BorderPart.RoundedRatingArc:
                case BorderPart.RoundedRatingTopBottom:
                case BorderPart.RoundedRatingLeftRight:
                case BorderPart.RoundedRatingLeftRightArc:
                case BorderPart.RoundedDurationInput:
                case BorderPart.RoundedDurationInputArc:
                case BorderPart.RoundedDurationInputTopBottom:
                case BorderPart.RoundedDurationInputLeftRight:
                case BorderPart.RoundedDurationInputLeftRightArc:
                case BorderPart.RoundedDurationInputDiamond:
                case BorderPart.RoundedDurationInputDiamondTopBottom:
                case BorderPart.RoundedDurationInputDiamondLeftRight:
                    return 90f;
                default:
                    // Any part not listed above ends here. Each of the three methods lists the
                    // same set of parts, so a new BorderPart has to be added to all three
                    // switches, or the method that lacks it throws for that part.
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Returns the border width for a part. The result is 0 (no border), 1, or -1 when the
        /// context is empty. Unknown parts throw ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetBorderWidth(BorderPart part, RenderContext context)
        {
            // This test goes through ContextChecks.IsEmpty, while GetBorderColorAngle uses its own
            // IsContextEmpty member. Both lead to the same -1 result.
            if (ContextChecks.IsEmpty(context))
            {
                return -1;
            }

            switch (part)
            {
                // These six parts are drawn with a border width of 0. Among them,
                // RoundedRepeaterNotchLeftRight and RoundedTextBoxTopLeft have a width of 0 while
                // every sibling of theirs has 1. RoundedInputLeft and RoundedInputRight also take
                // 0 while RoundedInputTop and RoundedInputBottom take 1.
                case BorderPart.RoundedRepeaterNotchLeftRight:
                case BorderPart.RoundedTextBoxTopLeft:
                case BorderPart.RoundedInputLeft:
                case BorderPart.RoundedInputRight:
                case BorderPart.RoundedRating:
                case BorderPart.RoundedRatingArc:
                    return 0;
                // Every remaining known part takes a width of 1. A part moved between this group
                // and the 0 group must be removed from the other group, because C# rejects a
                // duplicate case label.
                case BorderPart.RoundedButton:
                case BorderPart.RoundedSliderNotch:
                case BorderPart.RoundedSliderNotchArc:
                case BorderPart.RoundedSliderNotchTopBottom:
                case BorderPart.RoundedSliderNotchLeftRight:
                case BorderPart.RoundedSliderNotchLeftRightArc:
                case BorderPart.RoundedSliderArc:
                case BorderPart.RoundedTaskButton:
                case BorderPart.RoundedRepeaterNotch:
                case BorderPart.RoundedRepeaterNotchArc:
                case BorderPart.RoundedRepeaterNotchTopBottom:
                case BorderPart.RoundedRepeaterNotchLeftRightArc:
                case BorderPart.RoundedRepeaterArc:
                case BorderPart.RoundedStepDown:
                case BorderPart.RoundedStepUp:
                case BorderPart.RoundedStepDownArc:
                case BorderPart.RoundedStepUpArc:
                case BorderPart.RoundedStepDownTopBottom:
                case BorderPart.RoundedStepUpTopBottom:
                case BorderPart.RoundedStepDownLeftRight:
                case BorderPart.RoundedStepUpLeftRight:
                case BorderPart.RoundedStepDownLeftRightArc:
                case BorderPart.RoundedStepUpLeftRightArc:
                case BorderPart.RoundedTextBox:
                case BorderPart.RoundedTextBoxArc:
                case BorderPart.RoundedTextBoxTopBottom:
                case BorderPart.RoundedTextBoxTopRight:
                case BorderPart.RoundedTextBoxBottomRight:
                case BorderPart.RoundedTextBoxBottomLeft:
                case BorderPart.RoundedColorPicker:
                case BorderPart.RoundedColorPickerArc:
                case BorderPart.RoundedColorPickerTopBottom:
                case BorderPart.RoundedColorPickerLeftRight:
                case BorderPart.RoundedColorPickerLeftRightArc:
                case BorderPart.RoundedDataGridBox:
                case BorderPart.RoundedDataGridBoxArc:
                case BorderPart.RoundedDataGridBoxTopBottom:
                case BorderPart.RoundedDataGridBoxLeftRight:
                case BorderPart.RoundedDataGridBoxLeftRightArc:
                case BorderPart.RoundedComboTree:
                case BorderPart.RoundedComboTreeArc:
                case BorderPart.RoundedComboTreeTopBottom:
                case BorderPart.RoundedComboTreeTopBottomTop:
                case BorderPart.RoundedComboTreeTopBottomBottom:
                case BorderPart.RoundedComboTreeLeftRight:
                case BorderPart.RoundedComboTreeLeftRightArc:
                case BorderPart.RoundedComboTreeLeftRightLeft:
                case BorderPart.RoundedComboTreeLeftRightRight:
                case BorderPart.RoundedInput:
                case BorderPart.RoundedInputArc:
                case BorderPart.RoundedInputTop:
                case BorderPart.RoundedInputBottom:
                case BorderPart.RoundedRatingTopBottom:
                case BorderPart.RoundedRatingLeftRight:
                case BorderPart.RoundedRatingLeftRightArc:
                case BorderPart.RoundedDurationInput:
                case BorderPart.RoundedDurationInputArc:
                case BorderPart.RoundedDurationInputTopBottom:
                case BorderPart.RoundedDurationInputLeftRight:
                case BorderPart.RoundedDurationInputLeftRightArc:
                case BorderPart.RoundedDurationInputDiamond:
                case BorderPart.RoundedDurationInputDiamondTopBottom:
                case BorderPart.RoundedDurationInputDiamondLeftRight:
                    return 1;
                default:
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Returns the corner rounding for a part. The result is 0, 1, 2, 3 or 5, or -1 when the
        /// context is empty. Unknown parts throw ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetBorderRounding(BorderPart part, RenderContext context)
        {
            if (ContextChecks.IsEmpty(context))
            {
                return -1;
            }

            switch (part)
            {
                // No rounding means square corners. This group mixes whole parts with single edges
                // or arcs, so a part and its own pieces can differ. For example, RoundedTextBox is
                // rounded by 3 while RoundedTextBoxArc is rounded by 0.
                case BorderPart.RoundedSliderNotchLeftRightArc:
                case BorderPart.RoundedRepeaterNotchLeftRight:
                case BorderPart.RoundedStepUpTopBottom:
                case BorderPart.RoundedStepDownLeftRight:
                case BorderPart.RoundedTextBoxArc:
                case BorderPart.RoundedTextBoxTopLeft:
                case BorderPart.RoundedTextBoxTopRight:
                case BorderPart.RoundedTextBoxBottomRight:
                case BorderPart.RoundedColorPicker:
                case BorderPart.RoundedColorPickerArc:
                case BorderPart.RoundedColorPickerLeftRight:
                case BorderPart.RoundedColorPickerLeftRightArc:
                case BorderPart.RoundedDataGridBox:
                case BorderPart.RoundedDataGridBoxArc:
                case BorderPart.RoundedDataGridBoxTopBottom:
                case BorderPart.RoundedDataGridBoxLeftRight:
                case BorderPart.RoundedDataGridBoxLeftRightArc:
                case BorderPart.RoundedComboTree:
                case BorderPart.RoundedComboTreeArc:
                case BorderPart.RoundedComboTreeTopBottom:
                case BorderPart.RoundedComboTreeTopBottomTop:
                case BorderPart.RoundedComboTreeTopBottomBottom:
                case BorderPart.RoundedComboTreeLeftRight:
                case BorderPart.RoundedComboTreeLeftRightArc:
                case BorderPart.RoundedComboTreeLeftRightLeft:
                case BorderPart.RoundedComboTreeLeftRightRight:
                case BorderPart.RoundedInput:
                case BorderPart.RoundedInputArc:
                case BorderPart.RoundedInputTop:
                case BorderPart.RoundedInputBottom:
                case BorderPart.RoundedInputLeft:
                case BorderPart.RoundedInputRight:
                case BorderPart.RoundedRating:
                case BorderPart.RoundedRatingArc:
                case BorderPart.RoundedRatingTopBottom:
                case BorderPart.RoundedRatingLeftRight:
                case BorderPart.RoundedRatingLeftRightArc:
                case BorderPart.RoundedDurationInput:
                case BorderPart.RoundedDurationInputArc:
                case BorderPart.RoundedDurationInputTopBottom:
                case BorderPart.RoundedDurationInputLeftRight:
                case BorderPart.RoundedDurationInputLeftRightArc:
                case BorderPart.RoundedDurationInputDiamond:
                    return 0;
                // These two parts take a rounding of 1, the smallest non-zero value here. Their
                // siblings differ: RoundedStepUpLeftRightArc takes 3 and RoundedTextBoxTopLeft
                // takes 0.
                case BorderPart.RoundedStepDownLeftRightArc:
                case BorderPart.RoundedTextBoxBottomLeft:
                    return 1;
                // Buttons, slider and repeater notches and the step parts mostly take a rounding
                // of 2. RoundedStepUpTopBottom and RoundedStepDownLeftRight are the exceptions and
                // take 0.
                case BorderPart.RoundedButton:
                case BorderPart.RoundedSliderNotch:
                case BorderPart.RoundedSliderNotchArc:
                case BorderPart.RoundedSliderNotchTopBottom:
                case BorderPart.RoundedSliderNotchLeftRight:
                case BorderPart.RoundedSliderArc:
                case BorderPart.RoundedTaskButton:
                case BorderPart.RoundedRepeaterNotch:
                case BorderPart.RoundedRepeaterNotchArc:
                case BorderPart.RoundedRepeaterNotchTopBottom:
                case BorderPart.RoundedRepeaterNotchLeftRightArc:
                case BorderPart.RoundedRepeaterArc:
                case BorderPart.RoundedStepDown:
                case BorderPart.RoundedStepUp:
                case BorderPart.RoundedStepDownArc:
                case BorderPart.RoundedStepUpArc:
                case BorderPart.RoundedStepDownTopBottom:
                case BorderPart.RoundedTextBoxTopBottom:
                case BorderPart.RoundedColorPickerTopBottom:
                    return 2;
                // This value of 3 is shared by the step-up side pieces and the whole text box.
                case BorderPart.RoundedStepUpLeftRight:
                case BorderPart.RoundedStepUpLeftRightArc:
                case BorderPart.RoundedTextBox:
                    return 3;
                // The two diamond sub-edges take 5, the largest rounding in this method. The
                // diamond part itself, RoundedDurationInputDiamond, is listed above with 0.
                case BorderPart.RoundedDurationInputDiamondTopBottom:
                case BorderPart.RoundedDurationInputDiamondLeftRight:
                    return 5;
                default:
                    throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }
        }
    }
}
