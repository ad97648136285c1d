/*
 * Supplies the image colors and short-text fonts that this ribbon color table reports for each
 * content kind, as overrides of the base color table. Each method first asks IsExtendedContext
 * about the render context, and an extended context takes a short path that skips the kind check.
 * Otherwise a switch accepts kinds 0 through 63 and throws ArgumentOutOfRangeException for any
 * other value. Both image color methods return Color.Empty for every kind they accept, so their
 * switches only validate the kind. The font lookup maps each kind to one of the TitleFont fields,
 * and the "New" variant runs DefineFonts before delegating to that lookup.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace App.Borders
{
	public partial class RibbonColorTable : Rendering4.ColorTableBase
	{
		/// <summary>
		/// Returns Color.Empty for every input that isn't rejected, so the switch below serves only
		/// to check that the kind lies in 0 to 63.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetContentImageColorTo(ContentModel2.ContentKind itemType, Styling4.RenderContext contentType)
		{
			// An extended context returns before the switch, so an out-of-range kind is not
			// rejected on this path.
			if (this.IsExtendedContext(contentType))
			{
				return Color.Empty;
			}
			switch (itemType)
			{
			default:
				// A kind of 64 or a negative value falls through to here and throws; the message
				// text comes from the resource string lookup.
				throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
			case (ContentModel2.ContentKind)0:
			case (ContentModel2.ContentKind)1:
			case (ContentModel2.ContentKind)2:
			case (ContentModel2.ContentKind)3:
			case (ContentModel2.ContentKind)4:
			case (ContentModel2.ContentKind)5:
			case (ContentModel2.ContentKind)6:
			case (ContentModel2.ContentKind)7:
			case (ContentModel2.ContentKind)8:
			case (ContentModel2.ContentKind)9:
			case (ContentModel2.ContentKind)10:
			case (ContentModel2.ContentKind)11:
			case (ContentModel2.ContentKind)12:
			case (ContentModel2.ContentKind)13:
			case (ContentModel2.ContentKind)14:
			case (ContentModel2.ContentKind)15:
			case (ContentModel2.ContentKind)16:
			case (ContentModel2.ContentKind)17:
			case (ContentModel2.ContentKind)18:
			case (ContentModel2.ContentKind)19:
			case (ContentModel2.ContentKind)20:
			case (ContentModel2.ContentKind)21:
			case (ContentModel2.ContentKind)22:
			case (ContentModel2.ContentKind)23:
			case (ContentModel2.ContentKind)24:
			case (ContentModel2.ContentKind)25:
			case (ContentModel2.ContentKind)26:
			case (ContentModel2.ContentKind)27:
			case (ContentModel2.ContentKind)28:
			case (ContentModel2.ContentKind)29:
			case (ContentModel2.ContentKind)30:
			case (ContentModel2.ContentKind)31:
			case (ContentModel2.ContentKind)32:
			case (ContentModel2.ContentKind)33:
			case (ContentModel2.ContentKind)34:
			case (ContentModel2.ContentKind)35:
			case (ContentModel2.ContentKind)36:
			case (ContentModel2.ContentKind)37:
			case (ContentModel2.ContentKind)38:
			case (ContentModel2.ContentKind)39:
			case (ContentModel2.ContentKind)40:
			case (ContentModel2.ContentKind)41:
			case (ContentModel2.ContentKind)42:
			case (ContentModel2.ContentKind)43:
			case (ContentModel2.ContentKind)44:
			case (ContentModel2.ContentKind)45:
			case (ContentModel2.ContentKind)46:
			case (ContentModel2.ContentKind)47:
			case (ContentModel2.ContentKind)48:
			case (ContentModel2.ContentKind)49:
			case (ContentModel2.ContentKind)50:
			case (ContentModel2.ContentKind)51:
			case (ContentModel2.ContentKind)52:
			case (ContentModel2.ContentKind)53:
			case (ContentModel2.ContentKind)54:
			case (ContentModel2.ContentKind)55:
			case (ContentModel2.ContentKind)56:
			case (ContentModel2.ContentKind)57:
			case (ContentModel2.ContentKind)58:
			case (ContentModel2.ContentKind)59:
			case (ContentModel2.ContentKind)60:
			case (ContentModel2.ContentKind)61:
			case (ContentModel2.ContentKind)62:
			case (ContentModel2.ContentKind)63:
				// All 64 kinds share this result. To give one kind its own color, move its case
				// label out of this group and into a case of its own.
				return Color.Empty;
			}
		}

		/// <summary>
		/// Has the same shape and results as GetContentImageColorTo: Color.Empty for extended
		/// contexts and for every kind from 0 to 63, and an exception for any other kind.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetContentImageColorTransparent(ContentModel2.ContentKind itemType, Styling4.RenderContext contentType)
		{
			// As in GetContentImageColorTo, this early return skips kind validation.
			if (this.IsExtendedContext(contentType))
			{
				return Color.Empty;
			}
			switch (itemType)
			{
			default:
				// Throws for the same out-of-range kinds, with the same resource message as the
				// sibling method.
				throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
			case (ContentModel2.ContentKind)0:
			case (ContentModel2.ContentKind)1:
			case (ContentModel2.ContentKind)2:
			case (ContentModel2.ContentKind)3:
			case (ContentModel2.ContentKind)4:
			case (ContentModel2.ContentKind)5:
			case (ContentModel2.ContentKind)6:
			case (ContentModel2.ContentKind)7:
			case (ContentModel2.ContentKind)8:
			case (ContentModel2.ContentKind)9:
			case (ContentModel2.ContentKind)10:
			case (ContentModel2.ContentKind)11:
			case (ContentModel2.ContentKind)12:
			case (ContentModel2.ContentKind)13:
			case (ContentModel2.ContentKind)14:
			case (ContentModel2.ContentKind)15:
			case (ContentModel2.ContentKind)16:
			case (ContentModel2.ContentKind)17:
			case (ContentModel2.ContentKind)18:
			case (ContentModel2.ContentKind)19:
			case (ContentModel2.ContentKind)20:
			case (ContentModel2.ContentKind)21:
			case (ContentModel2.ContentKind)22:
			case (ContentModel2.ContentKind)23:
			case (ContentModel2.ContentKind)24:
			case (ContentModel2.ContentKind)25:
			case (ContentModel2.ContentKind)26:
			case (ContentModel2.ContentKind)27:
			case (ContentModel2.ContentKind)28:
			case (ContentModel2.ContentKind)29:
			case (ContentModel2.ContentKind)30:
			case (ContentModel2.ContentKind)31:
			case (ContentModel2.ContentKind)32:
			case (ContentModel2.ContentKind)33:
			case (ContentModel2.ContentKind)34:
			case (ContentModel2.ContentKind)35:
			case (ContentModel2.ContentKind)36:
			case (ContentModel2.ContentKind)37:
			case (ContentModel2.ContentKind)38:
			case (ContentModel2.ContentKind)39:
			case (ContentModel2.ContentKind)40:
			case (ContentModel2.ContentKind)41:
			case (ContentModel2.ContentKind)42:
			case (ContentModel2.ContentKind)43:
			case (ContentModel2.ContentKind)44:
			case (ContentModel2.ContentKind)45:
			case (ContentModel2.ContentKind)46:
			case (ContentModel2.ContentKind)47:
			case (ContentModel2.ContentKind)48:
			case (ContentModel2.ContentKind)49:
			case (ContentModel2.ContentKind)50:
			case (ContentModel2.ContentKind)51:
			case (ContentModel2.ContentKind)52:
			case (ContentModel2.ContentKind)53:
			case (ContentModel2.ContentKind)54:
			case (ContentModel2.ContentKind)55:
			case (ContentModel2.ContentKind)56:
			case (ContentModel2.ContentKind)57:
			case (ContentModel2.ContentKind)58:
			case (ContentModel2.ContentKind)59:
			case (ContentModel2.ContentKind)60:
			case (ContentModel2.ContentKind)61:
			case (ContentModel2.ContentKind)62:
			case (ContentModel2.ContentKind)63:
				return Color.Empty;
			}
		}

		/// <summary>
		/// Picks one of the TitleFont fields by content kind. It returns the same field instance on
		/// every call, so callers share that Font object, and in extended contexts it can return
		/// null, which callers must handle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Font GetContentShortTextFont(ContentModel2.ContentKind itemType, Styling4.RenderContext contentType)
		{
			// In an extended context only one pairing yields a font. Context 1048608 with kind 5
			// gives TitleFont15, while context 1048608 with kind 4, or any other extended context
			// with kind 5, returns null.
			if (this.IsExtendedContext(contentType))
			{
				if (contentType == (Styling4.RenderContext)1048608 && itemType == (ContentModel2.ContentKind)5)
				{
					return this.TitleFont15;
				}
				return null;
			}
			// Every kind from 0 to 63 appears in exactly one case below, so only values outside
			// that range reach the throwing default.
			switch (itemType)
			{
			default:
				throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
			case (ContentModel2.ContentKind)0:
			case (ContentModel2.ContentKind)1:
			case (ContentModel2.ContentKind)2:
			case (ContentModel2.ContentKind)3:
			case (ContentModel2.ContentKind)4:
			case (ContentModel2.ContentKind)6:
			case (ContentModel2.ContentKind)7:
			case (ContentModel2.ContentKind)11:
			case (ContentModel2.ContentKind)12:
			case (ContentModel2.ContentKind)13:
			case (ContentModel2.ContentKind)14:
			case (ContentModel2.ContentKind)16:
			case (ContentModel2.ContentKind)17:
			case (ContentModel2.ContentKind)18:
				return this.TitleFont07;
			// Kind 5 gets TitleFont14 here but TitleFont15 on the extended path, so the two paths
			// disagree for this kind.
			case (ContentModel2.ContentKind)5:
				return this.TitleFont14;
			case (ContentModel2.ContentKind)8:
			case (ContentModel2.ContentKind)9:
				return this.TitleFont08;
			case (ContentModel2.ContentKind)10:
				return this.TitleFont09;
			case (ContentModel2.ContentKind)15:
			case (ContentModel2.ContentKind)33:
			case (ContentModel2.ContentKind)39:
			case (ContentModel2.ContentKind)40:
			case (ContentModel2.ContentKind)42:
			case (ContentModel2.ContentKind)44:
				return this.TitleFont01;
			case (ContentModel2.ContentKind)19:
			case (ContentModel2.ContentKind)22:
			case (ContentModel2.ContentKind)47:
				return this.TitleFont05;
			case (ContentModel2.ContentKind)20:
			case (ContentModel2.ContentKind)21:
			case (ContentModel2.ContentKind)23:
			case (ContentModel2.ContentKind)34:
			case (ContentModel2.ContentKind)35:
			case (ContentModel2.ContentKind)36:
			case (ContentModel2.ContentKind)41:
			case (ContentModel2.ContentKind)43:
			case (ContentModel2.ContentKind)45:
			case (ContentModel2.ContentKind)46:
			case (ContentModel2.ContentKind)48:
			case (ContentModel2.ContentKind)49:
			case (ContentModel2.ContentKind)50:
			case (ContentModel2.ContentKind)51:
			case (ContentModel2.ContentKind)61:
			case (ContentModel2.ContentKind)62:
			case (ContentModel2.ContentKind)63:
				return this.TitleFont02;
			case (ContentModel2.ContentKind)24:
			case (ContentModel2.ContentKind)25:
			case (ContentModel2.ContentKind)26:
			case (ContentModel2.ContentKind)27:
			case (ContentModel2.ContentKind)28:
			case (ContentModel2.ContentKind)29:
			case (ContentModel2.ContentKind)30:
			case (ContentModel2.ContentKind)31:
			case (ContentModel2.ContentKind)32:
			case (ContentModel2.ContentKind)38:
				return this.TitleFont13;
			case (ContentModel2.ContentKind)52:
			case (ContentModel2.ContentKind)53:
			case (ContentModel2.ContentKind)55:
			case (ContentModel2.ContentKind)58:
			case (ContentModel2.ContentKind)59:
			case (ContentModel2.ContentKind)60:
				// This group is the only place outside the extended path where the render context
				// changes the result. For example, kind 52 in context 4100 gets TitleFont11, and
				// kind 52 in any other non-extended context gets TitleFont10.
				if (contentType == (Styling4.RenderContext)4098 || contentType == (Styling4.RenderContext)4100 || contentType == (Styling4.RenderContext)4104)
				{
					return this.TitleFont11;
				}
				return this.TitleFont10;
			// These three kinds always get TitleFont10, which matches the previous group's
			// fallback. They differ from that group only in contexts 4098, 4100 and 4104.
			case (ContentModel2.ContentKind)54:
			case (ContentModel2.ContentKind)56:
			case (ContentModel2.ContentKind)57:
				return this.TitleFont10;
			case (ContentModel2.ContentKind)37:
				return this.TitleFont06;
			}
		}

		/// <summary>
		/// Calls DefineFonts on every call, before the lookup, so any font fields it assigns are in
		/// place when GetContentShortTextFont reads them. The selection rules, the null results and
		/// the exceptions are the same as in that method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Font GetContentShortTextNewFont(ContentModel2.ContentKind itemType, Styling4.RenderContext contentType)
		{
			this.DefineFonts();
			return this.GetContentShortTextFont(itemType, contentType);
		}
	}
}
