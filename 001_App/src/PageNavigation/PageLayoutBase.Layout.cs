using System;
using System.Windows.Forms;
using Data.Selection;
using Hosting2;
using OutlookPageViews;
using OutlookSummaryViews;
using U58s3OfgGE53I9EqQPW1;
using a3Vf89uYJ143BfmSBMp;
using DockingPages;
using TextDrawing;
using ixiZRRWIHRK92gTawc9;
using WBgUjeHveCeLbxXDk2c;
using DLOkGwcBuglKw8afggZ;
using R61IleHar9AvONEQxOo;
using KggCZersbMsxsW5lD7S;
using VGEAmdWl1cajHgmnlJu;

namespace PageNavigation
{
internal abstract partial class PageLayoutBase : App.Core.ComponentBase, QWGYbuQ8J2Xj9E1ePbx.ISeparator
{
    /// <summary>
    /// Applies the check button style to the shared sources and to the page buttons.
    /// </summary>
    private void RefreshPrimaryButtons()
    {
	((ItemsSource)GetTotalCount(GetOwner())).CheckButton.SetInherit(((Column2)GetContainer(GetOwner())).CheckButtonStyle);
	GetOwner().Styles.CheckButton.SetInherit(((Column2)GetContainer(GetOwner())).CheckButtonStyle);

	if (ButtonsByPage != null)
	{
	    foreach (var pair in ButtonsByPage)
	    {
		if (pair.Value.GetHitArea() != null)
		{
		    ((HitArea)CreatePage(pair.Value)).SetStyle(((Column2)GetContainer(GetOwner())).CheckButtonStyle);
		}
	    }
	}
    }

    /// <summary>
    /// Applies the color set of the settings to the view.
    /// </summary>
    private void SyncSettingsToView()
    {
	BindSource(GetSelectedNode(GetTotalCount(GetOwner())), GetColorSet(GetOwner().Settings));
	GetOwner().Styles.Background.SetInherit(GetColorSet(GetOwner().Settings));
    }

    /// <summary>
    /// Applies the display mode of the settings to the view.
    /// </summary>
    private void UpdateOverflowMenu()
    {
	((ItemsSource)GetTotalCount(GetOwner())).Header.SetInherit(GetDisplayMode(GetOwner().Settings.Mode));
	BindSource(GetTaggedValue(GetPageNumber(GetOwner())), GetDisplayMode(GetColumnValue(GetContainer(GetOwner()))));
    }

    /// <summary>
    /// Creates the buttons of a page that has been added.
    /// </summary>
    /// <param name="a">The sender.</param>
    /// <param name="e">The ItemEventArgs{Page2}.</param>
    private void OnPageAdded(object a, ItemEventArgs<Page2> e)
    {
	if (!GetOwner().IsDisposed && autoSizeHooked)
	{
	    FullPageView listViewButtonDragSource = new FullPageView(GetOwner(), e.GetItem(), ResolveSplitterPosition());
	    SummaryPageView listViewActionDragSource = new SummaryPageView(GetOwner(), e.GetItem(), GetOrientationMode());

                listViewButtonDragSource.ButtonDragRectangle += LayoutPageBounds;
                listViewButtonDragSource.ButtonDragOffset += HandleItemDrag;

		listViewButtonDragSource.Renderer = GetRenderer();
		listViewActionDragSource.Renderer = GetRenderer();

                bool listViewButtonDragSourceVisible = e.GetItem().LookVisible && !e.GetItem().AreFlagsSet(HintFlags.HideButton);
                // The compact button is shown exactly when the page is visible but its large
                // button is not, so a visible page always shows one of the two and never both.
                bool listViewActionDragSourceVisible = e.GetItem().LookVisible && !listViewButtonDragSourceVisible;

		listViewButtonDragSource.Visible = listViewButtonDragSourceVisible;
		listViewActionDragSource.Visible = listViewActionDragSourceVisible;

                listViewButtonDragSource.Enabled = e.GetItem().Enabled;
                listViewActionDragSource.Enabled = e.GetItem().Enabled;              

                listViewButtonDragSource.Checked = GetOwner().SelectedPage == e.GetItem();
                listViewActionDragSource.Checked = GetOwner().SelectedPage == e.GetItem();              

                PageEntry sizingGrip = new PageEntry(GetOwner().Enabled ? GetOwner().StateNormal.Border : GetOwner().StateDisabled.Border, GetOwner().Settings.Orientation);
		// The divider follows the large button's visibility, so a page shown only as a compact
		// button gets no divider.
		sizingGrip.Visible = listViewButtonDragSourceVisible;
                
		this.ButtonsByPage.Add(e.GetItem(), listViewButtonDragSource);
		this.ItemButtons.Add(e.GetItem(), listViewActionDragSource);
		this.buttonMap.Add(e.GetItem(), sizingGrip);

		RebuildLayout();
		GetOwner().RequestLayout(true);
	    }
    }

