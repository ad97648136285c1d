/*
 * Maps a content kind to a ShortTextResult for long text in three layouts of one partial class:
 * single-line horizontal, single-line vertical and multi-line horizontal. Each override first
 * checks a style flag on the provider and ContextChecks.IsSuppressed on the render context, and
 * returns NotSet when that gate fails. Only after the gate passes does it classify the kind with a
 * switch. All three switches cover the same set of ContentKind members but group them differently,
 * so one kind can map differently per layout; for example L40F gives GreaterOrEqual horizontally,
 * Less vertically and EqualOrLess multi-line. The methods do not call one another and keep no
 * state of their own.
 */
using System;
using Layout2;
using Styling4;
using ContentModel2;
using Rendering4;
using Utilities;

namespace RibbonRendering
{
    public partial class BackgroundStyleProvider : ColorTableBase
    {
        /// <summary>
        /// Single-line horizontal classification with three outcomes: EqualOrLess for a group of
        /// four kinds, and GreaterOrEqual or Less for the rest. NoInlining keeps the runtime from
        /// inlining this override into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ShortTextResult GetContentLongTextH(ContentKind a, RenderContext b)
        {
            // The && short-circuits, so IsSuppressed is evaluated only when the primary style is
            // active. Both conditions must hold for the switch to run; otherwise the else branch
            // returns NotSet.
            if (IsPrimaryStyleActive() && ContextChecks.IsSuppressed(b) == false)
            {
                var v = a;
                switch (v)
                {
                    // L40M, L41A, L41B and L41C are the only kinds that give EqualOrLess here. The
                    // multi-line method adds L40F, L40L and L40N to that result.
                    case ContentKind.L40M:
                    case ContentKind.L41A:
                    case ContentKind.L41B:
                    case ContentKind.L41C:
                        {
                            return ShortTextResult.EqualOrLess;
                        }
                    // Every kind in this group, such as L40F or L40N, gives GreaterOrEqual only in
                    // this single-line horizontal layout. The vertical method returns Less for
                    // each of them.
                    case ContentKind.L408:
                    case ContentKind.L409:
                    case ContentKind.L40C:
                    case ContentKind.L40F:
                    case ContentKind.L40J:
                    case ContentKind.L40K:
                    case ContentKind.L40L:
                    case ContentKind.L40N:
                    case ContentKind.L40O:
                    case ContentKind.L40P:
                    case ContentKind.L40Q:
                    case ContentKind.L40S:
                    case ContentKind.L40T:
                    case ContentKind.L40U:
                    case ContentKind.L40V:
                    case ContentKind.L40W:
                    case ContentKind.L40X:
                    case ContentKind.L40Y:
                    case ContentKind.L40Z:
                    case ContentKind.L410:
                    case ContentKind.L411:
                    case ContentKind.L412:
                    case ContentKind.L413:
                    case ContentKind.L414:
                    case ContentKind.L415:
                    case ContentKind.L416:
                    case ContentKind.L417:
                    case ContentKind.L418:
                    case ContentKind.L419:
                    case ContentKind.L41D:
                    case ContentKind.L41E:
                    case ContentKind.L41F:
                        {
                            return ShortTextResult.GreaterOrEqual;
                        }
                    // The vertical and multi-line methods also return Less for every kind in this
                    // group. So these kinds give the same result in all three layouts once the
                    // gates pass.
                    case ContentKind.L400:
                    case ContentKind.L401:
                    case ContentKind.L402:
                    case ContentKind.L403:
                    case ContentKind.L404:
                    case ContentKind.L405:
                    case ContentKind.L406:
                    case ContentKind.L407:
                    case ContentKind.L40A:
                    case ContentKind.L40B:
                    case ContentKind.L40D:
                    case ContentKind.L40E:
                    case ContentKind.L40G:
                    case ContentKind.L40H:
                    case ContentKind.L40I:
                    case ContentKind.L40R:
                    case ContentKind.L41G:
                    case ContentKind.L41H:
                    case ContentKind.L41I:
                    case ContentKind.L41J:
                    case ContentKind.L41K:
                    case ContentKind.L41L:
                    case ContentKind.L41M:
                    case ContentKind.L41N:
                    case ContentKind.L41O:
                    case ContentKind.L41P:
                    case ContentKind.L41Q:
                    case ContentKind.L41R:
                        {
                            return ShortTextResult.Less;
                        }
                }
            }
            else
            {
                return ShortTextResult.NotSet;
            }
            // Reached only when the gate held and the kind matched no case; a failed gate has
            // already returned NotSet and never throws. The message is fetched from MS.GetString2
            // by its numeric id.
            throw new ArgumentOutOfRangeException(MS.GetString2(252798));
        }

