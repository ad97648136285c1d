/*
 * Picks the first background color for a given element style and render state, overriding the base
 * color table's method. A guard call on the context runs first and can return Color.Empty before
 * the style is looked at. The code then branches on style groups and, for many groups, on the
 * exact render-state value. Colors come from palette entries, indexed back colors and named color
 * members declared elsewhere in the partial class. Unknown styles throw
 * ArgumentOutOfRangeException, and so do unlisted states in groups whose inner switch ends in
 * break.
 */
using System;
using System.Drawing;

using BackStyle = ElementKinds.BackStyle;
using ContextChecks = Utilities.ContextChecks;
using RenderContext = Styling4.RenderContext;
using ResourceStrings = Resources2.ResourceStrings;

namespace App.Borders {
	/// <inheritdoc/>
	public partial class RibbonColorTable : Rendering4.ColorTableBase
	{
		/// <inheritdoc/>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Color GetBackColor1(BackStyle style, RenderContext context)
		{
			// When this check returns true, Color.Empty is returned for every style, so no
			// style-specific color is chosen.
			if (ContextChecks.IrsIPY445A5(context, RenderContext.Transparent | RenderContext.Normal))
				return Color.Empty;

			// Outer switch picks a style group; most groups then switch on context, compared as
			// whole enum values rather than tested flag by flag.
			switch (style) {
				case BackStyle.RibbonBackground:
				case BackStyle.RibbonTabStrip:
				case BackStyle.RibbonPanel:
				case BackStyle.RibbonPanelCaption:
				case BackStyle.RibbonPanelFooter:
				case BackStyle.TabItem:
				case BackStyle.TabItemContextual:
				case BackStyle.TabItemSelected:
				case BackStyle.GroupBackground:
				case BackStyle.GroupCaption:
				case BackStyle.GroupCollapsed:
				case BackStyle.GalleryBackground:
				case BackStyle.GalleryItem:
				case BackStyle.GalleryScroll:
					// Each combined value such as Checked | Hot matches only that exact value. Any
					// other state value falls out through break and hits the throw at the end of
					// the method.
					switch (context) {
						case RenderContext.Disabled:
							return AccentColor02;
						case RenderContext.Normal:
							// A selected tab gets Palette[2] in the Normal state where the rest of
							// the group gets Palette[5].
							if (style == BackStyle.TabItemSelected)
								return Palette[2];
							return Palette[5];
						case RenderContext.Hot:
							return Palette[6];
						case RenderContext.Pressed:
							return Palette[8];
						case RenderContext.Checked | RenderContext.Normal:
							// A collapsed group keeps its Normal color (Palette[5]) when checked,
							// so checking it does not change its background.
							if (style == BackStyle.GroupCollapsed)
								return Palette[5];
							return Palette[10];
						case RenderContext.Checked | RenderContext.Hot:
							if (style == BackStyle.GroupCollapsed)
								return Palette[5];
							return Palette[12];
						case RenderContext.Checked | RenderContext.Pressed:
							return Palette[14];
						case RenderContext.Transparent | RenderContext.Normal:
							return Color.Empty;
					}
					break;

				case BackStyle.ApplicationButton:
					switch (context) {
						case RenderContext.Disabled:
							return AccentColor02;
						case RenderContext.Normal:
							return Palette[5];
						case RenderContext.Hot:
							return Palette[27];
						case RenderContext.Pressed:
						case RenderContext.Checked | RenderContext.Normal:
							return Palette[15];
						case RenderContext.Checked | RenderContext.Hot:
						case RenderContext.Checked | RenderContext.Pressed:
							return Palette[12];
						case RenderContext.Transparent | RenderContext.Normal:
							return Color.Empty;
					}
					break;

				case BackStyle.ButtonItem:
				case BackStyle.ButtonDropDown:
					switch (context) {
						case RenderContext.Disabled:
							return AccentColor02;
						case RenderContext.Normal:
						case RenderContext.Hot:
							return BorderColor08;
						case RenderContext.Pressed:
						case RenderContext.Checked | RenderContext.Normal:
						case RenderContext.Checked | RenderContext.Hot:
						case RenderContext.Checked | RenderContext.Pressed:
							return Palette[15];
						// Unlike the other groups, the transparent state here returns the same
						// color as Normal and Hot rather than Color.Empty.
						case RenderContext.Transparent | RenderContext.Normal:
							return BorderColor08;
					}
					break;

				case BackStyle.ButtonCheck:
				case BackStyle.ButtonToggle:
					// Check and toggle buttons return Color.Empty when disabled or idle, so they
					// get a fill only when hot, pressed or checked.
					switch (context) {
						case RenderContext.Disabled:
						case RenderContext.Normal:
							return Color.Empty;
						case RenderContext.Hot:
							return Palette[5];
						case RenderContext.Pressed:
							return Palette[14];
						case RenderContext.Checked | RenderContext.Normal:
							return Palette[10];
						case RenderContext.Checked | RenderContext.Hot:
							return Palette[12];
						case RenderContext.Checked | RenderContext.Pressed:
							return Palette[14];
						case RenderContext.Transparent | RenderContext.Normal:
							return Color.Empty;
					}
					break;

				// These styles ignore context entirely, including Disabled.
				case BackStyle.StatusBar:
				case BackStyle.StatusBarPanel:
				case BackStyle.FormBackground:
					return VbirBnenGKA;

				case BackStyle.Separator:
				case BackStyle.MenuSeparator:
				case BackStyle.MenuHeader:
				case BackStyle.MenuFooter:
				case BackStyle.ListHeader:
				case BackStyle.Frame:
				case BackStyle.FrameInner:
				case BackStyle.Divider:
				case BackStyle.Label:
				case BackStyle.Spacer:
				case BackStyle.Placeholder:
					// A shared base color for separators, frames, labels and similar passive
					// styles, returned in every state.
					return Palette[0];

				case BackStyle.QuickAccessToolbar:
					return AccentColor10;

				case BackStyle.MenuBackground:
					return BackColors[75];

				case BackStyle.MenuImageMargin:
					return BackColors[190];

				case BackStyle.FormBorder:
				case BackStyle.FormCaption:
				case BackStyle.ScrollTrack:
					return BorderColor12;

				case BackStyle.FormCaptionInactive:
					return Palette[16];

				case BackStyle.FormCaptionActive:
					return accentColor;

				// Only Disabled is told apart for the scroll parts; every other state gets the
				// same color.
				case BackStyle.ScrollBar:
					if (context == RenderContext.Disabled)
						return BorderColor18;
					return Palette[20];

				case BackStyle.ScrollThumb:
					if (context == RenderContext.Disabled)
						return BorderColor12;
					return accentColor;

				case BackStyle.ScrollArrow:
					if (context == RenderContext.Disabled)
						return BorderColor18;
					return Palette[17];

				case BackStyle.TextBox:
				case BackStyle.ComboBox:
				case BackStyle.SpinBox:
					if (context == RenderContext.Disabled)
						return AccentColor02;
					// A TextBox gets VbirBnenGKA in any state that is not disabled, while ComboBox
					// and SpinBox get it only when Hot and otherwise BorderColor07. For example,
					// SpinBox with Normal returns BorderColor07.
					if (context == RenderContext.Hot || style == BackStyle.TextBox)
						return VbirBnenGKA;
					return BorderColor07;

				case BackStyle.SplitButtonMain:
				case BackStyle.SplitButtonMainLarge:
					// The default branch catches every state not listed, so this group never
					// reaches the throw at the end.
					switch (context) {
						case RenderContext.Disabled:
							return AccentColor02;
						case RenderContext.Hot:
							return Palette[24];
						case RenderContext.Pressed:
						case RenderContext.Checked | RenderContext.Normal:
							return Palette[26];
						default:
							return BorderColor15;
					}

				case BackStyle.SplitButtonArrow:
				case BackStyle.SplitButtonArrowLarge:
					// Same layout as the main part, but with Palette[25], Palette[27] and
					// ArrowColor for the arrow half.
					switch (context) {
						case RenderContext.Disabled:
							return AccentColor02;
						case RenderContext.Hot:
							return Palette[25];
						case RenderContext.Pressed:
						case RenderContext.Checked | RenderContext.Normal:
							return Palette[27];
						default:
							return ArrowColor;
					}

				case BackStyle.MenuItem:
				case BackStyle.MenuItemLarge:
					// The parentheses are required because == binds tighter than |. Only the exact
					// Checked | Normal value gets Palette[15]; Checked | Hot falls to VbirBnenGKA.
					if (context == (RenderContext.Checked | RenderContext.Normal))
						return Palette[15];
					return VbirBnenGKA;

				case BackStyle.DropDownButton:
				case BackStyle.DropDownArrow:
					switch (context) {
						case RenderContext.Disabled:
							return AccentColor02;
						case RenderContext.Hot:
							return Palette[24];
						case RenderContext.Pressed:
						case RenderContext.Checked | RenderContext.Normal:
							return Palette[15];
						default:
							return BorderColor15;
					}

				case BackStyle.MenuItemChecked:
					// Same test as the plain menu item, but with Palette[10] instead of
					// Palette[15].
					if (context == (RenderContext.Checked | RenderContext.Normal))
						return Palette[10];
					return VbirBnenGKA;

				case BackStyle.ToolTip:
				case BackStyle.KeyTip:
				case BackStyle.ListBox:
				case BackStyle.ListItem:
					if (context == RenderContext.Disabled)
						return AccentColor02;
					return Palette[5];

				case BackStyle.ToolTipTitle:
				case BackStyle.ToolTipFooter:
					if (context == RenderContext.Disabled)
						return AccentColor02;
					return Palette[2];

				case BackStyle.KeyTipActive:
					if (context == RenderContext.Disabled)
						return AccentColor02;
					return Palette[10];

				case BackStyle.BaseBackground:
					return BaseColor;

				case BackStyle.Border:
					return Palette[1];

				case BackStyle.CheckBox:
					if (context == RenderContext.Disabled)
						return AccentColor02;
					return AltBaseColor;

				case BackStyle.RadioButton:
					if (context == RenderContext.Disabled)
						return AccentColor02;
					return BorderColor12;

				case BackStyle.NavigationButton:
				case BackStyle.MinimizeButton:
				case BackStyle.HelpButton:
				case BackStyle.ExpandButton:
				case BackStyle.PinButton:
				case BackStyle.OptionsButton:
				case BackStyle.LauncherButton:
					// HelpButton returns Color.Empty when disabled and in the unchecked states,
					// yet gets BorderColor09 once checked.
					switch (context) {
						case RenderContext.Disabled:
							if (style == BackStyle.HelpButton)
								return Color.Empty;
							return AccentColor02;
						case RenderContext.Normal:
						case RenderContext.Hot:
						case RenderContext.Pressed:
							if (style == BackStyle.HelpButton)
								return Color.Empty;
							return BorderColor09;
						case RenderContext.Checked | RenderContext.Normal:
						case RenderContext.Checked | RenderContext.Hot:
						case RenderContext.Checked | RenderContext.Pressed:
							// Only NavigationButton gets Palette[29] when checked; the other
							// buttons here keep BorderColor09.
							if (style == BackStyle.NavigationButton)
								return Palette[29];
							return BorderColor09;
					}
					break;

				case BackStyle.CloseButton:
				case BackStyle.RestoreButton:
					// This group has no Transparent | Normal case. That value breaks to the final
					// throw unless the guard at the top has already returned.
					switch (context) {
						case RenderContext.Disabled:
							return AccentColor02;
						case RenderContext.Normal:
						case RenderContext.Hot:
						case RenderContext.Pressed:
						case RenderContext.Checked | RenderContext.Normal:
						case RenderContext.Checked | RenderContext.Hot:
						case RenderContext.Checked | RenderContext.Pressed:
							return BorderColor09;
					}
					break;

				default:
					// Reached for any style not listed above; the message is read from the
					// resource strings by its numeric id.
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}

			// Reached only through break from an inner context switch whose cases did not include
			// the given state.
			throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
		}
	}
}
