/*
 * Event data pairing a point with a PageList built from an ElementStateSet array. The location is
 * read back through GetLocation, and Pages returns the list created in the constructor.
 */
using System;
using System.Drawing;
namespace PageEvents
{
	public partial class PageRequestEventArgs : System.EventArgs
	{
		private System.Drawing.Point location;
		private PageList pages;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PageRequestEventArgs(System.Drawing.Point location, ElementStateSet[] states)
		{
			PageRequestEventArgs.InitializeBase(this);
			this.location = location;
			// The list is always created, so Pages is never null even when no states are passed.
			this.pages = new PageList();
			// A null array leaves the list empty instead of failing in AddRange.
			if (states != null)
			{
				this.pages.AddRange(states);
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public System.Drawing.Point GetLocation()
		{
			return this.location;
		}
		public PageList Pages
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.pages;
			}
		}
	}
}