        /// <summary>
        /// Single-line vertical classification. Most kinds map to Less, only L40M, L41A and L41C
        /// give GreaterOrEqual, and no kind gives EqualOrLess, unlike in the two horizontal
        /// methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ShortTextResult GetContentLongTextV(ContentKind a, RenderContext b)
        {
            // The primary style is read before the context is checked, the same order as the
            // horizontal method's short-circuit. IsSuppressed is therefore not called when the
            // style is off.
            var c = IsPrimaryStyleActive();
            // Set to the caller's kind below once the style and context checks pass.
            var kind = default(ContentKind);
            // Gated on the primary style, as in the horizontal method. If the primary style is off
            // or the context is suppressed, the caller gets NotSet.
            if (c)
            {
                if (ContextChecks.IsSuppressed(b))
                {
                    return ShortTextResult.NotSet;
                }
                kind = a;
            }
            else
            {
                return ShortTextResult.NotSet;
            }
            // Both failing branches return early, so the switch always sees the caller's kind
            // rather than the default placeholder.
            switch (kind)
            {
                case ContentKind.L400:
                case ContentKind.L401:
                case ContentKind.L402:
                case ContentKind.L403:
                case ContentKind.L404:
                case ContentKind.L405:
                case ContentKind.L406:
                case ContentKind.L407:
                case ContentKind.L408:
                case ContentKind.L409:
                case ContentKind.L40A:
                case ContentKind.L40B:
                case ContentKind.L40C:
                case ContentKind.L40D:
                case ContentKind.L40E:
                case ContentKind.L40F:
                case ContentKind.L40G:
                case ContentKind.L40H:
                case ContentKind.L40I:
                case ContentKind.L40J:
                case ContentKind.L40K:
                case ContentKind.L40L:
                case ContentKind.L40N:
                case ContentKind.L40O:
                case ContentKind.L40P:
                case ContentKind.L40Q:
                case ContentKind.L40R:
                case ContentKind.L40S:
                case ContentKind.L40T:
                case ContentKind.L40U:
                case ContentKind.L40V:
                case ContentKind.L40W:
                case ContentKind.L40X:
                case ContentKind.L40Y:
                case ContentKind.L40Z:
                case ContentKind.L410:
                case ContentKind.L411:
                case ContentKind.L412:
                case ContentKind.L413:
                case ContentKind.L414:
                case ContentKind.L415:
                case ContentKind.L416:
                case ContentKind.L417:
                case ContentKind.L418:
                case ContentKind.L419:
                case ContentKind.L41D:
                case ContentKind.L41E:
                case ContentKind.L41F:
                case ContentKind.L41G:
                case ContentKind.L41H:
                case ContentKind.L41I:
                case ContentKind.L41J:
                case ContentKind.L41K:
                case ContentKind.L41L:
                case ContentKind.L41M:
                case ContentKind.L41N:
                case ContentKind.L41O:
                case ContentKind.L41P:
                case ContentKind.L41Q:
                case ContentKind.L41R:
                    {
                        return ShortTextResult.Less;
                    }
                // These three kinds give EqualOrLess in the single-line horizontal method but
                // GreaterOrEqual here, so their result flips between the two single-line layouts.
                case ContentKind.L40M:
                case ContentKind.L41A:
                case ContentKind.L41C:
                    {
                        return ShortTextResult.GreaterOrEqual;
                    }
                // L41B returns Less, the same as the large group above, but sits in its own case
                // apart from L40M, L41A and L41C, which share its group in both horizontal
                // methods.
                case ContentKind.L41B:
                    {
                        return ShortTextResult.Less;
                    }
            }
            // Reached for any kind not listed above. New enum members must be added to the
            // switch or they throw.
            throw new ArgumentOutOfRangeException(MS.GetString2(252798));
        }

