/*
 * Holds back-navigation entries for the calendar header, day cells and day-of-week row, on top of
 * a back-holder base. The collection is default only when the base and every entry are default,
 * checked in a fixed order. Each entry is exposed to the designer as content and written only when
 * it differs from its defaults.
 */
namespace CalendarStyling {
    using ElementSettings;
using Widgets2;
using CalendarStyleSets;
using System.Web.UI;
using Site;
using BackgroundOverrides;
using System.ComponentModel;

    public partial class CalendarStyleCollection : BackHolder {
        private BackNavigation headerStyle;
        private BackNavigation dayStyle;
        private BackNavigation dayOfWeekStyle;
        /// <summary>
        /// Passes null as the second argument of the two-argument constructor.
        /// </summary>
        public CalendarStyleCollection(CalendarStyleSet styleSet) : this(styleSet, null) {
        }
        
        /// <summary>
        /// Checks the base, then header, day and day-of-week in turn. It returns false at the first
        /// one that is not default.
        /// </summary>
        [Browsable(false)]
        public override bool IsDefault {
            get {
                if (!base.IsDefault) {
                    return false;
                }

                if (!headerStyle.IsDefault) {
                    return false;
                }

                if (!dayStyle.IsDefault) {
                    return false;
                }
                
                return dayOfWeekStyle.IsDefault;
            }
        }
        
        [Description("Overrides for defining month/year header appearance entries.")]
        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BackNavigation Header {
            get {
                return headerStyle;
            }
        }
        
        /// <summary>
        /// The designer calls this by name and writes Header only when it is not default.
        /// </summary>
        private bool ShouldSerializeHeader() {
            return !headerStyle.IsDefault;
        }
        
        [Description("Overrides for defining day appearance entries.")]
        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BackNavigation DayStyle {
            get {
                return dayStyle;
            }
        }
        
        /// <summary>
        /// The day entry is serialized only when it differs from default.
        /// </summary>
        private bool ShouldSerializeDayStyle() {
            return !dayStyle.IsDefault;
        }
        
        [Description("Overrides for defining day of week appearance entries.")]
        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BackNavigation DayOfWeekStyle {
            get {
                return dayOfWeekStyle;
            }
        }
        
        /// <summary>
        /// The day-of-week entry follows the same rule.
        /// </summary>
        private bool ShouldSerializeDayOfWeekStyle() {
            return !dayOfWeekStyle.IsDefault;
        }
    }
}
