/*
 * Supplies the short-text colour style, alignment and angle for a content kind when its border is
 * drawn. All three overrides follow the same order: first ask ContextChecks whether the render
 * context is simple and, if it is, return a fixed fallback without looking at the kind. Otherwise
 * they map the kind through identical lists, giving one value for every listed kind and throwing
 * ArgumentOutOfRangeException for any other. No state is shared, so the methods can be called in
 * any order.
 */
using System;
using System.Runtime.CompilerServices;
using Alignment;
using ContentModel2;
using Rendering4;
using Resources2;
using Styles3;
using Styling4;
using Utilities;

namespace BorderColors
{
	public partial class BorderColorProvider : ColorTableBase
	{
		/// <summary>
		/// NoInlining keeps this override as its own call frame rather than letting the JIT fold it
		/// into callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BackColorStyle GetContentShortTextColorStyle(ContentKind a, RenderContext b)
		{
			// The simple-rendering check comes before the switch, so in a simple context even a
			// kind outside the list returns Extra6 instead of throwing.
			if (ContextChecks.IsSimpleRendering(b))
			{
				return BackColorStyle.Extra6;
			}
			// Every listed kind falls through to the same return. The numeric casts such as 7 or
			// 50 are matched exactly like the named members.
			switch (a)
			{
			case ContentKind.Vertical:
			case ContentKind.AnalogDisplay:
			case ContentKind.to:
			case ContentKind.checkbox:
			case ContentKind.NoImage:
			case ContentKind.checkboxDown:
			case ContentKind.checkboxOver:
			case (ContentModel2.ContentKind)7:
			case ContentKind.radioButton:
			case ContentKind.Group:
			case (ContentModel2.ContentKind)10:
			case ContentKind.CloseBox:
			case ContentKind.allDoc:
			case ContentKind.docLink:
			case ContentKind.theme:
			case ContentKind.folder:
			case ContentKind.LogoIcon:
			case ContentKind.varPage:
			case (ContentModel2.ContentKind)18:
			case ContentKind.MainDocKind:
			case ContentKind.RenderInfoWithDocLink:
			case ContentKind.LogoResource:
			case ContentKind.LabelDownload:
			case ContentKind.LogoIconText:
			case ContentKind.radioButtonDown:
			case ContentKind.radioButtonOver:
			case ContentKind.FunctionKey:
			case ContentKind.cmdMenu:
			case ContentKind.shortCut:
			case ContentKind.menuBar:
			case ContentKind.popUp:
			case ContentKind.hdls:
			case ContentKind.CellName:
			case ContentKind.valName:
			case ContentKind.insertMode:
			case ContentKind.dialog:
			case ContentKind.dialogItems:
			case ContentKind.Hash:
			case ContentKind.palettes:
			case ContentKind.primDispQty:
			case ContentKind.quantity:
			case ContentKind.quantityNumTextbox:
			case ContentKind.quantityHRange:
			case ContentKind.quantityRenderRange:
			case ContentKind.quantityRenderRangeStr:
			case ContentKind.listCtrl:
			case ContentKind.footerData:
			case ContentKind.GroupCategory:
			case ContentKind.Horizontal:
			case ContentKind.DigitalDisplay:
			case (ContentModel2.ContentKind)50:
			case ContentKind.buttonDown:
			case ContentKind.buttonOver:
			case ContentKind.comboBox:
			case ContentKind.textBox:
			case ContentKind.scrollBar:
			case ContentKind.statusBar:
			case ContentKind.toolBar:
			case ContentKind.tabPage:
			case ContentKind.tooltip:
			case ContentKind.progressBar:
			case ContentKind.slider:
			case ContentKind.separator:
			case ContentKind.headerData:
				return BackColorStyle.LineCenter;
			default:
				// Any value not listed above, such as an integer cast to ContentKind that matches
				// no case, ends here. The message text comes from ResourceStrings under a fixed
				// key shared by all three methods.
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
		}

		/// <summary>
		/// Follows the same pattern as the colour style lookup, but returns an alignment. The
		/// accepted kinds are the same set in all three methods, so changing one list alone would
		/// make one lookup throw where another returns a value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BorderImageAlign GetContentShortTextColorAlign(ContentKind a, RenderContext b)
		{
			// In a simple context the result is Center, which differs from the Left that every
			// listed kind gets below. Callers therefore see a different alignment depending only
			// on the context.
			if (ContextChecks.IsSimpleRendering(b))
			{
				return BorderImageAlign.Center;
			}
			// Every listed kind falls through to Left. For example, textBox and separator both end
			// at the same return.
			switch (a)
			{
			case ContentKind.Vertical:
			case ContentKind.AnalogDisplay:
			case ContentKind.to:
			case ContentKind.checkbox:
			case ContentKind.NoImage:
			case ContentKind.checkboxDown:
			case ContentKind.checkboxOver:
			case (ContentModel2.ContentKind)7:
			case ContentKind.radioButton:
			case ContentKind.Group:
			case (ContentModel2.ContentKind)10:
			case ContentKind.CloseBox:
			case ContentKind.allDoc:
			case ContentKind.docLink:
			case ContentKind.theme:
			case ContentKind.folder:
			case ContentKind.LogoIcon:
			case ContentKind.varPage:
			case (ContentModel2.ContentKind)18:
			case ContentKind.MainDocKind:
			case ContentKind.RenderInfoWithDocLink:
			case ContentKind.LogoResource:
			case ContentKind.LabelDownload:
			case ContentKind.LogoIconText:
			case ContentKind.radioButtonDown:
			case ContentKind.radioButtonOver:
			case ContentKind.FunctionKey:
			case ContentKind.cmdMenu:
			case ContentKind.shortCut:
			case ContentKind.menuBar:
			case ContentKind.popUp:
			case ContentKind.hdls:
			case ContentKind.CellName:
			case ContentKind.valName:
			case ContentKind.insertMode:
			case ContentKind.dialog:
			case ContentKind.dialogItems:
			case ContentKind.Hash:
			case ContentKind.palettes:
			case ContentKind.primDispQty:
			case ContentKind.quantity:
			case ContentKind.quantityNumTextbox:
			case ContentKind.quantityHRange:
			case ContentKind.quantityRenderRange:
			case ContentKind.quantityRenderRangeStr:
			case ContentKind.listCtrl:
			case ContentKind.footerData:
			case ContentKind.GroupCategory:
			case ContentKind.Horizontal:
			case ContentKind.DigitalDisplay:
			case (ContentModel2.ContentKind)50:
			case ContentKind.buttonDown:
			case ContentKind.buttonOver:
			case ContentKind.comboBox:
			case ContentKind.textBox:
			case ContentKind.scrollBar:
			case ContentKind.statusBar:
			case ContentKind.toolBar:
			case ContentKind.tabPage:
			case ContentKind.tooltip:
			case ContentKind.progressBar:
			case ContentKind.slider:
			case ContentKind.separator:
			case ContentKind.headerData:
				return BorderImageAlign.Left;
			default:
				// This is reached for the same unlisted kinds that make the colour style lookup
				// throw, with the same resource key.
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
		}

		/// <summary>
		/// Returns an angle as a float, using the same two-step order of context check first, then
		/// kind lookup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override float GetContentShortTextColorAngle(ContentKind a, RenderContext b)
		{
			// A simple context gives -1, while the lookup below gives 90 for every accepted kind.
			// Callers can therefore tell a simple-context result apart by its sign alone.
			if (ContextChecks.IsSimpleRendering(b))
			{
				return -1f;
			}
			// A switch expression is used here instead of case fall-through, so each kind is
			// paired with 90 separately. Its discard arm throws for unlisted kinds just as the
			// default branches of the other two methods do.
			return a switch
			{
				ContentKind.Vertical => 90f, 
				ContentKind.AnalogDisplay => 90f, 
				ContentKind.to => 90f, 
				ContentKind.checkbox => 90f, 
				ContentKind.NoImage => 90f, 
				ContentKind.checkboxDown => 90f, 
				ContentKind.checkboxOver => 90f, 
				(ContentModel2.ContentKind)7 => 90f, 
				ContentKind.radioButton => 90f, 
				ContentKind.Group => 90f, 
				(ContentModel2.ContentKind)10 => 90f, 
				ContentKind.CloseBox => 90f, 
				ContentKind.allDoc => 90f, 
				ContentKind.docLink => 90f, 
				ContentKind.theme => 90f, 
				ContentKind.folder => 90f, 
				ContentKind.LogoIcon => 90f, 
				ContentKind.varPage => 90f, 
				(ContentModel2.ContentKind)18 => 90f, 
				ContentKind.MainDocKind => 90f, 
				ContentKind.RenderInfoWithDocLink => 90f, 
				ContentKind.LogoResource => 90f, 
				ContentKind.LabelDownload => 90f, 
				ContentKind.LogoIconText => 90f, 
				ContentKind.radioButtonDown => 90f, 
				ContentKind.radioButtonOver => 90f, 
				ContentKind.FunctionKey => 90f, 
				ContentKind.cmdMenu => 90f, 
				ContentKind.shortCut => 90f, 
				ContentKind.menuBar => 90f, 
				ContentKind.popUp => 90f, 
				ContentKind.hdls => 90f, 
				ContentKind.CellName => 90f, 
				ContentKind.valName => 90f, 
				ContentKind.insertMode => 90f, 
				ContentKind.dialog => 90f, 
				ContentKind.dialogItems => 90f, 
				ContentKind.Hash => 90f, 
				ContentKind.palettes => 90f, 
				ContentKind.primDispQty => 90f, 
				ContentKind.quantity => 90f, 
				ContentKind.quantityNumTextbox => 90f, 
				ContentKind.quantityHRange => 90f, 
				ContentKind.quantityRenderRange => 90f, 
				ContentKind.quantityRenderRangeStr => 90f, 
				ContentKind.listCtrl => 90f, 
				ContentKind.footerData => 90f, 
				ContentKind.GroupCategory => 90f, 
				ContentKind.Horizontal => 90f, 
				ContentKind.DigitalDisplay => 90f, 
				(ContentModel2.ContentKind)50 => 90f, 
				ContentKind.buttonDown => 90f, 
				ContentKind.buttonOver => 90f, 
				ContentKind.comboBox => 90f, 
				ContentKind.textBox => 90f, 
				ContentKind.scrollBar => 90f, 
				ContentKind.statusBar => 90f, 
				ContentKind.toolBar => 90f, 
				ContentKind.tabPage => 90f, 
				ContentKind.tooltip => 90f, 
				ContentKind.progressBar => 90f, 
				ContentKind.slider => 90f, 
				ContentKind.separator => 90f, 
				ContentKind.headerData => 90f, 
				_ => throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798))
			};
		}
	}
}
