/*
 * Picks the color, back-color style and image alignment used for long text, based on a content
 * kind and a render context. Each of the three methods first checks the context for an override
 * state and returns an inherit or empty value. Otherwise it switches on the kind. Colors come
 * mostly from indices into PaletteColors, plus the named BorderColor, AccentColor and
 * BackPressedColor. A kind with no case throws ArgumentOutOfRangeException with a resource-string
 * message. The alignment method uses IsOverride(b) for its first check, while the other two call
 * ContextChecks.IsOverrideState(b).
 */
#nullable disable
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Alignment;
using ContentModel2;
using Resources2;
using Styles3;
using Styling4;
using Utilities;

#nullable disable
namespace BorderColors
{
	public partial class BorderColorProvider : Rendering4.ColorTableBase
	{
		/// <summary>
		/// Resolves the color in a fixed order: override state, then the Kind37 special case, then
		/// the Disabled shortcut, then the per-kind switch. Moving a kind's case ahead of or behind
		/// these checks changes which color it gets when disabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetContentLongTextColor2(
		  ContentKind a,
		  RenderContext b)
		{
			// Color.Empty means this table supplies no color for override contexts; no palette
			// entry is read.
			if (ContextChecks.IsOverrideState(b))
				return Color.Empty;

			// Kind37 is handled before the Disabled shortcut, so it has its own disabled entry
			// (53) instead of BackPressedColor. Every other context gives 52.
			if (a == ContentKind.Kind37)
			{
				if (b != RenderContext.Disabled)
					return PaletteColors[52];
				return PaletteColors[53];
			}

			// For a Disabled context, every kind except 11, 46–48 and 61–63 stops here with
			// BackPressedColor. For example, Kind24 when disabled gets BackPressedColor rather
			// than BorderColor. Kind values with no case also return here when disabled, so they
			// throw only in other contexts. Past this check, b can be Disabled only for the seven
			// listed kinds.
			if (b == RenderContext.Disabled
				&& a != ContentKind.Kind11
				&& a != ContentKind.Kind46
				&& a != ContentKind.Kind47
				&& a != ContentKind.Kind48
				&& a != ContentKind.Kind61
				&& a != ContentKind.Kind62
				&& a != ContentKind.Kind63)
				return BackPressedColor;

			switch (a)
			{
				// Kind11 reaches the switch even when disabled, because the shortcut above skips
				// it. Disabled gives 186; any other non-override context gives 184.
				case ContentKind.Kind11:
					if (b == RenderContext.Disabled)
						return PaletteColors[186];
					return PaletteColors[184];
				case ContentKind.Kind24:
				case ContentKind.Kind25:
				case ContentKind.Kind26:
				case ContentKind.Kind27:
				case ContentKind.Kind28:
				case ContentKind.Kind29:
				case ContentKind.Kind30:
				case ContentKind.Kind31:
				case ContentKind.Kind32:
				case ContentKind.Kind38:
					return BorderColor;
				case ContentKind.Kind33:
				case ContentKind.Kind34:
				case ContentKind.Kind35:
				case ContentKind.Kind39:
				case ContentKind.Kind40:
					return PaletteColors[20];
				case ContentKind.Kind36:
					return Color.Black;
				case ContentKind.Kind61:
				case ContentKind.Kind62:
				case ContentKind.Kind63:
					// Kinds 61–63 likewise get their own disabled entry, 177 instead of 176.
					if (b == RenderContext.Disabled)
						return PaletteColors[177];
					return PaletteColors[176];
				case ContentKind.Kind43:
				case ContentKind.Kind44:
				case ContentKind.Kind45:
					return PaletteColors[69];
				case ContentKind.Kind20:
				case ContentKind.Kind21:
				case ContentKind.Kind22:
				case ContentKind.Kind23:
				case ContentKind.Kind41:
				case ContentKind.Kind42:
				case ContentKind.Kind49:
				case ContentKind.Kind50:
				case ContentKind.Kind51:
					return PaletteColors[0];
				// These kinds skipped the Disabled shortcut, so they return AccentColor in every
				// non-override context.
				case ContentKind.Kind46:
				case ContentKind.Kind47:
				case ContentKind.Kind48:
					return AccentColor;
				case ContentKind.Kind19:
					return PaletteColors[188];
				case ContentKind.Kind0:
				case ContentKind.Kind1:
				case ContentKind.Kind6:
				case ContentKind.Kind7:
				case ContentKind.Kind8:
				case ContentKind.Kind9:
				case ContentKind.Kind10:
				case ContentKind.Kind16:
				case ContentKind.Kind17:
				case ContentKind.Kind18:
				case ContentKind.Kind52:
				case ContentKind.Kind53:
				case ContentKind.Kind54:
				case ContentKind.Kind55:
				case ContentKind.Kind56:
				case ContentKind.Kind58:
				case ContentKind.Kind59:
				case ContentKind.Kind60:
					// A bit test, so any context with all Checked bits set, such as CheckedPressed
					// or CheckedTracking, returns entry 2. All other contexts return entry 1.
					if ((b & RenderContext.Checked) == RenderContext.Checked)
						return PaletteColors[2];
					return PaletteColors[1];
				case ContentKind.Kind57:
					return PaletteColors[1];
				case ContentKind.Kind2:
				case ContentKind.Kind3:
				case ContentKind.Kind4:
				case ContentKind.Kind5:
				case ContentKind.Kind12:
				case ContentKind.Kind15:
					// This compares exact context values, not bits. Normal gives entry 0 for
					// Kind12 and entry 69 for the other kinds in this group. The three Checked
					// contexts give entry 2. Anything else, such as Tracking or Pressed, falls to
					// the default and gives entry 1.
					switch (b)
					{
						case RenderContext.Normal:
							if (a == ContentKind.Kind12)
								return PaletteColors[0];
							return PaletteColors[69];
						case RenderContext.CheckedNormal:
						case RenderContext.CheckedTracking:
						case RenderContext.CheckedPressed:
							return PaletteColors[2];
						default:
							return PaletteColors[1];
					}
				case ContentKind.Kind13:
				case ContentKind.Kind14:
					// The checked and unchecked versions of tracking and pressed share a color:
					// tracking gives 61 and pressed gives 62. Normal, CheckedNormal and any other
					// context give 60.
					switch (b)
					{
						case RenderContext.Tracking:
						case RenderContext.CheckedTracking:
							return PaletteColors[61];
						case RenderContext.Pressed:
						case RenderContext.CheckedPressed:
							return PaletteColors[62];
						default:
							return PaletteColors[60];
					}
				default:
					// Kind0 through Kind63 all have a case here or return earlier, so only kind
					// values outside that range reach this throw, and only in a non-override,
					// non-Disabled context.
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
		}

		/// <summary>
		/// Every kind from Kind0 to Kind63 maps to Solid, whatever the context, unless the context
		/// is an override state. This method has no Disabled shortcut, so an unlisted kind throws
		/// in every non-override context.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BackColorStyle GetContentLongTextColorStyle(
		  ContentKind a,
		  RenderContext b)
		{
			if (ContextChecks.IsOverrideState(b))
				return BackColorStyle.Inherit;

			switch (a)
			{
				case ContentKind.Kind0:
				case ContentKind.Kind1:
				case ContentKind.Kind2:
				case ContentKind.Kind3:
				case ContentKind.Kind4:
				case ContentKind.Kind5:
				case ContentKind.Kind6:
				case ContentKind.Kind7:
				case ContentKind.Kind8:
				case ContentKind.Kind9:
				case ContentKind.Kind10:
				case ContentKind.Kind11:
				case ContentKind.Kind12:
				case ContentKind.Kind13:
				case ContentKind.Kind14:
				case ContentKind.Kind15:
				case ContentKind.Kind16:
				case ContentKind.Kind17:
				case ContentKind.Kind18:
				case ContentKind.Kind19:
				case ContentKind.Kind20:
				case ContentKind.Kind21:
				case ContentKind.Kind22:
				case ContentKind.Kind23:
				case ContentKind.Kind24:
				case ContentKind.Kind25:
				case ContentKind.Kind26:
				case ContentKind.Kind27:
				case ContentKind.Kind28:
				case ContentKind.Kind29:
				case ContentKind.Kind30:
				case ContentKind.Kind31:
				case ContentKind.Kind32:
				case ContentKind.Kind33:
				case ContentKind.Kind34:
				case ContentKind.Kind35:
				case ContentKind.Kind36:
				case ContentKind.Kind37:
				case ContentKind.Kind38:
				case ContentKind.Kind39:
				case ContentKind.Kind40:
				case ContentKind.Kind41:
				case ContentKind.Kind42:
				case ContentKind.Kind43:
				case ContentKind.Kind44:
				case ContentKind.Kind45:
				case ContentKind.Kind46:
				case ContentKind.Kind47:
				case ContentKind.Kind48:
				case ContentKind.Kind49:
				case ContentKind.Kind50:
				case ContentKind.Kind51:
				case ContentKind.Kind52:
				case ContentKind.Kind53:
				case ContentKind.Kind54:
				case ContentKind.Kind55:
				case ContentKind.Kind56:
				case ContentKind.Kind57:
				case ContentKind.Kind58:
				case ContentKind.Kind59:
				case ContentKind.Kind60:
				case ContentKind.Kind61:
				case ContentKind.Kind62:
				case ContentKind.Kind63:
					return BackColorStyle.Solid;
				default:
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
		}

		/// <summary>
		/// Has the same shape as the style method. Every listed kind maps to Local, and override
		/// contexts map to Inherit. The override check here is IsOverride(b) rather than
		/// ContextChecks.IsOverrideState(b), so the two checks must agree on the same contexts for
		/// the three methods to stay consistent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BorderImageAlign GetContentLongTextColorAlign(
		  ContentKind a,
		  RenderContext b)
		{
			if (IsOverride(b))
				return BorderImageAlign.Inherit;

			switch (a)
			{
				case ContentKind.Kind0:
				case ContentKind.Kind1:
				case ContentKind.Kind2:
				case ContentKind.Kind3:
				case ContentKind.Kind4:
				case ContentKind.Kind5:
				case ContentKind.Kind6:
				case ContentKind.Kind7:
				case ContentKind.Kind8:
				case ContentKind.Kind9:
				case ContentKind.Kind10:
				case ContentKind.Kind11:
				case ContentKind.Kind12:
				case ContentKind.Kind13:
				case ContentKind.Kind14:
				case ContentKind.Kind15:
				case ContentKind.Kind16:
				case ContentKind.Kind17:
				case ContentKind.Kind18:
				case ContentKind.Kind19:
				case ContentKind.Kind20:
				case ContentKind.Kind21:
				case ContentKind.Kind22:
				case ContentKind.Kind23:
				case ContentKind.Kind24:
				case ContentKind.Kind25:
				case ContentKind.Kind26:
				case ContentKind.Kind27:
				case ContentKind.Kind28:
				case ContentKind.Kind29:
				case ContentKind.Kind30:
				case ContentKind.Kind31:
				case ContentKind.Kind32:
				case ContentKind.Kind33:
				case ContentKind.Kind34:
				case ContentKind.Kind35:
				case ContentKind.Kind36:
				case ContentKind.Kind37:
				case ContentKind.Kind38:
				case ContentKind.Kind39:
				case ContentKind.Kind40:
				case ContentKind.Kind41:
				case ContentKind.Kind42:
				case ContentKind.Kind43:
				case ContentKind.Kind44:
				case ContentKind.Kind45:
				case ContentKind.Kind46:
				case ContentKind.Kind47:
				case ContentKind.Kind48:
				case ContentKind.Kind49:
				case ContentKind.Kind50:
				case ContentKind.Kind51:
				case ContentKind.Kind52:
				case ContentKind.Kind53:
				case ContentKind.Kind54:
				case ContentKind.Kind55:
				case ContentKind.Kind56:
				case ContentKind.Kind57:
				case ContentKind.Kind58:
				case ContentKind.Kind59:
				case ContentKind.Kind60:
				case ContentKind.Kind61:
				case ContentKind.Kind62:
				case ContentKind.Kind63:
					return BorderImageAlign.Local;
				default:
					// This has the same unlisted-kind behavior and resource message as the other
					// two methods.
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
		}
	}
}
