/*
 * Holds an element's appearance in two parallel sets: three override objects (background, border,
 * content) that the designer edits and serializes, and three style selectors in backStyleHolder,
 * fillHolder and detail that pick a preset. ApplyDefaults maps a StepState to one matching triple
 * of presets through SetStyles, and Render then passes the same render arguments to the three
 * holders. ApplyStyle separately pushes the override objects onto a RenderContext. Only the
 * override objects take part in IsDefault and designer serialization; the selector properties are
 * hidden from the designer.
 */
namespace Styling
{
    using Rendering.Borders;
    using StyleParts;
    using Widgets2;
    using ContentStyles2;
    using ContentSettings;
    using BorderStyles;
    using System.ComponentModel;

    public class ElementStyle : Widgets2.AppearanceBase, ComponentBase
    {
        /// <summary>
        /// The three override objects; IsDefault and the ShouldSerialize methods read only these,
        /// never the holders below.
        /// </summary>
        BackgroundStyle back;
        BorderStyle2 border;
        ContentStyle content;
        /// <summary>
        /// Style selectors set through PresenterStyle, Fill and DetailKind and drawn by Render;
        /// they are not serialized and do not affect IsDefault.
        /// </summary>
        BackStyleHolder backStyleHolder;
        ContentStyleHolder fillHolder;
        Painting2.DetailStyle detail;

        #region Miscellaneous
        [Category("Visuals")]
        [Description("Overrides for defining background appearance.")]
        [Appearance]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BackgroundStyle Back
        {
            get
            {
                return this.back;
            }
        }
        /// <summary>
        /// Found by the designer serializer through the ShouldSerialize&lt;Property&gt; naming
        /// convention; returning false leaves Back out of generated code, so an untouched
        /// background writes nothing.
        /// </summary>
        bool ShouldSerializeBack()
        {
            return !this.back.IsDefault;
        }
        #endregion

        /// <summary>
        /// Exposes Back as the interface member that MinimalElementStyle.RenderStyles reads from a
        /// ComponentBase source; hidden from the property grid and serializer so the background is
        /// not written twice.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BackgroundProperties.IBackgroundStyle BackgroundInfo
        {
            get
            {
                return this.Back;
            }
        }

        /// <summary>
        /// Forwards straight to backStyleHolder; hidden from designer serialization, so the chosen
        /// preset is not persisted with the other settings.
        /// </summary>
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ElementKinds.BackStyle PresenterStyle
        {
            get
            {
                return this.backStyleHolder.Style;
            }
            set
            {
                this.backStyleHolder.Style = value;
            }
        }

        #region Miscellaneous
        [Appearance]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Overrides for defining border appearance.")]
        [Category("Visuals")]
        public BorderStyle2 Border
        {
            get
            {
                return this.border;
            }
        }
        /// <summary>
        /// Same convention as ShouldSerializeBack: a default border is omitted from designer
        /// output.
        /// </summary>
        bool ShouldSerializeBorder()
        {
            return !this.border.IsDefault;
        }
        #endregion

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        public SeparatorInfo BorderInfo
        {
            get
            {
                return this.Border;
            }
        }

        /// <summary>
        /// Selector stored in fillHolder; SetStyles sets it together with PresenterStyle and
        /// DetailKind.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ControlModel.BorderPart Fill
        {
            get
            {
                return this.fillHolder.Style;
            }
            set
            {
                this.fillHolder.Style = value;
            }
        }

        #region Miscellaneous
        [Description("Overrides for defining content appearance.")]
        [Appearance]
        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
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

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ContentHandle ContentInfo
        {
            get
            {
                return this.Content;
            }
        }

        /// <summary>
        /// Selector stored in detail, which Render draws last.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        public ContentModel2.ContentKind DetailKind
        {
            get
            {
                return this.detail.Style;
            }
            set
            {
                this.detail.Style = value;
            }
        }

