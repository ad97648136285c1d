/*
 * Partial HostControl code that wires up tooltips, hover events, keyboard focus movement and a
 * page menu. A block of static helpers takes plain object arguments, casts them to the expected
 * type and forwards to one member, so a wrong argument type throws InvalidCastException. The
 * tooltip show handler builds content from the page or button spec under the pointer and replaces
 * the popup held in KqK0VbeDmUZ. The disposal handlers later clear that field.
 * FindNextSelectableControl moves focus along the tab order from the active control and uses
 * IsInUnselectedPage to skip controls on pages that are not showing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime;
using System.Xml.Serialization;
using System.Windows.Forms.PropertyGridInternal;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace Navigator
{
	using System.Runtime.CompilerServices;

	public partial class HostControl
	{
		#region Private Static Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombineDelegates(object a, object b)
		{
			// Delegate.Combine returns the other delegate when either argument is null, so this
			// also works on an empty event list.
			return Delegate.Combine((Delegate)a, (Delegate)b);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object RemoveDelegate(object a, object b)
		{
			// Delegate.Remove takes off the last matching occurrence of b and returns null once
			// nothing is left.
			return Delegate.Remove((Delegate)a, (Delegate)b);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return Metadata.Resolution.TokenResolver.GetTypeHandle(token);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Type GetTypeFromHandle(System.RuntimeTypeHandle a)
		{
			return Type.GetTypeFromHandle(a);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlStyle(object a, ControlStyles b,
			bool c)
		{
			((Control)a).SetStyle(b, c);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RefreshItems(object a)
		{
			((ProviderMenu)a).RefreshItems();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeComponent(object a)
		{
			((Component)a).Dispose();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetOwner(object a)
		{
			return
				((ButtonSpec)a).Owner;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSize(object a, bool b)
		{
			((Control)a).AutoSize = b;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCount(object a)
		{
			return
				((ItemCollection<Page2>)a).Count;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetVisible(object a)
		{
			return
				((Page2)a).VisibleState;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetCancel(object a)
		{
			return
				((CancelPages.CancelPageModel)a).Cancel;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RaiseCancelPage(object a, object b)
		{
			((HostControl)a).OnPageCancel((CancelPages
				.CancelPageModel)b);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RaisePageChanged(object a, object b)
		{
			((HostControl)a).OnPageChanged((PageModels
				.PageModel)b);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RaiseStateChanged(object a, object b)
		{
			((HostControl)a).OnStateChanged((System.EventArgs)b);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetIsDefault(object a)
		{
			return
				((Widgets2.AppearanceBase)a).IsDefault;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPageSource(object a)
		{
			return
				((BaseInputControl)a)
				.GetSource();
		}
		#endregion

		// ---------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnShowToolTip(
			object sender,
			Input.Drag.DragDropEventArgs e)
		{
			// The guards run in order: a disposed control, a null M2r0VrTpAEx, an unfocused form
			// or design mode each end the call before any popup work.
			if (GetIsDisposed(this))
				return;
			if (M2r0VrTpAEx == null)
				return;
			System.Windows.Forms.Form form = FindForm();
			// A control with no parent form (form is null) still gets tooltips; only a form that
			// lacks focus blocks them.
			if (form != null && !form.ContainsFocus)
				return;
			if (DesignMode)
				return;
			ImageProviders.ElementStyle content = null;
			LabelStyle style = LabelStyle.ToolTip;
			// Pages are searched first, and button specs are consulted only when the data matches
			// no page.
			Page2 page =
				(Page2)FindPage(
					M2r0VrTpAEx, e.GetData());
			if (page != null)
			{
				if (GetShowPageTooltips(EYY0VZkgkTI))
				{
					PageToolTipContent pageContent =
						new PageToolTipContent(
							page, EYY0VZkgkTI.TooltipImage, EYY0VZkgkTI.TooltipTitle,
							EYY0VZkgkTI.TooltipBody);
					// Page tooltips with no image, title or body leave content null, so no popup
					// appears.
					if (pageContent.HasContent())
					{
						content = pageContent;
						style = page.ToolTipStyle;
					}
				}
			}
			else
			{
				BalloonLabel buttonSpec = M2r0VrTpAEx.FindButtonSpec(e.GetData());
				if (buttonSpec != null && EYY0VZkgkTI.ShowButtonSpecTooltips)
				{
					ButtonSpecToolTipContent specContent =
						new ButtonSpecToolTipContent(
							(BaseRenderer)GetRenderer(this), buttonSpec);
					if (GetHasContent(specContent))
					{
						content = specContent;
						style = buttonSpec.ToolTipStyle;
					}
				}
			}
			// With no content the current popup, if any, is left as it is.
			if (content == null)
				return;
			// Disposing the old popup runs OnToolTipDisposed, which nulls the field before the new
			// popup is stored, so at most one tooltip exists.
			if (KqK0VbeDmUZ != null)
				DisposeComponent(KqK0VbeDmUZ);
			KqK0VbeDmUZ =
				new PopupBorders.TooltipPopup(
					GetPalette(), content, Renderer,
					ElementKinds.BackStyle.ControlToolTip,
					ControlModel.BorderPart.ControlToolTip,
					ToContentStyle(style));
			// The handler resets KqK0VbeDmUZ when the popup is disposed from anywhere, including
			// OnHideToolTip.
			AddDisposedHandler(
				KqK0VbeDmUZ, new System.EventHandler(this.OnToolTipDisposed));
			KqK0VbeDmUZ.ShowAt(GetScreenPoint(e));
		}

		// ---------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnHideToolTip(object sender, System.EventArgs e)
		{
			// Only disposes; the field is cleared by OnToolTipDisposed through the Disposed event.
			if (KqK0VbeDmUZ != null)
				DisposeComponent(KqK0VbeDmUZ);
		}

		// ---------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPageMouseEnter(
			object sender,
			Input.Drag.DragDropEventArgs e)
		{
			if (IsDisposed)
				return;
			if (M2r0VrTpAEx == null)
				return;
			System.Windows.Forms.Form form = FindForm();
			if (form != null && !form.ContainsFocus)
				return;
			if (DesignMode)
				return;
			Page2 page = M2r0VrTpAEx.FindPageByData(e.GetData());
			if (page != null)
			{
				RaisePageEvent(
					new PageModels.PageModel(
						page, Pages.IndexOf(page)));
				// Records that a page event was raised, so OnPageMouseLeave raises the ended event
				// only after a matching enter.
				Sxn0Vp9sx1S = true;
			}
		}
	
		// ---------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPageMouseLeave(object sender, System.EventArgs e)
		{
			if (Sxn0Vp9sx1S)
			{
				RaisePageEventEnded(this, System.EventArgs.Empty);
				Sxn0Vp9sx1S = false;
			}
		}

		// ---------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnToolTipDisposed(
			object sender,
			System.EventArgs e)
		{
			PopupBorders.TooltipPopup popup = (PopupBorders.TooltipPopup)sender;
			// Unsubscribing drops the popup's reference to this control, and clearing the field
			// lets the next show create a fresh popup.
			popup.Disposed -= new System.EventHandler(OnToolTipDisposed);
			KqK0VbeDmUZ = null;
		}

		// ---------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPopupPagesDisposed(
			object sender,
			System.EventArgs e)
		{
			PagePopup popup = (PagePopup)sender;
			popup.Disposed -= new System.EventHandler(OnPopupPagesDisposed);
			// Same pattern as the tooltip: detach, then forget the popup so a new one can be
			// created.
			SFV0VVqlcXY = null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnChildControlRemoved(object sender, System.Windows.Forms.ControlEventArgs e)
		{
			// Keeps Pages in step with the child controls; the Contains check stops removal of a
			// page that is already gone from Pages.
			if (GetEventControl(e) is Page2)
			{
				Page2 page = (Page2)GetEventControl(e);
				if (Pages.Contains(page))
					Pages.Remove(page);
			}
		}

		// ---------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnLayoutActivated(
			object sender,
			Ui.Layout.BoundsEventArgs e)
		{
			if (!e.GetActive())
				return;
			// When FaF0VXnA5ki is set, activations do not trigger RefreshState.
			if (FaF0VXnA5ki)
				return;
			if (!GetCanRefresh(this))
				return;
			RefreshState(true);
		}

		// ---------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool FindNextSelectableControl(bool forward, bool pageOnly)
		{
			// Returns true only when focus was handed to some control; false means nothing
			// suitable was found.
			System.Windows.Forms.Control active = Utilities.ContextChecks.GetActiveControl(this);
			if (active == null)
				return false;

			System.Windows.Forms.Control root;
			// The search root is the selected page, or else the form, or else the topmost ancestor
			// of the active control.
			if (pageOnly)
				root = SelectedPage;
			else
			{
				root = active.FindForm();
				if (root == null)
				{
					root = active;
					for (; root.Parent != null; root = (System.Windows.Forms.Control)GetParent(root))
					{
					}
				}
			}
			// With pageOnly and no selected page there is no root, so nothing moves.
			if (root == null)
				return false;

			System.Windows.Forms.Control next = active;
			bool wrapped = false;
			do
			{
				next = (System.Windows.Forms.Control)NextControlOf(root, next, forward);
				// A null step means the walk ran off the end. The first time, continue re-tests
				// the loop condition and asks NextControlOf again with null. A second null gives
				// up.
				if (next == null)
				{
					if (wrapped)
						return false;
					wrapped = true;
					continue;
				}
				// The host itself is skipped while CheckContainerActive(M2r0VrTpAEx) is false.
				if ((object)next == (object)this &&
					!CheckContainerActive(M2r0VrTpAEx))
					continue;
				bool inside = Contains(next);
				if (IsInUnselectedPage(next))
					continue;
				// Controls inside this host count only when CheckContainerFocus is false and they
				// lie within the selected page.
				if (inside)
				{
					if (CheckContainerFocus(M2r0VrTpAEx))
						continue;
					if (SelectedPage == null ||
						!ControlContains(SelectedPage, next))
						continue;
				}
				if (!next.CanSelect || !next.TabStop)
					continue;
				// Plain controls are focused directly. Containers instead get nmr0VsJDYul invoked
				// with true and forward.
				if (!(next is System.Windows.Forms.ContainerControl))
				{
					FocusControl(next);
					return true;
				}
				// A container that holds the active control is skipped, so focus does not step
				// back into the container it is leaving.
				if (ControlContains(next, active))
					continue;
				nmr0VsJDYul.Invoke(
					(object)next, new object[] { (object)true, (object)forward });
				return true;
			}
			while ((object)next != (object)active);
			return false;
		}

		// ---------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsInUnselectedPage(System.Windows.Forms.Control control)
		{
			// Walks up through the ancestors, and the nearest Page2 whose owner is a HostControl
			// decides. For example, a button on a page that is not selected returns true. Outer
			// pages higher up are never checked.
			do
			{
				if (control is Page2)
				{
					Page2 page = (Page2)control;
					if (page.OwnerControl != null &&
						GetPageOwner(page) is HostControl)
					{
						HostControl owner = (HostControl)page.OwnerControl;
						return !object.ReferenceEquals(owner.SelectedPage, page);
					}
				}
				control = (System.Windows.Forms.Control)GetParent(control);
			}
			while (control != null);
			return false;
		}

		// ---------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPreviousClick(object sender, System.EventArgs e)
		{
			// Both navigation buttons hand the move to the view builder.
			GetViewBuilder().PerformPrevious();
		}

		// ---------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnNextClick(object sender, System.EventArgs e)
		{
			GetViewBuilder().PerformNext();
		}

		// ---------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetPageMenu()
		{
			// The menu is created on first use and emptied on every later reset, so callers must
			// add items again after each call.
			if (qIM0Vn4ZI92 == null)
				qIM0Vn4ZI92 = new ProviderMenu();
			qIM0Vn4ZI92.Items.Clear();
		}

		// ---------------------------------------------------------------
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPageMenuItemClick(object sender, System.EventArgs e)
		{
			ActionItem item = (ActionItem)sender;
			// The sender must be an ActionItem whose Tag is a Page2. The page is selected only
			// while CanSelectPages is true.
			Page2 page = (Page2)item.Tag;
			if (CanSelectPages)
				SelectedPage = page;
		}
	}
}
