/*
 * Keeps only the three override objects for background, border and content, without the per-state
 * style selectors. RenderStyles fills them by copying from another ComponentBase's BackgroundInfo,
 * BorderInfo and ContentInfo, after which ApplyElement pushes them onto a RenderContext in
 * background, border, content order. As with the full style, IsDefault and the ShouldSerialize
 * methods look only at these three objects.
 */
namespace Styling.Variants
{
    using Rendering.Borders;
    using StyleParts;
    using ContentStyles2;
    using ContentSettings;
    using BorderStyles;
    using System.ComponentModel;

    public class MinimalElementStyle : Widgets2.AppearanceBase, ComponentBase
    {
        /// <summary>
        /// Targets of the CopyFrom calls in RenderStyles and the sources used by ApplyElement.
        /// </summary>
        BackgroundStyle back;
        BorderStyle2 border;
        ContentStyle content;

        #region Miscellaneous
        [Description("Overrides for defining background appearance.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Category("Visuals")]
        [Appearance]
        public BackgroundStyle Back
        {
            get
            {
                return this.back;
            }
        }
        /// <summary>
        /// Designer serialization convention: a default background is left out of generated code.
        /// </summary>
        bool ShouldSerializeBack()
        {
            return !this.back.IsDefault;
        }
        #endregion

        /// <summary>
        /// Interface views that let RenderStyles on another instance copy from this one; hidden so
        /// the designer does not serialize them beside Back, Border and Content.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        public BackgroundProperties.IBackgroundStyle BackgroundInfo
        {
            get
            {
                return this.Back;
            }
        }

        #region Miscellaneous
        [Appearance]
        [Category("Visuals")]
        [Description("Overrides for defining border appearance.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BorderStyle2 Border
        {
            get
            {
                return this.border;
            }
        }
        bool ShouldSerializeBorder()
        {
            return !this.border.IsDefault;
        }
        #endregion

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SeparatorInfo BorderInfo
        {
            get
            {
                return this.Border;
            }
        }

        #region Miscellaneous
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Overrides for defining content appearance.")]
        [Category("Visuals")]
        [Appearance]
        public ContentStyle Content
        {
            get
            {
                return this.content;
            }
        }
        bool ShouldSerializeContent()
        {
            return !this.content.IsDefault;
        }
        #endregion

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        public ContentHandle ContentInfo
        {
            get
            {
                return this.Content;
            }
        }

        protected void RaiseChanged(object sender, bool value)
        {
            this.OnInitialized(value);
        }

        /// <summary>
        /// Copies each part from source through its interface view, so source may be an
        /// ElementStyle or another MinimalElementStyle. A null source throws on the first access,
        /// before anything is copied.
        /// </summary>
        public void RenderStyles(ComponentBase source)
        {
            this.back.CopyFrom(source.BackgroundInfo);
            this.border.CopyFrom(source.BorderInfo);
            this.content.CopyFrom(source.ContentInfo);
        }

        /// <summary>
        /// Same order as ElementStyle.ApplyStyle; called after RenderStyles, it applies the
        /// settings copied from the source to context.
        /// </summary>
        public void ApplyElement(Styling4.RenderContext context)
        {
            this.back.Apply(context);
            this.border.Apply(context);
            this.content.Apply(context);
        }

        [Browsable(false)]
        public override bool IsDefault
        {
            get
            {
                // True only when all three override objects are default; with no selectors here,
                // these three objects are the whole state this check covers.
                return this.Back.IsDefault && this.Border.IsDefault && this.Content.IsDefault;
            }
        }
    }
}
