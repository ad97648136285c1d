/*
 * Tracks the hover targets of a drag operation and works out which hint region lies under the
 * pointer. Initialize creates a one-pixel overlay form once, then rebuilds the entry list from the
 * target list, grouping regions that share the same base bounds into one HoverEntry unless a
 * region carries DrawParent. ResolveElement has every entry hit-test the point. An entry under the
 * point creates its glyph overlay if needed and maps the glyph it reports to one of its registered
 * regions, while entries away from the point hide theirs. The first region found sets the
 * highlight rectangle on the overlay form.
 */
using DragDrop;
using DragDropDocking;
using DragDropOverlay;
using DragTargets;
using Drawing2;
using FoSbcExlosxC3ZfvJlM;
using Graphics;
using Hinting.Core;
using MPqauyuiXI7n97UeMWK;
using No62k8GuW46iEICHYmS;
using PageCaching;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using zCllGFGUnHApOf45Zcp;

namespace HoverOverlay;

public partial class OverlayHost : ResourceHolder {
    private partial class HoverEntry : IDisposable {
        /// <summary>
        /// Maps each masked hint key to the single region registered under it.
        /// </summary>
        private class HintControlMap : Dictionary<HintPresenter, HintRegionBase> {
            public HintControlMap() {
            }

        }
        private IDragDropPalette palette;
        private GlyphRenderer renderer;
        private bool isActive;
        /// <summary>
        /// Area the pointer must be inside for this entry's overlay to show; FindEntry also matches
        /// regions against it.
        /// </summary>
        private Rectangle baseBounds;
        /// <summary>
        /// Accumulated union of the clip areas of the registered regions.
        /// </summary>
        private Rectangle unionBounds;
        private HintControlMap regions;
        /// <summary>
        /// Glyph overlay, created on the first hit inside baseBounds and reused afterwards.
        /// </summary>
        private IDockOverlay overlay;

        /// <summary>
        /// Clears the map and disposes the overlay if one exists; regions is null afterwards, so
        /// the entry cannot register or hit-test again.
        /// </summary>
        public void Dispose() {
            regions.Clear();
            regions = null;
            if (overlay != null) {
                IDisposable disposable = overlay as IDisposable;
                disposable.Dispose();
                overlay = null;
            }
        }

        public Rectangle BaseBounds() {
            return baseBounds;
        }

        public Rectangle UnionBounds() {
            return this.unionBounds;
        }

        public bool IsActive() {
            return isActive;
        }

        public void RegisterItem(HintRegionBase region) {
            // Only the SizeMask bits form the key, so regions that differ in other hint bits
            // collide. The first one registered wins, and later duplicates are dropped without
            // changing unionBounds.
            HintPresenter key = region.Hint & HintPresenter.SizeMask;
            if (regions.ContainsKey(key)) {
                return;
            }
            regions.Add(key, region);
            // For example, the union of (0,0,10,10) and a clip area of (5,5,10,10) is (0,0,15,15).
            this.unionBounds = Rectangle.Union(this.unionBounds, region.ReadClipArea());
        }