        /// <summary>
        /// Forwards value to the inherited OnInitialized.
        /// </summary>
        protected void RaiseChanged(object sender, bool value)
        {
            this.OnInitialized(value);
        }

        /// <summary>
        /// Passes the same args to the back holder, the fill holder and detail, in that order. The
        /// override objects are not used here; they reach a context only through ApplyStyle.
        /// </summary>
        public virtual void Render(Eventing.RenderArgs args)
        {
            this.backStyleHolder.Render(args);
            this.fillHolder.Render(args);
            this.detail.Render(args);
        }

        /// <summary>
        /// Each listed state picks the identically named preset from all three enums, e.g.
        /// StepState.Hot sets ElementHot for background, fill and detail. A state not listed has no
        /// case and no default branch, so it leaves the current selectors unchanged.
        /// </summary>
        public void ApplyDefaults(StepState state)
        {
            switch (state)
            {
                case StepState.Normal:
                    this.SetStyles(ElementKinds.BackStyle.ElementNormal, ControlModel.BorderPart.ElementNormal, ContentModel2.ContentKind.ElementNormal);
                    break;
                case StepState.Hot:
                    this.SetStyles(ElementKinds.BackStyle.ElementHot, ControlModel.BorderPart.ElementHot, ContentModel2.ContentKind.ElementHot);
                    break;
                case StepState.Pressed:
                    this.SetStyles(ElementKinds.BackStyle.ElementPressed, ControlModel.BorderPart.ElementPressed, ContentModel2.ContentKind.ElementPressed);
                    break;
                case StepState.Disabled:
                    this.SetStyles(ElementKinds.BackStyle.ElementDisabled, ControlModel.BorderPart.ElementDisabled, ContentModel2.ContentKind.ElementDisabled);
                    break;
                case StepState.Focused:
                    this.SetStyles(ElementKinds.BackStyle.ElementFocused, ControlModel.BorderPart.ElementFocused, ContentModel2.ContentKind.ElementFocused);
                    break;
                case StepState.Selected:
                    this.SetStyles(ElementKinds.BackStyle.ElementSelected, ControlModel.BorderPart.ElementSelected, ContentModel2.ContentKind.ElementSelected);
                    break;
                case StepState.SelectedHot:
                    this.SetStyles(ElementKinds.BackStyle.ElementSelectedHot, ControlModel.BorderPart.ElementSelectedHot, ContentModel2.ContentKind.ElementSelectedHot);
                    break;
                case StepState.Checked:
                    this.SetStyles(ElementKinds.BackStyle.ElementChecked, ControlModel.BorderPart.ElementChecked, ContentModel2.ContentKind.ElementChecked);
                    break;
                case StepState.CheckedHot:
                    this.SetStyles(ElementKinds.BackStyle.ElementCheckedHot, ControlModel.BorderPart.ElementCheckedHot, ContentModel2.ContentKind.ElementCheckedHot);
                    break;
            }
        }

        /// <summary>
        /// Applies the background, border and content overrides to context, in that order.
        /// </summary>
        public void ApplyStyle(Styling4.RenderContext context)
        {
            this.back.Apply(context);
            this.border.Apply(context);
            this.content.Apply(context);
        }

        /// <summary>
        /// Sets the three selectors one after another through their properties, so each holder
        /// receives its value before the next one is set.
        /// </summary>
        public void SetStyles(ElementKinds.BackStyle backStyle, ControlModel.BorderPart fill, ContentModel2.ContentKind detailKind)
        {
            this.PresenterStyle = backStyle;
            this.Fill = fill;
            this.DetailKind = detailKind;
        }

        [Browsable(false)]
        public override bool IsDefault
        {
            get
            {
                // True only when all three override objects are default; selectors set by
                // ApplyDefaults are ignored, so an element switched to Hot with untouched
                // overrides still reports default.
                return this.Back.IsDefault && this.Border.IsDefault && this.Content.IsDefault;
            }
        }
    }
}
