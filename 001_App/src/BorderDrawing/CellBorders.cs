/*
 * Narrows the border set the base render args report for a plain cell: each of three flags removes
 * edges from the base result, and any other border part passes through unchanged. Left and Right
 * remove one edge each, while the bottom flag removes both top and bottom.
 */
using System.Runtime.CompilerServices;
using ControlModel;
using Eventing;
using Styling4;
using BorderStyles;

namespace BorderDrawing
{
	public class CellBorders : RenderArgs
	{
		bool left;

		bool right;

		bool bottomVisible;

		public bool Left
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return left;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				left = value;
			}
		}

		public bool Right
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return right;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				right = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public bool IsBottomVisible()
		{
			return bottomVisible;
		}

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetBottomVisible(bool value)
		{
			bottomVisible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override CornerStyle GetBorderDrawBorders(BorderPart drawingCellPart, RenderContext drawingCellState)
		{
			CornerStyle borders = base.GetBorderDrawBorders(drawingCellPart, drawingCellState);
			// Only BorderPart.Cell is adjusted; headers and state-specific parts keep the base
			// borders.
			if (drawingCellPart != BorderPart.Cell)
			{
				return borders;
			}
			if (Left)
			{
				borders &= ~CornerStyle.Left;
			}
			if (Right)
			{
				borders &= ~CornerStyle.Right;
			}
			if (IsBottomVisible())
			{
				// Both edges are cleared together, so a base result of Left, Top and Bottom with
				// this flag set becomes just Left.
				borders &= ~(CornerStyle.Top | CornerStyle.Bottom);
			}
			return borders;
		}
	}
}
