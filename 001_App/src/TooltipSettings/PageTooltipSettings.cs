/*
 * Holds the tooltip options for pages. Two flags choose whether page headers and button specs show
 * tooltips, and three mappings supply the tooltip image, title and body. Setters just store the
 * value, with no equality check and no change notification. IsDefault is true only when both flags
 * are false and the mappings are ImageKind.ToolTip, DisplayMode.ToolTipTitle and
 * DisplayMode.ToolTipBody. The DefaultValue attributes and Reset methods use these same values.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Navigator;
using JYKyPYHC4SHymqMIAHx;
using Widgets2;
using ze5gwJH4WLjAuMx21Lw;

namespace TooltipSettings
{
	public class PageTooltipSettings : AppearanceBase
	{
		private HostControl host;

		private bool showPageHeaderTooltips;

		private bool showButtonSpecTooltips;

		private DisplayMode tooltipTitle;

		private DisplayMode tooltipBody;

		private ImageKind tooltipImage;

		[Browsable(false)]
		public override bool IsDefault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns false at the first non-default setting; for example, setting
				// ShowButtonSpecTooltips to true alone makes the result false.
				if (ShowPageHeaderTooltips)
				{
					return false;
				}
				if (ShowButtonSpecTooltips)
				{
					return false;
				}
				if (TooltipImage != ImageKind.ToolTip)
				{
					return false;
				}
				if (TooltipTitle != DisplayMode.ToolTipTitle)
				{
					return false;
				}
				return TooltipBody == DisplayMode.ToolTipBody;
			}
		}

		/// <summary>
		/// Has no Reset method; the designer relies on DefaultValue(false) alone to decide whether
		/// to serialize it.
		/// </summary>
		[Description("Should tooltips be displayed for page headers.")]
		[DefaultValue(false)]
		[Category("Visuals")]
		public bool ShowPageHeaderTooltips
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return showPageHeaderTooltips;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				showPageHeaderTooltips = value;
			}
		}

		[DefaultValue(false)]
		[Category("Visuals")]
		[Description("Should tooltips be displayed for button specs.")]
		public bool ShowButtonSpecTooltips
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return showButtonSpecTooltips;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				showButtonSpecTooltips = value;
			}
		}

		[DefaultValue(typeof(ImageKind), "ToolTip")]
		[Category("Visuals")]
		[RefreshProperties(RefreshProperties.All)]
		[Description("Mapping used for the tooltip image.")]
		[Localizable(true)]
		public virtual ImageKind TooltipImage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tooltipImage;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tooltipImage = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetTooltipImage()
		{
			// Each Reset value must match the property's DefaultValue attribute and the check in
			// IsDefault. Otherwise the designer and IsDefault would disagree about what is
			// default.
			TooltipImage = ImageKind.ToolTip;
		}

		[DefaultValue(typeof(DisplayMode), "ToolTipTitle")]
		[Category("Visuals")]
		[Description("Mapping used for the tooltip text.")]
		[RefreshProperties(RefreshProperties.All)]
		public DisplayMode TooltipTitle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tooltipTitle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tooltipTitle = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetTooltipTitle()
		{
			TooltipTitle = DisplayMode.ToolTipTitle;
		}

		[Category("Visuals")]
		[RefreshProperties(RefreshProperties.All)]
		[DefaultValue(typeof(DisplayMode), "ToolTipBody")]
		[Description("Mapping used for the tooltip description.")]
		public DisplayMode TooltipBody
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return tooltipBody;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				tooltipBody = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetTooltipBody()
		{
			TooltipBody = DisplayMode.ToolTipBody;
		}
	}
}
