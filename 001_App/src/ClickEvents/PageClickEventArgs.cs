using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DockingPages;
using ItemLookup;

namespace ClickEvents
{
    /// <summary>
    /// Location and screen location are kept separately, so handlers need not convert between
    /// control and screen coordinates.
    /// </summary>
    public class PageClickEventArgs : CancelEventArgs
    {
        private Point location;
        private Point screenLocation;
        private Control control;
        private PageCollection pages;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageClickEventArgs(Point location, Point screenLocation, Control control, Page2[] pages)
        {
            this.location = location;
            this.screenLocation = screenLocation;
            this.control = control;
            // As in PageSelectionEventArgs: a fresh collection holding a copy of the given pages.
            this.pages = new PageCollection();
            if (pages != null)
                this.pages.AddRange(pages);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point GetLocation()
        {
            // Point is a struct, so the returned value is a copy of the stored location.
            return this.location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point GetScreenLocation()
        {
            return this.screenLocation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Control GetControl()
        {
            return this.control;
        }

        public PageCollection Pages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return pages; }
        }
    }
}
