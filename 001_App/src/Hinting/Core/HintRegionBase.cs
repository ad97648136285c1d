/*
 * Defines an abstract hint region that holds bounds, hit, clip and hint data plus flags, answers
 * hit tests from its hit area and leaves showing the hint to subclasses. FindHintPage walks a page
 * cache, keeps pages whose bits overlap the region's flags, raises a changing event on the host
 * for each one and adds the accepted pages to the host. Disposal runs at most once and goes from
 * Dispose through a static helper into the virtual Dispose(bool).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using ChangingEvents;
using GW3Q4Pu7muSAsrebDPe;
using DockingPages;
using MPqauyuiXI7n97UeMWK;
using PageCaching;
using WBgUjeHveCeLbxXDk2c;

namespace Hinting.Core
{
    public abstract class HintRegionBase : IDisposable
    {
        public abstract bool ShowHint(Point point, PageCache cache);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // Repeat calls do nothing once the flag is set, so overrides of Dispose(bool) run a
            // single time.
            if (!IsDisposed())
            {
                InvokeDispose(this, true);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Finalization is suppressed only on the explicit path, where disposing is true.
                GC.SuppressFinalize(this);
            }
            this.disposed = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsDisposed()
        {
            return this.disposed;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rectangle ReadBounds()
        {
            return this.bounds;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rectangle ReadHitArea()
        {
            return this.hitArea;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Rectangle ReadClipArea()
        {
            return this.clipArea;
        }

        public HintPresenter Hint
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.hint;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public HintFlags ReadFlags()
        {
            return this.flags;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool HitTest(Point point, PageCache cache)
        {
            // The cache argument is unused here, so overrides can take it into account.
            // Rectangle.Contains excludes the right and bottom edges: with X 10 and Width 20, x 29
            // hits and x 30 misses.
            return this.ReadHitArea().Contains(point);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected Page2 FindHintPage(HostControl host, PageCache cache)
        {
            // This stays null when no page passes. When several pages pass, each one is added to
            // the host and the last one is returned.
            Page2 result = null;
            IEnumerator<Page2> enumerator = cache.Pages.GetEnumerator();
            try
            {
                while (MoveNextItem(enumerator))
                {
                    Page2 page = enumerator.Current;
                    // A page is considered only if its zNZWt4bEKho bits share at least one bit
                    // with the flags. For example, bits 6 with flags 2 pass, while bits 6 with
                    // flags 8 are skipped.
                    if ((page.zNZWt4bEKho & (int)this.ReadFlags()) == 0)
                    {
                        continue;
                    }
                    PageChangingEventArgs args = new PageChangingEventArgs(page);
                    // The host's handling of these args decides the outcome: a cancelled event or
                    // a null Page skips the page.
                    host.cNwWT6CNkrH(args);
                    if (GetCancel(args) || GetPage(args) == null)
                    {
                        continue;
                    }
                    // The page read back from the args is added and returned, not the loop
                    // variable.
                    host.Pages.Add(args.Page);
                    result = args.Page;
                }
            }
            finally
            {
                // Disposing in finally releases the enumerator even when the host's event handling
                // throws.
                if (enumerator != null)
                {
                    DisposeEnumerator(enumerator);
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeDispose(object target, bool disposing)
        {
            ((HintRegionBase)target).Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool GetCancel(object args)
        {
            // This cast requires the args passed by FindHintPage to derive from CancelEventArgs;
            // otherwise it throws InvalidCastException.
            return ((CancelEventArgs)args).Cancel;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPage(object args)
        {
            return ((PageChangingEventArgs)args).Page;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeEnumerator(object enumerator)
        {
            ((IDisposable)enumerator).Dispose();
        }

        private Rectangle bounds;

        private Rectangle hitArea;

        private Rectangle clipArea;

        private HintPresenter hint;

        private HintFlags flags;

        private bool disposed;
    }
}
