/*
 * Groups six sub-appearances of a toolbar item (highlight, image, shortcut text, split, standard
 * text and alternate text) and exposes each one to the designer as a content-serialized override.
 * ApplyState walks them in a fixed order. Before applying each one, it sets the back, border and
 * text style fields of the context's Y4uIXJfxV3J panel. IsDefault and the ShouldSerialize methods
 * report which parts differ from their defaults. The static helpers take object and cast, so a
 * wrong runtime type throws InvalidCastException.
 */
using System.ComponentModel;
using C10rXme0i4j5UiDXQyK;
using Content.Compact;
using Content.Panels;
using ContentModel2;
using ControlModel;
using Diagnostics2;
using Drawing;
using ElementKinds;
using TrackParts;
using fjWec6AFyeS53ekdYeR;
using BackgroundOverrides;
using ContentSettings;
using DockingStyleOverrides;
using Shell.Framing;
using Styling4;
using Widgets2;
using PaintContexts;
namespace ItemAppearance
{
    public class ItemAppearance2 : AppearanceBase
    {

        #region Implementation

        #region IsDefault Property

        [Browsable(false)]
        public override bool IsDefault
        {
            get
            {
                // True only when all six parts are default. The && chain stops at the first part
                // that is not default, so later parts are not queried.
                return highlight.IsDefault
                    && image.IsDefault
                    && IsAppearanceDefault(shortcut)
                    && split.IsDefault
                    && text.IsDefault
                    && IsAppearanceDefault(alternateText);
            }
        }
        #endregion

        #region ApplyState

        /// <summary>
        /// Every write lands on one panel, because GetItemStyle returns context.Y4uIXJfxV3J as
        /// well. Fields that are not reset carry over to the next part, so order matters. The
        /// split, standard text and alternate text parts all see BackStyle ToolbarItemSplit and
        /// BorderPart ToolbarItemSplit, and only TextStyle changes between them. Moving a step
        /// changes the styles a part is applied with.
        /// </summary>
        public void ApplyState(PaintContext context, RenderContext renderContext)
        {
            context.Y4uIXJfxV3J.BackStyleValue = BackStyle.ToolbarItemHighlight;
            // SetTextAlignment writes ContentStyleValue, not a text field. The highlight is
            // applied with whatever TextStyle the panel already held.
            SetTextAlignment(context.Y4uIXJfxV3J, BorderPart.ToolbarItemHighlight);
            highlight.lu3W5eJuPJq(renderContext);
            // SetDisplayStyle writes BackStyleValue. The image part then sees BackStyle
            // ToolbarItem, BorderPart ToolbarItem and ContentKind ToolbarItemImage.
            SetDisplayStyle(context.Y4uIXJfxV3J, BackStyle.ToolbarItem);
            ((StyledPanel)GetItemStyle(context)).ContentStyleValue = BorderPart.ToolbarItem;
            ((StyledPanel)GetItemStyle(context)).TextStyle = ContentKind.ToolbarItemImage;
            image.RenderLayers(renderContext);
            ((StyledPanel)GetItemStyle(context)).TextStyle = ContentKind.ToolbarItemShortcutText;
            // Only TextStyle changed, so the shortcut keeps the ToolbarItem back and border
            // styles.
            shortcut.ApplyContent(renderContext);
            context.Y4uIXJfxV3J.BackStyleValue = BackStyle.ToolbarItemSplit;
            context.Y4uIXJfxV3J.ContentStyleValue = BorderPart.ToolbarItemSplit;
            split.lu3W5eJuPJq(renderContext);
            // SetImageAlignment writes TextStyle, which is the only field changed for the text and
            // alternate text parts.
            SetImageAlignment(context.Y4uIXJfxV3J, ContentKind.ToolbarItemText);
            ApplyAppearance(text, renderContext);
            SetImageAlignment(GetItemStyle(context), ContentKind.ToolbarItemAlternateText);
            ApplyAppearance(alternateText, renderContext);
        }
        #endregion
    #endregion

    #region Public Properties

        #region Visuals

            #region Highlight

        /// <summary>
        /// Content visibility makes the designer write the members of the existing highlight object
        /// instead of assigning a new one, which fits a property with no setter.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Appearance]
        [Category("Visuals")]
        [Description("Overrides for defining item highlight appearance.")]
        public HighlightAppearance HighlightOverrides
        {
            get
            {
                return highlight;
            }
        }

