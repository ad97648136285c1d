/*
 * Exposes a single back-navigation entry as an appearance group. The group's default state and its
 * designer serialization both come from that one entry.
 */
namespace BreadCrumbStyling {
    using ElementSettings;
using Widgets2;
using System.Web.UI;
using Site;
using System.ComponentModel;

    public class BreadCrumbStyleCollection : AppearanceBase {
        private BackNavigation breadCrumbStyle;
        /// <summary>
        /// The group counts as default exactly when its only entry does, so no separate state is
        /// tracked here.
        /// </summary>
        [Browsable(false)]
        public override bool IsDefault {
            get {
                return breadCrumbStyle.IsDefault;
            }
        }
        
        [Description("Overrides for defining bread crumb appearance entries.")]
        [Category("Visuals")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BackNavigation BreadCrumb {
            get {
                return breadCrumbStyle;
            }
        }
        
        /// <summary>
        /// The designer calls this by naming convention and writes BreadCrumb only when the entry
        /// differs from its defaults.
        /// </summary>
        private bool ShouldSerializeBreadCrumb() {
            return !breadCrumbStyle.IsDefault;
        }
    }
}
