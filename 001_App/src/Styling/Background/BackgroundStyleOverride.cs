/*
 * Merges two background styles so that one can override the other value by value. Every getter
 * first checks `enabled`: when it is off, the answer comes straight from the fallback style. When
 * it is on, the getter asks the override style, using either the caller's context or the stored
 * override target. If that answer is the property's "unset" marker, the fallback style answers for
 * the caller's context instead. Both styles must be set through SetStyles before any getter runs,
 * because neither is null-checked.
 */
namespace Styling.Background
{
    using System.Drawing;
    using Alignment;
    using App.Backgrounds;
    using BackgroundProperties;
    using Chrome;
    using Hit;
    using ImageStyles;
    using Styles3;
    using Styling4;

    public class BackgroundStyleOverride : BackgroundProviderBase
    {
        /// <summary>
        /// Marker for an override graphics hint that carries no value. The cast from -1 lets it sit
        /// outside the enum's declared members.
        /// </summary>
        private const GraphicsHint UnsetGraphicsHint = (GraphicsHint)(-1);
        /// <summary>
        /// Exact value that marks an override angle as unset. An override that really wants -1 is
        /// treated as unset and falls through to the fallback style.
        /// </summary>
        private const float UnsetAngle = -1f;

        /// <summary>
        /// Starts false, so a new instance answers every property from the fallback style until
        /// this is switched on.
        /// </summary>
        bool enabled;
        bool useOverrideTarget;
        /// <summary>
        /// The override style is queried with this context only while `useOverrideTarget` is true.
        /// The fallback style is always queried with the caller's own context.
        /// </summary>
        RenderContext overrideTarget;
        IBackgroundStyle overrideStyle;
        IBackgroundStyle fallbackStyle;