        public HintRegionBase HitTest(Point point, DockPosition position) {
            Rectangle bounds = BaseBounds();
            if (bounds.Contains(point)) {
                // The overlay type is fixed by the position passed on the first hit, and later
                // calls with another position reuse it. CornerNE gets a CornerGlyphForm, any other
                // position a DockGlyphForm. Each is told which of the five keys are present.
                if (overlay == null) {
                    switch (position) {
                        case DockPosition.CornerNW:
                        default:
                            overlay = new DockGlyphForm(palette, renderer, this.regions.ContainsKey(HintPresenter.Caption), this.regions.ContainsKey(HintPresenter.SizeTopLeft), this.regions.ContainsKey(HintPresenter.SizeTop), this.regions.ContainsKey(HintPresenter.SizeTopRight), this.regions.ContainsKey(HintPresenter.SizeRight));
                            break;
                        case DockPosition.CornerNE:
                            overlay = new CornerGlyphForm(palette, renderer, this.regions.ContainsKey(HintPresenter.Caption), this.regions.ContainsKey(HintPresenter.SizeTopLeft), this.regions.ContainsKey(HintPresenter.SizeTop), this.regions.ContainsKey(HintPresenter.SizeTopRight), this.regions.ContainsKey(HintPresenter.SizeRight));
                            break;
                    }
                }
                // Repositioned on every call so it follows the base bounds, then given the point.
                // The returned code picks the region under the matching key, and any other code
                // falls through to null.
                overlay.ShowRelative(BaseBounds());
                switch (overlay.ScreenMouseMove(point)) {
                    case 64:
                        return regions[HintPresenter.Caption];
                    case 128:
                        return regions[HintPresenter.SizeTopLeft];
                    case 256:
                        return regions[HintPresenter.SizeTop];
                    case 512:
                        return regions[HintPresenter.SizeTopRight];
                    case 1024:
                        return regions[HintPresenter.SizeRight];
                }
            } else {
                // Leaving the bounds resets the overlay's mouse state and hides it, but keeps it
                // for reuse.
                if (overlay != null) {
                    overlay.MouseReset();
                    HideControl(overlay);
                }
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void HideControl(object control)
        {
            ((IDockOverlay)control).Hide();
            return;
        }

    }

    private class EntryList : List<HoverEntry> {
        public EntryList() {
        }

    }
    /// <summary>
    /// One-pixel form shown without activation; ResolveElement moves its highlight to the region
    /// found.
    /// </summary>
    private DragOverlayForm overlayForm;
    private readonly EntryList entries;
    private readonly DockPosition dockPosition;

    /// <summary>
    /// Only a disposing call releases the form and the entries; base disposal runs in both cases.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            if (overlayForm != null) {
                overlayForm.Dispose();
                overlayForm = null;
            }
            ClearEntries();
        }
        base.Dispose(disposing);
    }

    public override void Initialize(IDragDropPalette palette, GlyphRenderer renderer, PageCache cache, DragTargetList targets) {
        base.Initialize(palette, renderer, cache, targets);
        if (overlayForm == null) {
            // Created only on the first Initialize call, sized 1x1 at the origin, then shown
            // without activation and repainted.
            overlayForm = new DragOverlayForm(RequestContext(), ResponseWriter());
            overlayForm.SetBounds(0, 0, 1, 1, BoundsSpecified.All);
            ShowOverlay(overlayForm);
            RefreshControl(overlayForm);
        }
        // Entries are rebuilt from scratch each time, so nothing carries over from an earlier
        // target list.
        ClearEntries();
        foreach (HintRegionBase region in targets) {
            // Targets that fail their own hit test at the top-left of their hit area are skipped
            // entirely.
            if (!HitTestEntry(region, region.ReadHitArea().Location, cache)) {
                continue;
            }
            HoverEntry entry = FindEntry(region);
            // A region joins an existing inactive entry with identical bounds. Otherwise, or when
            // it carries the DrawParent flag, it starts a new entry of its own.
            if (entry == null || IsEntryActive(entry) || (region.Hint & HintPresenter.DrawParent) == HintPresenter.DrawParent) {
                entries.Add(new HoverEntry(RequestContext(), ResponseWriter(), region));
                continue;
            }
            entry.RegisterItem(region);
        }
    }

    public override HintRegionBase ResolveElement(Point point, HintRegionBase current) {
        HintRegionBase found = null;
        // Every entry is hit-tested even after a match, so entries not under the point hide their
        // overlays; only the first match is kept.
        foreach (HoverEntry entry in entries) {
            HintRegionBase hit = (HintRegionBase)ResolveHit(entry, point, dockPosition);
            if (hit == null) {
                continue;
            }
            if (found != null) {
                continue;
            }
            found = hit;
        }
        if (overlayForm != null) {
            // With no match the highlight is set to an empty rectangle.
            overlayForm.SetOverlayBounds(found != null ? found.ReadClipArea() : Rectangle.Empty);
        }
        return found;
    }

    /// <summary>
    /// Disposes the form and the entries before the base cleanup runs.
    /// </summary>
    public override void ClearReferences() {
        if (this.overlayForm != null) {
            DisposeComponent(this.overlayForm);
            this.overlayForm = null;
        }
        ClearEntries();
        base.ClearReferences();
    }

    private void ClearEntries() {
        foreach (HoverEntry entry in this.entries) {
            entry.Dispose();
        }
        this.entries.Clear();
    }

    /// <summary>
    /// Returns the first inactive entry whose base bounds equal the region's bounds, or null if
    /// there is none.
    /// </summary>
    private HoverEntry FindEntry(HintRegionBase region) {
        foreach (HoverEntry entry in entries) {
            if (IsEntryActive(entry)) {
                continue;
            }
            Rectangle bounds = GetEntryBounds(entry);
            if (!bounds.Equals(region.ReadBounds())) {
                continue;
            }
            return entry;
        }
        return null;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static void ShowOverlay(object control)
    {
        ((DragOverlayForm)control).ShowNoActivate();
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static void RefreshControl(object control)
    {
        ((Control)control).Refresh();
        return;
    }

    /// <summary>
    /// Delegates to the region's own hit test against the page cache.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static bool HitTestEntry(object region, Point point, object cache)
    {
        return ((HintRegionBase)region).HitTest(point, (PageCache)cache);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static bool IsEntryActive(object entry)
    {
        return ((HoverEntry)entry).IsActive();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static object ResolveHit(object entry, Point point, DockPosition position)
    {
        return ((HoverEntry)entry).HitTest(point, position);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static void DisposeComponent(object component)
    {
        ((Component)component).Dispose();
        return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static Rectangle GetEntryBounds(object entry)
    {
        return ((HoverEntry)entry).BaseBounds();
    }
}
