/*
 * Turns a border part and a render context into the two values a renderer needs for that border: a
 * back colour style and an image alignment. Neither override keeps any state, so they can be
 * called in any order and any number of times. Each one first tests the context for a case that
 * overrides the part completely. It then switches on the part, and for some parts also on the
 * exact context value. A part that neither switch lists throws ArgumentOutOfRangeException, with a
 * message fetched from ResourceStrings, unless the early context test has already returned.
 */
using System;
using System.Runtime.CompilerServices;
using Alignment;
using ControlModel;
using Rendering4;
using Resources2;
using Styles3;
using Styling4;
using Utilities;

namespace BorderColors
{
    public partial class BorderColorProvider : ColorTableBase
    {
        /// <summary>
        /// NoInlining keeps the JIT from folding this override into its callers, so it runs as its
        /// own call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BackColorStyle GetBorderColorStyle(BorderPart part, RenderContext context)
        {
            // The AlignWithLogo flag beats the part. When it is set, Before_XMBlack comes back
            // even for a part the switch would reject, so this test has to stay ahead of the
            // switch.
            if (context.HasFlag(RenderContext.AlignWithLogo))
                return BackColorStyle.Before_XMBlack;

            switch (part)
            {
                case BorderPart.Frame_Grad1:
                case BorderPart.Frame_Grad2:
                case BorderPart.Frame_Grad3:
                case BorderPart.Frame_Grad4:
                case BorderPart.Frame_Grad5:
                case BorderPart.Frame_Red:
                case BorderPart.Frame_Blue:
                case BorderPart.Frame_Yellow:
                case BorderPart.Frame_Silver:
                case BorderPart.Frame_Sat1:
                case BorderPart.Frame_Arte:
                case BorderPart.Frame_ATV:
                case BorderPart.Frame_N24:
                case BorderPart.Frame_Cnn:
                case BorderPart.Frame_HD1:
                case BorderPart.Frame_HD3:
                case BorderPart.Frame_HD4:
                case BorderPart.Frame_HD6:
                case BorderPart.VideoFrameFrame_grey_Red:
                    // Here the context is compared by exact value, unlike the HasFlag test above.
                    // Any context that equals none of the labels below falls to the default and
                    // gets Before_XMR7.
                    switch (context)
                    {
                        case RenderContext.AlignTopLeft:
                            return BackColorStyle.Before_XMYelow;
                        case RenderContext.AlignBottomLeft:
                            // Frame_Red is the only part in this group whose bottom-left result
                            // differs. It gets Before_XMR7, while the other parts here get
                            // Before_XMYelow.
                            if (part == BorderPart.Frame_Red)
                                return BackColorStyle.Before_XMR7;
                            return BackColorStyle.Before_XMYelow;
                        case RenderContext.AlignTopRight:
                            return BackColorStyle.Before_XMGrey;
                        case RenderContext.SliceToBL:
                            return BackColorStyle.Before_XMGrey;
                        case RenderContext.SliceToLeft:
                            return BackColorStyle.Before_XMR7;
                        case RenderContext.SliceToBT:
                            return BackColorStyle.Before_XMGrey;
                        case RenderContext.SliceToTR:
                            return BackColorStyle.Before_XMGrey;
                        case RenderContext.AlignWithLogo:
                            return BackColorStyle.Before_XMYelow;
                        default:
                            return BackColorStyle.Before_XMR7;
                    }

                // Every part in this group gets Before_XMYelow whatever the context is. Frame_Pro7
                // sits here and not with the other Frame_ parts above, so it gets none of their
                // context-dependent colours.
                case BorderPart.Frame_Pro7:
                case BorderPart.IS_Frame_Grad1:
                case BorderPart.IS_Frame_Grad2:
                case BorderPart.IS_Frame_Grad3:
                case BorderPart.IS_Frame_Grad4:
                case BorderPart.IS_Frame_Grad5:
                case BorderPart.IS_Frame_Pro7:
                case BorderPart.IS_Frame_Red:
                case BorderPart.EPG_Grad1:
                case BorderPart.EPG_Pro7:
                case BorderPart.EPG_Red:
                case BorderPart.MagicEPG_Pro7:
                case BorderPart.MediaBrowser_Grad1:
                case BorderPart.TS_Frame:
                case BorderPart.TS_Frame_Silver:
                case BorderPart.TS_Frame_Red:
                case BorderPart.TrayFrame_Grad1:
                case BorderPart.TrayFrame_Grad2:
                case BorderPart.TrayFrame_Grad3:
                case BorderPart.TrayFrame_Grad4:
                case BorderPart.TrayFrame_Grad5:
                case BorderPart.TrayFrame_Pro7:
                case BorderPart.TrayFrame_Red:
                case BorderPart.TrayFrame_Blue:
                case BorderPart.TrayFrame_Yellow:
                case BorderPart.BingeFrame_Pro7:
                case BorderPart.BingeFrame_Red:
                case BorderPart.VFF_Grad6:
                case BorderPart.VFF_HouseOfHorror:
                    return BackColorStyle.Before_XMYelow;

                // For these two parts, only the exact AlignBottomRight context switches to
                // Before_XMR7. For example, MagicEPG_Red with AlignTopRight gives Before_XMYelow.
                case BorderPart.MagicEPG_Grad1:
                case BorderPart.MagicEPG_Red:
                    if (context == RenderContext.AlignBottomRight)
                        return BackColorStyle.Before_XMR7;
                    return BackColorStyle.Before_XMYelow;

                // These parts get Before_XMR7 for every context that passed the AlignWithLogo
                // test.
                case BorderPart.BingeFrame_Grad1:
                case BorderPart.BingeFrame_Grad2:
                case BorderPart.BingeFrame_Grad3:
                case BorderPart.BingeFrame_Grad4:
                case BorderPart.Badge_PVR_Grad1:
                case BorderPart.Badge_PVR_Grad2:
                case BorderPart.Badge_PVR_Grad3:
                case BorderPart.Badge_PVR_Grad4:
                case BorderPart.Badge_PVR_Grad5:
                case BorderPart.Badge_PVR_Pro7:
                case BorderPart.Badge_PVR_Red:
                case BorderPart.Badge_PVR_Blue:
                case BorderPart.Badge_PVR_Yellow:
                case BorderPart.Badge_PVR_Silver:
                case BorderPart.Frame_Grad6:
                case BorderPart.Frame_LiveFiction5:
                case BorderPart.Frame_FakeTV:
                    return BackColorStyle.Before_XMR7;

                // Badge_PVR gives Before_XMYelow only for AlignBottomRight and AlignTopRight.
                // Every other context, the Slice values included, gives Before_XMR7.
                case BorderPart.Badge_PVR:
                    switch (context)
                    {
                        case RenderContext.AlignBottomRight:
                            return BackColorStyle.Before_XMYelow;
                        case RenderContext.AlignTopRight:
                            return BackColorStyle.Before_XMYelow;
                        default:
                            return BackColorStyle.Before_XMR7;
                    }

                // Badge_PVR_Grey adds SliceToBT and SliceToTR to the contexts that Badge_PVR
                // treats as yellow. For example, SliceToBT gives Before_XMYelow here but
                // Before_XMR7 for Badge_PVR.
                case BorderPart.Badge_PVR_Grey:
                    switch (context)
                    {
                        case RenderContext.AlignBottomRight:
                        case RenderContext.AlignTopRight:
                        case RenderContext.SliceToBT:
                        case RenderContext.SliceToTR:
                            return BackColorStyle.Before_XMYelow;
                        default:
                            return BackColorStyle.Before_XMR7;
                    }
            }
            // This is reached only for a part that no case label lists. The message is looked up
            // in ResourceStrings by a numeric id, the same id the alignment method uses, so both
            // methods report an unknown part the same way.
            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BorderImageAlign GetBorderColorAlign(BorderPart part, RenderContext context)
        {
            // Before the part is looked at, this ContextChecks test can return Left_Top_Y early.
            // Like the AlignWithLogo test in the colour method, it runs before the switch, so a
            // part no label lists still gets Left_Top_Y instead of an exception when the test is
            // true.
            if (ContextChecks.fFRIPu7DcVj(context))
                return BorderImageAlign.Left_Top_Y;

            switch (part)
            {
                // The IS_ and TS_ parts, plus the two VFF parts, use CBRight_XMY. Every other
                // accepted part uses CBLeft_XMY. In the colour method these parts, apart from the
                // MagicEPG pair, all give a fixed Before_XMYelow.
                case BorderPart.IS_Frame_Grad1:
                case BorderPart.IS_Frame_Grad2:
                case BorderPart.IS_Frame_Grad3:
                case BorderPart.IS_Frame_Grad4:
                case BorderPart.IS_Frame_Grad5:
                case BorderPart.IS_Frame_Pro7:
                case BorderPart.IS_Frame_Red:
                case BorderPart.TS_Frame:
                case BorderPart.TS_Frame_Silver:
                case BorderPart.TS_Frame_Red:
                case BorderPart.VFF_Grad6:
                case BorderPart.VFF_HouseOfHorror:
                    return BorderImageAlign.CBRight_XMY;

                // This group holds every other part that the colour method handles, Badge_PVR and
                // Badge_PVR_Grey included. As a result, the two methods accept the same set of
                // parts, and a new BorderPart member must be added to both switches or both will
                // throw for it. Frame_Pro7 is grouped here with the Frame_ parts, even though the
                // colour method groups it with the IS_ parts.
                case BorderPart.Frame_Grad1:
                case BorderPart.Frame_Grad2:
                case BorderPart.Frame_Grad3:
                case BorderPart.Frame_Grad4:
                case BorderPart.Frame_Grad5:
                case BorderPart.Frame_Pro7:
                case BorderPart.Frame_Red:
                case BorderPart.Frame_Blue:
                case BorderPart.Frame_Yellow:
                case BorderPart.Frame_Silver:
                case BorderPart.Frame_Sat1:
                case BorderPart.Frame_Arte:
                case BorderPart.Frame_ATV:
                case BorderPart.Frame_N24:
                case BorderPart.Frame_Cnn:
                case BorderPart.Frame_HD1:
                case BorderPart.Frame_HD3:
                case BorderPart.Frame_HD4:
                case BorderPart.Frame_HD6:
                case BorderPart.EPG_Grad1:
                case BorderPart.EPG_Pro7:
                case BorderPart.EPG_Red:
                case BorderPart.MagicEPG_Grad1:
                case BorderPart.MagicEPG_Pro7:
                case BorderPart.MagicEPG_Red:
                case BorderPart.MediaBrowser_Grad1:
                case BorderPart.VideoFrameFrame_grey_Red:
                case BorderPart.TrayFrame_Grad1:
                case BorderPart.TrayFrame_Grad2:
                case BorderPart.TrayFrame_Grad3:
                case BorderPart.TrayFrame_Grad4:
                case BorderPart.TrayFrame_Grad5:
                case BorderPart.TrayFrame_Pro7:
                case BorderPart.TrayFrame_Red:
                case BorderPart.TrayFrame_Blue:
                case BorderPart.TrayFrame_Yellow:
                case BorderPart.BingeFrame_Grad1:
                case BorderPart.BingeFrame_Grad2:
                case BorderPart.BingeFrame_Grad3:
                case BorderPart.BingeFrame_Grad4:
                case BorderPart.BingeFrame_Pro7:
                case BorderPart.BingeFrame_Red:
                case BorderPart.Badge_PVR_Grad1:
                case BorderPart.Badge_PVR_Grad2:
                case BorderPart.Badge_PVR_Grad3:
                case BorderPart.Badge_PVR_Grad4:
                case BorderPart.Badge_PVR_Grad5:
                case BorderPart.Badge_PVR_Pro7:
                case BorderPart.Badge_PVR_Red:
                case BorderPart.Badge_PVR_Blue:
                case BorderPart.Badge_PVR_Yellow:
                case BorderPart.Badge_PVR_Silver:
                case BorderPart.Badge_PVR:
                case BorderPart.Badge_PVR_Grey:
                case BorderPart.Frame_Grad6:
                case BorderPart.Frame_LiveFiction5:
                case BorderPart.Frame_FakeTV:
                    return BorderImageAlign.CBLeft_XMY;
            }
            // As in the colour method, a part missing from both groups ends here and throws with
            // the same message id. Parts are never passed through with a default alignment.
            throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
        }
    }
}
