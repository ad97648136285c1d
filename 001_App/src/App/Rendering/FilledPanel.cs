/*
 * A control that paints its client area in one solid color and reports a stored preferred size.
 * Layout copies the context's bounds into ClientRectangle, and RenderBefore fills that same
 * rectangle, so the painted area is whatever the most recent layout assigned. The static helpers
 * take object parameters and cast inside; they fetch the graphics, read the rectangle, fill it and
 * dispose the brush.
 */
using System;
using System.Runtime.CompilerServices;
using LayoutContexts;
using Borders2;
using PaintContexts;

namespace App.Rendering
{
	public class FilledPanel : BaseControl
	{
		/// <summary>
		/// Returned unchanged by GetPreferredSize; the layout context passed there is not
		/// consulted.
		/// </summary>
		private System.Drawing.Size preferredSize;

		/// <summary>
		/// Used to create the brush for each RenderBefore call.
		/// </summary>
		private System.Drawing.Color color;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return Resources2.ResourceStrings.GetString2(276128) + Name;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override System.Drawing.Size GetPreferredSize(LayoutContext context)
		{
			return preferredSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Layout(LayoutContext context)
		{
			ClientRectangle = context.GetBounds();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void RenderBefore(PaintContext context)
		{
			if (context == null)
			{
				throw new ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
			}
			System.Drawing.SolidBrush solidBrush = new System.Drawing.SolidBrush(color);
			// The brush is released in finally, so it is disposed even if fetching graphics or
			// filling throws.
			try
			{
				FillBackground(GetGraphics(context), solidBrush, GetClientRectangle(this));
			}
			finally
			{
				if (solidBrush != null)
				{
					DisposeResource(solidBrush);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGraphics(object value)
		{
			// The paint context is cast to LayoutProvider to reach its graphics object.
			return ((LayoutProvider)value).GetGraphics();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Rectangle GetClientRectangle(object value)
		{
			// Reads the rectangle set by Layout on the given control.
			return (value as Hosting2.HostControl).ClientRectangle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void FillBackground(object graphics, object brush, System.Drawing.Rectangle bounds)
		{
			(graphics as System.Drawing.Graphics).FillRectangle(brush as System.Drawing.Brush, bounds);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeResource(object value)
		{
			(value as System.IDisposable).Dispose();
		}
	}
}
