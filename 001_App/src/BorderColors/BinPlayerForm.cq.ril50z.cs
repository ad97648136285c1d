/*
 * Three ColorTableBase overrides on BorderColorProvider map a ContentModel2.ContentKind and a
 * Styling4.RenderContext to a layout result (GetContentImageH and GetContentImageV) or to an image
 * effect (GetContentImageEffect). Each method asks one question first: whether the context is a
 * bow/stern context. If it is, the method returns a fixed answer at once and never looks at the
 * kind. Otherwise a switch over the same set of kinds picks the answer, and any kind outside that
 * set throws ArgumentOutOfRangeException. The methods share no state and can be called in any
 * order.
 */
using System;
using System.Runtime.CompilerServices;

namespace BorderColors
{
    public partial class BorderColorProvider : Rendering4.ColorTableBase
    {
        /// <summary>
        /// Returns Shorter for a bow/stern context and otherwise sorts kinds into two groups:
        /// Unchanged or Longer. NoInlining makes the JIT keep this override as its own call rather
        /// than folding it into callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Layout2.ShortTextResult GetContentImageH(ContentModel2.ContentKind kind, Styling4.RenderContext context)
        {
            // This check runs before the switch, so a bow/stern context yields Shorter for any
            // kind, even one the switch would reject. It uses the class's own IsBowSternContext,
            // while the other two methods call Utilities.ContextChecks.IsBowStern.
            if (IsBowSternContext(context))
            {
                return Layout2.ShortTextResult.Shorter;
            }
            // The switch is reached only when the context is not bow/stern. Example:
            // (deckMainRoof, non-bow/stern context) falls in the first group and returns
            // Unchanged, while (deckSubRoof, same context) returns Longer.
            switch (kind)
            {
            // The sail, rudder and wall kinds, deckH and the two deckShape kinds, deckMainV, and
            // every deckMain edge and roof kind form the group that keeps its size.
            case ContentModel2.ContentKind.sail:
            case ContentModel2.ContentKind.sailBackV:
            case ContentModel2.ContentKind.sailY:
            case ContentModel2.ContentKind.sailLengthRatio:
            case ContentModel2.ContentKind.rudderY:
            case ContentModel2.ContentKind.rudderH:
            case ContentModel2.ContentKind.rudderDirectionAngle:
            case ContentModel2.ContentKind.wall:
            case ContentModel2.ContentKind.wallSupportV:
            case ContentModel2.ContentKind.wallSizeV:
            case ContentModel2.ContentKind.wallSizeH:
            case ContentModel2.ContentKind.deckH:
            case ContentModel2.ContentKind.deckShapeHeight:
            case ContentModel2.ContentKind.deckShapeRatio:
            case ContentModel2.ContentKind.deckMainV:
            case ContentModel2.ContentKind.deckMain:
            case ContentModel2.ContentKind.deckMainShapeType:
            case ContentModel2.ContentKind.deckMainTopEdge:
            case ContentModel2.ContentKind.deckMainTopEdgeX:
            case ContentModel2.ContentKind.deckMainTopEdgeY:
            case ContentModel2.ContentKind.deckMainBottomEdge:
            case ContentModel2.ContentKind.deckMainBottomEdgeX:
            case ContentModel2.ContentKind.deckMainBottomEdgeY:
            case ContentModel2.ContentKind.deckMainLeftEdge:
            case ContentModel2.ContentKind.deckMainLeftEdgeX:
            case ContentModel2.ContentKind.deckMainLeftEdgeY:
            case ContentModel2.ContentKind.deckMainRightEdge:
            case ContentModel2.ContentKind.deckMainRightEdgeX:
            case ContentModel2.ContentKind.deckMainRightEdgeY:
            case ContentModel2.ContentKind.deckMainRoof:
            case ContentModel2.ContentKind.deckMainRoofY:
            case ContentModel2.ContentKind.deckMainRoofAngle:
            case ContentModel2.ContentKind.deckMainRoofHeight:
                // Unchanged is returned only for the kinds in the group above. Note that deckMainH
                // is not in this group; it is listed with the Longer kinds further down.
                return Layout2.ShortTextResult.Unchanged;
            // The bow, stern, support and X hull kinds return Longer here. The next group returns
            // the same value, so moving a kind between these two groups changes nothing.
            case ContentModel2.ContentKind.hullBow:
            case ContentModel2.ContentKind.hullStern:
            case ContentModel2.ContentKind.hullSupport:
            case ContentModel2.ContentKind.hullSupportSizeV:
            case ContentModel2.ContentKind.hullX:
                return Layout2.ShortTextResult.Longer;
            // The remaining hull kinds, deckMainH and every deckSub kind also give Longer. To
            // change the result for one kind, move it to another group rather than editing a
            // shared return.
            case ContentModel2.ContentKind.hullWallProp:
            case ContentModel2.ContentKind.hullDeckShape:
            case ContentModel2.ContentKind.hullBowShape:
            case ContentModel2.ContentKind.hullWallShape:
            case ContentModel2.ContentKind.hullWallShapeFloat:
            case ContentModel2.ContentKind.hullWallHeight:
            case ContentModel2.ContentKind.hullY:
            case ContentModel2.ContentKind.deckMainH:
            case ContentModel2.ContentKind.deckSub:
            case ContentModel2.ContentKind.deckSubShapeType:
            case ContentModel2.ContentKind.deckSubTopEdge:
            case ContentModel2.ContentKind.deckSubTopEdgeX:
            case ContentModel2.ContentKind.deckSubTopEdgeY:
            case ContentModel2.ContentKind.deckSubBottomEdge:
            case ContentModel2.ContentKind.deckSubBottomEdgeX:
            case ContentModel2.ContentKind.deckSubBottomEdgeY:
            case ContentModel2.ContentKind.deckSubLeftEdge:
            case ContentModel2.ContentKind.deckSubLeftEdgeX:
            case ContentModel2.ContentKind.deckSubLeftEdgeY:
            case ContentModel2.ContentKind.deckSubRightEdge:
            case ContentModel2.ContentKind.deckSubRightEdgeX:
            case ContentModel2.ContentKind.deckSubRightEdgeY:
            case ContentModel2.ContentKind.deckSubRoof:
            case ContentModel2.ContentKind.deckSubRoofY:
            case ContentModel2.ContentKind.deckSubRoofAngle:
            case ContentModel2.ContentKind.deckSubRoofHeight:
                return Layout2.ShortTextResult.Longer;
            // Any kind not listed in either group, including kinds added to ContentKind later,
            // throws unless the context was bow/stern. The message text comes from a resource
            // lookup by number; all three methods use the same one.
            default:
                throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Same structure as GetContentImageH, but all 64 handled kinds share one answer. The
        /// result is Shorter for a bow/stern context and Longer for every listed kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Layout2.ShortTextResult GetContentImageV(ContentModel2.ContentKind kind, Styling4.RenderContext context)
        {
            // The bow/stern test comes first, so any kind, listed or not, returns Shorter in such
            // a context without reaching the switch.
            if (Utilities.ContextChecks.IsBowStern(context))
            {
                return Layout2.ShortTextResult.Shorter;
            }
            // No kind here maps to Unchanged. Example: deckMainRoof gives Unchanged from
            // GetContentImageH but Longer from this method for the same non-bow/stern context.
            switch (kind)
            {
            // This list holds the same kinds GetContentImageH handles, only in a different order.
            // Keeping the two lists in step means a kind accepted by one method is not rejected by
            // the other.
            case ContentModel2.ContentKind.hullWallProp:
            case ContentModel2.ContentKind.hullDeckShape:
            case ContentModel2.ContentKind.hullBowShape:
            case ContentModel2.ContentKind.hullWallShape:
            case ContentModel2.ContentKind.hullWallShapeFloat:
            case ContentModel2.ContentKind.hullWallHeight:
            case ContentModel2.ContentKind.hullY:
            case ContentModel2.ContentKind.hullBow:
            case ContentModel2.ContentKind.hullStern:
            case ContentModel2.ContentKind.hullSupport:
            case ContentModel2.ContentKind.hullSupportSizeV:
            case ContentModel2.ContentKind.hullX:
            case ContentModel2.ContentKind.deckH:
            case ContentModel2.ContentKind.deckShapeHeight:
            case ContentModel2.ContentKind.deckShapeRatio:
            case ContentModel2.ContentKind.deckMainV:
            case ContentModel2.ContentKind.deckMainH:
            case ContentModel2.ContentKind.sail:
            case ContentModel2.ContentKind.sailBackV:
            case ContentModel2.ContentKind.sailY:
            case ContentModel2.ContentKind.sailLengthRatio:
            case ContentModel2.ContentKind.rudderY:
            case ContentModel2.ContentKind.rudderH:
            case ContentModel2.ContentKind.rudderDirectionAngle:
            case ContentModel2.ContentKind.wall:
            case ContentModel2.ContentKind.wallSupportV:
            case ContentModel2.ContentKind.wallSizeV:
            case ContentModel2.ContentKind.wallSizeH:
            case ContentModel2.ContentKind.deckMain:
            case ContentModel2.ContentKind.deckMainShapeType:
            case ContentModel2.ContentKind.deckMainTopEdge:
            case ContentModel2.ContentKind.deckMainTopEdgeX:
            case ContentModel2.ContentKind.deckMainTopEdgeY:
            case ContentModel2.ContentKind.deckMainBottomEdge:
            case ContentModel2.ContentKind.deckMainBottomEdgeX:
            case ContentModel2.ContentKind.deckMainBottomEdgeY:
            case ContentModel2.ContentKind.deckMainLeftEdge:
            case ContentModel2.ContentKind.deckMainLeftEdgeX:
            case ContentModel2.ContentKind.deckMainLeftEdgeY:
            case ContentModel2.ContentKind.deckMainRightEdge:
            case ContentModel2.ContentKind.deckMainRightEdgeX:
            case ContentModel2.ContentKind.deckMainRightEdgeY:
            case ContentModel2.ContentKind.deckMainRoof:
            case ContentModel2.ContentKind.deckMainRoofY:
            case ContentModel2.ContentKind.deckMainRoofAngle:
            case ContentModel2.ContentKind.deckMainRoofHeight:
            case ContentModel2.ContentKind.deckSub:
            case ContentModel2.ContentKind.deckSubShapeType:
            case ContentModel2.ContentKind.deckSubTopEdge:
            case ContentModel2.ContentKind.deckSubTopEdgeX:
            case ContentModel2.ContentKind.deckSubTopEdgeY:
            case ContentModel2.ContentKind.deckSubBottomEdge:
            case ContentModel2.ContentKind.deckSubBottomEdgeX:
            case ContentModel2.ContentKind.deckSubBottomEdgeY:
            case ContentModel2.ContentKind.deckSubLeftEdge:
            case ContentModel2.ContentKind.deckSubLeftEdgeX:
            case ContentModel2.ContentKind.deckSubLeftEdgeY:
            case ContentModel2.ContentKind.deckSubRightEdge:
            case ContentModel2.ContentKind.deckSubRightEdgeX:
            case ContentModel2.ContentKind.deckSubRightEdgeY:
            case ContentModel2.ContentKind.deckSubRoof:
            case ContentModel2.ContentKind.deckSubRoofY:
            case ContentModel2.ContentKind.deckSubRoofAngle:
            case ContentModel2.ContentKind.deckSubRoofHeight:
                // Every listed kind ends here, so the kind only decides whether the call returns
                // or throws.
                return Layout2.ShortTextResult.Longer;
            // An unlisted kind in a non-bow/stern context throws ArgumentOutOfRangeException, as
            // in the other two methods.
            default:
                throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }

        /// <summary>
        /// Chooses an image effect instead of a layout result. The effect is None for a bow/stern
        /// context, and otherwise Emphasized or Normal depending only on the context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override ImageEffects.ImageEffectKind GetContentImageEffect(ContentModel2.ContentKind kind, Styling4.RenderContext context)
        {
            // None is returned before the kind is checked, so bow/stern contexts never throw here
            // either.
            if (Utilities.ContextChecks.IsBowStern(context))
            {
                return ImageEffects.ImageEffectKind.None;
            }
            // The kind list matches the other two methods. Every listed kind shares one body, so
            // the kind only decides between returning and throwing, and the effect itself depends
            // on the context.
            switch (kind)
            {
            case ContentModel2.ContentKind.hullWallProp:
            case ContentModel2.ContentKind.hullDeckShape:
            case ContentModel2.ContentKind.hullBowShape:
            case ContentModel2.ContentKind.hullWallShape:
            case ContentModel2.ContentKind.hullWallShapeFloat:
            case ContentModel2.ContentKind.hullWallHeight:
            case ContentModel2.ContentKind.hullY:
            case ContentModel2.ContentKind.hullBow:
            case ContentModel2.ContentKind.hullStern:
            case ContentModel2.ContentKind.hullSupport:
            case ContentModel2.ContentKind.hullSupportSizeV:
            case ContentModel2.ContentKind.hullX:
            case ContentModel2.ContentKind.deckH:
            case ContentModel2.ContentKind.deckShapeHeight:
            case ContentModel2.ContentKind.deckShapeRatio:
            case ContentModel2.ContentKind.deckMainV:
            case ContentModel2.ContentKind.deckMainH:
            case ContentModel2.ContentKind.sail:
            case ContentModel2.ContentKind.sailBackV:
            case ContentModel2.ContentKind.sailY:
            case ContentModel2.ContentKind.sailLengthRatio:
            case ContentModel2.ContentKind.rudderY:
            case ContentModel2.ContentKind.rudderH:
            case ContentModel2.ContentKind.rudderDirectionAngle:
            case ContentModel2.ContentKind.wall:
            case ContentModel2.ContentKind.wallSupportV:
            case ContentModel2.ContentKind.wallSizeV:
            case ContentModel2.ContentKind.wallSizeH:
            case ContentModel2.ContentKind.deckMain:
            case ContentModel2.ContentKind.deckMainShapeType:
            case ContentModel2.ContentKind.deckMainTopEdge:
            case ContentModel2.ContentKind.deckMainTopEdgeX:
            case ContentModel2.ContentKind.deckMainTopEdgeY:
            case ContentModel2.ContentKind.deckMainBottomEdge:
            case ContentModel2.ContentKind.deckMainBottomEdgeX:
            case ContentModel2.ContentKind.deckMainBottomEdgeY:
            case ContentModel2.ContentKind.deckMainLeftEdge:
            case ContentModel2.ContentKind.deckMainLeftEdgeX:
            case ContentModel2.ContentKind.deckMainLeftEdgeY:
            case ContentModel2.ContentKind.deckMainRightEdge:
            case ContentModel2.ContentKind.deckMainRightEdgeX:
            case ContentModel2.ContentKind.deckMainRightEdgeY:
            case ContentModel2.ContentKind.deckMainRoof:
            case ContentModel2.ContentKind.deckMainRoofY:
            case ContentModel2.ContentKind.deckMainRoofAngle:
            case ContentModel2.ContentKind.deckMainRoofHeight:
            case ContentModel2.ContentKind.deckSub:
            case ContentModel2.ContentKind.deckSubShapeType:
            case ContentModel2.ContentKind.deckSubTopEdge:
            case ContentModel2.ContentKind.deckSubTopEdgeX:
            case ContentModel2.ContentKind.deckSubTopEdgeY:
            case ContentModel2.ContentKind.deckSubBottomEdge:
            case ContentModel2.ContentKind.deckSubBottomEdgeX:
            case ContentModel2.ContentKind.deckSubBottomEdgeY:
            case ContentModel2.ContentKind.deckSubLeftEdge:
            case ContentModel2.ContentKind.deckSubLeftEdgeX:
            case ContentModel2.ContentKind.deckSubLeftEdgeY:
            case ContentModel2.ContentKind.deckSubRightEdge:
            case ContentModel2.ContentKind.deckSubRightEdgeX:
            case ContentModel2.ContentKind.deckSubRightEdgeY:
            case ContentModel2.ContentKind.deckSubRoof:
            case ContentModel2.ContentKind.deckSubRoofY:
            case ContentModel2.ContentKind.deckSubRoofAngle:
            case ContentModel2.ContentKind.deckSubRoofHeight:
                // This is an exact equality test on the context value. Example: (hullX, MainHull)
                // returns Emphasized, and (hullX, any other non-bow/stern context) returns Normal.
                if (context == Styling4.RenderContext.MainHull)
                {
                    return ImageEffects.ImageEffectKind.Emphasized;
                }
                // Normal covers every non-bow/stern context other than MainHull, for all listed
                // kinds alike.
                return ImageEffects.ImageEffectKind.Normal;
            // Reached only for an unlisted kind in a non-bow/stern context. The same resource
            // message is used as in the other two methods.
            default:
                throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
            }
        }
    }
}
