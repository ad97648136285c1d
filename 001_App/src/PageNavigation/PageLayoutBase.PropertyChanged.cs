/*
 * Reacts to property changes on the owner by sending each known property name to a fixed
 * layout-refresh routine, and finds pages for navigation by scanning page buttons and then summary
 * panels. OnPropertyChanged always forwards the event to changeNotifier first, then looks the name
 * up in a lazily built static table of ten names mapped to case numbers. A matched name runs its
 * routine and returns without reaching the base handler. Going forward, page buttons are searched
 * before panels; the last-page search reverses both the lists and their order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace PageNavigation {
	internal abstract partial class PageLayoutBase : App.Core.ComponentBase, QWGYbuQ8J2Xj9E1ePbx.ISeparator {
		/// <summary>
		/// Shared by all instances and stays null until a change with a non-null name arrives; maps
		/// a resource-supplied property name to a case number in OnPropertyChanged.
		/// </summary>
		private static Dictionary<string, int> propertyActions;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e) {
			this.changeNotifier.OnPropertyChanged(e);
			object name = this.GetPropertyName(e);
			// The cast runs before the null check: a null name casts to a null string, but a
			// non-string name would throw InvalidCastException here.
			string propertyName = (string)name;
			if (name != null) {
				// The table is filled in a local and assigned only when complete. Dictionary.Add
				// throws ArgumentException if two of the resource strings are equal.
				if (propertyActions == null) {
					Dictionary<string, int> actions = new Dictionary<string, int>(10);
					actions.Add(Resources2.ResourceStrings.GetString2(236810), 0);
					actions.Add(Resources2.ResourceStrings.GetString2(233808), 1);
					actions.Add(Resources2.ResourceStrings.GetString2(233702), 2);
					actions.Add(Resources2.ResourceStrings.GetString2(233752), 3);
					actions.Add(Resources2.ResourceStrings.GetString2(233654), 4);
					actions.Add(Resources2.ResourceStrings.GetString2(233856), 5);
					actions.Add(Resources2.ResourceStrings.GetString2(233896), 6);
					actions.Add(Resources2.ResourceStrings.GetString2(234006), 7);
					actions.Add(Resources2.ResourceStrings.GetString2(233566), 8);
					actions.Add(Resources2.ResourceStrings.GetString2(233608), 9);
					propertyActions = actions;
				}

				int action;
				// Names not in the table fall through to the base handler at the end.
				if (propertyActions.TryGetValue(propertyName, out action)) {
					switch (action) {
						case 0:
							this.ProcessNavigation(this);
							this.GetOwner().MarkChanged(true);
							return;
						case 1:
							this.SelectItem(this.GetOwner().SelectedItem, ((DLOkGwcBuglKw8afggZ.Column2)this.GetColumn(this.GetOwner())).SelectedIndex);
							this.GetOwner().MarkChanged(true);
							return;
						case 2:
							this.RefreshPrimaryButtons();
							this.RebuildLayout();
							this.GetOwner().MarkChanged(true);
							return;
						case 3:
							// This case and cases 5, 6, 8 and 9 end with SetScrollable instead of
							// MarkChanged.
							this.SetStyle(this.anchorInfo, this.ConvertStyle(this.GetOwner().LayoutSettings.ButtonStyle));
							this.SyncSettingsToView();
							this.RebuildLayout();
							this.SetScrollable(this.GetOwner(), true);
							return;
						case 4:
							this.UpdateOverflowMenu();
							this.GetOwner().MarkChanged(true);
							return;
						case 5:
							// AutoSize is inverted, so an owner with AutoSize true clears the
							// checked state. The orientation below is read three ways
							// (GetOrientation, LayoutSettings.Orientation and the column) and each
							// is converted to the enum its target expects.
							this.SetCheckedState(this.autoSizeBinding, !this.GetOwner().AutoSize);
							this.anchorInfo.Orientation = this.GetOrientation(this.GetOwner().LayoutSettings) == Orientation.Vertical ? RQnZmm5I1PN6AD56mfm.ButtonOrientation.Vertical : RQnZmm5I1PN6AD56mfm.ButtonOrientation.Horizontal;
							this.SetSplitterOrientation(this.backButton, this.GetOwner().LayoutSettings.Orientation == Orientation.Vertical ? TextDrawing.BarOrientation.Vertical : TextDrawing.BarOrientation.Horizontal);
							this.Panels.Orientation = ((DLOkGwcBuglKw8afggZ.Column2)this.GetColumn(this.GetOwner())).Orientation == Orientation.Vertical ? TextDrawing.BarOrientation.Vertical : TextDrawing.BarOrientation.Horizontal;
							this.PaintItem(this.buttonHost, this.backButton, this.GetOrientation(this.GetOwner().LayoutSettings) == Orientation.Vertical ? ixiZRRWIHRK92gTawc9.ArrangeMode.Vertical : ixiZRRWIHRK92gTawc9.ArrangeMode.Horizontal);
							this.RebuildLayout();
							this.SetScrollable(this.GetOwner(), true);
							return;
						case 6:
							this.RebuildLayout();
							this.SetScrollable(this.GetOwner(), true);
							return;
						case 7:
							this.SetPanelVisible(this.anchorInfo, this.HasPendingChanges(this.GetOwner().LayoutSettings));
							this.GetOwner().MarkChanged(true);
							return;
						case 8:
						case 9:
							this.SetScrollable(this.GetOwner(), true);
							return;
					}
				}
			}

			// Reached only for a null or unmatched name, since every matched case returns.
			base.OnPropertyChanged(sender, e);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void UpdatePageStates() {
			// Without a binding source nothing is updated, not even the change mark.
			if (this.GetBindingSource(this.GetOwner()) == null) {
				return;
			}

			if (this.ButtonsByPage.ContainsKey(this.GetOwner().ActivePage)) {
				a3Vf89uYJ143BfmSBMp.PageHost pageButton = this.ButtonsByPage[this.GetOwner().ActivePage];
				this.SetPageActive(pageButton, this.IsFocused());
				this.GetOwner().MarkChanged(true);
			}

			// Not an else branch: when the active page is a key in both dictionaries, both buttons
			// get the same focus flag.
			if (this.ItemButtons.ContainsKey(this.GetOwner().ActivePage)) {
				a3Vf89uYJ143BfmSBMp.PageHost itemButton = this.ItemButtons[this.GetOwner().ActivePage];
				this.SetPageActive(itemButton, this.IsFocused());
				this.SetScrollable(this.GetOwner(), true);
			}
		}

		/// <summary>
		/// Returns the first page, in display order, whose view is visible, shows in navigation and
		/// is enabled, trying page buttons before panels and skipping items of other types. Panels
		/// check Control.Enabled on the current page instead of IsEnabled. Returns null when
		/// nothing qualifies.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected DockingPages.Page2 FindFirstVisiblePage() {
			foreach (object item in this.PageButtons) {
				OutlookPageViews.FullPageView view = item as OutlookPageViews.FullPageView;
				if (view == null) {
					continue;
				}

				if (!this.IsVisible(view) || !((DockingPages.Page2)this.GetCurrentPage(view)).ShowInNavigation) {
					continue;
				}

				if (!this.IsEnabled(this.GetCurrentPage(view))) {
					continue;
				}

				return view.Page;
			}

			foreach (object item in this.Panels) {
				OutlookSummaryViews.SummaryPageView summary = item as OutlookSummaryViews.SummaryPageView;
				if (summary == null) {
					continue;
				}

				if (!this.IsVisible(summary) || !summary.Page.ShowInNavigation) {
					continue;
				}

				if (!((Control)this.GetCurrentPage(summary)).Enabled) {
					continue;
				}

				return (DockingPages.Page2)this.GetCurrentPage(summary);
			}

			return null;
		}

		/// <summary>
		/// Mirrors FindFirstVisiblePage: walks panels from the end first, then page buttons from
		/// the end, so any eligible panel wins over every page button.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected DockingPages.Page2 FindLastVisiblePage() {
			foreach (object item in this.Panels.Reverse()) {
				OutlookSummaryViews.SummaryPageView summary = item as OutlookSummaryViews.SummaryPageView;
				if (summary == null || !summary.Visible) {
					continue;
				}

				if (!((DockingPages.Page2)this.GetCurrentPage(summary)).ShowInNavigation || !this.IsEnabled(summary.Page)) {
					continue;
				}

				return (DockingPages.Page2)this.GetCurrentPage(summary);
			}

			foreach (object item in this.PageButtons.Reverse()) {
				OutlookPageViews.FullPageView view = item as OutlookPageViews.FullPageView;
				if (view == null) {
					continue;
				}

				if (!view.Visible || !((DockingPages.Page2)this.GetCurrentPage(view)).ShowInNavigation) {
					continue;
				}

				if (view.Page.Enabled) {
					return (DockingPages.Page2)this.GetCurrentPage(view);
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the next eligible page after the given one. The found flag carries from the
		/// button loop into the panel loop, so for visible buttons A, B and an eligible panel C,
		/// passing B returns C. If page is never matched or nothing eligible follows it, the result
		/// is null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected DockingPages.Page2 FindAdjacentPage(DockingPages.Page2 page) {
			bool found = false;

			foreach (object item in this.PageButtons) {
				OutlookPageViews.FullPageView view = item as OutlookPageViews.FullPageView;
				if (view == null || !view.Visible) {
					continue;
				}

				if (!found) {
					// Hidden views are skipped before this test, so a page whose view is hidden is
					// never matched; the object casts make this a reference comparison.
					found = (object)view.Page == (object)page;
					continue;
				}

				// After the match, a visible view is still passed over unless it shows in
				// navigation and is enabled.
				if (!((DockingPages.Page2)this.GetCurrentPage(view)).ShowInNavigation || !this.IsEnabled(view.Page)) {
					continue;
				}

				return view.Page;
			}

			foreach (object item in this.Panels) {
				OutlookSummaryViews.SummaryPageView summary = item as OutlookSummaryViews.SummaryPageView;
				if (summary == null || !summary.Visible) {
					continue;
				}

				if (!found) {
					found = this.GetCurrentPage(summary) == (object)page;
					continue;
				}

				// For panels, the navigation test here uses ShowInNavigation, as for
				// page buttons.
				if (!((DockingPages.Page2)this.GetCurrentPage(summary)).ShowInNavigation || !this.IsEnabled(summary.Page)) {
					continue;
				}

				return (DockingPages.Page2)this.GetCurrentPage(summary);
			}

			return null;
		}
	}
}