    /// <summary>
    /// Removes the buttons of a page that has been removed.
    /// </summary>
    /// <param name="a">The sender.</param>
    /// <param name="e">The ItemEventArgs{Page2}.</param>
    private void OnPageRemoved(object a, ItemEventArgs<Page2> e)
    {
	if (!GetOwner().IsDisposed && autoSizeHooked)
	{
	    // The indexers throw KeyNotFoundException for a page that has no buttons; the lookups run
	    // only while autoSizeHooked is set, the same condition under which OnPageAdded creates
	    // them.
	    PageHost listViewButtonDragSource = ButtonsByPage[e.GetItem()];
	    PageHost listViewActionDragSource = ItemButtons[e.GetItem()];
	    PageEntry sizingGrip = buttonMap[e.GetItem()];

	    // Unhooking the drag handlers before Dispose keeps the removed button from calling back
	    // into this layout.
	    listViewButtonDragSource.ButtonDragRectangle -= LayoutPageBounds;
	    listViewButtonDragSource.ButtonDragOffset -= HandleItemDrag;

	    listViewButtonDragSource.Renderer = null;
	    listViewActionDragSource.Renderer = null;

		// Dispose the controls
	    if (Panels.Contains(listViewActionDragSource))
	    {
		Panels.Remove(listViewActionDragSource);
	    }
            
	    PageButtons.Remove(listViewButtonDragSource);
	    PageButtons.Remove(sizingGrip);

	    listViewButtonDragSource.Dispose();
	    listViewActionDragSource.Dispose();
	    sizingGrip.Dispose();

		// Remove the controls from the tables
	    ButtonsByPage.Remove(e.GetItem());
	    ItemButtons.Remove(e.GetItem());
	    buttonMap.Remove(e.GetItem());

		// The layout is rebuilt after the removal so the pages that remain close the gap.
		RebuildLayout();
		GetOwner().RequestLayout(true);
	    
	}
    }

    /// <summary>
    /// Recreates the buttons and rebuilds the layout.
    /// </summary>
    /// <param name="a">The sender.</param>
    /// <param name="b">The EventArgs.</param>
    private void OnParentResize(object a, EventArgs b)
    {
	if (!IsControlDisposed(GetOwner()) && autoSizeHooked)
	{
	    ReleaseButtons();
	    DisposeButtons();
	    RebuildLayout();
	    SetScrollable(GetOwner(), true);
	}
    }

    /// <summary>
    /// Updates the controls.
    /// </summary>
    private void RebuildLayout()
    {
        // All page buttons and dividers are cleared and added back below, so the pass can run any
        // number of times without duplicating controls.
        ClearControl(PageButtons);

        // Remove old controls
           for (int index = Panels.Count - 1; index >= 0; index--)
        {
            if (Panels[index] is SummaryPageView)
            {
                Panels.RemoveAt(index);                
            }
        }

        int buttonsRemainingToArrange = 0;

        ApplySelector(this, PageButtons);
        BarOrientation listViewButtonDragSourceDock = ResolveSplitterPosition(); // Get dock style
        BarOrientation listViewActionDragSourceDock = GetOrientationMode();
        System.Windows.Forms.Orientation orientation = ((Column2)GetContainer(GetOwner())).Orientation;
	    // The divider lies across the button stack, so its orientation is the opposite of the
	    // container's; a vertical container gives horizontal dividers.
	    System.Windows.Forms.Orientation sizingGripOrientation = orientation == System.Windows.Forms.Orientation.Vertical ? System.Windows.Forms.Orientation.Horizontal : System.Windows.Forms.Orientation.Vertical;
	    // Each control is docked to the bottom of a vertical stack or the right of a horizontal
	    // one, so the first one added ends up farthest from the start.
	    ArrangeMode edge = orientation == System.Windows.Forms.Orientation.Vertical ? ArrangeMode.Bottom : ArrangeMode.Right;
            
            SetEntryOrientation(contentItem, sizingGripOrientation);
                      
            SetPanelOrientation(contentPanel, sizingGripOrientation);

            AddToLayout(PageButtons, contentItem, edge);
            PageButtons.AddWithDock(contentPanel, edge);

       foreach (Page2 page in GetOwner().Pages)		
       {
		// Pages added while autoSizeHooked was not set have no buttons and are skipped here, but
		// still get a compact entry below.
		if (ButtonsByPage.ContainsKey(page))
		{
		    PageHost listViewButtonDragSource = ButtonsByPage[page];
		    PageEntry sizingGrip = buttonMap[page];
                    
		    SetSelected(listViewButtonDragSource, GetBindingSource(GetOwner()) == page);
		    SetOrientation(listViewButtonDragSource, listViewButtonDragSourceDock);
		    listViewButtonDragSource.SetFocused(IsFocused() && GetOwner().SelectedPage == page);
                            
		    SetEntryOrientation(sizingGrip, sizingGripOrientation);

		    // The divider is docked before its button, so it sits on the far side of the button
		    // from the start of the stack.
		    AddToLayout(PageButtons, sizingGrip, edge);
		    AddToLayout(PageButtons, listViewButtonDragSource, edge);
		}

		// The counter is passed by reference so the count carries over from page to page.
		InsertPageItem(page, listViewActionDragSourceDock, ref buttonsRemainingToArrange); 
	    }
    }

