/*
 * Bundles four grid appearance sets (common, list, sheet and first custom) behind read-only
 * designer properties and reports whether any of them has been changed. Paint draws the list set
 * into the List layer and then the sheet set into the Sheet layer. The common and first custom
 * sets are counted in IsDefault and serialized, but they are not painted here. Each
 * ShouldSerialize method defers to the matching set's IsDefault, so a set is written out only when
 * at least one of its own six parts differs from default.
 */
using TrackParts;
using GridAppearance;
using DockingStyleOverrides;
using System.Collections.Generic;
using System.ComponentModel;
using Widgets2;
using PaintContexts;

namespace GridLayoutAppearance
{
    public class LayoutAppearanceSet : AppearanceBase
    {
        private AppearanceSet common_appearance;
        private AppearanceSet list_appearance;
        private AppearanceSet sheet_appearance;
        private AppearanceSet firstCustom_appearance;

        /// <summary>
        /// True only when all four sets are default. Each set checks its own six parts, so one
        /// changed part anywhere makes this whole object non-default.
        /// </summary>
        public override bool IsDefault
        {
            get
            {
                return this.common_appearance.IsDefault
                    && this.list_appearance.IsDefault
                    && this.sheet_appearance.IsDefault
                    && this.firstCustom_appearance.IsDefault;
            }
        }

        /// <summary>
        /// List is painted before sheet. Each set passes its layer down to all five of its state
        /// styles, so this single call makes ten PaintCell calls in total.
        /// </summary>
        public void Paint(PaintContext context)
        {
            this.list_appearance.Paint(context, GridPaintLayer.List);
            this.sheet_appearance.Paint(context, GridPaintLayer.Sheet);
        }

        [Appearance]
        [Description("Overrides for defining common grid appearance.")]
        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceSet CommonAppearance
        {
            get
            {
                return this.common_appearance;
            }
        }

        /// <summary>
        /// Delegates to AppearanceSet.IsDefault, so this returns true as soon as any one part of
        /// the common set has been changed.
        /// </summary>
        private bool ShouldSerializeCommonAppearance()
        {
            return !this.common_appearance.IsDefault;
        }

        [Category("Visuals")]
        [Appearance]
        [Description("Overrides for defining list grid appearance.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceSet ListAppearance
        {
            get
            {
                return this.list_appearance;
            }
        }

        private bool ShouldSerializeListAppearance()
        {
            return !this.list_appearance.IsDefault;
        }

        [Category("Visuals")]
        [Appearance]
        [Description("Overrides for defining sheet grid appearance.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceSet SheetAppearance
        {
            get
            {
                return this.sheet_appearance;
            }
        }

        private bool ShouldSerializeSheetAppearance()
        {
            return !this.sheet_appearance.IsDefault;
        }

        [Appearance]
        [Category("Visuals")]
        [Description("Overrides for defining the first custom grid appearance.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public AppearanceSet FirstCustomAppearance
        {
            get
            {
                return this.firstCustom_appearance;
            }
        }

        /// <summary>
        /// The first custom set is serialized like the others even though Paint never draws it.
        /// </summary>
        private bool ShouldSerializeFirstCustomAppearance()
        {
            return !this.firstCustom_appearance.IsDefault;
        }
    }
}
