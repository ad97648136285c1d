/*
 * Holds a grid's visual settings: one preset mode, three paint layers (header columns, header
 * rows, data cells) and a cell background mode. Setting the preset overwrites the four other
 * settings with that preset's fixed combination. Setting any one of the four marks the preset
 * Custom, then restores Default, Classic or Modern when all four together match that preset
 * exactly. Each setter that changes a value refreshes the owner's styles and then repaints it,
 * while assigning the current value returns early with no owner call.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using ElementKinds;
using Widgets2;

namespace GridStyling
{
	public class GridStyle : AppearanceBase
	{
		/// <summary>
		/// Each setter calls UpdateStyles and Invalidate(false) on this after it has written its
		/// new values.
		/// </summary>
		private IGridOwner owner;

		/// <summary>
		/// Summary of the four fields below; the four individual setters keep it in step by
		/// recomputing it after each change.
		/// </summary>
		private GridStyleMode style;

		private GridPaintLayer headerColumnStyle;

		private GridPaintLayer headerRowStyle;

		private GridPaintLayer dataCellStyle;

		private BackStyle cellMode;

		public override bool IsDefault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reads only the mode, so it depends on the setters having set the mode back to
				// Default once the layers are all Clear and the cell mode is Plain.
				return style == GridStyleMode.Default;
			}
		}

		[RefreshProperties(RefreshProperties.All)]
		[Category("Visuals")]
		[Description("Overall grid style.")]
		public GridStyleMode Style
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return style;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (style == value)
				{
					return;
				}
				style = value;
				// Custom has no case here, so choosing it keeps the current four values as they
				// are, but the owner is still refreshed below.
				switch (style)
				{
				case GridStyleMode.Default:
					headerColumnStyle = GridPaintLayer.Clear;
					headerRowStyle = GridPaintLayer.Clear;
					dataCellStyle = GridPaintLayer.Clear;
					cellMode = BackStyle.Plain;
					break;
				case GridStyleMode.Classic:
					headerColumnStyle = GridPaintLayer.Custom;
					headerRowStyle = GridPaintLayer.Custom;
					dataCellStyle = GridPaintLayer.Custom;
					cellMode = BackStyle.Grid;
					break;
				case GridStyleMode.Modern:
					headerColumnStyle = GridPaintLayer.Etched;
					headerRowStyle = GridPaintLayer.Etched;
					dataCellStyle = GridPaintLayer.Etched;
					cellMode = BackStyle.Gradient;
					break;
				}
				// The fields are written before the owner is notified, so UpdateStyles sees the
				// new combination.
				owner.UpdateStyles();
				owner.Invalidate(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeStyle()
		{
			// Only a non-Default mode is persisted; the individual layer properties decide
			// separately whether they are persisted too.
			return Style != GridStyleMode.Default;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetStyle()
		{
			// Goes through the setter, so all four settings return to Clear and Plain and the
			// owner is notified.
			Style = GridStyleMode.Default;
		}

		[RefreshProperties(RefreshProperties.All)]
		[Category("Visuals")]
		[Description("Style of the header columns.")]
		public GridPaintLayer HeaderColumnStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return headerColumnStyle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (headerColumnStyle == value)
				{
					return;
				}
				headerColumnStyle = value;
				// Assumes Custom first; the switch below restores a named preset only when the
				// other three settings match it. Example: from Modern, setting this to Clear
				// leaves the rows and cells Etched, so the mode stays Custom.
				style = GridStyleMode.Custom;
				switch (headerColumnStyle)
				{
				case GridPaintLayer.Clear:
					if (headerRowStyle == GridPaintLayer.Clear && dataCellStyle == GridPaintLayer.Clear && cellMode == BackStyle.Plain)
					{
						style = GridStyleMode.Default;
					}
					break;
				case GridPaintLayer.Custom:
					if (headerRowStyle == GridPaintLayer.Custom && dataCellStyle == GridPaintLayer.Custom && cellMode == BackStyle.Grid)
					{
						style = GridStyleMode.Classic;
					}
					break;
				case GridPaintLayer.Etched:
					if (headerRowStyle == GridPaintLayer.Etched && dataCellStyle == GridPaintLayer.Etched && cellMode == BackStyle.Gradient)
					{
						style = GridStyleMode.Modern;
					}
					break;
				}
				// Runs whether or not the mode changed, because the painted layer itself has
				// changed.
				owner.UpdateStyles();
				owner.Invalidate(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeHeaderColumnStyle()
		{
			// Clear is treated as the default, matching what ResetHeaderColumnStyle assigns.
			return HeaderColumnStyle != GridPaintLayer.Clear;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetHeaderColumnStyle()
		{
			HeaderColumnStyle = GridPaintLayer.Clear;
		}

		[Category("Visuals")]
		[Description("Style of the header rows.")]
		[RefreshProperties(RefreshProperties.All)]
		public GridPaintLayer HeaderRowStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return headerRowStyle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (headerRowStyle == value)
				{
					return;
				}
				headerRowStyle = value;
				// Same recompute as HeaderColumnStyle, with the header row as the field that was
				// changed.
				style = GridStyleMode.Custom;
				switch (headerRowStyle)
				{
				case GridPaintLayer.Clear:
					if (headerColumnStyle == GridPaintLayer.Clear && dataCellStyle == GridPaintLayer.Clear && cellMode == BackStyle.Plain)
					{
						style = GridStyleMode.Default;
					}
					break;
				case GridPaintLayer.Custom:
					if (headerColumnStyle == GridPaintLayer.Custom && dataCellStyle == GridPaintLayer.Custom && cellMode == BackStyle.Grid)
					{
						style = GridStyleMode.Classic;
					}
					break;
				case GridPaintLayer.Etched:
					if (headerColumnStyle == GridPaintLayer.Etched && dataCellStyle == GridPaintLayer.Etched && cellMode == BackStyle.Gradient)
					{
						style = GridStyleMode.Modern;
					}
					break;
				}
				owner.UpdateStyles();
				owner.Invalidate(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeHeaderRowStyle()
		{
			return HeaderRowStyle != GridPaintLayer.Clear;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetHeaderRowStyle()
		{
			HeaderRowStyle = GridPaintLayer.Clear;
		}

		[Category("Visuals")]
		[Description("Style of the data cells.")]
		[RefreshProperties(RefreshProperties.All)]
		public GridPaintLayer DataCellStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return dataCellStyle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (dataCellStyle == value)
				{
					return;
				}
				dataCellStyle = value;
				// Same recompute, with the data cell layer as the field that was changed.
				style = GridStyleMode.Custom;
				switch (dataCellStyle)
				{
				case GridPaintLayer.Clear:
					if (headerColumnStyle == GridPaintLayer.Clear && headerRowStyle == GridPaintLayer.Clear && cellMode == BackStyle.Plain)
					{
						style = GridStyleMode.Default;
					}
					break;
				case GridPaintLayer.Custom:
					if (headerColumnStyle == GridPaintLayer.Custom && headerRowStyle == GridPaintLayer.Custom && cellMode == BackStyle.Grid)
					{
						style = GridStyleMode.Classic;
					}
					break;
				case GridPaintLayer.Etched:
					if (headerColumnStyle == GridPaintLayer.Etched && headerRowStyle == GridPaintLayer.Etched && cellMode == BackStyle.Gradient)
					{
						style = GridStyleMode.Modern;
					}
					break;
				}
				owner.UpdateStyles();
				owner.Invalidate(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeDataCellStyle()
		{
			return DataCellStyle != GridPaintLayer.Clear;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetDataCellStyle()
		{
			DataCellStyle = GridPaintLayer.Clear;
		}

		[RefreshProperties(RefreshProperties.All)]
		[Description("Style of the data cells.")]
		[Category("Visuals")]
		public BackStyle CellMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return cellMode;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				if (cellMode == value)
				{
					return;
				}
				cellMode = value;
				style = GridStyleMode.Custom;
				// Checks every preset rather than switching on a layer value, because the cell
				// mode alone decides which preset could match. Example: from Classic, setting
				// Plain leaves all three layers Custom, so no branch matches and the mode stays
				// Custom.
				if (cellMode == BackStyle.Plain && headerColumnStyle == GridPaintLayer.Clear && headerRowStyle == GridPaintLayer.Clear && dataCellStyle == GridPaintLayer.Clear)
				{
					style = GridStyleMode.Default;
				}
				else if (cellMode == BackStyle.Grid && headerColumnStyle == GridPaintLayer.Custom && headerRowStyle == GridPaintLayer.Custom && dataCellStyle == GridPaintLayer.Custom)
				{
					style = GridStyleMode.Classic;
				}
				else if (cellMode == BackStyle.Gradient && headerColumnStyle == GridPaintLayer.Etched && headerRowStyle == GridPaintLayer.Etched && dataCellStyle == GridPaintLayer.Etched)
				{
					style = GridStyleMode.Modern;
				}
				owner.UpdateStyles();
				owner.Invalidate(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ShouldSerializeCellMode()
		{
			// Plain is treated as the default, matching what ResetCellMode assigns.
			return CellMode != BackStyle.Plain;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ResetCellMode()
		{
			// Uses the property, not the field, so the preset mode is recomputed and the owner
			// repaints.
			CellMode = BackStyle.Plain;
		}
	}
}
