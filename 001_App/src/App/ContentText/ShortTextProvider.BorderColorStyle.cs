/*
 * Three ColorTableBase overrides describe how border parts are colored: the color style, the image
 * alignment and the gradient angle for a given border part and render context. Each method is a
 * pure lookup with no shared state, so they can be called in any order. Each first checks the
 * render context for an early exit, then switches on the part. A part missing from a method's
 * switch throws ArgumentOutOfRangeException rather than falling back to a default. In a plain
 * context the alignment and angle methods return None and -1f.
 */
using System;
using System.Runtime.CompilerServices;
using Alignment;
using ControlModel;
using Rendering4;
using Resources2;
using Styles3;
using Styling4;
using Utilities;

namespace App.ContentText
{
	public partial class ShortTextProvider : ColorTableBase
	{
		/// <summary>
		/// NoInlining keeps each override a real call in JIT-compiled code, so it shows up as its
		/// own frame when profiling or debugging.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BackColorStyle GetBorderColorStyle(BorderPart part, RenderContext context)
		{
			// This early exit needs both conditions: simple borders must be in use and the context
			// check for HighContrast together with Disabled must pass. When it fires, no border
			// color is used, whatever the part.
			if (this.UsesSimpleBorders() && ContextChecks.HasFlags(context, RenderContext.HighContrast | RenderContext.Disabled))
			{
				return BackColorStyle.None;
			}
			switch (part)
			{
			case BorderPart.SliderThumb:
				// The context values are matched exactly, not as flags. For example, Multiply |
				// Translucent gives Contrast, but Multiply | Disabled matches no case and falls
				// through to Background.
				switch (context)
				{
				case RenderContext.Multiply:
				case RenderContext.Additive:
				case RenderContext.Multiply | RenderContext.Translucent:
				case RenderContext.Additive | RenderContext.Translucent:
					return BackColorStyle.Contrast;
				}
				return BackColorStyle.Background;
			// In every context that gets past the first check, each part in this group gets the
			// Contrast style.
			case BorderPart.ButtonDefault:
			case (ControlModel.BorderPart)19:
			case (ControlModel.BorderPart)20:
			case BorderPart.TabPage:
			case (ControlModel.BorderPart)22:
			case (ControlModel.BorderPart)23:
			case (ControlModel.BorderPart)24:
			case BorderPart.ToolBar:
			case (ControlModel.BorderPart)26:
			case (ControlModel.BorderPart)27:
			case (ControlModel.BorderPart)28:
			case (ControlModel.BorderPart)30:
			case BorderPart.NumericUpDown:
			case BorderPart.Form:
			case BorderPart.FormCaption:
			case (ControlModel.BorderPart)36:
			case (ControlModel.BorderPart)37:
			case (ControlModel.BorderPart)38:
			case BorderPart.MenuItemHover:
			case (ControlModel.BorderPart)40:
			case (ControlModel.BorderPart)41:
			case (ControlModel.BorderPart)42:
			case (ControlModel.BorderPart)43:
			case (ControlModel.BorderPart)44:
			case BorderPart.GridSelection:
			case BorderPart.Navigation:
			case BorderPart.NavigationItem:
			case (ControlModel.BorderPart)67:
			case BorderPart.WindowCaption:
				return BackColorStyle.Contrast;
			case (ControlModel.BorderPart)31:
				// Part 31 inverts the usual pattern: it gets Contrast in every context except
				// exactly Multiply, which alone gives Background.
				if (context != RenderContext.Multiply)
				{
					return BackColorStyle.Contrast;
				}
				return BackColorStyle.Background;
			// Part 29 is the only part that returns Accent, and it does so in every context.
			case (ControlModel.BorderPart)29:
				return BackColorStyle.Accent;
			case (ControlModel.BorderPart)0:
			case BorderPart.ButtonHover:
			case BorderPart.ButtonPressed:
			case BorderPart.ButtonChecked:
			case BorderPart.ButtonDisabled:
			case (ControlModel.BorderPart)6:
			case BorderPart.CheckBoxHover:
			case BorderPart.CheckBoxPressed:
			case BorderPart.CheckBoxChecked:
			case BorderPart.CheckBoxDisabled:
			case (ControlModel.BorderPart)11:
			case BorderPart.RadioButtonDisabled:
			case (ControlModel.BorderPart)15:
			case BorderPart.TextBoxHover:
			case BorderPart.TextBoxFocused:
			case BorderPart.TextBoxDisabled:
			case BorderPart.DateTimePicker:
				// Normal, HighContrast and HighContrast | Disabled all give Contrast, and any
				// other exact value gives ContrastLight. For example, Multiply gives ContrastLight
				// here, while for SliderThumb it gives Contrast. The HighContrast | Disabled case
				// is reached only when simple borders are off, because the first check returns
				// None before this point otherwise.
				switch (context)
				{
				case RenderContext.HighContrast:
					return BackColorStyle.Contrast;
				case RenderContext.Normal:
				case RenderContext.HighContrast | RenderContext.Disabled:
					return BackColorStyle.Contrast;
				}
				return BackColorStyle.ContrastLight;
			// The parts in this group always use the background color, so their borders blend with
			// the fill.
			case BorderPart.Ribbon:
			case BorderPart.RibbonTab:
			case BorderPart.RibbonGroup:
			case BorderPart.RibbonButton:
			case BorderPart.Tile:
			case BorderPart.TileHover:
			case BorderPart.TilePressed:
			case BorderPart.Card:
			case BorderPart.CardHover:
			case BorderPart.Badge:
			case BorderPart.Chip:
			case BorderPart.ChipHover:
			case BorderPart.Toggle:
			case BorderPart.ToggleChecked:
			case BorderPart.Dialog:
			case BorderPart.DialogTitle:
			case BorderPart.Snackbar:
				return BackColorStyle.Background;
			case BorderPart.Slider:
				// Unlike SliderThumb, Slider accepts only the two bare values. For example,
				// Additive | Translucent gives Background here but Contrast for the thumb.
				if (context == RenderContext.Multiply || context == RenderContext.Additive)
				{
					return BackColorStyle.Contrast;
				}
				return BackColorStyle.Background;
			// These two parts get Contrast in every context, with no ContrastLight variant like
			// the button and text box group above.
			case (ControlModel.BorderPart)13:
			case BorderPart.ComboBoxDisabled:
				return BackColorStyle.Contrast;
			default:
				// This exception is thrown for any part value not listed above. Its message comes
				// from the resource string table, and the alignment and angle methods use the same
				// entry.
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BorderImageAlign GetBorderColorAlign(BorderPart part, RenderContext context)
		{
			// A plain context means no border image. None here pairs with the -1f sentinel in
			// GetBorderColorAngle.
			if (ContextChecks.IsPlain(context))
			{
				return BorderImageAlign.None;
			}
			// The context has no effect past the first check. Only the part decides between Outer
			// and Inner.
			switch (part)
			{
			// These parts align their border image to the outer edge. Most of them are container
			// or window-level parts such as TabPage, ToolBar, Form and WindowCaption.
			case (ControlModel.BorderPart)19:
			case (ControlModel.BorderPart)20:
			case BorderPart.TabPage:
			case (ControlModel.BorderPart)22:
			case (ControlModel.BorderPart)23:
			case (ControlModel.BorderPart)24:
			case BorderPart.ToolBar:
			case BorderPart.Form:
			case BorderPart.FormCaption:
			case (ControlModel.BorderPart)36:
			case (ControlModel.BorderPart)67:
			case BorderPart.WindowCaption:
				return BorderImageAlign.Outer;
			// ButtonDefault is in the Inner group here, even though the color style method groups
			// it with the Outer parts such as TabPage.
			case (ControlModel.BorderPart)0:
			case BorderPart.ButtonHover:
			case BorderPart.ButtonPressed:
			case BorderPart.ButtonChecked:
			case BorderPart.ButtonDisabled:
			case BorderPart.ButtonDefault:
			case (ControlModel.BorderPart)6:
			case BorderPart.CheckBoxHover:
			case BorderPart.CheckBoxPressed:
			case BorderPart.CheckBoxChecked:
			case BorderPart.CheckBoxDisabled:
			case (ControlModel.BorderPart)11:
			case BorderPart.RadioButtonDisabled:
			case (ControlModel.BorderPart)13:
			case BorderPart.ComboBoxDisabled:
			case (ControlModel.BorderPart)15:
			case BorderPart.TextBoxHover:
			case BorderPart.TextBoxFocused:
			case BorderPart.TextBoxDisabled:
			case (ControlModel.BorderPart)26:
			case (ControlModel.BorderPart)27:
			case (ControlModel.BorderPart)28:
			case (ControlModel.BorderPart)29:
			case (ControlModel.BorderPart)30:
			case (ControlModel.BorderPart)31:
			case BorderPart.NumericUpDown:
			case BorderPart.DateTimePicker:
			case (ControlModel.BorderPart)37:
			case (ControlModel.BorderPart)38:
			case BorderPart.MenuItemHover:
			case (ControlModel.BorderPart)40:
			case (ControlModel.BorderPart)41:
			case (ControlModel.BorderPart)42:
			case (ControlModel.BorderPart)43:
			case (ControlModel.BorderPart)44:
			case BorderPart.GridSelection:
			case BorderPart.Ribbon:
			case BorderPart.RibbonTab:
			case BorderPart.RibbonGroup:
			case BorderPart.RibbonButton:
			case BorderPart.Navigation:
			case BorderPart.NavigationItem:
			case BorderPart.Tile:
			case BorderPart.TileHover:
			case BorderPart.TilePressed:
			case BorderPart.Card:
			case BorderPart.CardHover:
			case BorderPart.Badge:
			case BorderPart.Chip:
			case BorderPart.ChipHover:
			case BorderPart.Toggle:
			case BorderPart.ToggleChecked:
			case BorderPart.Slider:
			case BorderPart.SliderThumb:
			case BorderPart.Dialog:
			case BorderPart.DialogTitle:
			case BorderPart.Snackbar:
				return BorderImageAlign.Inner;
			default:
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override float GetBorderColorAngle(BorderPart part, RenderContext context)
		{
			// -1f is a sentinel meaning no angle, returned in the same plain-context case where
			// the alignment is None. Callers that use the angle should check for it before
			// treating the value as degrees.
			if (ContextChecks.IsPlain(context))
			{
				return -1f;
			}
			switch (part)
			{
			// This method accepts the same parts as GetBorderColorAlign, so a part accepted by one
			// method and rejected by the other would throw only in that other method.
			case (ControlModel.BorderPart)0:
			case BorderPart.ButtonHover:
			case BorderPart.ButtonPressed:
			case BorderPart.ButtonChecked:
			case BorderPart.ButtonDisabled:
			case BorderPart.ButtonDefault:
			case (ControlModel.BorderPart)6:
			case BorderPart.CheckBoxHover:
			case BorderPart.CheckBoxPressed:
			case BorderPart.CheckBoxChecked:
			case BorderPart.CheckBoxDisabled:
			case (ControlModel.BorderPart)11:
			case BorderPart.RadioButtonDisabled:
			case (ControlModel.BorderPart)13:
			case BorderPart.ComboBoxDisabled:
			case (ControlModel.BorderPart)15:
			case BorderPart.TextBoxHover:
			case BorderPart.TextBoxFocused:
			case BorderPart.TextBoxDisabled:
			case (ControlModel.BorderPart)19:
			case (ControlModel.BorderPart)20:
			case BorderPart.TabPage:
			case (ControlModel.BorderPart)22:
			case (ControlModel.BorderPart)23:
			case (ControlModel.BorderPart)24:
			case BorderPart.ToolBar:
			case (ControlModel.BorderPart)26:
			case (ControlModel.BorderPart)27:
			case (ControlModel.BorderPart)28:
			case (ControlModel.BorderPart)29:
			case (ControlModel.BorderPart)30:
			case (ControlModel.BorderPart)31:
			case BorderPart.NumericUpDown:
			case BorderPart.DateTimePicker:
			case BorderPart.Form:
			case BorderPart.FormCaption:
			case (ControlModel.BorderPart)36:
			case (ControlModel.BorderPart)37:
			case (ControlModel.BorderPart)38:
			case BorderPart.MenuItemHover:
			case (ControlModel.BorderPart)40:
			case (ControlModel.BorderPart)41:
			case (ControlModel.BorderPart)42:
			case (ControlModel.BorderPart)43:
			case (ControlModel.BorderPart)44:
			case BorderPart.GridSelection:
			case BorderPart.Ribbon:
			case BorderPart.RibbonTab:
			case BorderPart.RibbonGroup:
			case BorderPart.RibbonButton:
			case BorderPart.Navigation:
			case BorderPart.NavigationItem:
			case BorderPart.Tile:
			case BorderPart.TileHover:
			case BorderPart.TilePressed:
			case BorderPart.Card:
			case BorderPart.CardHover:
			case BorderPart.Badge:
			case BorderPart.Chip:
			case BorderPart.ChipHover:
			case BorderPart.Toggle:
			case BorderPart.ToggleChecked:
			case BorderPart.Slider:
			case BorderPart.SliderThumb:
			case BorderPart.Dialog:
			case BorderPart.DialogTitle:
			case BorderPart.Snackbar:
			case (ControlModel.BorderPart)67:
			case BorderPart.WindowCaption:
				// Every accepted part gets the same 90-degree angle, whatever the context, once
				// the plain check has passed.
				return 90f;
			default:
				// Part values not listed above throw here, in the same way as the other two
				// methods.
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
		}
	}
}
