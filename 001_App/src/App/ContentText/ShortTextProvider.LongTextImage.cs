/*
 * Supplies the long-text image style, the image alignment and the padding for each ContentKind, as
 * overrides of ColorTableBase in the partial ShortTextProvider. All three methods follow the same
 * path. They first pass logStyle to ContextChecks.fFRIPu7DcVj, and when that returns true they
 * give back an inherit result without reading item; otherwise they switch on item. The two image
 * methods give one fixed answer for every accepted kind, while padding picks among many members by
 * group. All three accept the same 64 kinds and throw ArgumentOutOfRangeException, with a message
 * from the same resource lookup, for any other value.
 */
namespace App.ContentText {
    using System;

    using System.Windows.Forms;

    using ImageStyles;

    using Alignment;

    using Rendering4;

    using System.Runtime.CompilerServices;

    using ContentModel2;

    using Styling4;

    using Utilities;

    using Resources2;

    public partial class ShortTextProvider : ColorTableBase {
        /// <summary>
        /// Returns CenterMiddle for every accepted kind, so the only other outcomes are
        /// ImageStyle2.Inherit from the context check and the exception for an unlisted kind.
        /// NoInlining keeps the JIT from folding this override into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ImageStyle2 GetContentLongTextImageStyle(ContentKind item, RenderContext logStyle) {
            ContentKind lastItem;
            // The context check runs before the switch, so when it returns true even a kind the
            // switch would reject yields Inherit instead of throwing.
            if (ContextChecks.fFRIPu7DcVj(logStyle)) {
                return ImageStyle2.Inherit;
            }

            lastItem = item;
            // This case list matches the ones in GetContentLongTextImageAlign and
            // GetContentPadding; adding a kind to one method but not the others makes them
            // disagree on which kinds throw.
            switch (lastItem) {
                case ContentKind.Control:
                case ContentKind.ControlText:
                case ContentKind.ControlLight:
                // Cast cases such as 3 are matched by number alone and sit among the named
                // members; dropping one sends that kind to the default, which throws.
                case (ContentModel2.ContentKind)3:
                case ContentKind.CaptionText:
                case ContentKind.Header:
                case ContentKind.HeaderText:
                case ContentKind.Title:
                case (ContentModel2.ContentKind)8:
                case ContentKind.GroupText:
                case ContentKind.Panel:
                case ContentKind.Section:
                case ContentKind.Heading:
                case (ContentModel2.ContentKind)13:
                case ContentKind.TabText:
                case (ContentModel2.ContentKind)15:
                case (ContentModel2.ContentKind)16:
                case (ContentModel2.ContentKind)17:
                case (ContentModel2.ContentKind)18:
                case (ContentModel2.ContentKind)19:
                case ContentKind.Info:
                case ContentKind.StatusStrip:
                case (ContentModel2.ContentKind)22:
                case ContentKind.MenuStrip:
                case ContentKind.Hyper:
                case ContentKind.ContentPublicCircuitLimitedNetworkWithAction:
                case ContentKind.ContentPublicCircuitLimitedNetworkWithoutAction:
                case ContentKind.ContentPublicCircuitOpenNetworkWithAction:
                case ContentKind.ContentPublicCircuitOpenNetworkWithoutAction:
                case ContentKind.ContentPrivateCircuitLimitedNetworkWithAction:
                case ContentKind.ContentPrivateCircuitLimitedNetworkWithoutAction:
                case ContentKind.ContentPrivateCircuitOpenNetworkWithAction:
                case ContentKind.ContentPrivateCircuitOpenNetworkWithoutAction:
                case ContentKind.Grip:
                case (ContentModel2.ContentKind)34:
                case ContentKind.Edit:
                case (ContentModel2.ContentKind)36:
                case ContentKind.ActiveCaptionText:
                case ContentKind.LinkLabel:
                case ContentKind.StatusStripBackColor:
                case ContentKind.TabControlBackColor:
                case ContentKind.MenuText:
                case ContentKind.MenuHighlight:
                case (ContentModel2.ContentKind)43:
                case (ContentModel2.ContentKind)44:
                case (ContentModel2.ContentKind)45:
                case (ContentModel2.ContentKind)46:
                case ContentKind.InactiveCaptionText:
                case ContentKind.InactiveBorder:
                case ContentKind.ScrollBar:
                case ContentKind.AppWorkspace:
                case ContentKind.Desktop:
                case ContentKind.Highlight:
                case ContentKind.HighlightText:
                case ContentKind.GrayText:
                case ContentKind.InfoText:
                case ContentKind.ButtonFace:
                case ContentKind.ButtonShadow:
                case ContentKind.Window:
                case ContentKind.WindowText:
                case ContentKind.WindowFrame:
                case ContentKind.Custom1:
                case ContentKind.Custom2:
                case ContentKind.Custom3:
                    // Every accepted kind, named or numeric, falls through to this single return,
                    // so the order of the cases above has no effect.
                    return ImageStyle2.CenterMiddle;
                default:
                    // Any kind outside the list reaches here; the message text comes from
                    // ResourceStrings.GetString2 with a fixed key that all three methods share.
                    throw new System.ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }  
        }
        
