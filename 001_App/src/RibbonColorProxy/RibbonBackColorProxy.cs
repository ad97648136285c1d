/*
 * Answers each ribbon back color query by picking a color scheme from the render context and
 * asking that scheme, or else asking the wrapped Target renderer with the original element. The
 * six scheme slots are the only state. The constructors fill them, and ApplyRenderers or
 * ResetRenderers replace every slot at once, so queries made afterwards see the new set. Every
 * getter goes through the same GetScheme lookup.
 */
using System.Drawing;
using PaletteInterfaces;
using RibbonElements;
using Eventing;
using Styling4;
using Styles3;
using RibbonBackColors;

namespace RibbonColorProxy
{
    /// <summary>
    /// Redirects ribbon back color requests to a color scheme per render state,
    /// falling back to the target renderer when no scheme is assigned.
    /// </summary>
    public partial class RibbonBackColorProxy : RenderArgs
    {
        /// <summary>
        /// Any slot may be null. GetScheme returns the slot as it is, and a null result sends that
        /// state's queries to Target.
        /// </summary>
        private RibbonColorScheme disabledScheme;
        private RibbonColorScheme normalScheme;
        private RibbonColorScheme trackingScheme;
        private RibbonColorScheme pressedScheme;
        /// <summary>
        /// One slot serves all three checked contexts: CheckedNormal, CheckedPressed and
        /// CheckedTracking.
        /// </summary>
        private RibbonColorScheme checkedScheme;
        private RibbonColorScheme focusOverrideScheme;

        /// <summary>
        /// With every slot null, each query reaches Target, so the proxy starts out rendering
        /// exactly like its target.
        /// </summary>
        public RibbonBackColorProxy(BaseRenderer target)
            : this(target, null, null, null, null, null, null)
        {
        }

        /// <summary>
        /// Only the Disabled and Normal contexts are redirected here. Tracking, Pressed, the
        /// checked contexts and FocusOverride still go to Target.
        /// </summary>
        public RibbonBackColorProxy(BaseRenderer target, RibbonColorScheme disabled, RibbonColorScheme normal)
            : this(target, disabled, normal, null, null, null, null)
        {
        }

        /// <summary>
        /// A null scheme sends its state to Target.
        /// </summary>
        public RibbonBackColorProxy(BaseRenderer target, RibbonColorScheme disabled, RibbonColorScheme normal, RibbonColorScheme tracking, RibbonColorScheme pressed, RibbonColorScheme selected, RibbonColorScheme focusOverride)
            : base(target)
        {
            disabledScheme = disabled;
            normalScheme = normal;
            trackingScheme = tracking;
            pressedScheme = pressed;
            // The selected argument fills the slot used for the three checked contexts.
            checkedScheme = selected;
            focusOverrideScheme = focusOverride;
        }

        /// <summary>
        /// Replaces the whole set, not just two slots. For example, a tracking scheme assigned
        /// earlier is cleared, so Tracking queries go back to Target.
        /// </summary>
        public virtual void ApplyRenderers(RibbonColorScheme disabled, RibbonColorScheme normal)
        {
            disabledScheme = disabled;
            normalScheme = normal;
            trackingScheme = null;
            pressedScheme = null;
            checkedScheme = null;
            focusOverrideScheme = null;
        }

        /// <summary>
        /// Overwrites all six slots as given, so passing null for a state hands that state back to
        /// Target.
        /// </summary>
        public virtual void ApplyRenderers(RibbonColorScheme disabled, RibbonColorScheme normal, RibbonColorScheme tracking, RibbonColorScheme pressed, RibbonColorScheme selected, RibbonColorScheme focusOverride)
        {
            disabledScheme = disabled;
            normalScheme = normal;
            trackingScheme = tracking;
            pressedScheme = pressed;
            checkedScheme = selected;
            focusOverrideScheme = focusOverride;
        }

        /// <summary>
        /// Clears every slot, after which every query is answered by Target.
        /// </summary>
        public virtual void ResetRenderers()
        {
            disabledScheme = null;
            normalScheme = null;
            trackingScheme = null;
            pressedScheme = null;
            checkedScheme = null;
            focusOverrideScheme = null;
        }

        public override BackColorStyle GetRibbonBackColorStyle(RibbonElement element, RenderContext context)
        {
            RibbonColorScheme scheme = GetScheme(context);
            if (scheme != null)
            {
                // The scheme receives only the context. The element is used only on the Target
                // path.
                return scheme.GetRibbonBackColorStyle(context);
            }
            // For example, a Pressed query while pressedScheme is null calls
            // Target.GetRibbonBackColorStyle(element, Pressed).
            return Target.GetRibbonBackColorStyle(element, context);
        }

        /// <summary>
        /// The five color getters share this lookup. A scheme chosen for a context answers all
        /// five, so the colors of one state all come from one source.
        /// </summary>
        public override Color GetRibbonBackColor1(RibbonElement element, RenderContext context)
        {
            RibbonColorScheme scheme = GetScheme(context);
            if (scheme != null)
            {
                return scheme.GetRibbonBackColor1(context);
            }
            return Target.GetRibbonBackColor1(element, context);
        }

        public override Color GetRibbonBackColor2(RibbonElement element, RenderContext context)
        {
            RibbonColorScheme scheme = GetScheme(context);
            if (scheme != null)
            {
                return scheme.GetRibbonBackColor2(context);
            }
            return Target.GetRibbonBackColor2(element, context);
        }

        public override Color GetRibbonBackColor3(RibbonElement element, RenderContext context)
        {
            RibbonColorScheme scheme = GetScheme(context);
            if (scheme != null)
            {
                return scheme.GetRibbonBackColor3(context);
            }
            return Target.GetRibbonBackColor3(element, context);
        }

        public override Color GetRibbonBackColor4(RibbonElement element, RenderContext context)
        {
            RibbonColorScheme scheme = GetScheme(context);
            if (scheme != null)
            {
                return scheme.GetRibbonBackColor4(context);
            }
            return Target.GetRibbonBackColor4(element, context);
        }

        public override Color GetRibbonBackColor5(RibbonElement element, RenderContext context)
        {
            RibbonColorScheme scheme = GetScheme(context);
            if (scheme != null)
            {
                return scheme.GetRibbonBackColor5(context);
            }
            return Target.GetRibbonBackColor5(element, context);
        }

        private RibbonColorScheme GetScheme(RenderContext context)
        {
            // Maps the context to its slot. For example, CheckedTracking returns checkedScheme,
            // the same slot as CheckedNormal.
            switch (context)
            {
                case RenderContext.Disabled:
                    return disabledScheme;
                case RenderContext.Normal:
                    return normalScheme;
                case RenderContext.Tracking:
                    return trackingScheme;
                case RenderContext.Pressed:
                    return pressedScheme;
                case RenderContext.CheckedNormal:
                case RenderContext.CheckedPressed:
                case RenderContext.CheckedTracking:
                    return checkedScheme;
                case RenderContext.FocusOverride:
                    return focusOverrideScheme;
                default:
                    // A context not listed above gets null and falls back to Target even when
                    // every slot is set.
                    return null;
            }
        }
    }
}
