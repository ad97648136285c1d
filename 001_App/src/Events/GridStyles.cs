/*
 * Holds a grid's appearance overrides: a background node plus three styled boxes for data cells,
 * column headers and row headers. IsDefault is true only when all four are default, and each
 * ShouldSerialize method lets the designer skip a part that is still default. DrawCellBorders
 * switches each box to its focused, selected or selected-not-focused background, border and
 * content variants. ApplyTo then paints the background, cells, column headers and row headers into
 * one RenderArgs. The static helpers cast their object arguments and forward to the box or node.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using App.Styling;
using Backgrounds;
using ContentModel2;
using ControlModel;
using ElementKinds;
using Eventing;
using Widgets2;

namespace Events
{
	public class GridStyles : AppearanceBase
	{
		StyledBox cellStyle;

		[Browsable(false)]
		public override bool IsDefault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The checks short-circuit, so a non-default cell style returns false without
				// looking at either header style.
				if (((AppearanceBase)GetBackgroundStyle(this)).IsDefault)
				{
					if (CellStyle.IsDefault)
					{
						if (ColumnHeaderStyle.IsDefault)
						{
							return RowHeaderStyle.IsDefault;
						}
					}
				}
				return false;
			}
		}

		StyledBox columnHeaderStyle;

		StyledBox rowHeaderStyle;
		BackNode backNode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawCellBorders(GridPaintLayer columnHeaderLayer, GridPaintLayer rowHeaderLayer, GridPaintLayer cellLayer)
		{
			// The three switches are independent. A layer value outside the three cases leaves
			// that box's current styles unchanged, so a focused column header with any other row
			// header value restyles only the column header box.
			switch (columnHeaderLayer)
			{
			case GridPaintLayer.Focused:
				columnHeaderStyle.ApplyStyles(BackStyle.ColumnHeaderFocused, BorderPart.ColumnHeaderFocused, ContentKind.ColumnHeaderFocused);
				break;
			case GridPaintLayer.Selected:
				columnHeaderStyle.ApplyStyles(BackStyle.ColumnHeaderSelected, BorderPart.ColumnHeaderSelected, ContentKind.ColumnHeaderSelected);
				break;
			case GridPaintLayer.SelectedNotFocused:
				columnHeaderStyle.ApplyStyles(BackStyle.ColumnHeaderSelectedNotFocused, BorderPart.ColumnHeaderSelectedNotFocused, ContentKind.ColumnHeaderSelectedNotFocused);
				break;
			}
			switch (rowHeaderLayer)
			{
			case GridPaintLayer.Focused:
				rowHeaderStyle.ApplyStyles(BackStyle.RowHeaderFocused, BorderPart.RowHeaderFocused, ContentKind.RowHeaderFocused);
				break;
			case GridPaintLayer.Selected:
				// SetBorder casts and calls ApplyStyles with the same three arguments, so this
				// branch has the same effect as the direct calls in the other branches.
				SetBorder(rowHeaderStyle, BackStyle.RowHeaderSelected, BorderPart.RowHeaderSelected, ContentKind.RowHeaderSelected);
				break;
			case GridPaintLayer.SelectedNotFocused:
				rowHeaderStyle.ApplyStyles(BackStyle.RowHeaderSelectedNotFocused, BorderPart.RowHeaderSelectedNotFocused, ContentKind.RowHeaderSelectedNotFocused);
				break;
			}
			switch (cellLayer)
			{
			case GridPaintLayer.Focused:
				cellStyle.ApplyStyles(BackStyle.CellFocused, BorderPart.CellFocused, ContentKind.CellFocused);
				break;
			case GridPaintLayer.Selected:
				cellStyle.ApplyStyles(BackStyle.CellSelected, BorderPart.CellSelected, ContentKind.CellSelected);
				break;
			case GridPaintLayer.SelectedNotFocused:
				cellStyle.ApplyStyles(BackStyle.CellSelectedNotFocused, BorderPart.CellSelectedNotFocused, ContentKind.CellSelectedNotFocused);
				break;
			}
		}

		[Category("Visuals")]
		[Description("Overrides for defining header column cell appearance.")]
		[Appearance]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual StyledBox ColumnHeaderStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return columnHeaderStyle;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		bool ShouldSerializeColumnHeaderStyle()
		{
			// IsStyleDefault casts to AppearanceBase, so each box answers with its own IsDefault.
			return !IsStyleDefault(columnHeaderStyle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		bool ShouldSerializeRowHeaderStyle()
		{
			return !IsStyleDefault(rowHeaderStyle);
		}

		[Appearance]
		[Description("Overrides for defining data grid view background appearance.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Visuals")]
		public virtual BackgroundStyle BackgroundStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The designer edits the node's Back object in place, because the attribute
				// serializes its content and there is no setter.
				return backNode.Back;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		bool ShouldSerializeBackgroundStyle()
		{
			// The node's own IsDefault decides serialization, not the Back object it exposes.
			return !backNode.IsDefault;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected void NotifyChanged(object sender, bool value)
		{
			RaiseChanged(value);
		}

		[Category("Visuals")]
		[Description("Overrides for defining data cell appearance.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Appearance]
		public virtual StyledBox CellStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return cellStyle;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		bool ShouldSerializeCellStyle()
		{
			return !IsStyleDefault(cellStyle);
		}

		[Category("Visuals")]
		[Description("Overrides for defining header row cell appearance.")]
		[Appearance]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual StyledBox RowHeaderStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return rowHeaderStyle;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyTo(RenderArgs args)
		{
			// All four parts paint into the same args in this fixed order. The cell and row header
			// boxes go through ApplyStyle, which calls the same Paint as the column header line.
			backNode.Paint(args);
			ApplyStyle(cellStyle, args);
			columnHeaderStyle.Paint(args);
			ApplyStyle(rowHeaderStyle, args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBackgroundStyle(object styles)
		{
			// The argument must be a GridStyles; any other object makes the cast throw
			// InvalidCastException.
			return ((GridStyles)styles).BackgroundStyle;
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public BackStyle FallbackStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Hidden from the property grid and from editor browsing. It reads and writes the
				// Style of the same node that BackgroundStyle exposes.
				return backNode.Style;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				backNode.Style = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ApplyStyle(object style, object args)
		{
			((StyledBox)style).Paint((RenderArgs)args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBorder(object style, BackStyle back, BorderPart part, ContentKind content)
		{
			((StyledBox)style).ApplyStyles(back, part, content);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsStyleDefault(object style)
		{
			return ((AppearanceBase)style).IsDefault;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal Edge GetSharedStyles()
		{
			// Returns the same background node used by BackgroundStyle and FallbackStyle, typed as
			// Edge.
			return backNode;
		}
	}
}
