/*
 * Exposes one back-navigation entry for day appearance. The entry decides both the group's default
 * state and whether the designer writes it.
 */
namespace DayStyling {
    using ElementSettings;
using Widgets2;
using CalendarStyleSets;
using System.Web.UI;
using Site;
using System.ComponentModel;

    public partial class DayStyleCollection : AppearanceBase {
        private BackNavigation dayAppearance;
        /// <summary>
        /// Passes null as the second argument of the two-argument constructor.
        /// </summary>
        public DayStyleCollection(CalendarStyleSet styleSet) : this(styleSet, null) {
        }
        
        [Browsable(false)]
        public override bool IsDefault {
            get {
                return dayAppearance.IsDefault;
            }
        }
        
        [Description("Overrides for defining day appearance entries.")]
        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BackNavigation DayAppearance {
            get {
                return dayAppearance;
            }
        }
        
        /// <summary>
        /// The designer writes DayAppearance only while the entry differs from its defaults.
        /// </summary>
        private bool ShouldSerializeDayAppearance() {
            return !dayAppearance.IsDefault;
        }
    }
}
