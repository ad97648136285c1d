/*
 * Holds the appearance of a calendar day cell in one styled panel. The panel is built for the
 * calendar-day back style, border part and content kind. Rendering, presets, default checks and
 * designer serialization all go through that panel.
 */
namespace CalendarCellStyling {
    using Drawing;
using Widgets2;
using Eventing;
using System.Web.UI;
using Site;
using System.ComponentModel;

    public partial class DayCellStyle : AppearanceBase {
        private StyledPanel dayAppearance;
        /// <summary>
        /// Chains with a null redirect and a null owner, so the panel is built without either.
        /// </summary>
        public DayCellStyle() : this(null, null) {
        }
        
        /// <summary>
        /// The day group asks the redirect for the calendar day's back, border and content.
        /// </summary>
        public DayCellStyle(RenderArgs redirect, StyleOwner owner) : base(owner) {
            // All three kinds passed here are the calendar-day ones, so back, border and content
            // lookups stay on the day element.
            dayAppearance = new StyledPanel(redirect, ElementKinds.BackStyle.ButtonCalendarDay, ControlModel.BorderPart.ButtonCalendarDay, ContentModel2.ContentKind.ButtonCalendarDay, owner);
        }
        
        [Browsable(false)]
        public override bool IsDefault {
            get {
                return dayAppearance.IsDefault;
            }
        }
        
        /// <summary>
        /// Forwards the render arguments to the panel, which applies every style it holds.
        /// </summary>
        public void ApplyStyle(RenderArgs args) {
            dayAppearance.ApplyStyles(args);
        }
        
        /// <summary>
        /// Write-only: assigning a page state applies it to the panel as a preset.
        /// </summary>
        internal PageState DayStyle {
            set {
                dayAppearance.ApplyStylePreset(value);
            }
        }
        
        [Description("Overrides for defining day appearance entries.")]
        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StyledPanel DayAppearance {
            get {
                return dayAppearance;
            }
        }
        
        /// <summary>
        /// The designer writes DayAppearance only while the panel differs from its defaults.
        /// </summary>
        private bool ShouldSerializeDayAppearance() {
            return !dayAppearance.IsDefault;
        }
    }
}
