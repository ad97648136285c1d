/*
 * Maps each content kind and render context to how its long text is laid out and which color draws
 * it, by overriding three lookups of the color-table base class. Two layout lookups return a
 * ShortTextResult for the vertical and the multi-line horizontal case. Each returns Hidden when
 * the context is hidden (and, horizontally, also in compact mode), and otherwise Single, Double or
 * None by kind. The color lookup returns Color.Empty for transparent contexts, applies overrides
 * for context LTD_A and one punch kind, then picks a palette entry or a named color per kind. All
 * three test the context before validating the kind, and throw ArgumentOutOfRangeException with
 * the same resource message for a kind they do not list.
 */
namespace BorderColors {
    using System;
    public partial class BorderColorProvider : Rendering4.ColorTableBase {

        /// <summary>
        /// Returns the vertical long-text layout for kind a in context b. A hidden context wins
        /// over every kind, so even a kind missing from the switch returns Hidden rather than
        /// throwing. Unlike the horizontal variant, compact mode hides nothing here. The NoInlining
        /// attribute keeps the JIT from inlining this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Layout2.ShortTextResult GetContentLongTextV(ContentModel2.ContentKind a, Styling4.RenderContext b) {
            bool v = IsCompactMode();
            if (Utilities.ContextChecks.IsHidden(b)) {
                return Layout2.ShortTextResult.Hidden;
            }
            // Every listed kind except three maps to Single. Compare group by group with the
            // horizontal lookup below before moving a kind, because the two switches list the same
            // kinds but split them differently.
            switch (a)
            {
                case ContentModel2.ContentKind.CFE_AnyOriginal:
                case ContentModel2.ContentKind.CFE_Built2:
                case ContentModel2.ContentKind.CFE_MultiLine:
                case ContentModel2.ContentKind.CFE_LineCaption:
                case ContentModel2.ContentKind.CFE_LineDim:
                case ContentModel2.ContentKind.CFE_BoxTab:
                case ContentModel2.ContentKind.CFE_BoxCorner:
                case ContentModel2.ContentKind.CFE_BoxCornerNS:
                case ContentModel2.ContentKind.CFE_BoxSide:
                case ContentModel2.ContentKind.CFE_BoxTop:
                case ContentModel2.ContentKind.CFE_DoorHoleTopLeft:
                case ContentModel2.ContentKind.CFE_DoorHoleTopRight:
                case ContentModel2.ContentKind.CFE_OpeningDoorhole:
                case ContentModel2.ContentKind.CFE_GlassEdge:
                case ContentModel2.ContentKind.CFE_GlassLower:
                case ContentModel2.ContentKind.CFE_DimOpening:
                case ContentModel2.ContentKind.CFE_DimOpening2:
                case ContentModel2.ContentKind.CFE_DimComponent:
                case ContentModel2.ContentKind.CFE_MilkBoxN:
                case ContentModel2.ContentKind.CFE_MilkBoxI:
                case ContentModel2.ContentKind.CFE_MilkBoxE:
                case ContentModel2.ContentKind.CFE_SetMarkingHole:
                case ContentModel2.ContentKind.CFE_GlassDrawLevelPRO:
                case ContentModel2.ContentKind.CFE_Pro1:
                case ContentModel2.ContentKind.CFE_Pro2:
                case ContentModel2.ContentKind.CFE_Pro3:
                case ContentModel2.ContentKind.CFE_Pro4:
                case ContentModel2.ContentKind.CFE_Pro5:
                case ContentModel2.ContentKind.CFE_IMGDoorHole:
                case ContentModel2.ContentKind.CFE_FlapDoorFrame:
                case ContentModel2.ContentKind.CFE_KickPlateLine:
                case ContentModel2.ContentKind.CFE_KickPlateEdge:
                case ContentModel2.ContentKind.CFE_RH_PunchOldWork:
                case ContentModel2.ContentKind.CFE_RH_PunchNewWork:
                case ContentModel2.ContentKind.CFE_LH_PunchOldWork:
                case ContentModel2.ContentKind.CFE_LH_PunchNewWork:
                case ContentModel2.ContentKind.CFE_PunchOldWork:
                case ContentModel2.ContentKind.CFE_PunchNewWork:
                case ContentModel2.ContentKind.CFE_FlapOuter:
                case ContentModel2.ContentKind.CFE_FlapInner:
                case ContentModel2.ContentKind.CFE_FlapOpening:
                case ContentModel2.ContentKind.CFE_TopEdgeOuter:
                case ContentModel2.ContentKind.CFE_TopEdgeInner:
                case ContentModel2.ContentKind.CFE_TopEdgeOpening:
                case ContentModel2.ContentKind.CFE_TopPanelOuter:
                case ContentModel2.ContentKind.CFE_BottomEdgeOuter:
                case ContentModel2.ContentKind.CFE_BottomEdgeInner:
                case ContentModel2.ContentKind.CFE_BottomEdgeOpening:
                case ContentModel2.ContentKind.CFE_BottomPanelOuter:
                case ContentModel2.ContentKind.CFE_MiddlePanelOuter:
                case ContentModel2.ContentKind.CFE_MiddlePanelInner:
                case ContentModel2.ContentKind.CFE_MiddlePanelOpening:
                case ContentModel2.ContentKind.CFE_OpeningItemLR:
                case ContentModel2.ContentKind.CFE_OpeningItemTB:
                case ContentModel2.ContentKind.CFE_GlassMask:
                case ContentModel2.ContentKind.CFE_GlassDrawLevel:
                case ContentModel2.ContentKind.CFE_OpeningItemPixel:
                case ContentModel2.ContentKind.CFE_BoxLeft:
                case ContentModel2.ContentKind.CFE_BoxRight:
                case ContentModel2.ContentKind.CFE_BoxBottom:
                    return Layout2.ShortTextResult.Single;
                // These three kinds take two lines vertically. In the horizontal lookup the same
                // three return None instead.
                case ContentModel2.ContentKind.CFE_LineCaptionExt:
                case ContentModel2.ContentKind.CFE_IMGDimOpening:
                case ContentModel2.ContentKind.CFE_IMGDimOpeningIn:
                    return Layout2.ShortTextResult.Double;
                // CFE_None stands in its own case but yields the same Single as the large group
                // above. For example, a = CFE_None with a non-hidden b returns Single.
                case ContentModel2.ContentKind.CFE_None:
                    return Layout2.ShortTextResult.Single;
            }
            // Reached only for a kind value named in no case, such as an integer cast to the enum
            // outside the listed members. The message text is loaded from resources by number.
            throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }

