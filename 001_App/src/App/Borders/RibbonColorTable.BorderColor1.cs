/*
 * Maps a control border part and a render state to drawing settings for this color table: one
 * method picks a graphics hint for the part, the other picks its first border color. Both methods
 * first ask ContextChecks.IsSpecialState and handle that case before looking at the part, then
 * switch on the part and, for some parts, on the exact context value. Contexts are compared with
 * ==, so a combined flag value matches a case only when it equals that exact combination. Any part
 * or context with no case throws ArgumentOutOfRangeException.
 */
using System;
using System.Drawing;
using Rendering4;
using Hit;
namespace App.Borders {
	public partial class RibbonColorTable :
	ColorTableBase {
		/// <summary>
		/// Gives every listed part except Part26 the HighSpeed hint, so only Part26 is drawn with
		/// the Default hint; for example, Part25 and Part27 both yield HighSpeed.
		/// </summary>
		public override Hit.GraphicsHint GetBorderGraphicsHint(ControlModel.BorderPart part,Styling4.RenderContext context){
			// Special states skip the part lookup entirely, so even an unlisted part returns
			// Invalid here instead of throwing.
			if(Utilities.ContextChecks.IsSpecialState(context)){
				return Hit.GraphicsHint.Invalid;
			}
			switch (part){
				case ControlModel.BorderPart.Part0:
				case ControlModel.BorderPart.Part1:
				case ControlModel.BorderPart.Part2:
				case ControlModel.BorderPart.Part3:
				case ControlModel.BorderPart.Part4:
				case ControlModel.BorderPart.Part5:
				case ControlModel.BorderPart.Part6:
				case ControlModel.BorderPart.Part7:
				case ControlModel.BorderPart.Part8:
				case ControlModel.BorderPart.Part9:
				case ControlModel.BorderPart.Part10:
				case ControlModel.BorderPart.Part11:
				case ControlModel.BorderPart.Part12:
				case ControlModel.BorderPart.Part13:
				case ControlModel.BorderPart.Part14:
				case ControlModel.BorderPart.Part15:
				case ControlModel.BorderPart.Part16:
				case ControlModel.BorderPart.Part17:
				case ControlModel.BorderPart.Part18:
				case ControlModel.BorderPart.Part19:
				case ControlModel.BorderPart.Part20:
				case ControlModel.BorderPart.Part21:
				case ControlModel.BorderPart.Part22:
				case ControlModel.BorderPart.Part23:
				case ControlModel.BorderPart.Part24:
				case ControlModel.BorderPart.Part25:
				case ControlModel.BorderPart.Part27:
				case ControlModel.BorderPart.Part28:
				case ControlModel.BorderPart.Part29:
				case ControlModel.BorderPart.Part30:
				case ControlModel.BorderPart.Part31:
				case ControlModel.BorderPart.Part32:
				case ControlModel.BorderPart.Part33:
				case ControlModel.BorderPart.Part34:
				case ControlModel.BorderPart.Part35:
				case ControlModel.BorderPart.Part36:
				case ControlModel.BorderPart.Part37:
				case ControlModel.BorderPart.Part38:
				case ControlModel.BorderPart.Part39:
				case ControlModel.BorderPart.Part40:
				case ControlModel.BorderPart.Part41:
				case ControlModel.BorderPart.Part42:
				case ControlModel.BorderPart.Part43:
				case ControlModel.BorderPart.Part44:
				case ControlModel.BorderPart.Part45:
				case ControlModel.BorderPart.Part46:
				case ControlModel.BorderPart.Part47:
				case ControlModel.BorderPart.Part48:
				case ControlModel.BorderPart.Part49:
				case ControlModel.BorderPart.Part50:
				case ControlModel.BorderPart.Part51:
				case ControlModel.BorderPart.Part52:
				case ControlModel.BorderPart.Part53:
				case ControlModel.BorderPart.Part54:
				case ControlModel.BorderPart.Part55:
				case ControlModel.BorderPart.Part56:
				case ControlModel.BorderPart.Part57:
				case ControlModel.BorderPart.Part58:
				case ControlModel.BorderPart.Part59:
				case ControlModel.BorderPart.Part60:
				case ControlModel.BorderPart.Part61:
				case ControlModel.BorderPart.Part62:
				case ControlModel.BorderPart.Part63:
				case ControlModel.BorderPart.Part64:
				case ControlModel.BorderPart.Part65:
				case ControlModel.BorderPart.Part66:
				case ControlModel.BorderPart.Part67:
				case ControlModel.BorderPart.Part68:			return Hit.GraphicsHint.HighSpeed;
				case ControlModel.BorderPart.Part26:			return Hit.GraphicsHint.Default;
				// Reached by any part without a case above, including values outside the named
				// members; GetBorderColor1 uses the same resource key for its unknown-part error.
				default:			throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
			}
		}
		/// <summary>
		/// Returns a color from the table's palette, named fields or the BackColors table, and
		/// Color.Empty where the border is not drawn. Parts fall into groups: some ignore the
		/// context, some swap in a disabled color, and a few switch on the full context.
		/// </summary>
		public override Color GetBorderColor1(ControlModel.BorderPart part,Styling4.RenderContext context){
			if(Utilities.ContextChecks.IsSpecialState(context)){
				// The one exception for special states: only the exact Selected|Focused value on
				// Part5 gets a color, and every other special state yields Color.Empty.
				if(context == (Styling4.RenderContext.Selected | Styling4.RenderContext.Focused) && part == ControlModel.BorderPart.Part5){
					return Palette[2];
				}
				return Color.Empty;
			}
			switch (part){
				// Part5 is the only part here that returns Color.Empty for Selected|Normal;
				// Pressed and Checked|Normal share Palette[15], and the checked hot and pressed
				// states share Palette[12].
				case ControlModel.BorderPart.Part5:				switch(context){
					case Styling4.RenderContext.Disabled:					return AccentColor02;
					case Styling4.RenderContext.Normal:					return Palette[5];
					case Styling4.RenderContext.Hot:					return Palette[27];
					case Styling4.RenderContext.Pressed:					return Palette[15];
					case Styling4.RenderContext.Checked | Styling4.RenderContext.Normal:					return Palette[15];
					case Styling4.RenderContext.Checked | Styling4.RenderContext.Hot:					return Palette[12];
					case Styling4.RenderContext.Checked | Styling4.RenderContext.Pressed:					return Palette[12];
					case Styling4.RenderContext.Selected | Styling4.RenderContext.Normal:					return Color.Empty;
					// Contexts not listed for a part throw with a different resource key from the
					// unknown-part default, so the two failures can be told apart.
					default:					throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
				}
				// These parts, like Part7, Part26, Part50, Part27, Part28, Part29 and Part32,
				// ignore the context, so a disabled state gets the same color as a normal one.
				case ControlModel.BorderPart.Part67:
				case ControlModel.BorderPart.Part68:				return Palette[4];
				case ControlModel.BorderPart.Part26:
				case ControlModel.BorderPart.Part50:				return BaseColor;
				case ControlModel.BorderPart.Part0:
				case ControlModel.BorderPart.Part1:
				case ControlModel.BorderPart.Part2:
				case ControlModel.BorderPart.Part3:
				case ControlModel.BorderPart.Part4:
				case ControlModel.BorderPart.Part6:
				case ControlModel.BorderPart.Part8:
				case ControlModel.BorderPart.Part9:
				case ControlModel.BorderPart.Part10:
				case ControlModel.BorderPart.Part11:
				case ControlModel.BorderPart.Part13:
				case ControlModel.BorderPart.Part14:
				case ControlModel.BorderPart.Part16:
				case ControlModel.BorderPart.Part17:
				case ControlModel.BorderPart.Part18:
				case ControlModel.BorderPart.Part19:
				case ControlModel.BorderPart.Part20:
				case ControlModel.BorderPart.Part21:
				case ControlModel.BorderPart.Part25:
				case ControlModel.BorderPart.Part46:
				case ControlModel.BorderPart.Part47:
				case ControlModel.BorderPart.Part48:
				case ControlModel.BorderPart.Part49:
				case ControlModel.BorderPart.Part52:
				case ControlModel.BorderPart.Part53:
				case ControlModel.BorderPart.Part54:
				case ControlModel.BorderPart.Part55:
				case ControlModel.BorderPart.Part56:
				// Only the exact Disabled value gets the accent color; any other context,
				// including one this method rejects for other parts, falls through to BaseColor.
				case ControlModel.BorderPart.Part57:				if(context == Styling4.RenderContext.Disabled){
						return AccentColor04;
					}
					return BaseColor;
				// Part31 is the only part using AltBaseColor, with BorderColor09 as its disabled
				// color.
				case ControlModel.BorderPart.Part31:				if(context == Styling4.RenderContext.Disabled){
						return BorderColor09;
					}
					return AltBaseColor;
				case ControlModel.BorderPart.Part7:				return BaseColor;
				case ControlModel.BorderPart.Part12:
				// Normal, Hot and Selected|Normal all give BorderColor08, while Pressed and every
				// Checked combination give Palette[15].
				case ControlModel.BorderPart.Part15:				switch(context){
					case Styling4.RenderContext.Disabled:					return AccentColor02;
					case Styling4.RenderContext.Normal:					return BorderColor08;
					case Styling4.RenderContext.Hot:					return BorderColor08;
					case Styling4.RenderContext.Selected | Styling4.RenderContext.Normal:					return BorderColor08;
					case Styling4.RenderContext.Pressed:					return Palette[15];
					case Styling4.RenderContext.Checked | Styling4.RenderContext.Normal:					return Palette[15];
					case Styling4.RenderContext.Checked | Styling4.RenderContext.Hot:					return Palette[15];
					case Styling4.RenderContext.Checked | Styling4.RenderContext.Pressed:					return Palette[15];
					default:					throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
				}
				case ControlModel.BorderPart.Part58:
				case ControlModel.BorderPart.Part59:
				case ControlModel.BorderPart.Part60:
				case ControlModel.BorderPart.Part61:
				case ControlModel.BorderPart.Part62:
				case ControlModel.BorderPart.Part63:
				case ControlModel.BorderPart.Part64:
				case ControlModel.BorderPart.Part65:
				// Unlike Part5 and Part12/15, this group has no case for Selected|Normal, so that
				// context throws here.
				case ControlModel.BorderPart.Part66:				switch(context){
					// Part60 shares the group's colors except when disabled, where it returns
					// Color.Empty rather than AccentColor04.
					case Styling4.RenderContext.Disabled:					if(part == ControlModel.BorderPart.Part60){
							return Color.Empty;
						}
						return AccentColor04;
					case Styling4.RenderContext.Normal:
					case Styling4.RenderContext.Hot:
					case Styling4.RenderContext.Pressed:
					case Styling4.RenderContext.Checked | Styling4.RenderContext.Normal:
					case Styling4.RenderContext.Checked | Styling4.RenderContext.Hot:
					case Styling4.RenderContext.Checked | Styling4.RenderContext.Pressed:					return BaseColor;
					default:					throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
				}
				// Part23 and Part24 take their enabled color from BackColors at indexes 85 and
				// 192, so that table must hold at least 193 entries.
				case ControlModel.BorderPart.Part23:				if(context == Styling4.RenderContext.Disabled){
						return AccentColor04;
					}
					return BackColors[85];
				case ControlModel.BorderPart.Part24:				if(context == Styling4.RenderContext.Disabled){
						return AccentColor04;
					}
					return BackColors[192];
				// The field is used as it stands, for every context.
				case ControlModel.BorderPart.Part29:				return DlarBwdd5VC;
				case ControlModel.BorderPart.Part28:
				case ControlModel.BorderPart.Part32:				return accentColor;
				// Part33 and Part30 have their own disabled colors, BorderColor20 and nEDrBNav04E,
				// rather than the shared AccentColor04.
				case ControlModel.BorderPart.Part33:				if(context == Styling4.RenderContext.Disabled){
						return BorderColor20;
					}
					return Palette[19];
				case ControlModel.BorderPart.Part30:				if(context == Styling4.RenderContext.Disabled){
						return nEDrBNav04E;
					}
					return Palette[21];
				case ControlModel.BorderPart.Part34:
				case ControlModel.BorderPart.Part35:
				case ControlModel.BorderPart.Part36:				if(context == Styling4.RenderContext.Disabled){
						return AccentColor04;
					}
					return BaseColor;
				// Parts 39, 42 and 45 use Palette[28] when enabled, while the neighboring parts
				// 37, 38, 40, 41, 43 and 44 use BorderColor17.
				case ControlModel.BorderPart.Part39:
				case ControlModel.BorderPart.Part42:
				case ControlModel.BorderPart.Part45:				if(context == Styling4.RenderContext.Disabled){
						return AccentColor04;
					}
					return Palette[28];
				case ControlModel.BorderPart.Part37:
				case ControlModel.BorderPart.Part38:
				case ControlModel.BorderPart.Part40:
				case ControlModel.BorderPart.Part41:
				case ControlModel.BorderPart.Part43:
				case ControlModel.BorderPart.Part44:				if(context == Styling4.RenderContext.Disabled){
						return AccentColor04;
					}
					return BorderColor17;
				// Part22 gives the same result as the large Disabled/BaseColor group above, but
				// has its own case.
				case ControlModel.BorderPart.Part22:				if(context == Styling4.RenderContext.Disabled){
						return AccentColor04;
					}
					return BaseColor;
				case ControlModel.BorderPart.Part27:				return AccentColor12;
				// Part51 uses AccentColor02 when disabled, like Part5, and Palette[2] otherwise.
				case ControlModel.BorderPart.Part51:				if(context == Styling4.RenderContext.Disabled){
						return AccentColor02;
					}
					return Palette[2];
				// Only parts with no case above reach this throw.
				default:				throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
			}
		}
	}
}
