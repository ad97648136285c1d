/*
 * Aligns columns across a nested tree of host controls: each IndexedChild has a column index from
 * YF93HgcTvVk and a size from g4H3HLrUwwm, and all children sharing an index get the widest width
 * found. GetPreferredSize runs the whole pass: it zeroes widths, measures through the base class,
 * collects per-index maxima into a fresh WidthMap, writes them back, sizes sizingPanel from column
 * 0, then measures again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Drawing2;
using TextDrawing;
using Hosting2;
using InclSp5TbsVEIkyjvv3;
using Styling4;
using TpJi2gCzkvTG4qbB5Fb;
using LayoutContexts;

namespace ColumnAlignedLayout;

public class ColumnAlignedPanel :
	lyxIBnffqaVsvuqdgbfL.PanelBase
{
	private CTvr8pA8uBd8jS9QR9k.khOrvjAlfpoTVYacRbL styleMetrics;

	private Ui.Sizing.ResizablePanel
		sizingPanel;

	private Widgets.StackLayout.StackPanel contentHost;

	private WidthMap columnWidths;

	public override string ToString()
	{
		return "Panel:" + Name;
	}

	public Widgets.StackLayout.StackPanel GetContentHost()
	{
		return contentHost;
	}

	public override Size GetPreferredSize(LayoutContext
		context)
	{
		columnWidths = new WidthMap();
		// Zeroing before the first measurement keeps widths applied in an earlier pass out of the
		// new maxima.
		ResetColumnWidths(this);
		base.GetPreferredSize(context);
		CollectColumnWidths(this);
		ApplyColumnWidths(this);
		UpdateSizingWidth(context.k0YqDZ2vUwq());
		return base.GetPreferredSize(context);
	}

	public override void Layout(LayoutContext context)
	{
		base.Layout(context);
	}

	private void CollectColumnWidths(HostControl control)
	{
		IndexedChild
			child;
		if ((child = control as IndexedChild) != null)
		{
			int num = child.YF93HgcTvVk();
			Size size = child.g4H3HLrUwwm();
			// The first child for an index sets the width and later ones can only raise it, so
			// widths 40, 70 and 55 leave 70.
			if (!columnWidths.ContainsKey(num))
			{
				columnWidths.Add(num, size.Width);
			}
			else
			{
				int val = columnWidths[num];
				val = Math.Max(val, size.Width);
				columnWidths[num] = val;
			}
		}
		foreach (HostControl item in control)
		{
			CollectColumnWidths(item);
		}
	}

	private void ApplyColumnWidths(HostControl control)
	{
		if (control is IndexedChild child)
		{
			// Every index is found here because CollectColumnWidths has just walked the same tree.
			child.rNc3HGL9gY7(columnWidths[child.YF93HgcTvVk()]);
		}
		IEnumerator<HostControl> enumerator = control.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				HostControl current = enumerator.Current;
				ApplyColumnWidths(current);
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

	private void ResetColumnWidths(HostControl control)
	{
		if (control is IndexedChild child)
		{
			child.rNc3HGL9gY7(0);
		}
		using IEnumerator<HostControl> enumerator = control.GetEnumerator();
		while (enumerator.MoveNext())
		{
			HostControl current = enumerator.Current;
			ResetColumnWidths(current);
		}
	}

	private void UpdateSizingWidth(GlyphRenderer renderer)
	{
		// With column 0 at 100, border left padding 2 and metric left padding 4, the width is 100
		// + 6 + 8 = 114.
		if (columnWidths.ContainsKey(0))
		{
			Padding borderDisplayPadding = renderer.RenderStandardBorder.GetBorderDisplayPadding(styleMetrics.qNHWpMMao2L, 
				RenderContext.Grid, BarOrientation.Horizontal);
			int num = columnWidths[0];
			num += borderDisplayPadding.Left * 3;
			Padding metricPadding = styleMetrics.GetMetricPadding(RenderContext.Grid, BarDockPosition.Horizontal);
			num += metricPadding.Left * 2;
			sizingPanel.SetWidth(num);
		}
	}

	private class WidthMap : Dictionary<int, int>
	{
	}
}
