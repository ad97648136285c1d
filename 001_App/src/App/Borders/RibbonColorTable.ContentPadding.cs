/*
 * Answers three layout questions about a piece of content: which image style and which image
 * alignment to use for long text, and what padding to put around it. Each override first runs a
 * check on the render context and, if it passes, returns one fixed answer without looking at the
 * content kind. Otherwise it switches over the kind. The two image methods give a single value for
 * every listed kind, and the padding method picks one of the class's padding members per kind. A
 * kind value not listed in a switch ends in an ArgumentOutOfRangeException whose message is loaded
 * from the resource strings.
 */
namespace App.Borders
{
    public partial class RibbonColorTable : Rendering4.ColorTableBase
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this override into its callers, so it keeps its
        /// own frame in stack traces; all three methods carry it. Both parameters matter: a picks
        /// the answer, and b can replace it entirely.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ImageStyles.ImageStyle2 GetContentLongTextImageStyle(
            ContentModel2.ContentKind a,
            Styling4.RenderContext b)
        {
            // The context test runs before a is read. When it returns true, even a kind value the
            // switch would reject gets KbBw4wANmB7RfVUxIGT instead of an exception, such as an
            // integer cast to the enum outside its named members.
            if (Lp6YiPINmq9QTfrJJ8s7(b))
            {
                return ImageStyles.ImageStyle2.KbBw4wANmB7RfVUxIGT;
            }
            // Every kind from G0 through G63 falls through to the same return, so under a normal
            // context the result does not depend on which listed kind is passed. The switch only
            // separates listed kinds from any other value.
            switch (a)
            {
                case ContentModel2.ContentKind.G0:
                case ContentModel2.ContentKind.G1:
                case ContentModel2.ContentKind.G2:
                case ContentModel2.ContentKind.G3:
                case ContentModel2.ContentKind.G4:
                case ContentModel2.ContentKind.G5:
                case ContentModel2.ContentKind.G6:
                case ContentModel2.ContentKind.G7:
                case ContentModel2.ContentKind.G8:
                case ContentModel2.ContentKind.G9:
                case ContentModel2.ContentKind.G10:
                case ContentModel2.ContentKind.G11:
                case ContentModel2.ContentKind.G12:
                case ContentModel2.ContentKind.G13:
                case ContentModel2.ContentKind.G14:
                case ContentModel2.ContentKind.G15:
                case ContentModel2.ContentKind.G16:
                case ContentModel2.ContentKind.G17:
                case ContentModel2.ContentKind.G18:
                case ContentModel2.ContentKind.G19:
                case ContentModel2.ContentKind.G20:
                case ContentModel2.ContentKind.G21:
                case ContentModel2.ContentKind.G22:
                case ContentModel2.ContentKind.G23:
                case ContentModel2.ContentKind.G24:
                case ContentModel2.ContentKind.G25:
                case ContentModel2.ContentKind.G26:
                case ContentModel2.ContentKind.G27:
                case ContentModel2.ContentKind.G28:
                case ContentModel2.ContentKind.G29:
                case ContentModel2.ContentKind.G30:
                case ContentModel2.ContentKind.G31:
                case ContentModel2.ContentKind.G32:
                case ContentModel2.ContentKind.G33:
                case ContentModel2.ContentKind.G34:
                case ContentModel2.ContentKind.G35:
                case ContentModel2.ContentKind.G36:
                case ContentModel2.ContentKind.G37:
                case ContentModel2.ContentKind.G38:
                case ContentModel2.ContentKind.G39:
                case ContentModel2.ContentKind.G40:
                case ContentModel2.ContentKind.G41:
                case ContentModel2.ContentKind.G42:
                case ContentModel2.ContentKind.G43:
                case ContentModel2.ContentKind.G44:
                case ContentModel2.ContentKind.G45:
                case ContentModel2.ContentKind.G46:
                case ContentModel2.ContentKind.G47:
                case ContentModel2.ContentKind.G48:
                case ContentModel2.ContentKind.G49:
                case ContentModel2.ContentKind.G50:
                case ContentModel2.ContentKind.G51:
                case ContentModel2.ContentKind.G52:
                case ContentModel2.ContentKind.G53:
                case ContentModel2.ContentKind.G54:
                case ContentModel2.ContentKind.G55:
                case ContentModel2.ContentKind.G56:
                case ContentModel2.ContentKind.G57:
                case ContentModel2.ContentKind.G58:
                case ContentModel2.ContentKind.G59:
                case ContentModel2.ContentKind.G60:
                case ContentModel2.ContentKind.G61:
                case ContentModel2.ContentKind.G62:
                case ContentModel2.ContentKind.G63:
                    return ImageStyles.ImageStyle2.VGsIvBT0LMf;
            }
            // Reached only when a matches none of the listed case labels, such as an integer cast
            // to the enum or an enum member not named above. The message comes from the resource
            // table by a numeric key, and the other two methods use the same key.
            throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }

        /// <summary>
        /// Has the same shape as the image-style method: the same guard on b, the same kind list
        /// and the same exception, with only the returned alignment values different. A kind listed
        /// in one switch and not the other would get an answer from one method and an exception
        /// from the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Alignment.BorderImageAlign GetContentLongTextImageAlign(
            ContentModel2.ContentKind a,
            Styling4.RenderContext b)
        {
            // As in the style method, a true result here returns fCBGJEUuwGk for any value of a,
            // including kinds the switch would reject.
            if (Lp6YiPINmq9QTfrJJ8s7(b))
            {
                return Alignment.BorderImageAlign.fCBGJEUuwGk;
            }
            switch (a)
            {
                case ContentModel2.ContentKind.G0:
                case ContentModel2.ContentKind.G1:
                case ContentModel2.ContentKind.G2:
                case ContentModel2.ContentKind.G3:
                case ContentModel2.ContentKind.G4:
                case ContentModel2.ContentKind.G5:
                case ContentModel2.ContentKind.G6:
                case ContentModel2.ContentKind.G7:
                case ContentModel2.ContentKind.G8:
                case ContentModel2.ContentKind.G9:
                case ContentModel2.ContentKind.G10:
                case ContentModel2.ContentKind.G11:
                case ContentModel2.ContentKind.G12:
                case ContentModel2.ContentKind.G13:
                case ContentModel2.ContentKind.G14:
                case ContentModel2.ContentKind.G15:
                case ContentModel2.ContentKind.G16:
                case ContentModel2.ContentKind.G17:
                case ContentModel2.ContentKind.G18:
                case ContentModel2.ContentKind.G19:
                case ContentModel2.ContentKind.G20:
                case ContentModel2.ContentKind.G21:
                case ContentModel2.ContentKind.G22:
                case ContentModel2.ContentKind.G23:
                case ContentModel2.ContentKind.G24:
                case ContentModel2.ContentKind.G25:
                case ContentModel2.ContentKind.G26:
                case ContentModel2.ContentKind.G27:
                case ContentModel2.ContentKind.G28:
                case ContentModel2.ContentKind.G29:
                case ContentModel2.ContentKind.G30:
                case ContentModel2.ContentKind.G31:
                case ContentModel2.ContentKind.G32:
                case ContentModel2.ContentKind.G33:
                case ContentModel2.ContentKind.G34:
                case ContentModel2.ContentKind.G35:
                case ContentModel2.ContentKind.G36:
                case ContentModel2.ContentKind.G37:
                case ContentModel2.ContentKind.G38:
                case ContentModel2.ContentKind.G39:
                case ContentModel2.ContentKind.G40:
                case ContentModel2.ContentKind.G41:
                case ContentModel2.ContentKind.G42:
                case ContentModel2.ContentKind.G43:
                case ContentModel2.ContentKind.G44:
                case ContentModel2.ContentKind.G45:
                case ContentModel2.ContentKind.G46:
                case ContentModel2.ContentKind.G47:
                case ContentModel2.ContentKind.G48:
                case ContentModel2.ContentKind.G49:
                case ContentModel2.ContentKind.G50:
                case ContentModel2.ContentKind.G51:
                case ContentModel2.ContentKind.G52:
                case ContentModel2.ContentKind.G53:
                case ContentModel2.ContentKind.G54:
                case ContentModel2.ContentKind.G55:
                case ContentModel2.ContentKind.G56:
                case ContentModel2.ContentKind.G57:
                case ContentModel2.ContentKind.G58:
                case ContentModel2.ContentKind.G59:
                case ContentModel2.ContentKind.G60:
                case ContentModel2.ContentKind.G61:
                case ContentModel2.ContentKind.G62:
                case ContentModel2.ContentKind.G63:
                    return Alignment.BorderImageAlign.fVUsvg0Ekn9;
            }
            throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }

        /// <summary>
        /// Padding is a value type, so each return hands the caller a copy, and changing the
        /// returned Padding does not alter the member it was read from. The guard here is a check
        /// in Utilities.ContextChecks rather than Lp6YiPINmq9QTfrJJ8s7. So this method and the two
        /// image methods can take their early exits under different conditions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Windows.Forms.Padding GetContentPadding(ContentModel2.ContentKind a,
            Styling4.RenderContext b)
        {
            // When this check passes, the padding comes from aTRI1YyX6FD and a is never inspected,
            // so an unlisted kind returns that padding instead of throwing.
            if (Utilities.ContextChecks.fFRIPu7DcVj(b))
            {
                return Utilities.ContextChecks.aTRI1YyX6FD();
            }
            // The cases are grouped by shared padding rather than kind order, and G0 through G63
            // each appear exactly once, so every kind maps to one member. With the check above
            // false, a = G38 returns ItemPadding05, a = G33 returns ItemPadding02 (shared with G39
            // and G40), and a = G34 alone returns BottomBandPadding. To change a kind's padding,
            // move its case label; a duplicate label would not compile.
            switch (a)
            {
                case ContentModel2.ContentKind.G24:
                case ContentModel2.ContentKind.G25:
                case ContentModel2.ContentKind.G26:
                case ContentModel2.ContentKind.G27:
                case ContentModel2.ContentKind.G28:
                case ContentModel2.ContentKind.G29:
                case ContentModel2.ContentKind.G30:
                case ContentModel2.ContentKind.G31:
                case ContentModel2.ContentKind.G32:
                    return ItemPadding01;
                case ContentModel2.ContentKind.G35:
                case ContentModel2.ContentKind.G36:
                    return CenterPadding;
                case ContentModel2.ContentKind.G37:
                    return ItemPadding06;
                case ContentModel2.ContentKind.G38:
                    return ItemPadding05;
                case ContentModel2.ContentKind.G33:
                case ContentModel2.ContentKind.G39:
                case ContentModel2.ContentKind.G40:
                    return ItemPadding02;
                case ContentModel2.ContentKind.G34:
                    return BottomBandPadding;
                case ContentModel2.ContentKind.G41:
                case ContentModel2.ContentKind.G42:
                case ContentModel2.ContentKind.G43:
                case ContentModel2.ContentKind.G44:
                case ContentModel2.ContentKind.G49:
                case ContentModel2.ContentKind.G50:
                case ContentModel2.ContentKind.G51:
                    return ItemPadding07;
                case ContentModel2.ContentKind.G45:
                    return ImageEdgePadding;
                case ContentModel2.ContentKind.G46:
                    return ItemPadding19;
                case ContentModel2.ContentKind.G47:
                    return InnerFramePadding;
                case ContentModel2.ContentKind.G48:
                    return ItemPadding21;
                case ContentModel2.ContentKind.G19:
                    return ItemPadding22;
                case ContentModel2.ContentKind.G21:
                    return ItemPadding24;
                case ContentModel2.ContentKind.G22:
                    return ItemPadding25;
                case ContentModel2.ContentKind.G23:
                    // ltorWUb1gnS serves G23 alone and is read directly as a member, like the
                    // named padding members around it.
                    return ltorWUb1gnS;
                case ContentModel2.ContentKind.G20:
                    return ItemPadding23;
                case ContentModel2.ContentKind.G61:
                case ContentModel2.ContentKind.G62:
                case ContentModel2.ContentKind.G63:
                    // G61 to G63 are the only kinds whose padding comes from a method call, so
                    // yJsWNZ7Yopb runs again on each request for them instead of a stored member
                    // being read.
                    return yJsWNZ7Yopb();
                case ContentModel2.ContentKind.G0:
                case ContentModel2.ContentKind.G1:
                case ContentModel2.ContentKind.G2:
                case ContentModel2.ContentKind.G6:
                case ContentModel2.ContentKind.G10:
                case ContentModel2.ContentKind.G15:
                case ContentModel2.ContentKind.G16:
                case ContentModel2.ContentKind.G17:
                case ContentModel2.ContentKind.G18:
                    // Nine non-contiguous kinds share DefaultPadding. G3, G4, G5, G7, G8, G9, G11,
                    // G12, G13 and G14 sit among them numerically, and each gets one of the
                    // image-related paddings below instead.
                    return DefaultPadding;
                case ContentModel2.ContentKind.G5:
                case ContentModel2.ContentKind.G11:
                    return ImageTopPadding;
                case ContentModel2.ContentKind.G3:
                    return ImageOnlyPadding;
                case ContentModel2.ContentKind.G8:
                case ContentModel2.ContentKind.G9:
                    return ImageBottomPadding;
                case ContentModel2.ContentKind.G4:
                    return ImageLeftPadding;
                case ContentModel2.ContentKind.G13:
                case ContentModel2.ContentKind.G14:
                    return ImageRightPadding;
                case ContentModel2.ContentKind.G7:
                    return ItemPadding17;
                case ContentModel2.ContentKind.G12:
                    return ImageCornerPadding;
                case ContentModel2.ContentKind.G52:
                case ContentModel2.ContentKind.G53:
                case ContentModel2.ContentKind.G54:
                case ContentModel2.ContentKind.G55:
                case ContentModel2.ContentKind.G58:
                case ContentModel2.ContentKind.G59:
                case ContentModel2.ContentKind.G60:
                    // Seven kinds, G52 to G55 and G58 to G60, share ItemPadding13, while G56 and
                    // G57 between them take ItemPadding15.
                    return ItemPadding13;
                case ContentModel2.ContentKind.G56:
                case ContentModel2.ContentKind.G57:
                    return ItemPadding15;
            }
            // Since every kind from G0 to G63 has a case above, this is reached only for a value
            // outside those named members. The message uses the same resource key as the two image
            // methods.
            throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }
    }
}