        /// <summary>
        /// Returns the multi-line horizontal long-text layout. Compact mode is tested first and
        /// hides the text for every kind and context. A hidden context is tested next and does the
        /// same, so the kind matters only after both checks pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Layout2.ShortTextResult GetContentLongTextMultiLineH(ContentModel2.ContentKind a, Styling4.RenderContext b) {
            if (IsCompactMode()) {
                return Layout2.ShortTextResult.Hidden;
            }
            if (Utilities.ContextChecks.IsHidden(b)) {
                return Layout2.ShortTextResult.Hidden;
            }
            switch (a)
            {
                case ContentModel2.ContentKind.CFE_AnyOriginal:
                case ContentModel2.ContentKind.CFE_Built2:
                case ContentModel2.ContentKind.CFE_MultiLine:
                case ContentModel2.ContentKind.CFE_LineCaption:
                case ContentModel2.ContentKind.CFE_LineDim:
                case ContentModel2.ContentKind.CFE_BoxTab:
                case ContentModel2.ContentKind.CFE_BoxCorner:
                case ContentModel2.ContentKind.CFE_BoxCornerNS:
                case ContentModel2.ContentKind.CFE_BoxSide:
                case ContentModel2.ContentKind.CFE_BoxTop:
                case ContentModel2.ContentKind.CFE_DoorHoleTopLeft:
                case ContentModel2.ContentKind.CFE_DoorHoleTopRight:
                case ContentModel2.ContentKind.CFE_OpeningDoorhole:
                case ContentModel2.ContentKind.CFE_GlassEdge:
                case ContentModel2.ContentKind.CFE_GlassLower:
                // CFE_DimOpening2 stays Single here, while CFE_DimOpening moves to the None group
                // below, although both are Single in the vertical lookup.
                case ContentModel2.ContentKind.CFE_DimOpening2:
                case ContentModel2.ContentKind.CFE_DimComponent:
                case ContentModel2.ContentKind.CFE_MilkBoxN:
                case ContentModel2.ContentKind.CFE_MilkBoxI:
                case ContentModel2.ContentKind.CFE_MilkBoxE:
                case ContentModel2.ContentKind.CFE_Pro1:
                case ContentModel2.ContentKind.CFE_Pro2:
                case ContentModel2.ContentKind.CFE_Pro3:
                case ContentModel2.ContentKind.CFE_Pro4:
                case ContentModel2.ContentKind.CFE_Pro5:
                case ContentModel2.ContentKind.CFE_IMGDoorHole:
                case ContentModel2.ContentKind.CFE_FlapDoorFrame:
                case ContentModel2.ContentKind.CFE_KickPlateLine:
                case ContentModel2.ContentKind.CFE_KickPlateEdge:
                case ContentModel2.ContentKind.CFE_RH_PunchOldWork:
                case ContentModel2.ContentKind.CFE_RH_PunchNewWork:
                case ContentModel2.ContentKind.CFE_LH_PunchOldWork:
                case ContentModel2.ContentKind.CFE_LH_PunchNewWork:
                case ContentModel2.ContentKind.CFE_PunchOldWork:
                case ContentModel2.ContentKind.CFE_PunchNewWork:
                case ContentModel2.ContentKind.CFE_FlapOuter:
                case ContentModel2.ContentKind.CFE_FlapInner:
                case ContentModel2.ContentKind.CFE_FlapOpening:
                case ContentModel2.ContentKind.CFE_TopEdgeOuter:
                case ContentModel2.ContentKind.CFE_TopEdgeInner:
                case ContentModel2.ContentKind.CFE_TopEdgeOpening:
                case ContentModel2.ContentKind.CFE_TopPanelOuter:
                case ContentModel2.ContentKind.CFE_BottomEdgeOuter:
                case ContentModel2.ContentKind.CFE_BottomEdgeInner:
                case ContentModel2.ContentKind.CFE_BottomEdgeOpening:
                case ContentModel2.ContentKind.CFE_BottomPanelOuter:
                case ContentModel2.ContentKind.CFE_MiddlePanelOuter:
                case ContentModel2.ContentKind.CFE_MiddlePanelInner:
                case ContentModel2.ContentKind.CFE_MiddlePanelOpening:
                case ContentModel2.ContentKind.CFE_OpeningItemLR:
                case ContentModel2.ContentKind.CFE_OpeningItemTB:
                case ContentModel2.ContentKind.CFE_GlassMask:
                case ContentModel2.ContentKind.CFE_GlassDrawLevel:
                case ContentModel2.ContentKind.CFE_OpeningItemPixel:
                case ContentModel2.ContentKind.CFE_BoxLeft:
                case ContentModel2.ContentKind.CFE_BoxRight:
                case ContentModel2.ContentKind.CFE_BoxBottom:
                    return Layout2.ShortTextResult.Single;
                // None means these kinds get no horizontal multi-line text. Against the vertical
                // lookup, CFE_DimOpening and CFE_SetMarkingHole go from Single to None, and the
                // three kinds that are Double there also become None.
                case ContentModel2.ContentKind.CFE_DimOpening:
                case ContentModel2.ContentKind.CFE_SetMarkingHole:
                case ContentModel2.ContentKind.CFE_LineCaptionExt:
                case ContentModel2.ContentKind.CFE_IMGDimOpening:
                case ContentModel2.ContentKind.CFE_None:
                case ContentModel2.ContentKind.CFE_IMGDimOpeningIn:
                    return Layout2.ShortTextResult.None;
                // CFE_GlassDrawLevelPRO is the only Double in this method, whereas the vertical
                // lookup gives it Single.
                case ContentModel2.ContentKind.CFE_GlassDrawLevelPRO:
                    return Layout2.ShortTextResult.Double;
            }
            // Same failure as the vertical lookup, for a kind outside every case. It is reached
            // only when compact mode is off and the context is not hidden.
            throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }

        /// <summary>
        /// Picks the first long-text color for kind a in context b. The checks run in a fixed
        /// order: transparency, the CFE_PunchOldWork special case, the LTD_A override, then the
        /// per-kind switch. Reordering them changes results, because the LTD_A override shadows
        /// most switch branches for that context.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Drawing.Color GetContentLongTextColor1(ContentModel2.ContentKind a, Styling4.RenderContext b) {
            // A transparent context returns Color.Empty before the kind is examined, so an
            // unlisted kind does not throw in that case.
            if (IsTransparent(b)) {
                return System.Drawing.Color.Empty;
            }
            // CFE_PunchOldWork is handled entirely here and has no case in the switch below, so
            // without this block it would reach the default and throw. For example, b = LTD_A
            // gives PaletteColors[53], and any other non-transparent context gives [52].
            if (a == ContentModel2.ContentKind.CFE_PunchOldWork) {
                if (b == Styling4.RenderContext.LTD_A) {
                    return PaletteColors[53];
                }
                return PaletteColors[52];
            }
            // In context LTD_A every kind outside two exclusion lists takes BackPressedColor. The
            // IMG dim-opening kinds and CFE_None fall through to AccentColor, and box left, right,
            // bottom and the top-right door hole fall through to switch branches that test LTD_A
            // themselves. For example, a = CFE_GlassEdge with b = LTD_A returns BackPressedColor,
            // never a glass palette entry.
            if (b == Styling4.RenderContext.LTD_A && a != ContentModel2.ContentKind.CFE_IMGDimOpening && a != ContentModel2.ContentKind.CFE_None && a != ContentModel2.ContentKind.CFE_IMGDimOpeningIn) {
                bool v = IsCompactMode();
                if (a != ContentModel2.ContentKind.CFE_BoxLeft && a != ContentModel2.ContentKind.CFE_BoxRight && a != ContentModel2.ContentKind.CFE_BoxBottom && a != ContentModel2.ContentKind.CFE_DoorHoleTopRight) {
                    return BackPressedColor;
                }
            }
            switch (a) {
                case ContentModel2.ContentKind.CFE_GlassEdge:
                case ContentModel2.ContentKind.CFE_GlassLower:
                    // Glass kinds are shaded by context: B and ItemB give [61], C and ItemC give
                    // [62], and anything else gives [60]. LTD_A never reaches this switch because
                    // of the override above.
                    switch (b) {
                        case Styling4.RenderContext.LTD_B:
                        case Styling4.RenderContext.LTD_ItemB:
                            return PaletteColors[61];
                        case Styling4.RenderContext.LTD_C:
                        case Styling4.RenderContext.LTD_ItemC:
                            return PaletteColors[62];
                    }
                    return PaletteColors[60];
                case ContentModel2.ContentKind.CFE_DoorHoleTopRight:
                    // This LTD_A branch is reachable only because CFE_DoorHoleTopRight is excluded
                    // from the BackPressedColor override.
                    if (b == Styling4.RenderContext.LTD_A) {
                        return PaletteColors[185];
                    }
                    return PaletteColors[183];
                case ContentModel2.ContentKind.CFE_Pro1:
                case ContentModel2.ContentKind.CFE_Pro2:
                case ContentModel2.ContentKind.CFE_Pro3:
                case ContentModel2.ContentKind.CFE_Pro4:
                case ContentModel2.ContentKind.CFE_Pro5:
                case ContentModel2.ContentKind.CFE_IMGDoorHole:
                case ContentModel2.ContentKind.CFE_FlapDoorFrame:
                case ContentModel2.ContentKind.CFE_KickPlateLine:
                case ContentModel2.ContentKind.CFE_KickPlateEdge:
                // CFE_PunchNewWork shares BorderColor with the Pro and door-frame kinds, while its
                // old-work counterpart uses the palette pair chosen near the top.
                case ContentModel2.ContentKind.CFE_PunchNewWork:
                    return BorderColor;
                case ContentModel2.ContentKind.CFE_RH_PunchOldWork:
                case ContentModel2.ContentKind.CFE_RH_PunchNewWork:
                case ContentModel2.ContentKind.CFE_LH_PunchOldWork:
                case ContentModel2.ContentKind.CFE_FlapOuter:
                case ContentModel2.ContentKind.CFE_FlapInner:
                    return PaletteColors[20];
                // GetHighlightColor is a method call rather than a stored entry, so this kind's
                // color follows whatever that method returns on each call.
                case ContentModel2.ContentKind.CFE_LH_PunchNewWork:
                    return GetHighlightColor();
                case ContentModel2.ContentKind.CFE_BoxLeft:
                case ContentModel2.ContentKind.CFE_BoxRight:
                case ContentModel2.ContentKind.CFE_BoxBottom:
                    // Like the top-right door hole, these box kinds reach their own LTD_A test
                    // only because the override above skips them. For example, b = LTD_A gives
                    // [177], and any other non-transparent context gives [176].
                    if (b == Styling4.RenderContext.LTD_A) {
                        return PaletteColors[177];
                    }
                    return PaletteColors[176];
                case ContentModel2.ContentKind.CFE_TopEdgeInner:
                case ContentModel2.ContentKind.CFE_TopEdgeOpening:
                case ContentModel2.ContentKind.CFE_TopPanelOuter:
                    return PaletteColors[69];
                case ContentModel2.ContentKind.CFE_MilkBoxE:
                case ContentModel2.ContentKind.CFE_SetMarkingHole:
                case ContentModel2.ContentKind.CFE_LineCaptionExt:
                case ContentModel2.ContentKind.CFE_GlassDrawLevelPRO:
                case ContentModel2.ContentKind.CFE_FlapOpening:
                case ContentModel2.ContentKind.CFE_TopEdgeOuter:
                case ContentModel2.ContentKind.CFE_BottomEdgeOuter:
                case ContentModel2.ContentKind.CFE_BottomEdgeInner:
                case ContentModel2.ContentKind.CFE_BottomEdgeOpening:
                    return PaletteColors[0];
                // These three return AccentColor in every non-transparent context, LTD_A included,
                // because the override exempts them.
                case ContentModel2.ContentKind.CFE_IMGDimOpening:
                case ContentModel2.ContentKind.CFE_None:
                case ContentModel2.ContentKind.CFE_IMGDimOpeningIn:
                    return AccentColor;
                case ContentModel2.ContentKind.CFE_MilkBoxI:
                    return PaletteColors[188];
                case ContentModel2.ContentKind.CFE_AnyOriginal:
                case ContentModel2.ContentKind.CFE_Built2:
                case ContentModel2.ContentKind.CFE_BoxCorner:
                case ContentModel2.ContentKind.CFE_BoxCornerNS:
                case ContentModel2.ContentKind.CFE_BoxSide:
                case ContentModel2.ContentKind.CFE_BoxTop:
                case ContentModel2.ContentKind.CFE_DoorHoleTopLeft:
                case ContentModel2.ContentKind.CFE_DimOpening2:
                case ContentModel2.ContentKind.CFE_DimComponent:
                case ContentModel2.ContentKind.CFE_MilkBoxN:
                case ContentModel2.ContentKind.CFE_BottomPanelOuter:
                case ContentModel2.ContentKind.CFE_MiddlePanelOuter:
                case ContentModel2.ContentKind.CFE_MiddlePanelInner:
                case ContentModel2.ContentKind.CFE_MiddlePanelOpening:
                case ContentModel2.ContentKind.CFE_OpeningItemLR:
                case ContentModel2.ContentKind.CFE_GlassMask:
                case ContentModel2.ContentKind.CFE_GlassDrawLevel:
                case ContentModel2.ContentKind.CFE_OpeningItemPixel:
                    // A flags test: the result is [2] only when every bit of LTD_ItemMask is set
                    // in b. A context carrying some but not all of those bits gets [1].
                    if ((b & Styling4.RenderContext.LTD_ItemMask) == Styling4.RenderContext.LTD_ItemMask) {
                        return PaletteColors[2];
                    }
                    return PaletteColors[1];
                // CFE_OpeningItemTB ignores the context and takes [1] in every case that reaches
                // here, unlike CFE_OpeningItemLR in the group above.
                case ContentModel2.ContentKind.CFE_OpeningItemTB:
                    return PaletteColors[1];
                case ContentModel2.ContentKind.CFE_MultiLine:
                case ContentModel2.ContentKind.CFE_LineCaption:
                case ContentModel2.ContentKind.CFE_LineDim:
                case ContentModel2.ContentKind.CFE_BoxTab:
                case ContentModel2.ContentKind.CFE_OpeningDoorhole:
                case ContentModel2.ContentKind.CFE_DimOpening:
                    // LTD_N_original is tested before the item contexts: CFE_OpeningDoorhole gets
                    // [0], and the other five kinds of this group get [69].
                    if (b == Styling4.RenderContext.LTD_N_original) {
                        if (a == ContentModel2.ContentKind.CFE_OpeningDoorhole) {
                            return PaletteColors[0];
                        }
                        return PaletteColors[69];
                    }
                    // Unlike the mask test above, these are exact matches on b, so a value
                    // combining several flags matches none of them and falls back to [1]. For
                    // example, b = LTD_ItemMixed gives [1], and b = LTD_ItemB gives [2].
                    switch (b) {
                        case Styling4.RenderContext.LTD_ItemOriginal:
                            return PaletteColors[2];
                        case Styling4.RenderContext.LTD_ItemMixed:
                            return PaletteColors[1];
                        case Styling4.RenderContext.LTD_ItemB:
                            return PaletteColors[2];
                        case Styling4.RenderContext.LTD_ItemC:
                            return PaletteColors[2];
                    }
                    return PaletteColors[1];
                default:
                    // Only kinds without a case land here. CFE_PunchOldWork never does, because it
                    // returned before the switch.
                    throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }
    }
}
