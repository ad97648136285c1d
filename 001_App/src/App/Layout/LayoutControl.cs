/*
 * A layout-only control that reports no preferred size and, when laid out, takes exactly the
 * bounds its layout context supplies; its text form is a resource prefix followed by Name.
 */
using System;
using System.Runtime.CompilerServices;
using Borders2;
using LayoutContexts;

namespace App.Layout
{
	public class LayoutControl : BaseControl
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public LayoutControl()
		{
			Diagnostics2.Startup2.Log();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return Resources2.ResourceStrings.GetString2(276160) + Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override System.Drawing.Size GetPreferredSize(LayoutContext context)
		{
			// An empty size means the control asks for no space of its own.
			return System.Drawing.Size.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Layout(LayoutContext context)
		{
			// A null context is rejected before any bounds are read, so ClientRectangle stays
			// unchanged.
			if (context == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			}
			ClientRectangle = context.GetBounds();
		}
	}
}
