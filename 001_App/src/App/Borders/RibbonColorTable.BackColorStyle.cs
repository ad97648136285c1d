/*
 * Maps a back style and a render context to the color style and the image alignment that the
 * ribbon color table uses for a background. Both overrides first ask ContextChecks whether the
 * context is an override state, and if so they return the zero value without looking at the style.
 * Otherwise a switch on the style picks the result, and a few styles also depend on the exact
 * context. Both methods accept styles 0 through 75 and throw ArgumentOutOfRangeException for any
 * other value.
 */
using System;
using System.Runtime.CompilerServices;
using Alignment;
using ElementKinds;
using Rendering4;
using Resources2;
using Styles3;
using Styling4;
using Utilities;

namespace App.Borders
{
	public partial class RibbonColorTable : ColorTableBase
	{
		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public override BackColorStyle GetBackColorStyle(BackStyle a, RenderContext b)
		{
			// This check runs before the switch, so an override context returns zero even for a
			// style outside 0 to 75 that would otherwise throw.
			if (ContextChecks.IsOverrideState(b))
			{
				return (BackColorStyle)0;
			}

			// Every style from 0 to 75 has a case, so the default branch catches only values
			// outside that range.
			switch (a)
			{
				case (BackStyle)0:
				case (BackStyle)2:
				case (BackStyle)3:
				case (BackStyle)4:
				case (BackStyle)6:
				case (BackStyle)7:
				case (BackStyle)8:
				case (BackStyle)9:
				case (BackStyle)10:
				case (BackStyle)13:
				case (BackStyle)14:
				case (BackStyle)16:
				case (BackStyle)17:
				case (BackStyle)18:
				case (BackStyle)37:
				case (BackStyle)45:
				case (BackStyle)52:
					return (BackColorStyle)48;
				case (BackStyle)1:
					return (BackColorStyle)17;
				case (BackStyle)5:
				case (BackStyle)19:
				case (BackStyle)20:
				case (BackStyle)21:
				case (BackStyle)23:
				case (BackStyle)25:
				case (BackStyle)27:
				case (BackStyle)30:
				case (BackStyle)34:
				case (BackStyle)35:
				case (BackStyle)36:
				case (BackStyle)39:
				case (BackStyle)40:
				case (BackStyle)41:
				case (BackStyle)42:
				case (BackStyle)44:
				case (BackStyle)47:
				case (BackStyle)48:
				case (BackStyle)54:
				case (BackStyle)57:
				case (BackStyle)58:
				case (BackStyle)59:
				case (BackStyle)60:
				case (BackStyle)61:
				case (BackStyle)64:
				case (BackStyle)74:
				case (BackStyle)75:
					return (BackColorStyle)2;
				case (BackStyle)12:
				case (BackStyle)15:
				case (BackStyle)22:
				case (BackStyle)33:
				case (BackStyle)38:
				case (BackStyle)46:
				case (BackStyle)53:
					return (BackColorStyle)13;
				case (BackStyle)24:
					return (BackColorStyle)12;
				case (BackStyle)26:
					return (BackColorStyle)8;
				case (BackStyle)28:
					return (BackColorStyle)7;
				case (BackStyle)32:
					return (BackColorStyle)4;
				case (BackStyle)62:
				case (BackStyle)63:
					return (BackColorStyle)24;
				case (BackStyle)65:
				case (BackStyle)66:
				case (BackStyle)67:
				case (BackStyle)71:
				case (BackStyle)72:
				case (BackStyle)73:
					return (BackColorStyle)49;
				case (BackStyle)68:
				case (BackStyle)69:
				case (BackStyle)70:
					return (BackColorStyle)29;
				case (BackStyle)29:
				case (BackStyle)31:
					// Only a context of exactly 4 yields 33. Every other context yields 2, the
					// same as the large group above.
					return b == (RenderContext)4 ? (BackColorStyle)33 : (BackColorStyle)2;
				case (BackStyle)43:
					return b == (RenderContext)4098 ? (BackColorStyle)48 : (BackColorStyle)2;
				case (BackStyle)49:
				case (BackStyle)50:
				case (BackStyle)51:
				case (BackStyle)55:
				case (BackStyle)56:
					// Context 1 gives these styles 48, the same as the first group. Any other
					// context gives 31.
					return b == (RenderContext)1 ? (BackColorStyle)48 : (BackColorStyle)31;
				case (BackStyle)11:
					// Contexts are compared as whole values, not as flag bits, so 4104 needs its
					// own case beside 8. A context with no case here, such as 0, throws.
					switch (b)
					{
						case (RenderContext)1:
						case (RenderContext)2:
							return (BackColorStyle)42;
						case (RenderContext)4:
							return (BackColorStyle)43;
						case (RenderContext)8:
						case (RenderContext)4104:
							return (BackColorStyle)44;
						case (RenderContext)4098:
							return (BackColorStyle)45;
						case (RenderContext)4100:
							return (BackColorStyle)46;
						default:
							throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
					}
				default:
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
		public override BorderImageAlign GetBackColorAlign(BackStyle a, RenderContext b)
		{
			// As in GetBackColorStyle, an override context returns alignment 0 before any range
			// check is made.
			if (ContextChecks.IsOverrideState(b))
			{
				return (BorderImageAlign)0;
			}

			switch (a)
			{
				case (BackStyle)19:
				case (BackStyle)20:
				case (BackStyle)21:
				case (BackStyle)23:
				case (BackStyle)24:
				case (BackStyle)25:
				case (BackStyle)34:
				case (BackStyle)35:
				case (BackStyle)36:
				case (BackStyle)40:
				case (BackStyle)44:
				case (BackStyle)48:
				case (BackStyle)57:
				case (BackStyle)58:
				case (BackStyle)59:
				case (BackStyle)60:
				case (BackStyle)74:
				case (BackStyle)75:
					return (BorderImageAlign)2;
				default:
					// Styles 74 and 75 were handled above, so this test completes the accepted
					// range of 0 to 75. For example, style 11 returns 1 and style 76 throws.
					if ((int)a >= 0 && (int)a <= 73)
					{
						return (BorderImageAlign)1;
					}
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
		}
	}
}
