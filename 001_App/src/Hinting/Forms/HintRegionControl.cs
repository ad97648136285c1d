/*
 * Ties a hint region to a host control. Hit tests succeed only if the page cache holds a page the
 * host lacks and the point lies in the hit area. Showing the hint adds matching pages to the host,
 * may make one of them current, then lays out and focuses the host.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GW3Q4Pu7muSAsrebDPe;
using Hinting.Core;
using DockingPages;
using PageCaching;
using ToolkitCollections;

namespace Hinting.Forms
{
	public class HintRegionControl : HintRegionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The host reference is dropped before the base class marks the region disposed.
				this.host = null;
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool HitTest(Point point, PageCache cache)
		{
			// A state of -1 starts a single scan. The result is then kept as 0 or 1, so later
			// changes to the cache or host are not seen.
			if (this.state == -1)
			{
				this.state = 0;
				IEnumerator<Page2> enumerator = cache.Pages.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Page2 page = enumerator.Current;
						if (((ItemCollection<Page2>)GetPages(this.host)).Contains(page))
						{
							continue;
						}
						// One cache page missing from the host is enough to enable hit testing, so
						// the scan stops here.
						this.state = 1;
						break;
					}
				}
				finally
				{
					if (enumerator != null)
					{
						enumerator.Dispose();
					}
				}
			}
			if (this.state > 0)
			{
				return base.HitTest(point, cache);
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool ShowHint(Point point, PageCache cache)
		{
			Page2 page = base.FindHintPage(this.host, cache);
			if (page == null)
			{
				// The method reports true whether or not a page was found.
				return true;
			}
			// The found page becomes the host's ibl0q4RO8w4 only when SPf0Fmmfbne is set.
			if (this.host.SPf0Fmmfbne)
			{
				SetCurrentPage(this.host, page);
			}
			this.host.PerformLayout();
			// Pending messages are pumped and focus is moved only while the host is not disposed.
			if (!IsControlDisposed(this.host))
			{
				Application.DoEvents();
				this.host.Select();
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPages(object host)
		{
			return ((HostControl)host).Pages;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCurrentPage(object host, object page)
		{
			((HostControl)host).ibl0q4RO8w4 = (Page2)page;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsControlDisposed(object control)
		{
			return ((Control)control).IsDisposed;
		}

		private HostControl host;

		private int state;
	}
}
