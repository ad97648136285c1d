/*
 * A reduced item appearance that holds only highlight and split overrides. ApplyState sets the
 * back and border style fields of the context's Y4uIXJfxV3J panel for each part in turn and then
 * applies that part. IsDefault and the ShouldSerialize methods report which parts differ from
 * their defaults. The static helpers take object and cast, so a wrong runtime type throws
 * InvalidCastException.
 */
using System.ComponentModel;
using C10rXme0i4j5UiDXQyK;
using ControlModel;
using Diagnostics2;
using Drawing;
using ElementKinds;
using TrackParts;
using fjWec6AFyeS53ekdYeR;
using BackgroundOverrides;
using DockingStyleOverrides;
using Styling4;
using Widgets2;
using PaintContexts;
namespace PartialAppearanceStyles
{
    public class PartialItemAppearance : AppearanceBase
    {

        #region Implementation

        #region IsDefault Property

        [Browsable(false)]
        public override bool IsDefault
        {
            get
            {
                // True only when both parts are default, and && skips split once highlight is not.
                return highlight.IsDefault && split.IsDefault;
            }
        }
        #endregion

        #region ApplyState

        /// <summary>
        /// GetPaintItemStyle returns the same panel as context.Y4uIXJfxV3J, so all four writes hit
        /// one object. TextStyle is never set here, so both parts see whatever value the panel
        /// already held.
        /// </summary>
        public void ApplyState(PaintContext context, RenderContext renderContext)
        {
            context.Y4uIXJfxV3J.BackStyleValue = BackStyle.ToolbarItemHighlight;
            ((StyledPanel)GetPaintItemStyle(context)).ContentStyleValue = BorderPart.ToolbarItemHighlight;
            // ApplyHighlight casts highlight to BackHolder, so the highlight object must be one at
            // runtime or this throws InvalidCastException.
            ApplyHighlight(highlight, renderContext);
            // The split styles are written only after the highlight is applied. Written earlier,
            // they would be the values the highlight is applied with.
            context.Y4uIXJfxV3J.BackStyleValue = BackStyle.ToolbarItemSplit;
            context.Y4uIXJfxV3J.ContentStyleValue = BorderPart.ToolbarItemSplit;
            split.lu3W5eJuPJq(renderContext);
        }
        #endregion
    #endregion

    #region Public Properties

        #region Visuals

            #region Highlight

        [Category("Visuals")]
        [Description("Overrides for defining item highlight appearance.")]
        [Appearance]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HighlightAppearance PartialHighlightOverrides
        {
            get
            {
                return highlight;
            }
        }

        /// <summary>
        /// Paired with PartialHighlightOverrides by the ShouldSerialize naming rule, so renaming
        /// either one breaks the pairing.
        /// </summary>
        private bool ShouldSerializePartialHighlightOverrides()
        {
            return !IsHighlightDefault(highlight);
        }

            #endregion

            #region Split

        [Category("Visuals")]
        [Description("Overrides for defining item split appearance.")]
        [Appearance]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BackHolder PartialSplitOverrides
        {
            get
            {
                return split;
            }
        }

        private bool ShouldSerializePartialSplitOverrides()
        {
            return !split.IsDefault;
        }

            #endregion

        #endregion

    #endregion

    #region Internal Methods

        internal static object GetOwnerStyle(object owner)
        {
            return ((AnchorStyles2)owner).aXZriHA3SxQ;
        }
        internal static object GetSourceCollection(object source)
        {
            return ((ItemSource)source).vHnrex61SQr();
        }
        internal static void LoadResources()
        {
            Startup2.Log();
        }
        internal static object GetPaintItemStyle(object context)
        {
            return ((PaintContext)context).Y4uIXJfxV3J;
        }
        internal static void ApplyHighlight(object holder, RenderContext renderContext)
        {
            ((BackHolder)holder).lu3W5eJuPJq(renderContext);
        }
        internal static bool IsHighlightDefault(object appearance)
        {
            return ((AppearanceBase)appearance).IsDefault;
        }
        #region Member Variables

        /// <summary>
        /// ApplyState and IsDefault dereference both parts without null checks, so both must be set
        /// first.
        /// </summary>
        private HighlightAppearance highlight;
        #endregion
        private BackHolder split;
    #endregion
    }

}
