/*
 * Holds the state that page-handling code passes around: a cache pairing a source object with a
 * host and a page collection, a list that gathers drag target regions from a provider, and event
 * argument types for page moves, changes, direction and drops. Several of the event types derive
 * from CancelEventArgs, so a handler can set Cancel to ask whoever raised the event not to go
 * ahead. The page models extend PageModel with a cancel flag plus a context menu, a provider menu
 * or a rectangle, each kept in a private field and read back through a getter. Apart from the drag
 * target merge, these types only store and return values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Data.Selection;
using Hinting.Core;
using Dragging;
using PageCaching;
using PageModels;
using TargetPages;
using CancelPages;
using DockingPages;
using ItemLookup;

namespace PageCaching
{
    public partial class PageCache
    {
        private object source;
        private HostControl host;
        private PageCollection pages;

        /// <summary>
        /// Passes null as the host argument of the three-argument constructor and keeps the source
        /// and pages as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageCache(object source, PageCollection pages)
            : this(source, null, pages)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetSource()
        {
            return this.source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HostControl GetHost()
        {
            return this.host;
        }

        public PageCollection Pages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return pages; }
        }
    }
}

namespace DragTargets
{
    /// <summary>
    /// A list of hint regions that grows as providers are asked for their targets; it keeps
    /// insertion order and does not drop duplicates.
    /// </summary>
    public class DragTargetList : List<HintRegionBase>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddDragTargets(DragTargetProvider provider, PageCache cache)
        {
            // A missing provider is skipped without error, and the list stays as it was.
            if (provider == null)
                return;

            // The provider's result must be a DragTargetList or null, because the cast throws
            // InvalidCastException for any other runtime type.
            DragTargetList targets = (DragTargetList)provider.GenerateDragTargets(cache);
            // Null or empty results add nothing. For example, a provider returning three regions
            // grows a list of two to five, with the new regions placed after the existing ones.
            if (targets == null || targets.Count <= 0)
                return;

            AddRange(targets);
        }
    }
}

namespace TargetPages
{
    public partial class TargetPage : PageModel
    {
        private ProviderMenu target;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProviderMenu GetTarget()
        {
            return this.target;
        }
    }
}

namespace SourcePages
{
    public partial class SourcePage : TargetPage
    {
        private Source action;

        public Source Action
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return action; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { action = value; }
        }
    }
}

namespace MoveEvents
{
    /// <summary>
    /// Describes a pending move between two pages. The from page, the to page and the direction are
    /// fixed at construction, and a handler may set Cancel to veto the move.
    /// </summary>
    public class PageMoveEventArgs : CancelEventArgs
    {
        private Page2 fromPage;
        private Page2 toPage;
        private bool forward;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageMoveEventArgs(Page2 fromPage, Page2 toPage, bool forward)
        {
            this.fromPage = fromPage;
            this.toPage = toPage;
            this.forward = forward;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Page2 GetFromPage()
        {
            return this.fromPage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Page2 GetToPage()
        {
            return this.toPage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsForward()
        {
            return this.forward;
        }
    }
}

namespace ChangingEvents
{
    public class PageChangingEventArgs : CancelEventArgs
    {
        private Page2 page;

        public Page2 Page
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return page; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { page = value; }
        }
    }
}

namespace ChangedEvents
{
    public class PageChangedEventArgs : EventArgs
    {
        private Page2 page;
        private int index;

        public Page2 Page
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return page; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetIndex()
        {
            return this.index;
        }
    }
}

namespace ForwardEvents
{
    /// <summary>
    /// Carries only the direction of a pending step, and Forward cannot change once the object is
    /// built.
    /// </summary>
    public class ForwardEventArgs : CancelEventArgs
    {
        private bool forward;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ForwardEventArgs(bool forward)
        {
            this.forward = forward;
        }

        public bool Forward
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return forward; }
        }
    }
}

namespace DropEvents
{
    public class PageDropEventArgs : EventArgs
    {
        private Point location;
        private PageCollection pages;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point GetLocation()
        {
            return this.location;
        }

        public PageCollection Pages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return pages; }
        }
    }
}

namespace CancelPages
{
    public class CancelPageModel : PageModel
    {
        private bool cancel;

        /// <summary>
        /// Page and index go straight to the PageModel base, and Cancel starts as false because
        /// that is the bool default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CancelPageModel(Page2 page, int index) :
            base(page, index)
        {
        }

        public bool Cancel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return cancel; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cancel = value; }
        }
    }
}

namespace ContextMenus2
{
    public partial class ContextMenuPage : CancelPageModel
    {
        private ContextMenuStrip contextMenu;
        /// <summary>
        /// Stored separately from the context menu, so SetTarget and SetContextMenu can be called
        /// in either order and each one accepts null.
        /// </summary>
        private ProviderMenu target;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ContextMenuStrip GetContextMenu()
        {
            return this.contextMenu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetContextMenu(ContextMenuStrip menu)
        {
            contextMenu = menu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProviderMenu GetTarget()
        {
            return this.target;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTarget(ProviderMenu menu)
        {
            target = menu;
        }
    }
}

namespace RegionEvents
{
    public partial class RegionPage : CancelPageModel
    {
        private Rectangle region;

        /// <summary>
        /// Rectangle is a value type, so the caller receives a copy; changing that copy leaves the
        /// stored region unchanged until SetRegion is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rectangle GetRegion()
        {
            return this.region;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRegion(Rectangle value)
        {
            region = value;
        }
    }
}
