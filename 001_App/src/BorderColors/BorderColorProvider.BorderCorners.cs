/*
 * Decides, for a border part and a render context, which corners of a border are drawn and whether
 * the border is drawn with anti-aliasing. Each method first handles an override context with a
 * fixed answer, then maps the part through a switch, and throws ArgumentOutOfRangeException for
 * any part the switch does not list. The two methods differ in the order of their checks: the
 * corner method tests the context before IsThemed, while the hint method tests IsThemed first.
 * Neither method changes any state; IsThemed is the only other member of the class they read.
 */
using System;
using System.Runtime.CompilerServices;

namespace BorderColors {
	public partial class BorderColorProvider : Rendering4.ColorTableBase {
		/// <summary>
		/// NoInlining keeps the JIT from inlining this override into callers. The result comes from
		/// the context check first, then from a fixed per-part table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BorderStyles.CornerStyle GetBorderDrawBorders(ControlModel.BorderPart a, Styling4.RenderContext b) {
			// In an override context the part is never looked at, so even a part the switch would
			// reject returns normally here: Inherit when themed, All when not.
			if (Utilities.ContextChecks.IsOverrideContext(b)) {
				if (IsThemed()) {
					return BorderStyles.CornerStyle.Inherit;
				} else {
					return BorderStyles.CornerStyle.All;
				}
			}
			// Most parts draw all corners, a few draw one side's corners, and a few draw none. A
			// part added to the enum must be given a case, or the call throws.
			switch (a) {
			case ControlModel.BorderPart.Style0:
			case ControlModel.BorderPart.Style1:
			case ControlModel.BorderPart.Style2:
			case ControlModel.BorderPart.Style3:
			case ControlModel.BorderPart.Style4:
			case ControlModel.BorderPart.Style5:
			case ControlModel.BorderPart.Style6:
			case ControlModel.BorderPart.Style7:
			case ControlModel.BorderPart.Style12:
			case ControlModel.BorderPart.Style13:
			case ControlModel.BorderPart.Style14:
			case ControlModel.BorderPart.Style15:
			case ControlModel.BorderPart.Style16:
			case ControlModel.BorderPart.Style17:
			case ControlModel.BorderPart.Style18:
			case ControlModel.BorderPart.Style19:
			case ControlModel.BorderPart.Style20:
			case ControlModel.BorderPart.Style21:
			case ControlModel.BorderPart.Style22:
			case ControlModel.BorderPart.Style23:
			case ControlModel.BorderPart.Style24:
			case ControlModel.BorderPart.Style25:
			case ControlModel.BorderPart.Style26:
			case ControlModel.BorderPart.Style30:
			case ControlModel.BorderPart.Style33:
			case ControlModel.BorderPart.Style34:
			case ControlModel.BorderPart.Style35:
			case ControlModel.BorderPart.Style36:
			case ControlModel.BorderPart.Style37:
			case ControlModel.BorderPart.Style38:
			case ControlModel.BorderPart.Style39:
			case ControlModel.BorderPart.Style40:
			case ControlModel.BorderPart.Style41:
			case ControlModel.BorderPart.Style42:
			case ControlModel.BorderPart.Style43:
			case ControlModel.BorderPart.Style44:
			case ControlModel.BorderPart.Style45:
			case ControlModel.BorderPart.Style46:
			case ControlModel.BorderPart.Style47:
			case ControlModel.BorderPart.Style48:
			case ControlModel.BorderPart.Style49:
			case ControlModel.BorderPart.Style50:
			case ControlModel.BorderPart.Style51:
			case ControlModel.BorderPart.Style52:
			case ControlModel.BorderPart.Style53:
			case ControlModel.BorderPart.Style54:
			case ControlModel.BorderPart.Style55:
			case ControlModel.BorderPart.Style56:
			case ControlModel.BorderPart.Style57:
			case ControlModel.BorderPart.Style67:
			case ControlModel.BorderPart.Style68:
				return BorderStyles.CornerStyle.All;
			// This group returns the same All as the group above, so moving a part between these
			// two groups does not change the result.
			case ControlModel.BorderPart.Style58:
			case ControlModel.BorderPart.Style59:
			case ControlModel.BorderPart.Style60:
			case ControlModel.BorderPart.Style61:
			case ControlModel.BorderPart.Style62:
			case ControlModel.BorderPart.Style63:
			case ControlModel.BorderPart.Style64:
			case ControlModel.BorderPart.Style65:
			case ControlModel.BorderPart.Style66:
				return BorderStyles.CornerStyle.All;
			// Style28 draws only the bottom corners, Style29 and Style31 only the top corners, and
			// Style32 only the right-hand corners.
			case ControlModel.BorderPart.Style28:
				return BorderStyles.CornerStyle.Bottom;
			case ControlModel.BorderPart.Style29:
			case ControlModel.BorderPart.Style31:
				return BorderStyles.CornerStyle.Top;
			case ControlModel.BorderPart.Style32:
				return BorderStyles.CornerStyle.Right;
			// These five parts get no rounded or drawn corners at all.
			case ControlModel.BorderPart.Style8:
			case ControlModel.BorderPart.Style9:
			case ControlModel.BorderPart.Style10:
			case ControlModel.BorderPart.Style11:
			case ControlModel.BorderPart.Style27:
				return BorderStyles.CornerStyle.None;
			}
			// Reached only for a value none of the cases match, for example an integer cast to
			// BorderPart outside Style0 to Style68. The message text is fetched from the resource
			// lookup by its numeric key.
			throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
		}