        /// <summary>
        /// Multi-line horizontal classification: listed kinds return only EqualOrLess or Less,
        /// never GreaterOrEqual, and NotSet comes back when the secondary style is on or the
        /// context is suppressed. For example, L40F gives EqualOrLess here but GreaterOrEqual in
        /// the single-line horizontal method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override ShortTextResult GetContentLongTextMultiLineH(ContentKind a, RenderContext b)
        {
            // Gated on the secondary style being off, rather than on the primary style as in the
            // single-line horizontal and vertical methods.
            if (IsSecondaryStyleActive() == false && ContextChecks.IsSuppressed(b) == false)
            {
                var v = a;
                switch (v)
                {
                    // L40F and L40L join the four kinds that give EqualOrLess in the single-line
                    // horizontal method. L40N gets the same result through its own case further
                    // down.
                    case ContentKind.L40F:
                    case ContentKind.L40L:
                    case ContentKind.L40M:
                    case ContentKind.L41A:
                    case ContentKind.L41B:
                    case ContentKind.L41C:
                        {
                            return ShortTextResult.EqualOrLess;
                        }
                    // Every kind here returns Less, including kinds such as L408 and L40C that
                    // give GreaterOrEqual in the single-line horizontal method, because this
                    // switch has no GreaterOrEqual case.
                    case ContentKind.L400:
                    case ContentKind.L401:
                    case ContentKind.L402:
                    case ContentKind.L403:
                    case ContentKind.L404:
                    case ContentKind.L405:
                    case ContentKind.L406:
                    case ContentKind.L407:
                    case ContentKind.L408:
                    case ContentKind.L409:
                    case ContentKind.L40A:
                    case ContentKind.L40B:
                    case ContentKind.L40C:
                    case ContentKind.L40D:
                    case ContentKind.L40E:
                    case ContentKind.L40G:
                    case ContentKind.L40H:
                    case ContentKind.L40I:
                    case ContentKind.L40J:
                    case ContentKind.L40K:
                    case ContentKind.L40O:
                    case ContentKind.L40P:
                    case ContentKind.L40Q:
                    case ContentKind.L40R:
                    case ContentKind.L40S:
                    case ContentKind.L40T:
                    case ContentKind.L40U:
                    case ContentKind.L40V:
                    case ContentKind.L40W:
                    case ContentKind.L40X:
                    case ContentKind.L40Y:
                    case ContentKind.L40Z:
                    case ContentKind.L410:
                    case ContentKind.L411:
                    case ContentKind.L412:
                    case ContentKind.L413:
                    case ContentKind.L414:
                    case ContentKind.L415:
                    case ContentKind.L416:
                    case ContentKind.L417:
                    case ContentKind.L418:
                    case ContentKind.L419:
                    case ContentKind.L41D:
                    case ContentKind.L41E:
                    case ContentKind.L41F:
                    case ContentKind.L41G:
                    case ContentKind.L41H:
                    case ContentKind.L41I:
                    case ContentKind.L41J:
                    case ContentKind.L41K:
                    case ContentKind.L41L:
                    case ContentKind.L41M:
                    case ContentKind.L41N:
                    case ContentKind.L41O:
                    case ContentKind.L41P:
                    case ContentKind.L41Q:
                    case ContentKind.L41R:
                        {
                            return ShortTextResult.Less;
                        }
                    // L40N returns the same value as the first group but has its own case, so it
                    // can be changed without touching L40F, L40L or the others.
                    case ContentKind.L40N:
                        {
                            return ShortTextResult.EqualOrLess;
                        }
                }
            }
            else
            {
                return ShortTextResult.NotSet;
            }
            // As in the single-line horizontal method, this throw is reached only when the gate
            // passed and the kind matched no case, such as an integer outside the listed set cast
            // to ContentKind.
            throw new ArgumentOutOfRangeException(MS.GetString2(252798));
        }
    }
}
