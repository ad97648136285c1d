/*
 * Supplies the short-text color, the text background style and the text alignment for each ribbon
 * content kind under a given render context, as overrides of the base color table. Each of the
 * three methods first screens the context, then maps the kind through a switch. Kinds that no
 * switch lists end in an ArgumentOutOfRangeException whose message comes from the same resource
 * lookup. Only the color method reads instance members such as ColorTable, separatorColor and the
 * color getters. The style and alignment methods return fixed values, and none of the three
 * methods calls another.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using ContentKind = ContentModel2.ContentKind;
using RenderContext = Styling4.RenderContext;
using BackColorStyle = Styles3.BackColorStyle;
using BorderImageAlign = Alignment.BorderImageAlign;
using ContextChecks = Utilities.ContextChecks;

namespace RibbonRendering
{
	public partial class BackgroundStyleProvider : Rendering4.ColorTableBase
	{
		/// <summary>
		/// 获取项的文本颜色。
		/// </summary>
		/// <param name="kind">文本种类</param>
		/// <param name="context">绘制状态。</param>
		/// <returns>文本色。</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetContentShortTextColor2(ContentKind kind, RenderContext context)
		{
			// A hidden context wins over every kind, so even a kind the switch below would reject
			// returns Color.Empty instead of throwing.
			if (ContextChecks.IsHidden(context))
				return Color.Empty;

			// SeparatorText is settled before the disabled check, so a disabled SeparatorText
			// still gets SeparatorLight. It has no case in the switch below.
			if (kind == ContentKind.SeparatorText)
				return ColorTable.SeparatorLight;

			// Hyperlinks skip this check, so they keep the hyperlink color while disabled. Every
			// other kind, including separators, backstage and menu items, gets the disabled color
			// here, so the switch only ever sees contexts that are not Disabled.
			if (context == RenderContext.Disabled && kind != ContentKind.Hyperlink)
				return GetDisabledShortTextColor();

			switch (kind)
			{
				case ContentKind.Separator:
				case ContentKind.SeparatorHorizontal:
				case ContentKind.SeparatorVertical:
					return separatorColor;
				case ContentKind.BackstageTab:
				case ContentKind.BackstageButton:
				case ContentKind.BackstageHeader:
				case ContentKind.BackstageItem:
				{
					// Backstage text is not tied to the default text color. It is derived from the
					// backstage background computed for this provider, so it stays readable
					// against that background.
					return GetContrastTextColor(GetBackstageBackColor(this));
				}
				case ContentKind.InactiveCaption:
				{
					// Window caption kinds follow the system caption colors and ignore the
					// ribbon's color table.
					return SystemColors.InactiveCaptionText;
				}
				case ContentKind.ActiveCaption:
				{
					return SystemColors.ActiveCaptionText;
				}
				// These kinds, including the one matched by its raw value 32, use the default text
				// color whatever the context.
				case ContentKind.Button:
				case ContentKind.ToggleButton:
				case ContentKind.DropDownButton:
				case ContentKind.SplitButton:
				case ContentKind.CheckBox:
				case ContentKind.RadioButton:
				case ContentKind.Label:
				case ContentKind.ComboBox:
				case ContentKind.TextBox:
				case ContentKind.SpinBox:
				case ContentKind.GroupCaption:
				case ContentKind.TabCaption:
				case ContentKind.ContextualTabCaption:
				case ContentKind.QuickAccessItem:
				case ContentKind.StatusBarItem:
				case ContentKind.ToolTipTitle:
				case ContentKind.ToolTipText:
				case ContentKind.KeyTip:
				case ContentKind.GalleryGroupCaption:
				case ContentKind.ListHeader:
				case (ContentModel2.ContentKind)32:
				case ContentKind.BackstageText:
				case ContentKind.DialogText:
				case ContentKind.DialogCaption:
				case ContentKind.GridCell:
				case ContentKind.GridHeader:
				case ContentKind.GridFooter:
				case ContentKind.ScrollBarText:
				case ContentKind.ProgressText:
				case ContentKind.TrackBarText:
				case ContentKind.DateText:
				case ContentKind.CalendarDay:
				case ContentKind.CalendarHeader:
				case ContentKind.CalendarToday:
				case ContentKind.ZoomText:
				case ContentKind.PageText:
				case ContentKind.CounterText:
				case ContentKind.BadgeText:
				case ContentKind.NoteText:
				case ContentKind.FooterText:
					return GetDefaultShortTextColor();

				// Selection text keeps full strength only while pressed, checked or highlighted.
				// In every other context it falls through to the blended color below.
				case ContentKind.SelectionText:
					switch (context)
					{
						case RenderContext.Pressed:
						case RenderContext.Checked:
						case RenderContext.Highlighted:
							return GetDefaultShortTextColor();
					}
					// Passes weights 0.3 for the window color and 0.7 for the default text color.
					// The weights sum to 1, so the text is the default color pulled partly toward
					// the window background.
					return BlendColors(SystemColors.Window, 0.3f, GetDefaultShortTextColor(), 0.7f);

				case ContentKind.WatermarkText:

					// Watermark text uses the same 0.3 and 0.7 weights, but blends with the system
					// control text color rather than the provider's default color.
					return BlendColors(SystemColors.Window, 0.3f, SystemColors.ControlText, 0.7f);

				case ContentKind.GalleryItem:

				case ContentKind.GalleryItemCaption:

				case ContentKind.ListItem:

				case ContentKind.ListItemDetail:

				case ContentKind.TreeItem:

				case ContentKind.TreeItemDetail:

					// Disabled never reaches this point, so of the item states only Pressed
					// changes the color; every other context gets the default color.
					if (context == RenderContext.Pressed)
						return GetPressedShortTextColor();

					return GetDefaultShortTextColor();

				case ContentKind.Hyperlink:

					// The disabled check above lets hyperlinks through, so this color is returned
					// in every context except Hidden.
					return GetHyperlinkTextColor();

				case ContentKind.MenuItem:
				case ContentKind.MenuItemCheck:
				case ContentKind.MenuItemShortcut:
				case ContentKind.MenuItemArrow:
				case ContentKind.MenuItemDescription:
				{
					// Menu item parts read a single table entry, so check marks, shortcuts, arrows
					// and descriptions share the item's text color.
					return ColorTable.MenuItemText;
				}
				default:
					// Reached only by kinds that have no case here. SeparatorText never gets this
					// far because it returned earlier.
					throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
			}
		}

		/// <summary>
		/// 获取文本背景颜色的样式。
		/// </summary>
		/// <param name="kind">文本种类。</param>
		/// <param name="context">绘制状态。</param>
		/// <returns>背景颜色的样式。</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BackColorStyle GetContentShortTextColorStyle(ContentKind kind, RenderContext context)
		{
			// As in the color method, Hidden returns None before the kind is checked, so unknown
			// kinds do not throw in that case.
			if (ContextChecks.IsHidden(context))
				return BackColorStyle.None;

			// No disabled or pressed check is made here, so every listed kind gets Solid in every
			// non-hidden context. This list also includes SeparatorText, which the color method
			// handles before its switch.
			switch (kind)
			{
				case ContentKind.Button:
				case ContentKind.ToggleButton:
				case ContentKind.DropDownButton:
				case ContentKind.SplitButton:
				case ContentKind.CheckBox:
				case ContentKind.RadioButton:
				case ContentKind.Label:
				case ContentKind.ComboBox:
				case ContentKind.TextBox:
				case ContentKind.SpinBox:
				case ContentKind.GroupCaption:
				case ContentKind.Hyperlink:
				case ContentKind.TabCaption:
				case ContentKind.ContextualTabCaption:
				case ContentKind.QuickAccessItem:
				case ContentKind.StatusBarItem:
				case ContentKind.ToolTipTitle:
				case ContentKind.ToolTipText:
				case ContentKind.KeyTip:
				case ContentKind.MenuItem:
				case ContentKind.MenuItemCheck:
				case ContentKind.MenuItemShortcut:
				case ContentKind.MenuItemArrow:
				case ContentKind.MenuItemDescription:
				case ContentKind.GalleryItem:
				case ContentKind.GalleryItemCaption:
				case ContentKind.GalleryGroupCaption:
				case ContentKind.ListItem:
				case ContentKind.ListItemDetail:
				case ContentKind.ListHeader:
				case ContentKind.TreeItem:
				case ContentKind.TreeItemDetail:
				case (ContentModel2.ContentKind)32:
				case ContentKind.BackstageTab:
				case ContentKind.BackstageText:
				case ContentKind.InactiveCaption:
				case ContentKind.ActiveCaption:
				case ContentKind.SeparatorText:
				case ContentKind.BackstageButton:
				case ContentKind.BackstageHeader:
				case ContentKind.BackstageItem:
				case ContentKind.DialogText:
				case ContentKind.DialogCaption:
				case ContentKind.GridCell:
				case ContentKind.GridHeader:
				case ContentKind.GridFooter:
				case ContentKind.Separator:
				case ContentKind.SeparatorHorizontal:
				case ContentKind.SeparatorVertical:
				case ContentKind.ScrollBarText:
				case ContentKind.ProgressText:
				case ContentKind.TrackBarText:
				case ContentKind.DateText:
				case ContentKind.CalendarDay:
				case ContentKind.CalendarHeader:
				case ContentKind.CalendarToday:
				case ContentKind.SelectionText:
				case ContentKind.WatermarkText:
				case ContentKind.ZoomText:
				case ContentKind.PageText:
				case ContentKind.CounterText:
				case ContentKind.BadgeText:
				case ContentKind.NoteText:
				case ContentKind.FooterText:
				{
					return BackColorStyle.Solid;
				}
			}
			// Only unlisted kinds reach this throw, with the same resource message as the color
			// method.
			throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
		}

		/// <summary>
		/// 获取文本颜色的对齐方式。
		/// </summary>
		/// <param name="kind">文本种类。</param>
		/// <param name="context">绘制状态。</param>
		/// <returns>对齐方式。</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override BorderImageAlign GetContentShortTextColorAlign(ContentKind kind, RenderContext context)
		{
			// This method screens with IsNearAligned rather than IsHidden. A hidden context that
			// is not near-aligned therefore still gets Center, and an unknown kind still throws.
			if (IsNearAligned(context))
				return BorderImageAlign.None;

			// The same set of kinds as the style method is accepted, so the two methods succeed or
			// fail for the same kinds when the context passes both screens.
			switch (kind)
			{
				case ContentKind.Button:
				case ContentKind.ToggleButton:
				case ContentKind.DropDownButton:
				case ContentKind.SplitButton:
				case ContentKind.CheckBox:
				case ContentKind.RadioButton:
				case ContentKind.Label:
				case ContentKind.ComboBox:
				case ContentKind.TextBox:
				case ContentKind.SpinBox:
				case ContentKind.GroupCaption:
				case ContentKind.Hyperlink:
				case ContentKind.TabCaption:
				case ContentKind.ContextualTabCaption:
				case ContentKind.QuickAccessItem:
				case ContentKind.StatusBarItem:
				case ContentKind.ToolTipTitle:
				case ContentKind.ToolTipText:
				case ContentKind.KeyTip:
				case ContentKind.MenuItem:
				case ContentKind.MenuItemCheck:
				case ContentKind.MenuItemShortcut:
				case ContentKind.MenuItemArrow:
				case ContentKind.MenuItemDescription:
				case ContentKind.GalleryItem:
				case ContentKind.GalleryItemCaption:
				case ContentKind.GalleryGroupCaption:
				case ContentKind.ListItem:
				case ContentKind.ListItemDetail:
				case ContentKind.ListHeader:
				case ContentKind.TreeItem:
				case ContentKind.TreeItemDetail:
				case (ContentModel2.ContentKind)32:
				case ContentKind.BackstageTab:
				case ContentKind.BackstageText:
				case ContentKind.InactiveCaption:
				case ContentKind.ActiveCaption:
				case ContentKind.SeparatorText:
				case ContentKind.BackstageButton:
				case ContentKind.BackstageHeader:
				case ContentKind.BackstageItem:
				case ContentKind.DialogText:
				case ContentKind.DialogCaption:
				case ContentKind.GridCell:
				case ContentKind.GridHeader:
				case ContentKind.GridFooter:
				case ContentKind.Separator:
				case ContentKind.SeparatorHorizontal:
				case ContentKind.SeparatorVertical:
				case ContentKind.ScrollBarText:
				case ContentKind.ProgressText:
				case ContentKind.TrackBarText:
				case ContentKind.DateText:
				case ContentKind.CalendarDay:
				case ContentKind.CalendarHeader:
				case ContentKind.CalendarToday:
				case ContentKind.SelectionText:
				case ContentKind.WatermarkText:
				case ContentKind.ZoomText:
				case ContentKind.PageText:
				case ContentKind.CounterText:
				case ContentKind.BadgeText:
				case ContentKind.NoteText:
				case ContentKind.FooterText:
				{
					return BorderImageAlign.Center;
				}
			}
			// Kinds outside the list throw with the resource message shared by all three methods.
			throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
		}
	}
}