		/// <summary>
		/// Returns Inherit whenever the borders are unthemed or the context is an override context,
		/// and AntiAlias for every listed part otherwise.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Hit.GraphicsHint GetBorderGraphicsHint(ControlModel.BorderPart a, Styling4.RenderContext b) {
			// The themed check runs before the context check, the reverse of the corner method. An
			// unthemed provider therefore returns Inherit for any part, even one the switch would
			// reject.
			if (!IsThemed()) {
				return Hit.GraphicsHint.Inherit;
			}
			// A themed provider in an override context also defers to the inherited hint, again
			// without validating the part.
			if (Utilities.ContextChecks.IsOverrideContext(b)) {
				return Hit.GraphicsHint.Inherit;
			}
			// Every part from Style0 to Style68 gets the same hint, so the switch acts only to
			// reject values outside that set.
			switch (a) {
			case ControlModel.BorderPart.Style0:
			case ControlModel.BorderPart.Style1:
			case ControlModel.BorderPart.Style2:
			case ControlModel.BorderPart.Style3:
			case ControlModel.BorderPart.Style4:
			case ControlModel.BorderPart.Style5:
			case ControlModel.BorderPart.Style6:
			case ControlModel.BorderPart.Style7:
			case ControlModel.BorderPart.Style8:
			case ControlModel.BorderPart.Style9:
			case ControlModel.BorderPart.Style10:
			case ControlModel.BorderPart.Style11:
			case ControlModel.BorderPart.Style12:
			case ControlModel.BorderPart.Style13:
			case ControlModel.BorderPart.Style14:
			case ControlModel.BorderPart.Style15:
			case ControlModel.BorderPart.Style16:
			case ControlModel.BorderPart.Style17:
			case ControlModel.BorderPart.Style18:
			case ControlModel.BorderPart.Style19:
			case ControlModel.BorderPart.Style20:
			case ControlModel.BorderPart.Style21:
			case ControlModel.BorderPart.Style22:
			case ControlModel.BorderPart.Style23:
			case ControlModel.BorderPart.Style24:
			case ControlModel.BorderPart.Style25:
			case ControlModel.BorderPart.Style26:
			case ControlModel.BorderPart.Style27:
			case ControlModel.BorderPart.Style28:
			case ControlModel.BorderPart.Style29:
			case ControlModel.BorderPart.Style30:
			case ControlModel.BorderPart.Style31:
			case ControlModel.BorderPart.Style32:
			case ControlModel.BorderPart.Style33:
			case ControlModel.BorderPart.Style34:
			case ControlModel.BorderPart.Style35:
			case ControlModel.BorderPart.Style36:
			case ControlModel.BorderPart.Style37:
			case ControlModel.BorderPart.Style38:
			case ControlModel.BorderPart.Style39:
			case ControlModel.BorderPart.Style40:
			case ControlModel.BorderPart.Style41:
			case ControlModel.BorderPart.Style42:
			case ControlModel.BorderPart.Style43:
			case ControlModel.BorderPart.Style44:
			case ControlModel.BorderPart.Style45:
			case ControlModel.BorderPart.Style46:
			case ControlModel.BorderPart.Style47:
			case ControlModel.BorderPart.Style48:
			case ControlModel.BorderPart.Style49:
			case ControlModel.BorderPart.Style50:
			case ControlModel.BorderPart.Style51:
			case ControlModel.BorderPart.Style52:
			case ControlModel.BorderPart.Style53:
			case ControlModel.BorderPart.Style54:
			case ControlModel.BorderPart.Style55:
			case ControlModel.BorderPart.Style56:
			case ControlModel.BorderPart.Style57:
			case ControlModel.BorderPart.Style58:
			case ControlModel.BorderPart.Style59:
			case ControlModel.BorderPart.Style60:
			case ControlModel.BorderPart.Style61:
			case ControlModel.BorderPart.Style62:
			case ControlModel.BorderPart.Style63:
			case ControlModel.BorderPart.Style64:
			case ControlModel.BorderPart.Style65:
			case ControlModel.BorderPart.Style66:
			case ControlModel.BorderPart.Style67:
			case ControlModel.BorderPart.Style68:
				return Hit.GraphicsHint.AntiAlias;
			// Uses the same resource message as the corner method, so both methods report an
			// unknown part the same way.
			default:
				throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
			}
		}
	}
}