        /// <summary>
        /// The designer finds this method by its name, ShouldSerialize plus the property name, so
        /// renaming either side breaks the pairing. It returns true once the highlight differs from
        /// its defaults.
        /// </summary>
        private bool ShouldSerializeHighlightOverrides()
        {
            return !IsAppearanceDefault(highlight);
        }

            #endregion

            #region Image

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Appearance]
        [Category("Visuals")]
        [Description("Overrides for defining item image appearance.")]
        public StyledBorder ImageOverrides
        {
            get
            {
                return image;
            }
        }

        private bool ShouldSerializeImageOverrides()
        {
            return !image.IsDefault;
        }

            #endregion

            #region ShortcutText

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Appearance]
        [Category("Visuals")]
        [Description("Overrides for defining item shortcut text appearance.")]
        public CompactContentPanel ShortcutOverrides
        {
            get
            {
                return shortcut;
            }
        }

        private bool ShouldSerializeShortcutOverrides()
        {
            return !IsAppearanceDefault(shortcut);
        }

            #endregion

            #region Split

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Appearance]
        [Category("Visuals")]
        [Description("Overrides for defining item split appearance.")]
        public BackHolder SplitOverrides
        {
            get
            {
                return split;
            }
        }

        private bool ShouldSerializeSplitOverrides()
        {
            return !split.IsDefault;
        }

            #endregion

            #region ToolTipText

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Appearance]
        [Category("Visuals")]
        [Description("Overrides for defining alternate item text appearance.")]
        public ContentPanel AlternateTextOverrides
        {
            get
            {
                return alternateText;
            }
        }

        private bool ShouldSerializeAlternateTextOverrides()
        {
            return !alternateText.IsDefault;
        }

            #endregion

            #region Text

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Appearance]
        [Category("Visuals")]
        [Description("Overrides for defining standard item text appearance.")]
        public ContentPanel StandardTextOverrides
        {
            get
            {
                return text;
            }
        }

        private bool ShouldSerializeStandardTextOverrides()
        {
            return !text.IsDefault;
        }

            #endregion

        #endregion

    #endregion

    #region Internal Methods

        internal static void InitializeResources()
        {
            Startup2.Log();
        }
        internal static object GetOwnerValue(object owner)
        {
            return ((AnchorStyles2)owner).wUqriqF0vgp;
        }
        internal static object GetSourceItems(object source)
        {
            return ((ItemSource)source).jqFrepgetG9();
        }
        /// <summary>
        /// Casts to AppearanceBase and reads the virtual IsDefault, so an object of another type
        /// throws InvalidCastException.
        /// </summary>
        internal static bool IsAppearanceDefault(object appearance)
        {
            return ((AppearanceBase)appearance).IsDefault;
        }
        internal static void SetTextAlignment(object panel, BorderPart value)
        {
            ((StyledPanel)panel).ContentStyleValue = value;
        }
        internal static void SetDisplayStyle(object panel, BackStyle value)
        {
            ((StyledPanel)panel).BackStyleValue = value;
        }
        /// <summary>
        /// Returns the same panel the caller can reach as context.Y4uIXJfxV3J, and ApplyState uses
        /// both forms.
        /// </summary>
        internal static object GetItemStyle(object context)
        {
            return ((PaintContext)context).Y4uIXJfxV3J;
        }
        internal static void SetImageAlignment(object panel, ContentKind value)
        {
            ((StyledPanel)panel).TextStyle = value;
        }
        /// <summary>
        /// The cast to ContentStyle requires text and alternateText to be ContentStyle instances at
        /// runtime.
        /// </summary>
        internal static void ApplyAppearance(object style, RenderContext renderContext)
        {
            ((ContentStyle)style).lu3W5eJuPJq(renderContext);
        }

        #region Member Variables

        /// <summary>
        /// ApplyState and IsDefault dereference all six parts without null checks, so each must be
        /// non-null before either one is used.
        /// </summary>
        private HighlightAppearance highlight;
        #endregion
        private StyledBorder image;
        private CompactContentPanel shortcut;
        private BackHolder split;
        private ContentPanel text;
        private ContentPanel alternateText;
    #endregion
    }

}
