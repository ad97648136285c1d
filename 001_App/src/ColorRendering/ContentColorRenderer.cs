/*
 * Replaces content image and text colors for ribbon elements that are drawn inside a popup, and
 * leaves every other case to the base renderer. A case qualifies only when the state is
 * ImageAndTextEx or WithImageAndText and hitInfo reports the Target's style as InPopup. The image
 * color-map override also needs a non-empty color map from hitInfo and returns that map as is. The
 * image "to" color and both text colors instead pick a ColorPart from the stage field and ask the
 * base GetContentShortTextColor1 for it.
 */
using System.Drawing;
namespace ColorRendering
{
	internal partial class ContentColorRenderer : ColorRendererBase
	{
		/// <summary>
		/// Picks which ColorPart GetStageColor passes to the base short-text lookup, so the stage
		/// decides the popup text and image-to color.
		/// </summary>
		private ContentColorRenderer.ColorStage stage;
		/// <summary>
		/// Supplies the per-target color map and popup style that decide whether an override
		/// applies at all.
		/// </summary>
		private ElementHitInfo hitInfo;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.Drawing.Color GetContentImageColorMap(ColorPart part, RibbonElementState state)
		{
			System.Drawing.Color colorMap = this.GetPopupColorMap(state);
			// Color.Empty from GetPopupColorMap means "not an overridden popup case", so the base
			// color map is used.
			if (colorMap != System.Drawing.Color.Empty)
			{
				return colorMap;
			}
			return base.GetContentImageColorMap(part, state);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.Drawing.Color GetContentImageColorTo(ColorPart part, RibbonElementState state)
		{
			System.Drawing.Color value = this.GetPopupColorMap(state);
			// The popup color map is used only as a condition here: when it is non-empty, the
			// returned color comes from the stage mapping, not from the map itself.
			if (value != System.Drawing.Color.Empty)
			{
				return this.GetStageColor(part, state);
			}
			return base.GetContentImageColorTo(part, state);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.Drawing.Color GetContentShortTextColor1(ColorPart part, RibbonElementState state)
		{
			// Text colors do not require a color map, only a qualifying state and popup style, so
			// they can be overridden when GetPopupColorMap would return Empty.
			if (this.IsPopupContent(state))
			{
				return this.GetStageColor(part, state);
			}
			return base.GetContentShortTextColor1(part, state);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.Drawing.Color GetContentLongTextColor1(ColorPart part, RibbonElementState state)
		{
			if (this.IsPopupContent(state))
			{
				return this.GetStageColor(part, state);
			}
			return base.GetContentLongTextColor1(part, state);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private System.Drawing.Color GetPopupColorMap(RibbonElementState state)
		{
			// Only these two states can be overridden; all other states short-circuit to Empty
			// before hitInfo is consulted.
			if (state != RibbonElementState.ImageAndTextEx && state != RibbonElementState.WithImageAndText)
			{
				return System.Drawing.Color.Empty;
			}
			// The color map is checked before the style, so an element with no map gets Empty even
			// when it sits in a popup.
			System.Drawing.Color result = this.hitInfo.GetColorMap(base.Target);
			if (result == System.Drawing.Color.Empty)
			{
				return System.Drawing.Color.Empty;
			}
			ItemHandle style = this.hitInfo.GetStyle((ControlElement)base.Target);
			// Styles other than InPopup discard the map, so only popup content is recolored.
			if (style != ItemHandle.InPopup)
			{
				return System.Drawing.Color.Empty;
			}
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private bool IsPopupContent(RibbonElementState state)
		{
			if (state != RibbonElementState.ImageAndTextEx && state != RibbonElementState.WithImageAndText)
			{
				return false;
			}
			// Non-ControlElement targets are not popup content; this check also guards the cast on
			// the next statement.
			if (!(base.Target is ControlElement))
			{
				return false;
			}
			ItemHandle style = this.hitInfo.GetStyle((ControlElement)base.Target);
			return style == ItemHandle.InPopup;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private System.Drawing.Color GetStageColor(ColorPart part, RibbonElementState state)
		{
			// Every stage maps to one fixed ColorPart resolved through the base short-text lookup,
			// and the incoming part is not used. For example, stage Blue asks the base for
			// GripLight in the current state.
			switch (this.stage)
			{
			case ContentColorRenderer.ColorStage.Black:
				return base.GetContentShortTextColor1(ColorPart.FormCaptionFormColor, state);
			case ContentColorRenderer.ColorStage.Blue:
				return base.GetContentShortTextColor1(ColorPart.GripLight, state);
			case ContentColorRenderer.ColorStage.Orange:
				return base.GetContentShortTextColor1(ColorPart.SeparatorDark, state);
			case ContentColorRenderer.ColorStage.Caramel:
				return base.GetContentShortTextColor1(ColorPart.ButtonCheckedGlyphColor, state);
			case ContentColorRenderer.ColorStage.Gray:
				return base.GetContentShortTextColor1(ColorPart.ComboBoxButtonPopupArrowColor, state);
			case ContentColorRenderer.ColorStage.Green:
				return base.GetContentShortTextColor1(ColorPart.Color3DUpper, state);
			case ContentColorRenderer.ColorStage.Lavender:
				return base.GetContentShortTextColor1(ColorPart.CaptionButtonGlyphColor, state);
			case ContentColorRenderer.ColorStage.Silver:
				return base.GetContentShortTextColor1(ColorPart.SplitterLight, state);
			case ContentColorRenderer.ColorStage.RoyalPurple:
				return base.GetContentShortTextColor1(ColorPart.TabLowBackgroundColor, state);
			case ContentColorRenderer.ColorStage.Metro:
				return base.GetContentShortTextColor1(ColorPart.TasksDropInebaosSelectedTextColor, state);
			case ContentColorRenderer.ColorStage.WindowsXP:
				return base.GetContentShortTextColor1(ColorPart.TasksDropInebaosUsedTextColor, state);
			case ContentColorRenderer.ColorStage.Windows8:
				return base.GetContentShortTextColor1(ColorPart.MenuCheckedTextColor, state);
			case ContentColorRenderer.ColorStage.Vista:
				return base.GetContentShortTextColor1(ColorPart.MenuTopLevelTextColor, state);
			case ContentColorRenderer.ColorStage.Office2007:
				return base.GetContentShortTextColor1(ColorPart.CheckbuttonCheckedBackgroundColor, state);
			case ContentColorRenderer.ColorStage.Office2010Blue:
				return base.GetContentShortTextColor1(ColorPart.FormBackground, state);
			case ContentColorRenderer.ColorStage.Office2010Basic:
				return base.GetContentShortTextColor1(ColorPart.GroupBackground, state);
			case ContentColorRenderer.ColorStage.Office2010Basic_Customized:
				return base.GetContentShortTextColor1(ColorPart.CheckboxCheckBrush, state);
			case ContentColorRenderer.ColorStage.Office2010Black:
				return base.GetContentShortTextColor1(ColorPart.Statusbar, state);
			case ContentColorRenderer.ColorStage.Office2010Silver:
				return base.GetContentShortTextColor1(ColorPart.StatusbarText, state);
			case ContentColorRenderer.ColorStage.Office2013:
				return base.GetContentShortTextColor1(ColorPart.TabActiveStripColor, state);
			case ContentColorRenderer.ColorStage.Office2013_Customized:
				return base.GetContentShortTextColor1(ColorPart.TabActiveAboveLineColor, state);
			case ContentColorRenderer.ColorStage.Windows7:
				return base.GetContentShortTextColor1(ColorPart.BackColor, state);
			case ContentColorRenderer.ColorStage.Office2016Colorful:
				return base.GetContentShortTextColor1(ColorPart.GridNoBorderHeaderActiveBackgroundColor, state);
			case ContentColorRenderer.ColorStage.Office2016:
				return base.GetContentShortTextColor1(ColorPart.AccordionBackround, state);
			case ContentColorRenderer.ColorStage.Office2016Black:
				return base.GetContentShortTextColor1(ColorPart.SplitPaneGripMouseOver, state);
			case ContentColorRenderer.ColorStage.Office2016DarkGray:
				return base.GetContentShortTextColor1(ColorPart.PaneTopGradientDarkStart, state);
			case ContentColorRenderer.ColorStage.Office2016Black_Customized:
				return base.GetContentShortTextColor1(ColorPart.SplitPaneGripDotsLight, state);
			case ContentColorRenderer.ColorStage.Office356Black:
				return base.GetContentShortTextColor1(ColorPart.BackColorEx, state);
			case ContentColorRenderer.ColorStage.VS2012LightBlue:
				return base.GetContentShortTextColor1(ColorPart.FormCaptionFocusBorderLeftColor, state);
			case ContentColorRenderer.ColorStage.VS2012DarkBlue:
				return base.GetContentShortTextColor1(ColorPart.FormCaptionFocusBorderBottomColor, state);
			// A stage with no case here falls back to plain black.
			default:
				return System.Drawing.Color.Black;
			}
		}
	}
}
