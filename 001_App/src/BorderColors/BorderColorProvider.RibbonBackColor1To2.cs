/*
 * Supplies the two background colours of each ribbon element, chosen by element and render state.
 * GetRibbonBackColor1 gives the first colour and GetRibbonBackColor2 the second. Both run the same
 * two-level switch, first on the element and then on the state, and read members of the partial
 * class: PaletteColors, small arrays such as ScrollBarColors, and single named colours. Where the
 * first colour takes PaletteColors[n], the second mostly takes PaletteColors[n+1], and the arrays
 * are read at index 0 and then 1, so a change to one method usually needs the matching change in
 * the other.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using RibbonElement = RibbonElements.RibbonElement;
using RenderContext = Styling4.RenderContext;

namespace BorderColors
{
	public partial class BorderColorProvider : Rendering4.ColorTableBase
	{
		/// <summary>
		/// NoInlining keeps the JIT from inlining this override. Each case returns a colour
		/// directly. An inner switch with no matching state leaves by break and reaches the default
		/// at the end; for example, ScrollBar with CheckedNormal ends there.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetRibbonBackColor1(RibbonElement style, RenderContext state)
		{
			switch (style)
			{
			// The three states map to entry 0 of three different arrays, and GetRibbonBackColor2
			// reads entry 1 of the same arrays for the same states.
			case RibbonElement.ScrollBar:
				switch (state)
				{
				case RenderContext.Normal:
					return ScrollBarColors[0];
				case RenderContext.Hot:
					return GroupColors[0];
				case RenderContext.Pressed:
					return ContextMenuColors[0];
				}
				break;
			case RibbonElement.Caption:
				return PaletteColors[196];
			case RibbonElement.Panel:
				return PaletteColors[193];
			case RibbonElement.Separator:
				return PaletteColors[198];
			case RibbonElement.Group:
				// Only CheckedFocused differs here; every other state gets PaletteColors[85], so
				// Group never reaches the default.
				if (state == RenderContext.CheckedFocused)
				{
					return GroupBackground;
				}
				return PaletteColors[85];
			case RibbonElement.Tab:
				switch (state)
				{
				case RenderContext.Normal:
				case RenderContext.Hot:
					return PaletteColors[90];
				case RenderContext.CheckedNormal:
				case RenderContext.CheckedHot:
					return PaletteColors[94];
				}
				break;
			case RibbonElement.TabPage:
				switch (state)
				{
				case RenderContext.Normal:
					return PaletteColors[92];
				case RenderContext.CheckedNormal:
					return PaletteColors[96];
				case RenderContext.Hot:
				case RenderContext.CheckedHot:
					return PaletteColors[100];
				}
				break;
			case RibbonElement.Button:
				switch (state)
				{
				case RenderContext.Normal:
					return PaletteColors[108];
				case RenderContext.Hot:
					return PaletteColors[116];
				case RenderContext.CheckedNormal:
					return ButtonCheckedColors[0];
				case RenderContext.CheckedHot:
					return ButtonPressedColors[0];
				}
				break;
			// Pressed is listed here but not under Button, so SplitButton with Pressed gets
			// ButtonHotColors[0], while Button with Pressed falls to GetDefaultRibbonColor.
			case RibbonElement.SplitButton:
				switch (state)
				{
				case RenderContext.Normal:
					return PaletteColors[104];
				case RenderContext.Hot:
					return PaletteColors[112];
				case RenderContext.Pressed:
				case RenderContext.CheckedHot:
					return ButtonHotColors[0];
				case RenderContext.CheckedNormal:
					return TabGradientColors[0];
				}
				break;
			// The default branch gives Orb a colour for every state, so this case never falls
			// through.
			case RibbonElement.Orb:
				switch (state)
				{
				case RenderContext.CheckedNormal:
				case RenderContext.CheckedHot:
					return OrbBackground;
				default:
					return PaletteColors[122];
				}
			case RibbonElement.QuickAccess:
				return PaletteColors[120];
			case RibbonElement.Item:
				switch (state)
				{
				case RenderContext.Normal:
					// Normal returns Color.Empty rather than the default colour, and
					// GetRibbonBackColor2 also returns Color.Empty for Item in this state.
					return Color.Empty;
				case RenderContext.Hot:
				case RenderContext.Pressed:
				case RenderContext.CheckedHot:
					return PaletteColors[77];
				case RenderContext.SelectedNormal:
					return PaletteColors[72];
				case RenderContext.SelectedHot:
				case RenderContext.SelectedPressed:
					return PaletteColors[79];
				case RenderContext.CheckedFocused:
				case RenderContext.CheckedActive:
				case RenderContext.Emphasized:
					// These three states share FallbackColor here but get three different second
					// colours: Color.Empty, GradientBottomColor and ContextMenuBackground.
					return FallbackColor;
				}
				break;
			case RibbonElement.Header:
				return PaletteColors[146];
			case RibbonElement.Footer:
				// Normal takes index 136 and every other state takes 141; the second colour uses
				// 137 and 142.
				if (state == RenderContext.Normal)
				{
					return PaletteColors[136];
				}
				return PaletteColors[141];
			case RibbonElement.StatusBar:
				return PaletteColors[151];
			case RibbonElement.DropDown:
				switch (state)
				{
				// Inactive uses BackDisabledColor, Hot uses index 204 and any other state uses
				// 203. GetRibbonBackColor2 returns Color.Empty for DropDown in every state.
				case RenderContext.Inactive:
					return BackDisabledColor;
				case RenderContext.Hot:
					return PaletteColors[204];
				default:
					return PaletteColors[203];
				}
			case RibbonElement.Border:
				// Inactive takes ActiveBorderColor and every other state takes PaletteColors[202].
				if (state == RenderContext.Inactive)
				{
					return ActiveBorderColor;
				}
				return PaletteColors[202];
			}
			// Reached only through a break from an inner switch, or for an element that no case
			// lists.
			return GetDefaultRibbonColor();
		}

		/// <summary>
		/// Mirrors GetRibbonBackColor1 case for case and returns the second colour of each pair;
		/// the comments below mark where the two methods differ.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetRibbonBackColor2(RibbonElement style, RenderContext state)
		{
			switch (style)
			{
			case RibbonElement.ScrollBar:
				switch (state)
				{
				case RenderContext.Normal:
					return ScrollBarColors[1];
				case RenderContext.Hot:
					return GroupColors[1];
				case RenderContext.Pressed:
					return ContextMenuColors[1];
				}
				break;
			case RibbonElement.Caption:
				return PaletteColors[197];
			case RibbonElement.Panel:
				return PaletteColors[194];
			// These three elements have no second colour, since every state returns Color.Empty
			// here, and none of them reaches the default.
			case RibbonElement.Separator:
			case RibbonElement.DropDown:
			case RibbonElement.Border:
				return Color.Empty;
			case RibbonElement.Group:
				if (state == RenderContext.CheckedFocused)
				{
					return HighlightColor;
				}
				return PaletteColors[86];
			case RibbonElement.Tab:
				switch (state)
				{
				case RenderContext.Normal:
				case RenderContext.Hot:
					return PaletteColors[91];
				case RenderContext.CheckedNormal:
				case RenderContext.CheckedHot:
					return PaletteColors[95];
				}
				break;
			// Hot and CheckedHot share index 101. The cases come in a different order than in
			// GetRibbonBackColor1 but cover the same states.
			case RibbonElement.TabPage:
				switch (state)
				{
				case RenderContext.Normal:
					return PaletteColors[93];
				case RenderContext.Hot:
				case RenderContext.CheckedHot:
					return PaletteColors[101];
				case RenderContext.CheckedNormal:
					return PaletteColors[97];
				}
				break;
			case RibbonElement.Button:
				switch (state)
				{
				case RenderContext.Normal:
					return PaletteColors[109];
				case RenderContext.Hot:
					return PaletteColors[117];
				case RenderContext.CheckedNormal:
					return ButtonCheckedColors[1];
				case RenderContext.CheckedHot:
					return ButtonPressedColors[1];
				}
				break;
			case RibbonElement.SplitButton:
				switch (state)
				{
				case RenderContext.Normal:
					return PaletteColors[105];
				case RenderContext.Hot:
					return PaletteColors[113];
				case RenderContext.Pressed:
				case RenderContext.CheckedHot:
					return ButtonHotColors[1];
				case RenderContext.CheckedNormal:
					return TabGradientColors[1];
				}
				break;
			case RibbonElement.Orb:
				switch (state)
				{
				case RenderContext.CheckedNormal:
				case RenderContext.CheckedHot:
					return CheckColor;
				default:
					return PaletteColors[123];
				}
			case RibbonElement.QuickAccess:
				return PaletteColors[121];
			// Item's states are grouped differently from GetRibbonBackColor1. CheckedHot pairs
			// PaletteColors[77] with Color.Empty here, and CheckedFocused pairs FallbackColor with
			// Color.Empty.
			case RibbonElement.Item:
				switch (state)
				{
				case RenderContext.Normal:
				case RenderContext.CheckedHot:
				case RenderContext.CheckedFocused:
					return Color.Empty;
				case RenderContext.Hot:
				case RenderContext.Pressed:
					return PaletteColors[78];
				case RenderContext.SelectedNormal:
					return PaletteColors[73];
				case RenderContext.SelectedHot:
				case RenderContext.SelectedPressed:
					return PaletteColors[80];
				case RenderContext.CheckedActive:
					return GradientBottomColor;
				case RenderContext.Emphasized:
					return ContextMenuBackground;
				}
				break;
			case RibbonElement.Header:
				return PaletteColors[147];
			case RibbonElement.Footer:
				if (state == RenderContext.Normal)
				{
					return PaletteColors[137];
				}
				return PaletteColors[142];
			case RibbonElement.StatusBar:
				return PaletteColors[152];
			}
			// Unlisted pairs end here with the default colour, as in GetRibbonBackColor1.
			return GetDefaultRibbonColor();
		}
	}
}