        /// <summary>
        /// Call this before any getter. Both references are stored as given, and every getter
        /// dereferences `fallbackStyle` on at least one path.
        /// </summary>
        public void SetStyles(IBackgroundStyle overrideStyle, IBackgroundStyle fallbackStyle)
        {
            this.overrideStyle = overrideStyle;
            this.fallbackStyle = fallbackStyle;
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        public bool UseOverrideTarget
        {
            get { return this.useOverrideTarget; }
            set { this.useOverrideTarget = value; }
        }

        public RenderContext OverrideTarget
        {
            get { return this.overrideTarget; }
            set { this.overrideTarget = value; }
        }

        /// <summary>
        /// For enum-typed properties, the default value, usually the zero member, counts as unset.
        /// For example, if the override returns 0, the fallback's value wins, so the override style
        /// can never force the zero member.
        /// </summary>
        public override BackDrawMode GetBackDraw(RenderContext context)
        {
            if (!this.enabled)
            {
                return this.fallbackStyle.GetBackDraw(context);
            }
            // Picks the override target or the caller's context for the override query. This is
            // the same selection used in every getter below.
            BackDrawMode backDraw = this.overrideStyle.GetBackDraw(this.useOverrideTarget ? this.overrideTarget : context);
            if (backDraw != default(BackDrawMode))
            {
                return backDraw;
            }
            // Reached when the override gave no value. This path and the disabled path both pass
            // the caller's context, never `overrideTarget`.
            return this.fallbackStyle.GetBackDraw(context);
        }

        public override GraphicsHint GetBackGraphicsHint(RenderContext context)
        {
            if (!this.enabled)
            {
                return this.fallbackStyle.GetBackGraphicsHint(context);
            }
            GraphicsHint backGraphicsHint = this.overrideStyle.GetBackGraphicsHint(this.useOverrideTarget ? this.overrideTarget : context);
            // Compares against the -1 marker rather than against default. A zero-valued hint from
            // the override is therefore kept and returned.
            if (backGraphicsHint != UnsetGraphicsHint)
            {
                return backGraphicsHint;
            }
            return this.fallbackStyle.GetBackGraphicsHint(context);
        }

        public override Color GetBackColor1(RenderContext context)
        {
            if (!this.enabled)
            {
                return this.fallbackStyle.GetBackColor1(context);
            }
            Color backColor = this.overrideStyle.GetBackColor1(this.useOverrideTarget ? this.overrideTarget : context);
            // Only Color.Empty counts as unset. A named color such as Color.Transparent, or one
            // built from ARGB values, does not equal Color.Empty even if fully transparent, so it
            // is returned.
            if (backColor != Color.Empty)
            {
                return backColor;
            }
            return this.fallbackStyle.GetBackColor1(context);
        }

        public override Color GetBackColor2(RenderContext context)
        {
            if (!this.enabled)
            {
                return this.fallbackStyle.GetBackColor2(context);
            }
            Color backColor = this.overrideStyle.GetBackColor2(this.useOverrideTarget ? this.overrideTarget : context);
            if (backColor != Color.Empty)
            {
                return backColor;
            }
            return this.fallbackStyle.GetBackColor2(context);
        }

        public override BackColorStyle GetBackColorStyle(RenderContext context)
        {
            if (!this.enabled)
            {
                return this.fallbackStyle.GetBackColorStyle(context);
            }
            BackColorStyle backColorStyle = this.overrideStyle.GetBackColorStyle(this.useOverrideTarget ? this.overrideTarget : context);
            if (backColorStyle != default(BackColorStyle))
            {
                return backColorStyle;
            }
            return this.fallbackStyle.GetBackColorStyle(context);
        }

        public override BorderImageAlign GetBackColorAlign(RenderContext context)
        {
            if (!this.enabled)
            {
                return this.fallbackStyle.GetBackColorAlign(context);
            }
            BorderImageAlign backColorAlign = this.overrideStyle.GetBackColorAlign(this.useOverrideTarget ? this.overrideTarget : context);
            if (backColorAlign != default(BorderImageAlign))
            {
                return backColorAlign;
            }
            return this.fallbackStyle.GetBackColorAlign(context);
        }

        public override float GetBackColorAngle(RenderContext context)
        {
            if (!this.enabled)
            {
                return this.fallbackStyle.GetBackColorAngle(context);
            }
            float backColorAngle = this.overrideStyle.GetBackColorAngle(this.useOverrideTarget ? this.overrideTarget : context);
            // This is an exact float comparison. An angle of -1.0001 or NaN does not match the
            // marker and is returned as the override.
            if (backColorAngle != UnsetAngle)
            {
                return backColorAngle;
            }
            return this.fallbackStyle.GetBackColorAngle(context);
        }

        public override Image GetBackImage(RenderContext context)
        {
            if (!this.enabled)
            {
                return this.fallbackStyle.GetBackImage(context);
            }
            Image backImage = this.overrideStyle.GetBackImage(this.useOverrideTarget ? this.overrideTarget : context);
            // A null image from the override means "no image set" and defers to the fallback
            // image, which may itself be null.
            if (backImage != null)
            {
                return backImage;
            }
            return this.fallbackStyle.GetBackImage(context);
        }

        public override ImageStyle2 GetBackImageStyle(RenderContext context)
        {
            if (!this.enabled)
            {
                return this.fallbackStyle.GetBackImageStyle(context);
            }
            ImageStyle2 backImageStyle = this.overrideStyle.GetBackImageStyle(this.useOverrideTarget ? this.overrideTarget : context);
            // Like the enum getters, the default value of ImageStyle2 marks the override as unset.
            if (backImageStyle != default(ImageStyle2))
            {
                return backImageStyle;
            }
            return this.fallbackStyle.GetBackImageStyle(context);
        }

        public override BorderImageAlign GetBackImageAlign(RenderContext context)
        {
            if (!this.enabled)
            {
                return this.fallbackStyle.GetBackImageAlign(context);
            }
            BorderImageAlign backImageAlign = this.overrideStyle.GetBackImageAlign(this.useOverrideTarget ? this.overrideTarget : context);
            // Uses the same default-means-unset rule as GetBackColorAlign, applied to the image
            // alignment.
            if (backImageAlign != default(BorderImageAlign))
            {
                return backImageAlign;
            }
            return this.fallbackStyle.GetBackImageAlign(context);
        }
    }
}
