/*
 * Builds and maintains the layout items of a tool bar host: BuildLayout creates one LayoutItem per
 * page, sized and padded from the host settings. ResolveDirection picks the bar side and mirrors
 * left and right for right-to-left hosts, while ResolveOrientation maps the configured setting as
 * is. When a source property changes, two named properties reapply step state or padding to the
 * existing items and relayout the host, and every other name goes to the base class.
 */
namespace ControlBinding
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using App.Toolbar;
    using Styling;

    /// <summary>
    /// Base class for implementing a tool bar host presenter.
    /// </summary>
    internal abstract class ToolBarHostBase : DockBarPresenter
    {
        /// <summary>
        /// Overridden.
        /// </summary>
        public override void OnInitialized() {
            // Runs the base initialization first, then initializes the root bar with a null
            // argument.
            base.OnInitialized();

            RootBar.Initialize(null);
        }

        /// <summary>
        /// Overridden.
        /// </summary>
        /// <param name="page">The page the item is built for.</param>
        /// <param name="orientation">The orientation of the item.</param>
        /// <returns>Overridden.</returns>
        protected override IButtonControl BuildLayout(Page2 page, BarOrientation orientation) {
            // The item takes its side from ResolveDirection and its orientation from
            // ResolveOrientation, so a right-to-left host changes only the side.
            LayoutItem item = new LayoutItem(GetHost(), page, orientation);
            item.SetOrientation(ResolveDirection(), ResolveOrientation());
            item.SetAutoSize(true);
            // Uses the same settings padding that ApplyPadding later reapplies to existing items.
            item.SetPadding(GetHost().Settings.Padding);
            return item;
        }

        /// <summary>
        /// Overridden.
        /// </summary>
        /// <returns>The side of the bar, mirrored for right to left layouts.</returns>
        protected override BarOrientation ResolveDirection() {
            // Example: a Left setting on a ready host with RightToLeft.Yes returns Right. If the
            // host is not ready, the RightToLeft value is ignored and Left is kept. Unlisted
            // values fall back to Top.
            switch (GetHost().Settings.BarOrientation) {
                case BarOrientation.Top:
                    return BarOrientation.Top;
                case BarOrientation.Bottom:
                    return BarOrientation.Bottom;
                case BarOrientation.Left:
                    if (Utilities.ContextChecks.IsControlReady(GetHost()) && GetHost().RightToLeft == System.Windows.Forms.RightToLeft.Yes) {
                        return BarOrientation.Right;
                    }

                    return BarOrientation.Left;
                case BarOrientation.Right:
                    if (Utilities.ContextChecks.IsControlReady(GetHost()) && GetHost().RightToLeft == System.Windows.Forms.RightToLeft.Yes) {
                        return BarOrientation.Left;
                    }

                    return BarOrientation.Right;
                default:
                    return BarOrientation.Top;
            }
        }

        /// <summary>
        /// Overridden.
        /// </summary>
        /// <returns>Overridden.</returns>
        protected override BarOrientation ResolveOrientation() {
            // Unlike ResolveDirection, the setting is not mirrored for right-to-left layouts.
            return MapOrientation(GetHost().Settings.BarOrientation);
        }

        /// <summary>
        /// Overridden.
        /// </summary>
        /// <param name="sender">Overridden.</param>
        /// <param name="e">Overridden.</param>
        protected override void HandleSourcePropertyChanged(object sender, PropertyChangedEventArgs e) 
        {
            string propertyName = e.PropertyName;

            // Both property names are looked up from the resource strings. Each matching branch
            // updates the items first and then refreshes the host layout with true.
            if (propertyName == Resources2.ResourceStrings.GetString2(234696)) {
                this.RefreshItems();
                GetHost().RefreshLayout(true);
            }
            else if (propertyName == Resources2.ResourceStrings.GetString2(234722)) {
                this.ApplyPadding();
                GetHost().RefreshLayout(true);
            }
            else {
                base.HandleSourcePropertyChanged(sender, e);
            }
        }

        /// <summary>
        /// Reapply the step state to the hosted items.
        /// </summary>
        protected void RefreshItems() {
            ((ItemsSource)GetHost().SecondaryHost).Style.ApplyDefaults(GetHost().Settings.StepState);
            ((ElementStyle)GetHost().ItemsTag.Style).ApplyDefaults(GetHost().Settings.StepState);

            // The two style updates above run even when there are no items.
            if (GetItems() == null) {
                return;
            }

            foreach (KeyValuePair<Page2, IButtonControl> pair in GetItems()) {
                LayoutItem item = (LayoutItem)pair.Value;
                // Only items that have a hit area receive the step state.
                if (item.GetHitArea() != null) {
                    ((HitArea)item.GetHitArea()).ApplyStepState(GetHost().Settings.StepState);
                }
            }
        }

        /// <summary>
        /// Reapply the bar padding to the hosted items.
        /// </summary>
        private void ApplyPadding() {
            BarPadding padding = GetHost().Settings.Padding;

            // When Items is null, the loop is skipped, but the root bar still gets the padding.
            if (Items != null) {
                foreach (IButtonControl value in Items.Values) {
                    // Entries are cast to LayoutItem, the type that BuildLayout creates.
                    LayoutItem item = (LayoutItem)value;
                    item.SetPadding(padding);
                }
            }

            RootBar.SetPadding(padding);
        }

    }

}