        /// <summary>
        /// Mirrors GetContentLongTextImageStyle: it returns Inherit when the context check on
        /// logStyle returns true, otherwise Local for every accepted kind, and it rejects unlisted
        /// kinds in the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override BorderImageAlign GetContentLongTextImageAlign(ContentKind item, RenderContext logStyle) {
            ContentKind lastItem;
            if (ContextChecks.fFRIPu7DcVj(logStyle)) {
                return BorderImageAlign.Inherit;
            }

            lastItem = item;
            switch (lastItem) {
                case ContentKind.Control:
                case ContentKind.ControlText:
                case ContentKind.ControlLight:
                case (ContentModel2.ContentKind)3:
                case ContentKind.CaptionText:
                case ContentKind.Header:
                case ContentKind.HeaderText:
                case ContentKind.Title:
                case (ContentModel2.ContentKind)8:
                case ContentKind.GroupText:
                case ContentKind.Panel:
                case ContentKind.Section:
                case ContentKind.Heading:
                case (ContentModel2.ContentKind)13:
                case ContentKind.TabText:
                case (ContentModel2.ContentKind)15:
                case (ContentModel2.ContentKind)16:
                case (ContentModel2.ContentKind)17:
                case (ContentModel2.ContentKind)18:
                case (ContentModel2.ContentKind)19:
                case ContentKind.Info:
                case ContentKind.StatusStrip:
                case (ContentModel2.ContentKind)22:
                case ContentKind.MenuStrip:
                case ContentKind.Hyper:
                case ContentKind.ContentPublicCircuitLimitedNetworkWithAction:
                case ContentKind.ContentPublicCircuitLimitedNetworkWithoutAction:
                case ContentKind.ContentPublicCircuitOpenNetworkWithAction:
                case ContentKind.ContentPublicCircuitOpenNetworkWithoutAction:
                case ContentKind.ContentPrivateCircuitLimitedNetworkWithAction:
                case ContentKind.ContentPrivateCircuitLimitedNetworkWithoutAction:
                case ContentKind.ContentPrivateCircuitOpenNetworkWithAction:
                case ContentKind.ContentPrivateCircuitOpenNetworkWithoutAction:
                case ContentKind.Grip:
                case (ContentModel2.ContentKind)34:
                case ContentKind.Edit:
                case (ContentModel2.ContentKind)36:
                case ContentKind.ActiveCaptionText:
                case ContentKind.LinkLabel:
                case ContentKind.StatusStripBackColor:
                case ContentKind.TabControlBackColor:
                case ContentKind.MenuText:
                case ContentKind.MenuHighlight:
                case (ContentModel2.ContentKind)43:
                case (ContentModel2.ContentKind)44:
                case (ContentModel2.ContentKind)45:
                case (ContentModel2.ContentKind)46:
                case ContentKind.InactiveCaptionText:
                case ContentKind.InactiveBorder:
                case ContentKind.ScrollBar:
                case ContentKind.AppWorkspace:
                case ContentKind.Desktop:
                case ContentKind.Highlight:
                case ContentKind.HighlightText:
                case ContentKind.GrayText:
                case ContentKind.InfoText:
                case ContentKind.ButtonFace:
                case ContentKind.ButtonShadow:
                case ContentKind.Window:
                case ContentKind.WindowText:
                case ContentKind.WindowFrame:
                case ContentKind.Custom1:
                case ContentKind.Custom2:
                case ContentKind.Custom3:
                    // All 64 cases share this one return, so no accepted kind gets a different
                    // alignment from another.
                    return BorderImageAlign.Local;
                default:
                    throw new System.ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }  
        }

        /// <summary>
        /// Maps each accepted kind to one of many padding members, grouping kinds that share a
        /// value. For example, Edit and the value 36 both return kDhry45flDg, and the nine entries
        /// from Hyper through the private circuit kinds all return PaddingSlot01.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Padding GetContentPadding(ContentKind item, RenderContext logStyle) {
            ContentKind lastItem;
            if (ContextChecks.fFRIPu7DcVj(logStyle)) {
                // Here the inherit result is not an enum member but whatever
                // ContextChecks.aTRI1YyX6FD returns, and item is never read on this path.
                return ContextChecks.aTRI1YyX6FD();
            }

            lastItem = item;
            // Each kind appears only once, so the order of the groups does not change the result;
            // a kind left out of every group falls to the default and throws.
            switch (lastItem) {
                case ContentKind.Hyper:
                case ContentKind.ContentPublicCircuitLimitedNetworkWithAction:
                case ContentKind.ContentPublicCircuitLimitedNetworkWithoutAction:
                case ContentKind.ContentPublicCircuitOpenNetworkWithAction:
                case ContentKind.ContentPublicCircuitOpenNetworkWithoutAction:
                case ContentKind.ContentPrivateCircuitLimitedNetworkWithAction:
                case ContentKind.ContentPrivateCircuitLimitedNetworkWithoutAction:
                case ContentKind.ContentPrivateCircuitOpenNetworkWithAction:
                case ContentKind.ContentPrivateCircuitOpenNetworkWithoutAction:
                    // Hyper and the eight circuit kinds share one padding, whether the kind is
                    // public or private, limited or open, and with or without action.
                    return PaddingSlot01;
                case ContentKind.ActiveCaptionText:
                    return PaddingSlot06;
                case ContentKind.Grip:
                case ContentKind.StatusStripBackColor:
                case ContentKind.TabControlBackColor:
                    return PaddingSlot02;
                case ContentKind.Edit:
                case (ContentModel2.ContentKind)36:
                    return kDhry45flDg;
                case (ContentModel2.ContentKind)34:
                    return PaddingSlot03;
                case ContentKind.LinkLabel:
                    return PaddingSlot05;
                case ContentKind.MenuText:
                case ContentKind.MenuHighlight:
                case (ContentModel2.ContentKind)43:
                case (ContentModel2.ContentKind)44:
                case ContentKind.ScrollBar:
                case ContentKind.AppWorkspace:
                case ContentKind.Desktop:
                    // The menu kinds, the values 43 and 44, ScrollBar, AppWorkspace and Desktop
                    // share PaddingSlot07, while 45 and 46 each get their own member.
                    return PaddingSlot07;
                case (ContentModel2.ContentKind)45:
                    return PaddingSlot08;
                case ContentKind.StatusStrip:
                    return PaddingSlot24;
                case (ContentModel2.ContentKind)22:
                    return PaddingSlot25;
                case ContentKind.MenuStrip:
                    return PaddingSlot26;
                case ContentKind.Info:
                    return PaddingSlot23;
                case (ContentModel2.ContentKind)46:
                    return PaddingSlot19;
                case ContentKind.InactiveCaptionText:
                    return PaddingSlot20;
                case ContentKind.InactiveBorder:
                    return PaddingSlot21;
                case (ContentModel2.ContentKind)19:
                    return PaddingSlot22;
                case ContentKind.Custom1:
                case ContentKind.Custom2:
                case ContentKind.Custom3:
                    // Custom1, Custom2 and Custom3 are the only kinds whose padding comes from a
                    // call. The call passes this provider to HZe5uGIahNIQKUHj30JK instead of
                    // returning a member directly as the other cases do.
                    return HZe5uGIahNIQKUHj30JK(this);
                case ContentKind.Control:
                case ContentKind.ControlText:
                case ContentKind.ControlLight:
                case ContentKind.HeaderText:
                case ContentKind.Panel:
                case (ContentModel2.ContentKind)15:
                case (ContentModel2.ContentKind)16:
                case (ContentModel2.ContentKind)17:
                case (ContentModel2.ContentKind)18:
                    // Trace: for item = ContentKind.Panel with the context check false, the switch
                    // returns UwarK01ouqx. Control, ControlText, ControlLight, HeaderText and the
                    // values 15 through 18 return the same value.
                    return UwarK01ouqx;
                case ContentKind.Header:
                case ContentKind.Section:
                    return pYfrKsuluEN;
                case (ContentModel2.ContentKind)3:
                    return vkarK7WJI2C;
                case (ContentModel2.ContentKind)8:
                case ContentKind.GroupText:
                    return PaddingSlot12;
                case (ContentModel2.ContentKind)13:
                case ContentKind.TabText:
                    return PaddingSlot16;
                case ContentKind.Title:
                    return PaddingSlot17;
                case ContentKind.Heading:
                    return PaddingSlot18;
                case ContentKind.CaptionText:
                    return PaddingSlot14;
                case ContentKind.Highlight:
                case ContentKind.HighlightText:
                case ContentKind.GrayText:
                case ContentKind.InfoText:
                case ContentKind.Window:
                case ContentKind.WindowText:
                case ContentKind.WindowFrame:
                    // The seven highlight, text and window kinds here share PaddingSlot13, and
                    // just below, ButtonFace and ButtonShadow share PaddingSlot15.
                    return PaddingSlot13;
                case ContentKind.ButtonFace:
                case ContentKind.ButtonShadow:
                    return PaddingSlot15;
                default:
                    // This is the same rejection as in the two image methods, using the same
                    // resource key, so an unlisted kind fails alike in all three.
                    throw new System.ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
            }  
        }
    }
}
