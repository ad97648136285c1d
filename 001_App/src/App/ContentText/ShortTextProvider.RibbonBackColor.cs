/*
 * Chooses how a ribbon element's background is painted for a given render context: a fill style
 * and up to two colors. The three overrides are separate lookups that each switch first on the
 * element and then, where it matters, on the context. Colors come from fixed entries of the
 * colorTable array, from the three gradient arrays, or from named color members. Any combination a
 * method does not match ends at its fallback: Solid for the style, Red for the first color, and
 * GetDefaultColor() for the second.
 */
namespace App.ContentText {
    using Styles3;
    using RibbonElements;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using Rendering4;
	using Styling4;

	/// <summary>
	/// This class supplies background styles and colors for ribbon elements.
	/// </summary>
	public partial class ShortTextProvider : ColorTableBase {
		/// <summary>
		/// This method retrieves the back color style of an element.
		/// </summary>
		/// <param name="element">The element being drawn.</param>
		/// <param name="colorTableId">The color table identifier.</param>
		/// <remarks>
		/// If an unrecognized combination is provided, <see cref="BackColorStyle.Solid"/>
		/// is returned.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BackColorStyle GetRibbonBackColorStyle(RibbonElement element, RenderContext colorTableId) {
			// Each case either returns or breaks to the shared Solid return at the end. Button and
			// Border have no case here, so they always get Solid.
			switch(element) {
				case RibbonElement.Panel:
					return BackColorStyle.Panel;
				case RibbonElement.Tab:
					return BackColorStyle.Tab;
				case RibbonElement.TabGroup:
					return BackColorStyle.TabGroup;
				case RibbonElement.QuickAccessButton:
					// Only Blue2010 gets the 2010 quick-access style; Blue, Silver and every other
					// context get the plain QuickAccess style.
					if(colorTableId == RenderContext.Blue2010) {
						return BackColorStyle.QuickAccess2010;
					}
					return BackColorStyle.QuickAccess;
				case RibbonElement.Gallery:
					return BackColorStyle.Gallery;
				case RibbonElement.StatusItem:
					return BackColorStyle.StatusItem;
				case RibbonElement.ComboBox:
					return BackColorStyle.ComboBox;
				case RibbonElement.CheckBox:
					// Black is the one context where check boxes are painted Solid instead of with
					// the CheckBox style.
					if(colorTableId == RenderContext.Black) {
						return BackColorStyle.Solid;
					}
					return BackColorStyle.CheckBox;
				case RibbonElement.SplitButton:
				case RibbonElement.DropDownButton:
					// The plain and 2013 variant of each color family share one split-button
					// style. Any 2010 context, for example Silver2010, matches nothing and breaks
					// to Solid.
					switch(colorTableId) {
						case RenderContext.Blue:
						case RenderContext.Blue2013:
							return BackColorStyle.SplitButtonBlue;
						case RenderContext.Silver:
						case RenderContext.Silver2013:
							return BackColorStyle.SplitButtonSilver;
						case RenderContext.Black:
						case RenderContext.Black2013:
							return BackColorStyle.SplitButtonBlack;
					}
					break;
				case RibbonElement.Label:
				case RibbonElement.Image:
					return BackColorStyle.Solid;
				case RibbonElement.Separator:
					// Only Blue, Blue2010 and White2013 get a separator style; Silver, for
					// example, breaks out and is painted Solid.
					switch(colorTableId) {
						case RenderContext.Blue:
						case RenderContext.Blue2010:
							return BackColorStyle.Separator;
						case RenderContext.White2013:
							return BackColorStyle.SeparatorModern;
					}
					break;
				case RibbonElement.MenuItem:
					// Contexts missing from this list, such as Blue, Classic or Black2013, break
					// to Solid.
					switch(colorTableId) {
						case RenderContext.Silver:
						case RenderContext.Black:
						case RenderContext.Silver2013:
							return BackColorStyle.MenuItem;
						case RenderContext.Blue2010:
						case RenderContext.Silver2010:
						case RenderContext.Black2010:
						case RenderContext.White2013:
						case RenderContext.DarkGray2013:
							return BackColorStyle.MenuItem2010;
						case RenderContext.HighContrast:
							return BackColorStyle.HighContrast;
					}
					break;
			}
			return BackColorStyle.Solid;
		}
		/// <summary>
		/// This method retrieves the first background color of an element.
		/// </summary>
		/// <param name="element">The element being drawn.</param>
		/// <param name="colorTableId">The color table identifier.</param>
		/// <remarks>
		/// If an unrecognized combination is provided, <see cref="Color.Red"/> is returned.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetRibbonBackColor1(RibbonElement element, RenderContext colorTableId) {
			// The context only matters for Button, FocusBorder, QuickAccessButton, SplitButton,
			// DropDownButton, Separator, MenuItem and Border. Every other element maps to one
			// fixed result.
			switch(element) {
				case RibbonElement.Button:
					// The button reads element 0 of the gradient array picked by the context, and
					// GetRibbonBackColor2 reads element 1 of the same array. Each of these arrays
					// therefore needs at least two entries. Other contexts break to Red.
					switch(colorTableId) {
						case RenderContext.Blue:
							return TopGradientColors[0];
						case RenderContext.Silver:
							return MiddleGradientColors[0];
						case RenderContext.Black:
							return BottomGradientColors[0];
					}
					break;
				case RibbonElement.FocusBorder:
					// Classic uses the FocusedBorder member; every other context shares one table
					// entry.
					if(colorTableId == RenderContext.Classic) {
						return FocusedBorder;
					}
					return colorTable[202];
				case RibbonElement.Panel:
					return colorTable[198];
				case RibbonElement.Tab:
					return colorTable[196];
				case RibbonElement.TabGroup:
					return colorTable[193];
				case RibbonElement.QuickAccessButton:
					// For Blue, the two quick-access colors are entries 136 and 137. Every other
					// context uses 141 and 142.
					if(colorTableId == RenderContext.Blue) {
						return colorTable[136];
					}
					return colorTable[141];
				case RibbonElement.Gallery:
					return colorTable[146];
				case RibbonElement.StatusItem:
					return colorTable[151];
				case RibbonElement.ComboBox:
					return colorTable[120];
				case RibbonElement.CheckBox:
					return colorTable[122];
				case RibbonElement.Label:
				case RibbonElement.Image:
					// The first color is Empty for both elements. GetRibbonBackColor2 still gives
					// Label a table color for Blue, Blue2013, Silver and Silver2013.
					return Color.Empty;
				case RibbonElement.SplitButton:
				case RibbonElement.DropDownButton:
					// Any 2010, White2013, DarkGray2013 or HighContrast context breaks out and
					// gets Red.
					switch(colorTableId) {
						case RenderContext.Blue:
						case RenderContext.Silver:
						case RenderContext.Black:
						case RenderContext.Blue2013:
						case RenderContext.Silver2013:
						case RenderContext.Black2013:
							return colorTable[90];
					}
					break;
				case RibbonElement.Separator:
					// White2013, the context that gets SeparatorModern as its style, has an Empty
					// first color. The second color is entry 86 in every context.
					if(colorTableId == RenderContext.White2013) {
						return Color.Empty;
					}
					return colorTable[85];
				case RibbonElement.MenuItem:
					// For Blue, both menu-item colors are Empty. HighContrast uses HighlightColor
					// here and SelectedColor for the second color.
					switch(colorTableId) {
						case RenderContext.Blue:
							return Color.Empty;
						case RenderContext.Silver:
						case RenderContext.Black:
						case RenderContext.Silver2013:
							return colorTable[77];
						case RenderContext.Blue2010:
						case RenderContext.Silver2010:
						case RenderContext.Black2010:
						case RenderContext.White2013:
						case RenderContext.DarkGray2013:
							return colorTable[72];
						case RenderContext.HighContrast:
							return HighlightColor;
					}
					break;
				// Classic returns DarkBorderColor and Silver returns entry 204. Every other
				// context, listed or not, returns 203, so Border never reaches Red.
				case RibbonElement.Border:
					switch(colorTableId) {
						case RenderContext.Classic:
							return DarkBorderColor;
						case RenderContext.Silver:
							return colorTable[204];
					}
					return colorTable[203];
			}
			// This Red fallback is reached, for example, by Button with Blue2010 or by a
			// SplitButton with Silver2010.
			return Color.Red;
		}
		/// <summary>
		/// This method retrieves the second background color of an element.
		/// </summary>
		/// <param name="element">The element being drawn.</param>
		/// <param name="colorTableId">The color table identifier.</param>
		/// <remarks>
		/// If an unrecognized combination is provided, the default color is returned.
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetRibbonBackColor2(RibbonElement element, RenderContext colorTableId) {
			// Where an element has table colors in both methods, the second color is the entry
			// just after the first. For example, Tab uses 196 and 197, ComboBox 120 and 121, and
			// the Silver menu item 77 and 78.
			switch(element) {
				case RibbonElement.Separator:
					return colorTable[86];
				case RibbonElement.MenuItem:
					switch(colorTableId) {
						case RenderContext.Blue:
							return Color.Empty;
						case RenderContext.Silver:
						case RenderContext.Black:
						case RenderContext.Silver2013:
							return colorTable[78];
						case RenderContext.Blue2010:
						case RenderContext.Silver2010:
						case RenderContext.Black2010:
						case RenderContext.White2013:
						case RenderContext.DarkGray2013:
							return colorTable[73];
						case RenderContext.HighContrast:
							return SelectedColor;
					}
					break;
				case RibbonElement.Tab:
					return colorTable[197];
				case RibbonElement.TabGroup:
					return colorTable[194];
				case RibbonElement.QuickAccessButton:
					if(colorTableId == RenderContext.Blue) {
						return colorTable[137];
					}
					return colorTable[142];
				case RibbonElement.Gallery:
					return colorTable[147];
				case RibbonElement.StatusItem:
					return colorTable[152];
				case RibbonElement.ComboBox:
					return colorTable[121];
				case RibbonElement.CheckBox:
					return colorTable[123];
				case RibbonElement.Label:
					// Only four contexts give Label a second color; Black, Classic and the 2010
					// contexts fall through to GetDefaultColor().
					switch(colorTableId) {
						case RenderContext.Blue:
							return colorTable[93];
						case RenderContext.Blue2013:
							return colorTable[97];
						case RenderContext.Silver:
						case RenderContext.Silver2013:
							return colorTable[101];
					}
					break;
				case RibbonElement.SplitButton:
				case RibbonElement.DropDownButton:
					switch(colorTableId) {
						case RenderContext.Blue:
						case RenderContext.Silver:
						case RenderContext.Black:
						case RenderContext.Blue2013:
						case RenderContext.Silver2013:
						case RenderContext.Black2013:
							return colorTable[91];
					}
					break;
				case RibbonElement.Button:
					switch(colorTableId) {
						case RenderContext.Blue:
							return TopGradientColors[1];
						case RenderContext.Silver:
							return MiddleGradientColors[1];
						case RenderContext.Black:
							return BottomGradientColors[1];
					}
					break;
				// These four elements return Empty for every context. The first color of Panel,
				// Border and FocusBorder is not Empty.
				case RibbonElement.Panel:
				case RibbonElement.Image:
				case RibbonElement.Border:
				case RibbonElement.FocusBorder:
					return Color.Empty;
			}
			// Unlike GetRibbonBackColor1, the fallback here is GetDefaultColor() rather than Red.
			// Button with Classic, for example, ends here.
			return GetDefaultColor();
		}
	}
}