    /// <summary>
    /// Gets the docking of the page buttons.
    /// </summary>
    /// <returns>The side derived from the button placement of the container.</returns>
    private BarOrientation ResolveSplitterPosition()
    {
	switch (GetButtonPlacement(GetContainer(GetOwner())))
	{
	    // With the default placement the buttons follow the settings orientation, left when
	    // vertical and top otherwise.
	    case ButtonPlacement.Default:
		if (GetOwner().Settings.Orientation == System.Windows.Forms.Orientation.Vertical)
		{
		    return BarOrientation.Left;
		}

		return BarOrientation.Top;

	    case ButtonPlacement.Left:
		return BarOrientation.Left;
	    case ButtonPlacement.Right:
		return BarOrientation.Right;
	    case ButtonPlacement.Top:
		return BarOrientation.Top;
	    case ButtonPlacement.Bottom:
		return BarOrientation.Bottom;
	}

	// Any other placement value falls back to the left.
	return BarOrientation.Left;
    }

    /// <summary>
    /// Gets the docking of the compact buttons: left for a vertical container, top otherwise.
    /// </summary>
    private BarOrientation GetOrientationMode()
    {
	if (((Column2)GetContainer(GetOwner())).Orientation == System.Windows.Forms.Orientation.Vertical)
	{
	    return BarOrientation.Left;
	}

	return BarOrientation.Top;
    }

    /// <summary>
    /// Gets the first visible page button.
    /// </summary>
    /// <returns>The first visible page button, or null.</returns>
    private PageHost FindFirstVisiblePrimary()
    {
	// Returns the first visible button in the order of the table, which need not match the order
	// of the owner's pages.
	foreach (PageHost lvbds in ButtonsByPage.Values)
	{
		if(lvbds.Visible==false)
                continue;
		return lvbds;
	    
	}

	return null;
    }

    /// <summary>
    /// Gets the first visible compact page button.
    /// </summary>
    /// <returns>The first visible compact page button, or null.</returns>
    private PageHost FindVisibleSecondaryButton()
    {
	foreach (PageHost lvads in ItemButtons.Values)
	{
		if(lvads.Visible==false)
		continue;
		return lvads;
	    
	}
	return null;
    }

    /// <summary>
    /// Checks whether or not the compact button of the page is hidden.
    /// </summary>
    /// <param name="a">The page.</param>
    /// <returns>true if the compact button is hidden; otherwise, false.</returns>
    private bool IsPageHidden( Page2 a)
    {
	// The cast throws if the compact button is not a SummaryPageView, and the lookup throws for a
	// page without buttons.
	SummaryPageView listViewActionDragSource = (SummaryPageView)ItemButtons[a];
	return !listViewActionDragSource.Visible;
    }

    /// <summary>
    /// Updates the view.
    /// </summary>
    /// <param name="a">The sender.</param>
    /// <param name="b">The EventArgs.</param>
    private void OnInvalidateRequested(object a, EventArgs b)
    {	
	RefreshStates();
	RefreshControl(GetOwner());
	GetOwner().Invalidate();
    }

    /// <summary>
    /// Updates the panel when the auto size setting changes.
    /// </summary>
    /// <param name="a">The sender.</param>
    /// <param name="b">The EventArgs.</param>
    private void OnAutoSizeChanged(object a, EventArgs b)
    {
	// The binding is suspended whenever auto size is off and resumed when it comes back on.
	autoSizeBinding.SetSuspended( !GetOwner().AutoSize);
    }

    /// <summary>
    /// Requests a new layout.
    /// </summary>
    /// <param name="a">The sender.</param>
    /// <param name="b">The EventArgs.</param>
    private void OnRefreshRequested(object a, EventArgs b)
    {
	GetOwner().RequestLayout(true);
    }

    /// <summary>
    /// Gets a value indicating whether a page button is visible.
    /// </summary>
    /// <value>true if a page button is visible for any page; otherwise, false.</value>
    private bool HasVisibleDragItem()
    {
	// Only the large page buttons count; dividers and other controls in the list are ignored.
	foreach (HostControl control in PageButtons)
	{
	    if ((control is FullPageView) && control.Visible)
	    {
		return true;
	    }
	}

	return false;
    }
}
}
