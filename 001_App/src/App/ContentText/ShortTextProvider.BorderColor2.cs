/*
 * Picks the border color for a border part drawn in a given render context, as an override of the
 * base color table's GetBorderColor2. Disabled contexts are handled first and never reach the part
 * switch. Otherwise the part chooses a case, and many cases then choose by context among entries
 * of the indexed colorTable, the StateBorders and egRrCMEYN4G arrays, or named border colors. A
 * part with no case throws from the default branch. A part whose inner context switch has no match
 * breaks out and throws a second exception after the switch.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using ControlModel;
using Rendering4;
using Resources2;
using Styling4;
namespace App.ContentText
{
	public partial class ShortTextProvider : ColorTableBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override System.Drawing.Color GetBorderColor2(BorderPart a, RenderContext b)
		{
			// This test runs before the part switch. In a disabled context the only non-empty
			// result is DisabledBorder, for part 42 in the Popup context. Every other part returns
			// Color.Empty there.
			if (IsDisabledContext(b))
			{
				if (b == RenderContext.Popup && a == (ControlModel.BorderPart)42)
				{
					return DisabledBorder;
				}
				return Color.Empty;
			}
			switch (a)
			{
			case BorderPart.PopupMenuTextNormal:
			case BorderPart.MenuTextNormal:
			case BorderPart.MenuTextPressed:
				// This is the most common rule in the method: RenderContext.Large gets
				// FocusedBorder and every other context gets a fixed table entry. For example,
				// MenuTextPressed in any non-Large context returns colorTable[174].
				return b == RenderContext.Large ? FocusedBorder : colorTable[174];
			case BorderPart.PopupMenuTextPressed:
				return b == RenderContext.Large ? FocusedBorder : colorTable[85];
			case BorderPart.StatusBarText:
				return b == RenderContext.Large ? FocusedBorder : colorTable[192];
			case BorderPart.ProgressBar:
				return l97rCqunw9o;
			case BorderPart.ProgressBarFill:
				return FallbackColor;
			case BorderPart.Dropdown:
				return b == RenderContext.Large ? FocusedBorder : kXCrC7gODYN;
			case BorderPart.SideAreaCaption:
			case BorderPart.SideAreaHighlight:
				return b == RenderContext.Large ? colorTable[39] : colorTable[38];
			// Large, TopNavigation and PopupMenu return Color.Empty for this part, while the
			// navigation-tab contexts return table entries. A context not listed here reaches the
			// break and throws after the switch.
			case (ControlModel.BorderPart)10:
				switch (b)
				{
				case RenderContext.Large:
				case RenderContext.TopNavigation:
				case RenderContext.PopupMenu:
					return Color.Empty;
				case RenderContext.LeftNavigation:
				case RenderContext.LeftMainNavigationTabs:
					return colorTable[54];
				case RenderContext.TopNavigationTabs:
				case RenderContext.LeftMainNavigation:
					return colorTable[57];
				case RenderContext.TopMainNavigationTabs:
					return colorTable[133];
				}
				break;
			// Uses the same context grouping as part 10, but returns named border colors instead
			// of table entries.
			case BorderPart.MenuSelectedItem:
				switch (b)
				{
				case RenderContext.Large:
				case RenderContext.TopNavigation:
				case RenderContext.PopupMenu:
					return Color.Empty;
				case RenderContext.LeftNavigation:
				case RenderContext.LeftMainNavigationTabs:
					return WarningBorder;
				case RenderContext.TopNavigationTabs:
				case RenderContext.LeftMainNavigation:
					return SuccessBorder;
				case RenderContext.TopMainNavigationTabs:
					return NeutralBorder;
				}
				break;
			case BorderPart.MenuHighlightText:
				return b == RenderContext.Large ? colorTable[45] : colorTable[44];
			case BorderPart.MenuGuttersStart:
			case BorderPart.MenuGuttersGripStart:
			case BorderPart.MenuGuttersEnd:
			case BorderPart.MenuBorderSingle:
			case BorderPart.MenuBorderNoneSingle:
			case BorderPart.MenuConcentricInternalBorder:
			case BorderPart.MenuConcentricInternalBorderPressed:
			case BorderPart.MenuConcentricInternalMainIconHighlightBorderPressed:
			case BorderPart.MenuConcentricInternalNormalBorder:
			case BorderPart.MenuConcentricInternalTopLevelNormalBorder:
			case BorderPart.MenuConcentricInternalTopLevelPressedBorder:
			case BorderPart.Menu24BitImageTransparentColor:
			case BorderPart.Menu2nd24BitImageTransparentColor:
			case BorderPart.MenuPopup3D:
			case BorderPart.MenuPopupBorder3D:
			case BorderPart.SideAreaItemBorder:
			case BorderPart.SideAreaItemBorderChecked:
			case BorderPart.SideAreaItemBorderSelected:
			case BorderPart.SideAreaItemBorderSelectedChecked:
			case BorderPart.SideAreaSeparator:
				// All of these menu and side-area parts share one rule: Large gives FocusedBorder
				// and any other context gives colorTable[13].
				return b == RenderContext.Large ? FocusedBorder : colorTable[13];
			case BorderPart.MenuHighlightTextPressed:
				return b == RenderContext.Large ? colorTable[16] : colorTable[17];
			case BorderPart.TabDefault:
			case BorderPart.TabFlat:
			case BorderPart.WorkspaceMdiChildCaption:
			case BorderPart.TabDefaultText:
			case BorderPart.TabDefaultSelectedText:
			case BorderPart.RibbonMdiCaption:
			case BorderPart.PopupMenuIcon:
				// WorkspaceMdiChildCaption is the exception in this group. It returns Color.Empty
				// in Large and in the three listed navigation contexts, but colorTable[13] in the
				// main-navigation contexts, like the other parts here. PopupMenu is not listed, so
				// it reaches the break and throws.
				switch (b)
				{
				case RenderContext.Large:
					if (a == BorderPart.WorkspaceMdiChildCaption)
					{
						return Color.Empty;
					}
					return FocusedBorder;
				case RenderContext.TopNavigation:
				case RenderContext.LeftNavigation:
				case RenderContext.TopNavigationTabs:
					if (a == BorderPart.WorkspaceMdiChildCaption)
					{
						return Color.Empty;
					}
					return colorTable[3];
				case RenderContext.TopMainNavigationTabs:
				case RenderContext.LeftMainNavigationTabs:
				case RenderContext.LeftMainNavigation:
					return colorTable[13];
				}
				break;
			// StateBorders is read only at even indices in this method: 0 for Large, 2 for
			// LeftNavigation, 4 for tab and main-navigation contexts, and 6 in one window case.
			// PopupMenu has no case here, so Toolbar in PopupMenu throws after the switch.
			case BorderPart.Toolbar:
				switch (b)
				{
				case RenderContext.Large:
					return StateBorders[0];
				case RenderContext.TopNavigation:
				case RenderContext.TopMainNavigationTabs:
				case RenderContext.LeftMainNavigationTabs:
					return colorTable[3];
				case RenderContext.LeftNavigation:
					return StateBorders[2];
				case RenderContext.TopNavigationTabs:
				case RenderContext.LeftMainNavigation:
					return StateBorders[4];
				}
				break;
			// Part 42 has a result for each listed context, including PopupMenu, which gives
			// colorTable[7]. egRrCMEYN4G is read at indices 2, 4, 6 and 8, depending on the
			// context.
			case (ControlModel.BorderPart)42:
				switch (b)
				{
				case RenderContext.Large:
					return DarkBorderColor;
				case RenderContext.TopNavigation:
					return colorTable[5];
				case RenderContext.LeftNavigation:
					return egRrCMEYN4G[2];
				case RenderContext.TopNavigationTabs:
				case RenderContext.LeftMainNavigation:
					return egRrCMEYN4G[4];
				case RenderContext.PopupMenu:
					return colorTable[7];
				case RenderContext.TopMainNavigationTabs:
					return egRrCMEYN4G[6];
				case RenderContext.LeftMainNavigationTabs:
					return egRrCMEYN4G[8];
				}
				break;
			case BorderPart.StatusBarPanel:
			case BorderPart.StatusBarPanel2:
				return InactiveBorder;
			case BorderPart.StatusBarPanelBorder:
			case BorderPart.StatusBarPanelBorder3D:
				// This case never throws: Large gives StateBorders[0], LeftNavigation gives
				// StateBorders[2], and every other context, PopupMenu included, falls through to
				// InactiveBorder.
				if (b == RenderContext.Large)
				{
					return StateBorders[0];
				}
				if (b == RenderContext.LeftNavigation)
				{
					return StateBorders[2];
				}
				return InactiveBorder;
			case BorderPart.SideArea:
				switch (b)
				{
				case RenderContext.Large:
					return FocusedBorder;
				case RenderContext.TopNavigation:
					return colorTable[3];
				case RenderContext.LeftNavigation:
				case RenderContext.TopNavigationTabs:
					return StateBorders[2];
				case RenderContext.TopMainNavigationTabs:
				case RenderContext.LeftMainNavigationTabs:
				case RenderContext.LeftMainNavigation:
					return colorTable[13];
				}
				break;
			case BorderPart.RibbonFormCaption:
				return ErrorBorder;
			case BorderPart.SpecialTabellaLi:
			case BorderPart.SpecialTabellaReal:
			case BorderPart.SpecialTabellaWord:
				// The test is inverted compared with the other cases: a non-Large context returns
				// colorTable[178] and Large returns colorTable[179].
				if (b != RenderContext.Large)
				{
					return colorTable[178];
				}
				return colorTable[179];
			case BorderPart.RibbonSpecialPanel:
				switch (b)
				{
				case RenderContext.Large:
					return FocusedBorder;
				case RenderContext.TopNavigation:
				case RenderContext.TopMainNavigationTabs:
					return colorTable[3];
				case RenderContext.LeftNavigation:
				case RenderContext.TopNavigationTabs:
				case RenderContext.LeftMainNavigationTabs:
				case RenderContext.LeftMainNavigation:
					return StateBorders[2];
				}
				break;
			case BorderPart.Window:
			case (ControlModel.BorderPart)54:
			case BorderPart.GroupBox:
			case BorderPart.ListBox:
			case (ControlModel.BorderPart)57:
			case (ControlModel.BorderPart)58:
			case BorderPart.EditBox:
			case BorderPart.Grid:
			case BorderPart.TreeView:
			case BorderPart.ListView:
			case BorderPart.TabControl:
			case BorderPart.Tooltip:
			case BorderPart.RibbonToolbar:
				switch (b)
				{
				case RenderContext.Large:
					// EditBox differs from the rest of this group only in the Large context, where
					// it uses colorTable[206] instead of StateBorders[0].
					if (a == BorderPart.EditBox)
					{
						return colorTable[206];
					}
					return StateBorders[0];
				case RenderContext.TopNavigation:
					return colorTable[3];
				case RenderContext.LeftNavigation:
					return StateBorders[2];
				case RenderContext.TopNavigationTabs:
				case RenderContext.LeftMainNavigationTabs:
				case RenderContext.LeftMainNavigation:
					return StateBorders[4];
				case RenderContext.TopMainNavigationTabs:
					return StateBorders[6];
				// This group lists PopupMenu, which most context switches above leave out, so
				// these parts do not throw in that context.
				case RenderContext.PopupMenu:
					return colorTable[4];
				}
				break;
			case (ControlModel.BorderPart)66:
			case BorderPart.SeparatorLight:
			case BorderPart.SeparatorDark:
				// These three parts return colorTable[217] whatever the context.
				return colorTable[217];
			// Any part value without a case lands here. The message text comes from
			// ResourceStrings by numeric key.
			default:
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
			// This line is reached only through a break from an inner context switch that had no
			// matching context. For example, Toolbar or SideArea drawn in PopupMenu ends here. The
			// resource key differs from the default branch, so the two failures give different
			// messages.
			throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
		}
	}
}
