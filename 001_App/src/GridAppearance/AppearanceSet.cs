/*
 * Groups one common grid style with five per-state styles (disabled, normal, hot tracking,
 * pressed, selected) and exposes each as a read-only property the designer can see. Apply passes
 * the render arguments only to the common style. Paint walks the five state styles in a fixed
 * order for one paint layer and leaves the common style out. IsDefault is true only when all six
 * parts report default. Each ShouldSerialize method lets the designer skip a part that is still
 * default, so only changed parts are written out.
 */
using DataGridStyling;
using Eventing;
using Events;
using TrackParts;
using DockingStyleOverrides;
using Styles.Grid;
using Styles.GridAlt;
using Styling4;
using System.ComponentModel;
using Widgets2;
using PaintContexts;

namespace GridAppearance
{
    public class AppearanceSet : AppearanceBase
    {
        /// <summary>
        /// Used only by Apply; Paint never touches the common style.
        /// </summary>
        private GridStyles commonAppearance;
        private GridBackgroundStyle disabledAppearance;
        private HeaderCellStyleSet hotTrackingAppearance;
        private GridBackgroundStyle normalAppearance;
        private HeaderCellStyleSet pressedAppearance;
        private DataCellStyleSet selectedAppearance;

        /// <summary>
        /// Only the common style is applied here; the state styles are drawn through Paint, so a
        /// caller that wants both must call both.
        /// </summary>
        public void Apply(RenderArgs args)
        {
            this.commonAppearance.ApplyTo(args);
        }

        /// <summary>
        /// Hidden from the property grid because it is a computed check, not an editable setting.
        /// </summary>
        [Browsable(false)]
        public override bool IsDefault
        {
            get
            {
                // The && chain stops at the first part that is not default. One changed part, such
                // as pressed, makes the whole set non-default, and that in turn makes the owning
                // layout set serialize it.
                return this.commonAppearance.IsDefault
                    && this.disabledAppearance.IsDefault
                    && this.normalAppearance.IsDefault
                    && this.hotTrackingAppearance.IsDefault
                    && this.pressedAppearance.IsDefault
                    && this.selectedAppearance.IsDefault;
            }
        }

        /// <summary>
        /// Paints the five states into the same context and layer in sequence: disabled, normal,
        /// hot tracking, pressed, then selected. Reordering these calls changes the order in which
        /// the styles reach the context.
        /// </summary>
        public void Paint(PaintContext context, GridPaintLayer layer)
        {
            this.disabledAppearance.PaintCell(context, RenderContext.Disabled, layer);
            this.normalAppearance.PaintCell(context, RenderContext.Normal, layer);
            this.hotTrackingAppearance.PaintCell(context, RenderContext.HotTracking, layer);
            this.pressedAppearance.PaintCell(context, RenderContext.Pressed, layer);
            // Selected receives Selected | Normal, so its style sees both flags at once; every
            // other state gets a single flag.
            this.selectedAppearance.PaintCell(context, RenderContext.Selected | RenderContext.Normal, layer);
        }

        [Appearance]
        [Category("Visuals")]
        [Description("Overrides for defining common grid appearance that other states can override.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridStyles CommonAppearance
        {
            get
            {
                return this.commonAppearance;
            }
        }

        /// <summary>
        /// The designer finds this method by name. Returning false while the common style is
        /// default keeps it out of the generated code.
        /// </summary>
        private bool ShouldSerializeCommonAppearance()
        {
            return !this.commonAppearance.IsDefault;
        }

        [Appearance]
        [Description("Overrides for defining disabled grid appearance.")]
        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridBackgroundStyle DisabledAppearance
        {
            get
            {
                return this.disabledAppearance;
            }
        }

        private bool ShouldSerializeDisabledAppearance()
        {
            return !this.disabledAppearance.IsDefault;
        }

        [Description("Overrides for defining hot tracking grid appearance.")]
        [Appearance]
        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HeaderCellStyleSet HotTrackingAppearance
        {
            get
            {
                return this.hotTrackingAppearance;
            }
        }

        private bool ShouldSerializeHotTrackingAppearance()
        {
            return !this.hotTrackingAppearance.IsDefault;
        }

        [Description("Overrides for defining normal grid appearance.")]
        [Category("Visuals")]
        [Appearance]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GridBackgroundStyle NormalAppearance
        {
            get
            {
                return this.normalAppearance;
            }
        }

        private bool ShouldSerializeNormalAppearance()
        {
            return !this.normalAppearance.IsDefault;
        }

        [Category("Visuals")]
        [Description("Overrides for defining pressed grid appearance.")]
        [Appearance]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public HeaderCellStyleSet PressedAppearance
        {
            get
            {
                return this.pressedAppearance;
            }
        }

        private bool ShouldSerializePressedAppearance()
        {
            return !this.pressedAppearance.IsDefault;
        }

        [Description("Overrides for defining selected grid appearance.")]
        [Category("Visuals")]
        [Appearance]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DataCellStyleSet SelectedAppearance
        {
            get
            {
                return this.selectedAppearance;
            }
        }

        /// <summary>
        /// Follows the same pattern as the other ShouldSerialize methods: a selected style left at
        /// default is not written out.
        /// </summary>
        private bool ShouldSerializeSelectedAppearance()
        {
            return !this.selectedAppearance.IsDefault;
        }
    }
}
