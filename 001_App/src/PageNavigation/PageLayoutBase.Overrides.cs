/*
 * Reacts to page property and state changes, pushes enabled state and border styles into the page
 * buttons and content panel, and removes its event hooks and owned objects on release. It also
 * handles focus and keyboard navigation between pages. ProcessDialogKey sends keys to SelectPage
 * and TrySelectPage, which assign candidate pages to the navigator's SelectedPage until a check
 * after the assignment matches. The hasFocus field, set in GotFocus and cleared in LostFocus,
 * gates the Home, End and arrow keys and page acceptance. Hit testing, the anchor point and drag
 * data are handed to changeNotifier.
 */
using App.Core;
using No9Zom6kqUyan2qH3Wa;
using PHK2oWWRQMucYlXCZpk;
using QWGYbuQ8J2Xj9E1ePbx;
using QhZPATASdIjWEGIgNCZ;
using RbhSU0ufOwk3QV9RFFR;
using Rendering.Borders;
using U58s3OfgGE53I9EqQPW1;
using WBgUjeHveCeLbxXDk2c;
using a3Vf89uYJ143BfmSBMp;
using f23kpV09lUVbb8Ann3M;
using DockingPages;
using v6XJncUgrHylqLkIcC6;
using zHq64cUK4JihjFSDpRs;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace PageNavigation {
  internal abstract partial class PageLayoutBase : ComponentBase, ISeparator {

    #region دوال
    /// <summary>
    /// A relayout is requested only for an active page whose property name equals one of six
    /// resource strings, so a null name skips the test. The base handler runs in every case, after
    /// any NeedLayout call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void OnPagePropertyChanged(Page2 page, string property) {
      if (page.IsActive && property != null) {
        if (Resources2.ResourceStrings.GetString2(68790) == property || Resources2.ResourceStrings.GetString2(233302) == property ||
          Resources2.ResourceStrings.GetString2(233324) == property || Resources2.ResourceStrings.GetString2(233358) == property ||
          StringEquals(property, Resources2.ResourceStrings.GetString2(233382)) || Resources2.ResourceStrings.GetString2(233408) == property)
          this.NeedLayout(true);
      }
      base.OnPagePropertyChanged(page, property);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void UpdateState(Page2 page, HintFlags hint) {
      // The mask test still matches when NeedPaint is combined with other hint bits; the base then
      // sees the same hint.
      if ((hint & HintFlags.NeedPaint) == HintFlags.NeedPaint)
        this.NeedPaint(true);
      base.UpdateState(page, hint);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void RefreshStates() {
      // Nothing is applied until buttonMap exists, so earlier calls fall straight through to the
      // base.
      if (this.buttonMap != null) {
        // enabled follows the navigator and drives the back button, panels, content item and
        // content panel. enabled2 starts equal but is cleared for a disabled selected page, so in
        // that case only the page buttons go disabled.
        bool enabled = this.GetNavigator().Enabled;
        bool enabled2 = enabled;
        BorderStyle2 borderStyle;
        if (this.GetNavigator().SelectedPage != null) {
          // An enabled selected page takes its style from the page returned by GetBindingSource,
          // and a disabled one takes it from the selected page's disabled state.
          if (this.GetNavigator().SelectedPage.Enabled)
            borderStyle = (BorderStyle2)GetCaption(((Page2)GetBindingSource(this.GetNavigator())).StateNormal);
          else {
            borderStyle = (BorderStyle2)GetCaption(this.GetNavigator().SelectedPage.StateDisabled);
            enabled2 = false;
          }
          // LayoutBounds receives a mix of disabled, normal, tracking and pressed palettes from
          // the selected page and the GetBindingSource page.
          this.LayoutBounds(this.contentPanel, this.GetNavigator().SelectedPage.StateDisabled.Background, this.GetColumnHeader(GetNormalState(this.GetNavigator().SelectedPage)), GetTag(((Page2)GetBindingSource(this.GetNavigator())).StateTracking), this.GetNavigator().SelectedPage.StatePressed.Border, ((Page2)GetBindingSource(this.GetNavigator())).StateDisabled.Background, this.GetNavigator().SelectedPage.StateNormal.Background, GetTag(GetTrackingState(GetBindingSource(this.GetNavigator()))), ((Page2)GetBindingSource(this.GetNavigator())).StatePressed.Border);
        } else {
          // With no selected page, the style comes from the navigator's common state when enabled,
          // and from the GetSelectedItem result otherwise.
          if (this.GetNavigator().Enabled)
            borderStyle = this.GetNavigator().StateCommon.Style;
          else
            borderStyle = ((ContentHostCast)GetSelectedItem(this.GetNavigator())).Style;
          this.contentPanel.SetPalettes(this.GetNavigator().StateSelected.Background, (Edge)GetColumnHeader(this.GetNavigator().StateCommon), ((NavigationDirection)GetFooter(this.GetNavigator())).Border, ((NavigationDirection)GetTitle(this.GetNavigator())).Border, this.GetNavigator().StateSelected.Background, this.GetNavigator().StateCommon.Background, (IMetricsProvider)GetTag(this.GetNavigator().MetricsOuter), (IMetricsProvider)GetTag(this.GetNavigator().MetricsInner));
        }
        // Every page button gets the same flag and style, so a disabled selected page greys out
        // all of them, not just its own.
        foreach (PageEntry entry in this.buttonMap.Values) {
          entry.Enabled = enabled2;
          entry.ApplyBorderStyle(borderStyle);
        }
        this.backButton.Enabled = enabled;
        SetEnabled(this.Panels, enabled);
        SetEnabled(this.contentItem, enabled);
        this.contentItem.ApplyBorderStyle(borderStyle);
        SetEnabled(this.contentPanel, enabled);
        // changeNotifier is optional here and is told of the change only after all states are
        // applied.
        if (this.changeNotifier != null)
          this.changeNotifier.NotifyChanged();
      }
      base.RefreshStates();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ReleaseResources2() {
      // Each handler is removed through a new delegate over the same target and method, which C#
      // treats as equal to the one added.
      RemoveEnabledChanged(this.GetNavigator(), new EventHandler(this.OnInvalidateRequested));
      this.GetNavigator().AutoSizeChanged -= new EventHandler(this.OnAutoSizeChanged);
      this.autoSizeHooked = false;
      this.GetNavigator().Pages.Inserted -= new GenericEventHandler<Page2>(this.OnPageAdded);
      this.GetNavigator().Pages.Removed -= new GenericEventHandler<Page2>(this.OnPageRemoved);
      this.GetNavigator().Pages.Cleared -= new EventHandler(this.OnParentResize);
      // Buttons are released before they are disposed.
      this.ReleaseButtons();
      this.DisposeButtons();
      SetCheckedState(this.autoSizeBinding, false);
      this.changeNotifier.Detach();
      // After the notifier is detached, the unchecked autoSizeBinding becomes the view manager's
      // root again.
      this.GetViewManager().Root = this.autoSizeBinding;
      // The menu is committed before disposal and the field is nulled, so a repeat call skips this
      // block.
      if (this.contextMenu != null) {
        CommitChanges(this.contextMenu);
        this.contextMenu.Dispose();
        this.contextMenu = null;
      }
      base.ReleaseResources2();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool IsFocused() {
      return this.hasFocus;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool AcceptsFocus() {
      return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void GotFocus() {
      // When GetBindingSource returns an object after the page states are refreshed, OnPageChanged
      // is raised for the selected page.
      this.hasFocus = true;
      this.UpdatePageStates();
      if (GetBindingSource(this.GetNavigator()) != null)
        this.OnPageChanged(this.GetNavigator().SelectedPage);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void LostFocus() {
      // Clearing the flag stops ProcessDialogKey from handling Home, End and the arrow keys.
      this.hasFocus = false;
      this.ClearPending(this);
    }

    /// <summary>
    /// A focused layout refuses the page. Otherwise the walk climbs through GetDisplayHandle and
    /// gives true at the first PageHost, or false on reaching null.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool CanAcceptPage(Hosting2.HostControl control) {
      if (this.IsFocused())
        return false;
      while (control != null) {
        if (control is PageHost)
          return true;
        control = (Hosting2.HostControl)this.GetDisplayHandle(control);
      }
      return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool ProcessDialogKey(Keys keyData) {
      bool shift = (keyData & Keys.Shift) == Keys.Shift;
      bool control = (keyData & Keys.Control) == Keys.Control;
      ForwardEvents.ForwardEventArgs eventArgs = null;
      // With no GetBindingSource result, no key is handled.
      if (GetBindingSource(this.GetNavigator()) == null)
        return false;

      switch (keyData & Keys.KeyCode) {
        // Tab counts as handled even without Ctrl. With Ctrl, TabNavigation is raised with the
        // inverse of Shift and may be cancelled; if not, Shift uses CanNavigate from the
        // GetBindingSource object and no Shift uses TryNavigate from the selected page, both with
        // wrap and force set.
        case Keys.Tab:
          if (control) {
            eventArgs = new ForwardEvents.ForwardEventArgs(!shift);
            this.GetNavigator().RaiseTabNavigation(eventArgs);
            if (!this.IsCancelled(eventArgs)) {
              if (shift)
                this.CanNavigate(this, GetBindingSource(this.GetNavigator()), true, true);
              else
                this.TryNavigate(this, this.GetNavigator().SelectedPage, true, true);
            }
          }
          return true;
        // These keys call ResetNavigation only while focused and still return false, leaving the
        // key to normal processing.
        case Keys.Return:
        case Keys.Space:
          if (this.hasFocus)
            this.ResetNavigation(this);
          return false;
        // For End, Home and the arrow keys an unfocused layout breaks out and returns false. End
        // passes null, so TrySelectPage starts from the last visible page.
        case Keys.End:
          if (!this.IsFocused()) break;
          this.TrySelectPage(null, false, false);
          return true;
        case Keys.Home:
          if (!this.IsFocused()) break;
          this.TryNavigate(this, null, false, false);
          return true;
        // Left and Right choose their call by right-to-left layout; Left reads the property, while
        // Right reads it through GetRightToLeft.
        case Keys.Left:
          if (!this.IsFocused()) break;
          if (this.GetNavigator().RightToLeft == System.Windows.Forms.RightToLeft.Yes)
            this.TryNavigate(this, this.GetNavigator().SelectedPage, false, false);
          else
            this.CanNavigate(this, this.GetNavigator().SelectedPage, false, false);
          return true;
        case Keys.Up:
          if (!this.IsFocused()) break;
          this.TrySelectPage(this.GetNavigator().SelectedPage, false, false);
          return true;
        case Keys.Right:
          if (!this.IsFocused()) break;
          if (GetRightToLeft(GetNavigator()) == System.Windows.Forms.RightToLeft.Yes)
            TrySelectPage(GetNavigator().SelectedPage, false, false);
          else
            SelectPage((Page2)GetBindingSource(GetNavigator()), false, false);
          return true;
        // Down steps from the GetBindingSource page without wrapping.
        case Keys.Down:
          if (!this.IsFocused()) break;
          this.SelectPage((Page2)GetBindingSource(this.GetNavigator()), false, false);
          return true;
      }
      return false;
    }

    /// <summary>
    /// Starts at the page after the given one, or at the first visible page for a null or unknown
    /// page, and assigns each candidate to SelectedPage.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool SelectPage(Page2 page, bool wrap, bool force) {
      Page2 first, current;
      if (GetItemCount(this.GetNavigator().Pages) <= 0)
        return false;
      if (!IsReady(this.GetNavigator()))
        return false;
      if (page != null &&
        this.GetNavigator().Pages.Contains(page)) {
        first = this.FindAdjacentPage(page);
        if (first == null && wrap)
          first = this.FindFirstVisiblePage();
      } else first = this.FindFirstVisiblePage();
      current = first;
      // Example with pages A, B, C, page C and wrap set: the walk starts at A. If A, B and C are
      // each refused, it wraps to A, matches first and returns false instead of looping forever.
      while (current != null) {
        this.GetNavigator().SelectedPage = current;
        // Success means GetBindingSource returns the very candidate object, not that SelectedPage
        // reads back equal.
        if (GetBindingSource(this.GetNavigator()) == (object)current)
          return true;
        current = this.FindAdjacentPage(current);
        if (current == null && wrap)
          current = this.FindFirstVisiblePage();
        if (current == first)
          return false;
      }
      return false;
    }

    /// <summary>
    /// Mirrors SelectPage with FindButtonForPage and FindLastVisiblePage, and succeeds when
    /// SelectedPage reads back as the candidate. Coming back round to the first candidate returns
    /// false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool TrySelectPage(Page2 page, bool wrap, bool force) {
      Page2 first, current;
      if (this.GetNavigator().Pages.Count <= 0)
        return false;
      if (!this.IsReady(this.GetNavigator()))
        return false;
      if (page != null &&
        this.GetNavigator().Pages.Contains(page)) {
        first = this.FindButtonForPage(page);
        if (first == null && wrap)
          first = this.FindLastVisiblePage();
      } else first = this.FindLastVisiblePage();
      current = first;
      while (current != null) {
        this.GetNavigator().SelectedPage = current;
        if (this.GetNavigator().SelectedPage == current)
          return true;
        current = this.FindButtonForPage(current);
        if (current == null && wrap)
          current = this.FindLastVisiblePage();
        if (current == first)
          return false;
      }
      return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override Point GetAnchorPoint() {
      return this.changeNotifier.GetLocation();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool ContainsPoint(Point point) {
      // hitArea is tested only when set; otherwise only the notifier's hit test decides.
      if (this.hitArea != null) {
        if (hitArea.Contains(point))
          return true;
      }
      if (changeNotifier.HitTest(point)) return true;
      return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override HitInfo ResolveHitInfo(DragInfo dragInfo) {
      // Drag data is resolved against changeNotifier before the base resolves the hit.
      dragInfo = this.ResolveItem(changeNotifier, dragInfo);
      return base.ResolveHitInfo(dragInfo);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ForwardDragEvent(DragInfo dragInfo, Page2 page) {
      // The drag data is translated by changeNotifier and then forwarded to the base with the same
      // page.
      dragInfo = changeNotifier.TranslateDragInfo(dragInfo);
      base.ForwardDragEvent(dragInfo, page);
    }
    #endregion
  }
}
