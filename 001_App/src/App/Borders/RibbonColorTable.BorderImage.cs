namespace App.Borders
{
public partial class RibbonColorTable : Rendering4.ColorTableBase
{
	/// <summary>
	/// Inlining is turned off for each override in this class. The class answers theme lookups by
	/// interface part or content kind, together with the render context.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override ImageStyles.ImageStyle2 GetBorderImageStyle(
	ControlModel.BorderPart part, Styling4.RenderContext context)
	{
		// The no-border check runs before the part switch. In a no-border context, any part value,
		// even one that is out of range, returns style 0 and never throws.
		if (IsNoBorderContext(context))
		{
			return (ImageStyles.ImageStyle2)0;
		}
		// Every border part from 0 to 68 takes the same image style, so all parts in that range
		// are treated the same here. A part value outside 0 to 68 throws below. This covers any
		// part added to the enum without a case here.
		switch (part)
		{
			case (ControlModel.BorderPart)0 :
					/* Fall through */
			case (ControlModel.BorderPart)1 :
					/* Fall through */
			case (ControlModel.BorderPart)2 :
					/* Fall through */
			case (ControlModel.BorderPart)3 :
					/* Fall through */
			case (ControlModel.BorderPart)4 :
					/* Fall through */
			case (ControlModel.BorderPart)5 :
					/* Fall through */
			case (ControlModel.BorderPart)6 :
					/* Fall through */
			case (ControlModel.BorderPart)7 :
					/* Fall through */
			case (ControlModel.BorderPart)8 :
					/* Fall through */
			case (ControlModel.BorderPart)9 :
					/* Fall through */
			case (ControlModel.BorderPart)10 :
					/* Fall through */
			case (ControlModel.BorderPart)11 :
					/* Fall through */
			case (ControlModel.BorderPart)12 :
					/* Fall through */
			case (ControlModel.BorderPart)13 :
					/* Fall through */
			case (ControlModel.BorderPart)14 :
					/* Fall through */
			case (ControlModel.BorderPart)15 :
					/* Fall through */
			case (ControlModel.BorderPart)16 :
					/* Fall through */
			case (ControlModel.BorderPart)17 :
					/* Fall through */
			case (ControlModel.BorderPart)18 :
					/* Fall through */
			case (ControlModel.BorderPart)19 :
					/* Fall through */
			case (ControlModel.BorderPart)20 :
					/* Fall through */
			case (ControlModel.BorderPart)21 :
					/* Fall through */
			case (ControlModel.BorderPart)22 :
					/* Fall through */
			case (ControlModel.BorderPart)23 :
					/* Fall through */
			case (ControlModel.BorderPart)24 :
					/* Fall through */
			case (ControlModel.BorderPart)25 :
					/* Fall through */
			case (ControlModel.BorderPart)26 :
					/* Fall through */
			case (ControlModel.BorderPart)27 :
					/* Fall through */
			case (ControlModel.BorderPart)28 :
					/* Fall through */
			case (ControlModel.BorderPart)29 :
					/* Fall through */
			case (ControlModel.BorderPart)30 :
					/* Fall through */
			case (ControlModel.BorderPart)31 :
					/* Fall through */
			case (ControlModel.BorderPart)32 :
					/* Fall through */
			case (ControlModel.BorderPart)33 :
					/* Fall through */
			case (ControlModel.BorderPart)34 :
					/* Fall through */
			case (ControlModel.BorderPart)35 :
					/* Fall through */
			case (ControlModel.BorderPart)36 :
					/* Fall through */
			case (ControlModel.BorderPart)37 :
					/* Fall through */
			case (ControlModel.BorderPart)38 :
					/* Fall through */
			case (ControlModel.BorderPart)39 :
					/* Fall through */
			case (ControlModel.BorderPart)40 :
					/* Fall through */
			case (ControlModel.BorderPart)41 :
					/* Fall through */
			case (ControlModel.BorderPart)42 :
					/* Fall through */
			case (ControlModel.BorderPart)43 :
					/* Fall through */
			case (ControlModel.BorderPart)44 :
					/* Fall through */
			case (ControlModel.BorderPart)45 :
					/* Fall through */
			case (ControlModel.BorderPart)46 :
					/* Fall through */
			case (ControlModel.BorderPart)47 :
					/* Fall through */
			case (ControlModel.BorderPart)48 :
					/* Fall through */
			case (ControlModel.BorderPart)49 :
					/* Fall through */
			case (ControlModel.BorderPart)50 :
					/* Fall through */
			case (ControlModel.BorderPart)51 :
					/* Fall through */
			case (ControlModel.BorderPart)52 :
					/* Fall through */
			case (ControlModel.BorderPart)53 :
					/* Fall through */
			case (ControlModel.BorderPart)54 :
					/* Fall through */
			case (ControlModel.BorderPart)55 :
					/* Fall through */
			case (ControlModel.BorderPart)56 :
					/* Fall through */
			case (ControlModel.BorderPart)57 :
					/* Fall through */
			case (ControlModel.BorderPart)58 :
					/* Fall through */
			case (ControlModel.BorderPart)59 :
					/* Fall through */
			case (ControlModel.BorderPart)60 :
					/* Fall through */
			case (ControlModel.BorderPart)61 :
					/* Fall through */
			case (ControlModel.BorderPart)62 :
					/* Fall through */
			case (ControlModel.BorderPart)63 :
					/* Fall through */
			case (ControlModel.BorderPart)64 :
					/* Fall through */
			case (ControlModel.BorderPart)65 :
					/* Fall through */
			case (ControlModel.BorderPart)66 :
					/* Fall through */
			case (ControlModel.BorderPart)67 :
					/* Fall through */
			case (ControlModel.BorderPart)68 :
				return (ImageStyles.ImageStyle2)11;
		}
		// This is reached only for part values outside 0 to 68. The exception message comes from
		// the resource table, not from a literal string.
		throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override Alignment.BorderImageAlign GetBorderImageAlign(
	ControlModel.BorderPart part, Styling4.RenderContext context)
	{
		// This method uses IsSimpleContext, while GetBorderImageStyle uses IsNoBorderContext. The
		// two guards are independent, so a context may get the default style but a non-default
		// alignment, or the reverse.
		if (Utilities.ContextChecks.IsSimpleContext(context))
		{
			// A simple context returns alignment 0 without checking the part, so an invalid part
			// passes silently here.
			return (Alignment.BorderImageAlign)0;
		}
		// As in GetBorderImageStyle, parts 0 to 68 share one alignment and any other part throws.
		// Keep the two switches covering the same range, or a part that gets a style will fail on
		// alignment.
		switch (part)
		{
			case (ControlModel.BorderPart)0 :
					/* Fall through */
			case (ControlModel.BorderPart)1 :
					/* Fall through */
			case (ControlModel.BorderPart)2 :
					/* Fall through */
			case (ControlModel.BorderPart)3 :
					/* Fall through */
			case (ControlModel.BorderPart)4 :
					/* Fall through */
			case (ControlModel.BorderPart)5 :
					/* Fall through */
			case (ControlModel.BorderPart)6 :
					/* Fall through */
			case (ControlModel.BorderPart)7 :
					/* Fall through */
			case (ControlModel.BorderPart)8 :
					/* Fall through */
			case (ControlModel.BorderPart)9 :
					/* Fall through */
			case (ControlModel.BorderPart)10 :
					/* Fall through */
			case (ControlModel.BorderPart)11 :
					/* Fall through */
			case (ControlModel.BorderPart)12 :
					/* Fall through */
			case (ControlModel.BorderPart)13 :
					/* Fall through */
			case (ControlModel.BorderPart)14 :
					/* Fall through */
			case (ControlModel.BorderPart)15 :
					/* Fall through */
			case (ControlModel.BorderPart)16 :
					/* Fall through */
			case (ControlModel.BorderPart)17 :
					/* Fall through */
			case (ControlModel.BorderPart)18 :
					/* Fall through */
			case (ControlModel.BorderPart)19 :
					/* Fall through */
			case (ControlModel.BorderPart)20 :
					/* Fall through */
			case (ControlModel.BorderPart)21 :
					/* Fall through */
			case (ControlModel.BorderPart)22 :
					/* Fall through */
			case (ControlModel.BorderPart)23 :
					/* Fall through */
			case (ControlModel.BorderPart)24 :
					/* Fall through */
			case (ControlModel.BorderPart)25 :
					/* Fall through */
			case (ControlModel.BorderPart)26 :
					/* Fall through */
			case (ControlModel.BorderPart)27 :
					/* Fall through */
			case (ControlModel.BorderPart)28 :
					/* Fall through */
			case (ControlModel.BorderPart)29 :
					/* Fall through */
			case (ControlModel.BorderPart)30 :
					/* Fall through */
			case (ControlModel.BorderPart)31 :
					/* Fall through */
			case (ControlModel.BorderPart)32 :
					/* Fall through */
			case (ControlModel.BorderPart)33 :
					/* Fall through */
			case (ControlModel.BorderPart)34 :
					/* Fall through */
			case (ControlModel.BorderPart)35 :
					/* Fall through */
			case (ControlModel.BorderPart)36 :
					/* Fall through */
			case (ControlModel.BorderPart)37 :
					/* Fall through */
			case (ControlModel.BorderPart)38 :
					/* Fall through */
			case (ControlModel.BorderPart)39 :
					/* Fall through */
			case (ControlModel.BorderPart)40 :
					/* Fall through */
			case (ControlModel.BorderPart)41 :
					/* Fall through */
			case (ControlModel.BorderPart)42 :
					/* Fall through */
			case (ControlModel.BorderPart)43 :
					/* Fall through */
			case (ControlModel.BorderPart)44 :
					/* Fall through */
			case (ControlModel.BorderPart)45 :
					/* Fall through */
			case (ControlModel.BorderPart)46 :
					/* Fall through */
			case (ControlModel.BorderPart)47 :
					/* Fall through */
			case (ControlModel.BorderPart)48 :
					/* Fall through */
			case (ControlModel.BorderPart)49 :
					/* Fall through */
			case (ControlModel.BorderPart)50 :
					/* Fall through */
			case (ControlModel.BorderPart)51 :
					/* Fall through */
			case (ControlModel.BorderPart)52 :
					/* Fall through */
			case (ControlModel.BorderPart)53 :
					/* Fall through */
			case (ControlModel.BorderPart)54 :
					/* Fall through */
			case (ControlModel.BorderPart)55 :
					/* Fall through */
			case (ControlModel.BorderPart)56 :
					/* Fall through */
			case (ControlModel.BorderPart)57 :
					/* Fall through */
			case (ControlModel.BorderPart)58 :
					/* Fall through */
			case (ControlModel.BorderPart)59 :
					/* Fall through */
			case (ControlModel.BorderPart)60 :
					/* Fall through */
			case (ControlModel.BorderPart)61 :
					/* Fall through */
			case (ControlModel.BorderPart)62 :
					/* Fall through */
			case (ControlModel.BorderPart)63 :
					/* Fall through */
			case (ControlModel.BorderPart)64 :
					/* Fall through */
			case (ControlModel.BorderPart)65 :
					/* Fall through */
			case (ControlModel.BorderPart)66 :
					/* Fall through */
			case (ControlModel.BorderPart)67 :
					/* Fall through */
			case (ControlModel.BorderPart)68 :
				return (Alignment.BorderImageAlign)1;
		}
		// This is reached only for part values outside 0 to 68, and it uses the same message id as
		// the other methods.
		throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override Chrome.BackDrawMode GetContentDraw(
	ContentModel2.ContentKind kind, Styling4.RenderContext context)
	{
		// The content kind is ignored. The result depends only on whether the context counts as
		// no-border, and it uses the same guard as GetBorderImageStyle, so content drawing stays
		// in step with the border style choice.
		if (IsNoBorderContext(context))
		{
			// This is mode 0 for no-border contexts. Every other context gets mode 1, and no input
			// throws.
			return (Chrome.BackDrawMode)0;
		}
		else
		{
			return (Chrome.BackDrawMode)1;
		}
	}
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override Chrome.BackDrawMode GetContentDrawFocus(
	ContentModel2.ContentKind kind, Styling4.RenderContext context)
	{
		// This exact context value is tested before the simple-context check, so it yields the
		// second draw mode even when IsSimpleContext would also accept it. Moving the simple check
		// first would change the result for this context whenever that check matches it.
		if (context == (Styling4.RenderContext)0x100001)
		{
			return (Chrome.BackDrawMode)1;
		}
		else
		{
			// This check is reached only for contexts other than the exact value above. The kind
			// is never used, so focus drawing depends on the context alone.
			if (Utilities.ContextChecks.IsSimpleContext(context))
			{
				return (Chrome.BackDrawMode)0;
			}
			else
			{
				// This is the fallback for every context that is neither the special value nor
				// simple. Mode 2 is returned only here.
				return (Chrome.BackDrawMode)2;
			}
		}
	}
	/// <summary>
	/// This picks the horizontal image layout for a content kind. In a non-simple context, the
	/// result is 0 or 1 depending on the kind's group.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override Layout2.ShortTextResult GetContentImageH(
	ContentModel2.ContentKind kind, Styling4.RenderContext context)
	{
		// A simple context returns -1 before the kind is looked at. This means an out-of-range
		// kind does not throw in a simple context, only in the other contexts.
		if (Utilities.ContextChecks.IsSimpleContext(context))
		{
			return (Layout2.ShortTextResult)(-1);
		}
		// Every kind from 0 to 63 is listed in one of the groups below. Any other value, including
		// a kind added to the enum later, falls out of the switch and throws. A new kind needs a
		// case here, or image layout fails for it at draw time.
		switch (kind)
		{
			case (ContentModel2.ContentKind)8 :
					/* Fall through */
			case (ContentModel2.ContentKind)9 :
					/* Fall through */
			case (ContentModel2.ContentKind)12 :
					/* Fall through */
			case (ContentModel2.ContentKind)15 :
					/* Fall through */
			case (ContentModel2.ContentKind)19 :
					/* Fall through */
			case (ContentModel2.ContentKind)24 :
					/* Fall through */
			case (ContentModel2.ContentKind)25 :
					/* Fall through */
			case (ContentModel2.ContentKind)26 :
					/* Fall through */
			case (ContentModel2.ContentKind)27 :
					/* Fall through */
			case (ContentModel2.ContentKind)28 :
					/* Fall through */
			case (ContentModel2.ContentKind)29 :
					/* Fall through */
			case (ContentModel2.ContentKind)30 :
					/* Fall through */
			case (ContentModel2.ContentKind)31 :
					/* Fall through */
			case (ContentModel2.ContentKind)32 :
					/* Fall through */
			case (ContentModel2.ContentKind)33 :
					/* Fall through */
			case (ContentModel2.ContentKind)34 :
					/* Fall through */
			case (ContentModel2.ContentKind)35 :
					/* Fall through */
			case (ContentModel2.ContentKind)36 :
					/* Fall through */
			case (ContentModel2.ContentKind)37 :
					/* Fall through */
			case (ContentModel2.ContentKind)38 :
					/* Fall through */
			case (ContentModel2.ContentKind)39 :
					/* Fall through */
			case (ContentModel2.ContentKind)40 :
					/* Fall through */
			case (ContentModel2.ContentKind)41 :
					/* Fall through */
			case (ContentModel2.ContentKind)42 :
					/* Fall through */
			case (ContentModel2.ContentKind)43 :
					/* Fall through */
			case (ContentModel2.ContentKind)44 :
					/* Fall through */
			case (ContentModel2.ContentKind)45 :
					/* Fall through */
			case (ContentModel2.ContentKind)46 :
					/* Fall through */
			case (ContentModel2.ContentKind)47 :
					/* Fall through */
			case (ContentModel2.ContentKind)48 :
					/* Fall through */
			case (ContentModel2.ContentKind)49 :
					/* Fall through */
			case (ContentModel2.ContentKind)50 :
					/* Fall through */
			case (ContentModel2.ContentKind)51 :
				// This covers kinds 8, 9, 12, 15, 19 and 24 to 51. It is the only group that
				// yields 0.
				return (Layout2.ShortTextResult)0;
			// The values 10 and 20 to 23 return the same result as the last group but are kept as
			// a separate case list. Changing one group does not change the other.
			case (ContentModel2.ContentKind)10 :
					/* Fall through */
			case (ContentModel2.ContentKind)20 :
					/* Fall through */
			case (ContentModel2.ContentKind)21 :
					/* Fall through */
			case (ContentModel2.ContentKind)22 :
					/* Fall through */
			case (ContentModel2.ContentKind)23 :
				return (Layout2.ShortTextResult)1;
			// These kinds are not contiguous. Values 8, 9, 12, 15, 19 and 24 to 51 go to the first
			// group instead, so check the full list before moving a kind from one group to
			// another.
			case (ContentModel2.ContentKind)0 :
					/* Fall through */
			case (ContentModel2.ContentKind)1 :
					/* Fall through */
			case (ContentModel2.ContentKind)2 :
					/* Fall through */
			case (ContentModel2.ContentKind)3 :
					/* Fall through */
			case (ContentModel2.ContentKind)4 :
					/* Fall through */
			case (ContentModel2.ContentKind)5 :
					/* Fall through */
			case (ContentModel2.ContentKind)6 :
					/* Fall through */
			case (ContentModel2.ContentKind)7 :
					/* Fall through */
			case (ContentModel2.ContentKind)11 :
					/* Fall through */
			case (ContentModel2.ContentKind)13 :
					/* Fall through */
			case (ContentModel2.ContentKind)14 :
					/* Fall through */
			case (ContentModel2.ContentKind)16 :
					/* Fall through */
			case (ContentModel2.ContentKind)17 :
					/* Fall through */
			case (ContentModel2.ContentKind)18 :
					/* Fall through */
			case (ContentModel2.ContentKind)52 :
					/* Fall through */
			case (ContentModel2.ContentKind)53 :
					/* Fall through */
			case (ContentModel2.ContentKind)54 :
					/* Fall through */
			case (ContentModel2.ContentKind)55 :
					/* Fall through */
			case (ContentModel2.ContentKind)56 :
					/* Fall through */
			case (ContentModel2.ContentKind)57 :
					/* Fall through */
			case (ContentModel2.ContentKind)58 :
					/* Fall through */
			case (ContentModel2.ContentKind)59 :
					/* Fall through */
			case (ContentModel2.ContentKind)60 :
					/* Fall through */
			case (ContentModel2.ContentKind)61 :
					/* Fall through */
			case (ContentModel2.ContentKind)62 :
					/* Fall through */
			case (ContentModel2.ContentKind)63 :
				return (Layout2.ShortTextResult)1;
		}
		// This is reached only for kinds outside 0 to 63, because every listed case returns. The
		// message is read from the resource table by a numeric id, and the same id is shared with
		// the two border methods.
		throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
	}
}
}
