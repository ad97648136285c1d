using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DockingPages;
using ItemLookup;

namespace PageSelection
{
    public class PageSelectionEventArgs : EventArgs
    {
        private bool selected;
        private PageCollection pages;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PageSelectionEventArgs(bool selected, Page2[] pages)
        {
            this.selected = selected;
            // A fresh collection is always created, so Pages is never null even when no array is
            // passed.
            this.pages = new PageCollection();
            // A null array yields an empty selection; otherwise the pages are copied, so later
            // changes to the caller's array do not show up here.
            if (pages != null)
                this.pages.AddRange(pages);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetSelected()
        {
            return this.selected;
        }

        public PageCollection Pages
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return pages; }
        }
    }
}
