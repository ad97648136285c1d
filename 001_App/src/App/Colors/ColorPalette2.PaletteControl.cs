/*
 * Implements a color-picking control whose tabbed lists show named colors as a swatch plus the
 * color's name, and which raises selectionChanged whenever the chosen color changes. Both color
 * arrays are built lazily on first use and cached in fields. Assigning SelectedColor syncs the
 * lists, the selected tab and colorSelector. Picks committed from a list only update the stored
 * color and raise the event. Two flags, itemHeightSet and layoutDone, make DrawListItem apply a
 * one-time size adjustment per list until ResetDrawState clears them.
 */
using System ;
using System.Runtime.CompilerServices ;
using System.Management ;
using Microsoft.VisualBasic ;
using Microsoft ;

using System .ComponentModel ;
using System .Drawing ;
using System .Drawing . Design ;
using System .Windows . Forms ;
using System .Windows . Forms . Design ;
using System .Windows . Forms . Design . Behavior ;
using System .Diagnostics ;
using Editors ;


namespace App.Colors
{
	public partial class ColorPalette2 : GridCellEditor
	{
		
		public partial class PaletteControl : Control
		{
			/// <summary>
			/// Returns a fresh 141-entry array of named System.Drawing colors, roughly grouped by
			/// hue, which fills the basic list. Some colors appear at more than one index, so a
			/// lookup stops at the first match.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining)]
			private Color [ ] BuildBasicColors ( )
			{
				Color [ ] colors=new Color [ 141 ] ;
				colors [ 0 ] = Color . AliceBlue ;
				colors [ 1 ] = Color . Black ;
				colors [ 2 ] = Color . MidnightBlue ;
				colors [ 3 ] = Color . DarkSlateBlue ;
				colors [ 4 ] = Color . DarkGray ;
				colors [ 5 ] = Color . SlateBlue ;
				colors [ 6 ] = Color . LightGray ;
				colors [ 7 ] = Color . Gainsboro ;
				colors [ 8 ] = Color . WhiteSmoke ;
				colors [ 9 ] = Color . DimGray ;
				colors [ 10 ] = Color . RosyBrown ;
				colors [ 11 ] = Color . Brown ;
				colors [ 12 ] = Color . Brown ;
				colors [ 13 ] = Color . MistyRose ;
				colors [ 14 ] = Color . Salmon ;
				colors [ 15 ] = Color . Maroon ;
				colors [ 16 ] = Color . DarkSalmon ;
				colors [ 17 ] = Color . Coral ;
				colors [ 18 ] = Color . OrangeRed ;
				colors [ 19 ] = Color . MistyRose ;
				colors [ 20 ] = Color . LightSalmon ;
				colors [ 21 ] = Color . Tomato ;
				colors [ 22 ] = Color . DarkSalmon ;
				colors [ 23 ] = Color . Coral ;
				colors [ 24 ] = Color . OrangeRed ;
				colors [ 25 ] = Color . Sienna ;
				colors [ 26 ] = Color . Peru ;
				colors [ 27 ] = Color . SeaShell ;
				colors [ 28 ] = Color . Chocolate ;
				colors [ 29 ] = Color . SaddleBrown ;
				colors [ 30 ] = Color . SandyBrown ;
				colors [ 31 ] = Color . PeachPuff ;
				colors [ 32 ] = Color . Peru ;
				colors [ 33 ] = Color . Linen ;
				colors [ 34 ] = Color . Bisque ;
				colors [ 35 ] = Color . DarkOrange ;
				colors [ 36 ] = Color . BurlyWood ;
				colors [ 37 ] = Color . Tan ;
				colors [ 38 ] = Color . AntiqueWhite ;
				colors [ 39 ] = Color . NavajoWhite ;
				colors [ 40 ] = Color . BlanchedAlmond ;
				colors [ 41 ] = Color . PapayaWhip ;
				colors [ 42 ] = Color . Moccasin ;
				colors [ 43 ] = Color . Orange ;
				colors [ 44 ] = Color . Wheat ;
				colors [ 45 ] = Color . OldLace ;
				colors [ 46 ] = Color . FloralWhite ;
				colors [ 47 ] = Color . DarkGoldenrod ;
				colors [ 48 ] = Color . Goldenrod ;
				colors [ 49 ] = Color . Cornsilk ;
				colors [ 50 ] = Color . Gold ;
				colors [ 51 ] = Color . Khaki ;
				colors [ 52 ] = Color . LemonChiffon ;
				colors [ 53 ] = Color . PaleGoldenrod ;
				colors [ 54 ] = Color . DarkKhaki ;
				colors [ 55 ] = Color . Beige ;
				colors [ 56 ] = Color . LightGoldenrodYellow ;
				colors [ 57 ] = Color . Olive ;
				colors [ 58 ] = Color . Yellow ;
				colors [ 59 ] = Color . LightYellow ;
				colors [ 60 ] = Color . DarkOliveGreen ;
				colors [ 61 ] = Color . OliveDrab ;
				colors [ 62 ] = Color . YellowGreen ;
				colors [ 63 ] = Color . Honeydew ;
				colors [ 64 ] = Color . GreenYellow ;
				colors [ 65 ] = Color . Chartreuse ;
				colors [ 66 ] = Color . LawnGreen ;
				colors [ 67 ] = Color . DarkSeaGreen ;
				colors [ 68 ] = Color . ForestGreen ;
				colors [ 69 ] = Color . LimeGreen ;
				colors [ 70 ] = Color . LightGreen ;
				colors [ 71 ] = Color . PaleGreen ;
				colors [ 72 ] = Color . DarkGreen ;
				colors [ 73 ] = Color . MintCream ;
				colors [ 74 ] = Color . MediumSpringGreen ;
				colors [ 75 ] = Color . MediumAquamarine ;
				colors [ 76 ] = Color . SeaGreen ;
				colors [ 77 ] = Color . MediumSeaGreen ;
				colors [ 78 ] = Color . SpringGreen ;
				colors [ 79 ] = Color . Aquamarine ;
				colors [ 80 ] = Color . LightSeaGreen ;
				colors [ 81 ] = Color . PaleTurquoise ;
				colors [ 82 ] = Color . Teal ;
				colors [ 83 ] = Color . Turquoise ;
				colors [ 84 ] = Color . DarkCyan ;
				colors [ 85 ] = Color . MediumTurquoise ;
				colors [ 86 ] = Color . DarkSlateGray ;
				colors [ 87 ] = Color . PowderBlue ;
				colors [ 88 ] = Color . LightBlue ;
				colors [ 89 ] = Color . Azure ;
				colors [ 90 ] = Color . Aqua ;
				colors [ 91 ] = Color . Cyan ;
				colors [ 92 ] = Color . LightCyan ;
				colors [ 93 ] = Color . PaleTurquoise ;
				colors [ 94 ] = Color . DarkTurquoise ;
				colors [ 95 ] = Color . CadetBlue ;
				colors [ 96 ] = Color . PowderBlue ;
				colors [ 97 ] = Color . LightBlue ;
				colors [ 98 ] = Color . DeepSkyBlue ;
				colors [ 99 ] = Color . SkyBlue ;
				colors [ 100 ] = Color . LightSkyBlue ;
				colors [ 101 ] = Color . SteelBlue ;
				colors [ 102 ] = Color . LightSlateGray ;
				colors [ 103 ] = Color . LightSteelBlue ;
				colors [ 104 ] = Color . SlateGray ;
				colors [ 105 ] = Color . DodgerBlue ;
				colors [ 106 ] = Color . MediumBlue ;
				colors [ 107 ] = Color . CornflowerBlue ;
				colors [ 108 ] = Color . RoyalBlue ;
				colors [ 109 ] = Color . Navy ;
				colors [ 110 ] = Color . DarkSlateBlue ;
				colors [ 111 ] = Color . Navy ;
				colors [ 112 ] = Color . DarkBlue ;
				colors [ 113 ] = Color . Indigo ;
				colors [ 114 ] = Color . BlueViolet ;
				colors [ 115 ] = Color . GhostWhite ;
				colors [ 116 ] = Color . SlateBlue ;
				colors [ 117 ] = Color . Ivory ;
				colors [ 118 ] = Color . MediumSlateBlue ;
				colors [ 119 ] = Color . MediumPurple ;
				colors [ 120 ] = Color . DarkOrchid ;
				colors [ 121 ] = Color . Thistle ;
				colors [ 122 ] = Color . Plum ;
				colors [ 123 ] = Color . DarkViolet ;
				colors [ 124 ] = Color . MediumOrchid ;
				colors [ 125 ] = Color . Thistle ;
				colors [ 126 ] = Color . Plum ;
				colors [ 127 ] = Color . Violet ;
				colors [ 128 ] = Color . Purple ;
				colors [ 129 ] = Color . DarkMagenta ;
				colors [ 130 ] = Color . Magenta ;
				colors [ 131 ] = Color . Fuchsia ;
				colors [ 132 ] = Color . Orchid ;
				colors [ 133 ] = Color . MediumVioletRed ;
				colors [ 134 ] = Color . DeepPink ;
				colors [ 135 ] = Color . Lavender ;
				colors [ 136 ] = Color . LavenderBlush ;
				colors [ 137 ] = Color . PaleVioletRed ;
				colors [ 138 ] = Color . Crimson ;
				colors [ 139 ] = Color . Pink ;
				colors [ 140 ] = Color . LightPink ;
				
				
				return colors ;
				
				
			}
			
			
			[MethodImpl( MethodImplOptions.NoInlining)]
			private Color [ ] BuildExtendedColors ( )
			{
				// Fills the array from KnownColor values 1 through 26, which System.Drawing orders
				// as its system UI colors. Slot index - 1 keeps the array zero-based, e.g. value 1
				// goes to slot 0 and value 26 to slot 25.
				int count=26 ;
				Color [ ] colors=new Color [ count ] ;
				for ( int index=1 ; index <= count ; index ++ )
				{
					colors [ index - 1 ] = Color . FromKnownColor ( ( KnownColor ) index ) ;
				}
				return colors ;
				
				
			}
			
			
			/// <summary>
			/// Rows get two pixels more than the font height, so a 15-pixel font gives 17-pixel
			/// rows. DrawListItem later overwrites the basic list's height with the bare font
			/// height.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining)]
			private void UpdateItemHeights ( )
			{
				basicList . ItemHeight=Font . Height + 2 ;
				extendedList . ItemHeight=Font . Height + 2 ;
			}
			
			
			/// <summary>
			/// Reading returns the cached field. Writing ignores a value equal to the current one,
			/// and the Empty color only raises the event. Any other color is looked up so the
			/// matching list, tab and colorSelector show it.
			/// </summary>
			public Color SelectedColor
			{
				[MethodImpl( MethodImplOptions.NoInlining)]
				get => selectedColor ;
				[MethodImpl( MethodImplOptions.NoInlining)]
				set
				{
					TabPage tabpage=null ;
					if ( selectedColor . Equals ( value ) )
					{
						return ;
					}
					selectedColor=value ;
					// Empty is stored and announced, but the tabs, list selections and
					// colorSelector keep whatever they showed before.
					if ( value . Equals ( Color . Empty ) )
					{
						OnSelectedColorChanged ( EventArgs . Empty ) ;
						return ;
					}
					// defaultTab is the fallback. It stays selected when the color is in neither
					// array, for example a color made by FromArgb. Color.Equals also compares the
					// name and known-color state, not just the ARGB channels.
					tabpage=defaultTab ;
					
					// The basic array is searched first, so a color found here selects matchTab
					// and the extended search is skipped.
					for ( int i=0 ; i < BasicColors . Length ; i ++ )
					{
						if ( BasicColors [ i ] . Equals ( value ) )
						{
							basicList . SelectedItem=value ;
							tabpage=matchTab ;
							break ;
						}
					}
					
					if ( tabpage == defaultTab )
					{
						for ( int j=0 ; j < ExtendedColors . Length ; j ++ )
						{
							if ( ExtendedColors [ j ] . Equals ( value ) )
							{
								extendedList . SelectedItem=value ;
								tabpage=extendedTab ;
								break ;
							}
						}
					}
					
					// The tab and colorSelector are set before the event fires, so handlers see a
					// consistent control.
					colorTabs . SelectedTab=tabpage ;
					colorSelector . SelectedColor=value ;
					OnSelectedColorChanged ( EventArgs . Empty ) ;
				}
			}
			
			
			/// <summary>
			/// Builds the 141-color array on first access and then returns the same cached instance
			/// from hOisXRgAnte.
			/// </summary>
			private Color [ ] BasicColors
			{
				[MethodImpl( MethodImplOptions.NoInlining)]
				get
				{
					if ( hOisXRgAnte == null )
					{
						hOisXRgAnte=BuildBasicColors ( ) ;
					}
					return hOisXRgAnte ;
				}
			}
			
			
			/// <summary>
			/// Lazily builds and caches the 26 known colors in the same way as BasicColors.
			/// </summary>
			private Color [ ] ExtendedColors
			{
				[MethodImpl( MethodImplOptions.NoInlining)]
				get
				{
					if ( extendedColors == null )
					{
						extendedColors=BuildExtendedColors ( ) ;
					}
					return extendedColors ;
				}
			}
			
			
			/// <summary>
			/// Size in pixels that the control takes when no explicit size is given.
			/// </summary>
			protected override Size DefaultSize => new Size ( 210 , 242 ) ;
			
			
			/// <summary>
			/// Raises selectionChanged with this control as sender. Nothing happens when no handler
			/// is attached.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining)]
			protected void OnSelectedColorChanged ( EventArgs e )
			{
				if ( selectionChanged != null )
				{
					selectionChanged ( this , e ) ;
				}
			}
			
			
			/// <summary>
			/// Recomputes list row heights so rows keep fitting text drawn in the new font.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining)]
			protected override void OnFontChanged ( EventArgs e )
			{
				base . OnFontChanged ( e ) ;
				UpdateItemHeights ( ) ;
			}
			
			
			/// <summary>
			/// Forwards focus from the container to the first child of the selected tab, so
			/// keyboard input reaches a list right away.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining)]
			protected override void OnGotFocus ( EventArgs e )
			{
				base . OnGotFocus ( e ) ;
				FocusFirstTabControl ( this , EventArgs . Empty ) ;
			}
			
			
			[MethodImpl( MethodImplOptions.NoInlining)]
			private void CommitSelection ( object sender , EventArgs e )
			{
				// Unboxes SelectedItem; nothing happens when the list has no selected item.
				if ( ( ( ListBox ) sender ) . SelectedItem == null )
				{
					return ;
				}
				Color color=( Color ) ( ( ListBox ) sender ) . SelectedItem ;
				// Writes the field directly rather than through SelectedColor. The tab and
				// colorSelector are left untouched, and the event fires only when the color
				// actually differs.
				if ( selectedColor != color )
				{
					selectedColor=color ;
					OnSelectedColorChanged ( EventArgs . Empty ) ;
				}
			}
			
			
			/// <summary>
			/// Only the Return key commits the list's current item; arrow keys just move the list
			/// selection.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining)]
			private void OnListKeyDown ( object sender , KeyEventArgs e )
			{
				if ( e . KeyData == Keys . Return )
				{
					CommitSelection ( sender , EventArgs . Empty ) ;
				}
			}
			
			
			/// <summary>
			/// Owner-draws one list row. It fills a 21-pixel-wide swatch inset 2 pixels from the
			/// row's left and top, outlines it in black, and writes the color name at X + 26,
			/// leaving a 3-pixel gap after the swatch.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining)]
			private void DrawListItem ( object sender , DrawItemEventArgs e )
			{
				// An index of -1 is passed when the list has no item to draw, such as an empty
				// list.
				if ( e . Index == -1 )
				{
					return ;
				}
				ListBox listBox=( ListBox ) sender ;
				Color color=( Color ) listBox . Items [ e . Index ] ;
				// On the first draw after a reset, the basic list's row height is set to the plain
				// font height. The extended list instead gets its horizontal scroll extent set
				// once. itemHeightSet and layoutDone keep each adjustment from repeating on every
				// row.
				if ( sender == basicList && ( ! itemHeightSet ) )
				{
					listBox . ItemHeight=listBox . Font . Height ;
					itemHeightSet=true ;
				}
				else if ( sender == extendedList && ( ! layoutDone ) )
				{
					listBox . HorizontalExtent=listBox . Font . Height ;
					layoutDone=true ;
				}
				e . DrawBackground ( ) ;
				SolidBrush swatchBrush=new SolidBrush ( color ) ;
				try
				{
					// The swatch height is the row height minus 4, e.g. a 17-pixel row gives a
					// 13-pixel fill starting 2 pixels down.
					e . Graphics . FillRectangle ( swatchBrush , new Rectangle ( e . Bounds . X + 2 , e . Bounds . Y + 2 , 21 , e . Bounds . Height - 4 ) ) ;
				}
				finally
				{
					if ( swatchBrush != null )
					{
						swatchBrush . Dispose ( ) ;
					}
				}
				// Height uses one pixel less than the fill because DrawRectangle with a 1-pixel
				// pen covers height + 1 rows. For a 17-pixel row, both the fill and the outline
				// span 13 rows.
				e . Graphics . DrawRectangle ( Pens . Black , new Rectangle ( e . Bounds . X + 2 , e . Bounds . Y + 2 , 21 , e . Bounds . Height - 4 - 1 ) ) ;
				Brush textBrush=new SolidBrush ( e . ForeColor ) ;
				try
				{
					// Text uses the control's Font, not the list's, and e.ForeColor, so selected
					// rows get the highlight text color.
					e . Graphics . DrawString ( color . Name , Font , textBrush , ( float ) ( e . Bounds . X + 26 ) , ( float ) e . Bounds . Y ) ;
				}
				finally
				{
					if ( textBrush != null )
					{
						textBrush . Dispose ( ) ;
					}
				}
			}
			
			
			/// <summary>
			/// Clearing both flags makes the next DrawListItem call reapply the one-time row height
			/// and horizontal extent.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining)]
			private void ResetDrawState ( object sender , EventArgs e )
			{
				layoutDone=false ;
				itemHeightSet=false ;
			}
			
			
			/// <summary>
			/// Pins the tab control one pixel below the top of this control.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining)]
			private void LayoutTabs ( object sender , EventArgs e )
			{
				colorTabs . Top=1 ;
			}
			
			
			/// <summary>
			/// Does nothing when no tab is selected or the tab is empty. Otherwise it focuses the
			/// tab's first child control.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining)]
			private void FocusFirstTabControl ( object sender , EventArgs e )
			{
				TabPage tabPage=colorTabs . SelectedTab ;
				if ( tabPage == null )
				{
					return ;
				}
				if ( tabPage . Controls . Count > 0 )
				{
					tabPage . Controls [ 0 ] . Focus ( ) ;
				}
			}
			
			
			/// <summary>
			/// Same effect as FocusFirstTabControl, with the two checks folded into one condition.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining)]
			private void FocusSelectedTabChild ( object sender , EventArgs e )
			{
				TabPage tabPage=colorTabs . SelectedTab ;
				if ( tabPage != null && tabPage . Controls . Count > 0 )
				{
					tabPage . Controls [ 0 ] . Focus ( ) ;
				}
			}
		}
	}
}
