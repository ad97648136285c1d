/*
 * Carries one context-menu request: a point, a caption, source and target URIs and a MenuTarget,
 * all readonly, plus a ContextMenu. Only ContextMenu has a setter, so event handlers can supply or
 * replace the menu while every other value stays fixed.
 */
using BrowserMenuTargets;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MenuEvents
{
	public class MenuRequestEventArgs : EventArgs
	{
		private readonly Point location;

		/// <summary>
		/// Not readonly, unlike the other fields, because the ContextMenu setter writes it after
		/// construction.
		/// </summary>
		private ContextMenu contextMenu;

		private readonly string caption;

		private readonly Uri sourceUri;

		private readonly Uri targetUri;

		private readonly MenuTarget menuTarget;

		public Point Location
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return location;
			}
		}

		public ContextMenu ContextMenu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return contextMenu;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				contextMenu = value;
			}
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetCaption()
		{
			return caption;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Uri GetSourceUri()
		{
			return sourceUri;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Uri GetTargetUri()
		{
			return targetUri;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MenuTarget GetMenuTarget()
		{
			return menuTarget;
		}
	}
}
