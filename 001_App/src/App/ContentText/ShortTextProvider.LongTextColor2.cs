/*
 * Chooses the long-text foreground color and back-color style for a content kind under a render
 * context, mostly as entries of the shared colorTable. The color method checks for an empty
 * context first, then handles kind 37, then an override for context 1, and finally a per-kind
 * switch. The style method returns one fixed style for kinds 0 to 63. Both methods throw
 * ArgumentOutOfRangeException for kinds they do not handle, unless the context is empty.
 */
using ContentModel2;
using Rendering4;
using Resources2;
using Styles3;
using Styling4;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace App.ContentText;

public partial class ShortTextProvider : ColorTableBase
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override Color GetContentLongTextColor2(ContentKind a, RenderContext b)
	{
		// An empty context returns Color.Empty before any kind is checked, so even an unhandled
		// kind does not throw here.
		if (IsEmptyContext(b))
		{
			return Color.Empty;
		}
		// Kind 37 has no case in the switch below, so it is settled here: entry 53 in context 1,
		// entry 52 otherwise.
		if (a == (ContentKind)37)
		{
			return (b == (RenderContext)1) ? colorTable[53] : colorTable[52];
		}
		// In context 1, every kind except 11, 46-48 and 61-63 returns the field a4ErKEffx5I, so an
		// out-of-range kind in context 1 returns it instead of throwing.
		if (b == (RenderContext)1 && a != (ContentKind)46 && a != (ContentKind)47 && a != (ContentKind)48 && a != (ContentKind)61 && a != (ContentKind)62 && a != (ContentKind)63 && a != (ContentKind)11)
		{
			return a4ErKEffx5I;
		}
		switch (a)
		{
		case (ContentKind)0:
		case (ContentKind)1:
		case (ContentKind)6:
		case (ContentKind)7:
		case (ContentKind)16:
		case (ContentKind)17:
		case (ContentKind)18:
		case (ContentKind)52:
		case (ContentKind)53:
		case (ContentKind)54:
		case (ContentKind)55:
		case (ContentKind)56:
		case (ContentKind)58:
		case (ContentKind)59:
		case (ContentKind)60:
			return (b == (RenderContext)2) ? colorTable[1] : colorTable[2];
		case (ContentKind)2:
		case (ContentKind)3:
		case (ContentKind)4:
		case (ContentKind)5:
		case (ContentKind)12:
		case (ContentKind)15:
			// Context 2 gives entry 0 for kind 12 and entry 69 for the others, contexts 4098, 4100
			// and 4104 give entry 2, and any other context gives entry 1.
			switch (b)
			{
			case (RenderContext)2:
				return (a == (ContentKind)12) ? colorTable[0] : colorTable[69];
			case (RenderContext)4098:
			case (RenderContext)4100:
			case (RenderContext)4104:
				return colorTable[2];
			default:
				return colorTable[1];
			}
		case (ContentKind)8:
		case (ContentKind)9:
		case (ContentKind)10:
			return (b == (RenderContext)2) ? colorTable[1] : colorTable[218];
		case (ContentKind)11:
			return (b != (RenderContext)1) ? colorTable[184] : colorTable[186];
		case (ContentKind)13:
		case (ContentKind)14:
			// For example, kind 13 with context 4100 gives entry 61, and with context 0 it gives
			// entry 60.
			switch (b)
			{
			case (RenderContext)4:
			case (RenderContext)4100:
				return colorTable[61];
			case (RenderContext)8:
			case (RenderContext)4104:
				return colorTable[62];
			default:
				return colorTable[60];
			}
		case (ContentKind)19:
			return colorTable[188];
		case (ContentKind)20:
		case (ContentKind)21:
		case (ContentKind)22:
		case (ContentKind)23:
		case (ContentKind)41:
		case (ContentKind)42:
		case (ContentKind)49:
		case (ContentKind)50:
		case (ContentKind)51:
			return colorTable[0];
		case (ContentKind)24:
		case (ContentKind)25:
		case (ContentKind)26:
		case (ContentKind)27:
		case (ContentKind)28:
		case (ContentKind)29:
		case (ContentKind)30:
		case (ContentKind)31:
		case (ContentKind)32:
		case (ContentKind)38:
			return HighlightColor;
		case (ContentKind)33:
		case (ContentKind)34:
		case (ContentKind)35:
		case (ContentKind)39:
		case (ContentKind)40:
			return colorTable[20];
		case (ContentKind)36:
			return Color.Black;
		case (ContentKind)43:
		case (ContentKind)44:
		case (ContentKind)45:
			return colorTable[69];
		case (ContentKind)46:
		case (ContentKind)47:
		case (ContentKind)48:
			return MutedColor;
		case (ContentKind)57:
			return colorTable[1];
		case (ContentKind)61:
		case (ContentKind)62:
		case (ContentKind)63:
			return (b != (RenderContext)1) ? colorTable[176] : colorTable[177];
		// This is reached only for a kind with no case here, when the context is neither empty nor
		// 1.
		default:
			throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override BackColorStyle GetContentLongTextColorStyle(ContentKind a, RenderContext b)
	{
		if (IsEmptyContext(b))
		{
			return (BackColorStyle)0;
		}
		// Every kind in this range gets style 2, and kinds outside it throw only when the context
		// is not empty.
		if (a >= (ContentKind)0 && a <= (ContentKind)63)
		{
			return (BackColorStyle)2;
		}
		throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
	}
}
