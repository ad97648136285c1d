/*
 * Groups the calendar's header, day-of-week and day panels on top of the base appearance. Default
 * checks and rendering visit the base first and then the panels in the same fixed order: header,
 * day of week, day. Presets can be pushed into the day and day-of-week panels through write-only
 * properties; the header has no such setter. Each panel is serialized by the designer only when it
 * is not default.
 */
namespace CalendarStyleSets {
    using Drawing;
using Widgets2;
using Eventing;
using System.Web.UI;
using jheRBTWoolrCwtLOQHe;
using CTvr8pA8uBd8jS9QR9k;
using Site;
using System.ComponentModel;

    public partial class CalendarStyleSet : khOrvjAlfpoTVYacRbL {
        private StyledPanel headerAppearance;
        private StyledPanel dayOfWeekAppearance;
        private StyledPanel dayAppearance;
        public CalendarStyleSet() : this(null, null) {
        }
        
        /// <summary>
        /// Short-circuits: the first part that is not default makes the whole set not default. It
        /// is true only when the base and all three panels are default.
        /// </summary>
        [Browsable(false)]
        public override bool IsDefault {
            get {
                if (!base.IsDefault) {
                    return false;
                }

                if (!headerAppearance.IsDefault) {
                    return false;
                }

                if (!dayOfWeekAppearance.IsDefault) {
                    return false;
                }
                
                return dayAppearance.IsDefault;
            }
        }
        
        /// <summary>
        /// The base is applied first, then each panel with the same arguments, in the order header,
        /// day of week, day.
        /// </summary>
        public override void ApplyStyle(RenderArgs a) {
            base.ApplyStyle(a);
            headerAppearance.ApplyStyles(a);
            dayOfWeekAppearance.ApplyStyles(a);
            dayAppearance.ApplyStyles(a);
        }
        
        /// <summary>
        /// Write-only preset for the day panel only.
        /// </summary>
        internal PageState DayStyle {
            set {
                dayAppearance.ApplyStylePreset(value);
            }
        }
        
        /// <summary>
        /// Write-only preset for the day-of-week panel only.
        /// </summary>
        internal PageState DayOfWeekStyle {
            set {
                dayOfWeekAppearance.ApplyStylePreset(value);
            }
        }
        
        [Description("Overrides for defining month/year header appearance entries.")]
        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StyledPanel Header {
            get {
                return headerAppearance;
            }
        }
        
        /// <summary>
        /// The designer writes Header only when that panel has changed from its defaults.
        /// </summary>
        private bool ShouldSerializeHeader() {
            return !headerAppearance.IsDefault;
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
        /// The same default check gates serialization of the day panel.
        /// </summary>
        private bool ShouldSerializeDayAppearance() {
            return !dayAppearance.IsDefault;
        }
        
        [Description("Overrides for defining day of week appearance entries.")]
        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StyledPanel DayOfWeekAppearance {
            get {
                return dayOfWeekAppearance;
            }
        }
        
        /// <summary>
        /// The same check gates the day-of-week panel.
        /// </summary>
        private bool ShouldSerializeDayOfWeekAppearance() {
            return !dayOfWeekAppearance.IsDefault;
        }
    }
}
