/*
 * Supplies the colors and fonts a renderer draws with. Three GetElementColor overrides map an
 * element (background, border or gradient) and a render state to a color, mostly read from the
 * ColorTable property, which builds its palette once and then reuses it. A user preference change
 * clears that palette and five held images, rebuilds fonts and colors, and only then calls the
 * base handler, so later lookups see current system settings. DefineFonts disposes each held font
 * before making replacements, most sized from one base size.
 */
using ColorPalette;
using Microsoft.Win32;
using Resources2;
using Styling4;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Utilities;
using ElementColors;

namespace RibbonRendering
{
	public partial class BackgroundStyleProvider : Rendering4.ColorTableBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetElementColor3(ColorElement element, RenderContext context)
		{
			// A disabled context yields Color.Empty for every element, and this check runs before
			// the element switch, so a disabled context never reaches the gradient switch's throw.
			if (ContextChecks.IsDisabled(context))
			{
				return Color.Empty;
			}
			switch (element)
			{
			case ColorElement.Background:
				return ColorTable.OverflowButtonGradientBegin;
			case ColorElement.Border:
				return ColorTable.SeparatorDark;
			case ColorElement.Gradient:
				// Gradient colors are matched on the exact context value, so a combination not
				// listed here throws.
				switch (context)
				{
				case RenderContext.Normal:
					return ControlPaint.LightLight(ColorTable.MenuStripGradientBegin);
				case RenderContext.Checked:
				// Focused|Normal is matched as one combined value and shares the Checked tint.
				case RenderContext.Focused | RenderContext.Normal:
					return TintColor(ColorTable.MenuStripGradientBegin);
				case RenderContext.Selected:
					return TintColor(ColorTable.ButtonSelectedGradientBegin);
				case RenderContext.Pushed:
					return ControlPaint.Light(ColorTable.ButtonPressedGradientBegin);
				default:
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
				}
			default:
				// Any element other than the three listed gets Red.
				return Color.Red;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetElementColor4(ColorElement element, RenderContext context)
		{
			// Background and Border each check for a disabled context on their own, while Gradient
			// uses a different early exit.
			switch (element)
			{
			case ColorElement.Background:
				if (ContextChecks.IsDisabled(context))
				{
					return Color.Empty;
				}
				return SystemColors.Control;
			case ColorElement.Border:
				if (ContextChecks.IsDisabled(context))
				{
					return Color.Empty;
				}
				return ColorTable.SeparatorDark;
			case ColorElement.Gradient:
				// Gradient skips the disabled check and returns Empty when ContextChecks.HasFlags
				// reports Focused|Normal for the context.
				if (ContextChecks.HasFlags(context, RenderContext.Focused | RenderContext.Normal))
				{
					return Color.Empty;
				}
				switch (context)
				{
				case RenderContext.Normal:
					return LightenColor(GetGradientColor(ColorTable));
				case RenderContext.Checked:
					return ColorTable.MenuStripGradientEnd;
				case RenderContext.Selected:
				case RenderContext.Focused | RenderContext.Normal:
					return GetSelectedColor(ColorTable);
				case RenderContext.Pushed:
					return ColorTable.ButtonPressedGradientBegin;
				default:
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
				}
			default:
				return Color.Red;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetElementColor5(ColorElement element, RenderContext context)
		{
			switch (element)
			{
			case ColorElement.Background:
				if (ContextChecks.IsDisabled(context))
				{
					return Color.Empty;
				}
				return SystemColors.Control;
			case ColorElement.Border:
				if (ContextChecks.IsDisabled(context))
				{
					return Color.Empty;
				}
				// Border comes from GetBorderColor here, where the other two overrides use
				// SeparatorDark.
				return GetBorderColor(ColorTable);
			case ColorElement.Gradient:
				if (ContextChecks.HasFlags(context, RenderContext.Focused | RenderContext.Normal))
				{
					return Color.Empty;
				}
				switch (context)
				{
				case RenderContext.Normal:
					return LightenColor(ColorTable.MenuStripGradientBegin);
				case RenderContext.Checked:
					return ColorTable.MenuStripGradientBegin;
				case RenderContext.Selected:
				case RenderContext.Focused | RenderContext.Normal:
					return ColorTable.ButtonSelectedGradientEnd;
				case RenderContext.Pushed:
					return ColorTable.ButtonPressedGradientEnd;
				default:
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
				}
			default:
				// Elements that are not listed fall back to GetDefaultColor instead of Red.
				return GetDefaultColor();
			}
		}

		public override PaletteColorTables.ColorTableBase ColorTable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Every read goes through the lazy cache, so the palette is built on first access
				// and reused until OnUserPreferenceChanged clears it.
				return GetCachedColorTable();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		internal GradientPalette GetCachedColorTable()
		{
			// Null means either not built yet or cleared by a preference change; either way the
			// next read rebuilds it.
			if (cachedColorTable == null)
			{
				cachedColorTable = GenerateColorTable();
			}
			return cachedColorTable;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual GradientPalette GenerateColorTable()
		{
			// The temporary table is set to use system colors, and both gradient stops come from
			// the same GetPaletteColor call on it.
			PaletteColorTables.ColorTableBase table = new PaletteColorTables.ColorTableBase(this);
			table.UseSystemColors = true;
			Color[] colors = new Color[2];
			colors[0] = GetPaletteColor(table);
			colors[1] = GetPaletteColor(table);
			return new GradientPalette(colors, true, this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
		{
			// Clearing the cache first makes the next ColorTable read rebuild from the current
			// system colors.
			cachedColorTable = null;
			// Each image is disposed and set to null, so its resources are released and no
			// disposed image stays referenced.
			if (backgroundImage != null)
			{
				backgroundImage.Dispose();
				backgroundImage = null;
			}
			if (expandArrowImage != null)
			{
				expandArrowImage.Dispose();
				expandArrowImage = null;
			}
			if (logoImage != null)
			{
				logoImage.Dispose();
				logoImage = null;
			}
			if (gripImage2 != null)
			{
				gripImage2.Dispose();
				gripImage2 = null;
			}
			if (closeImage != null)
			{
				closeImage.Dispose();
				closeImage = null;
			}
			// Because of this order, the base handler runs only after fonts and colors are
			// rebuilt.
			DefineFonts();
			InitializeColors();
			base.OnUserPreferenceChanged(sender, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DefineFonts()
		{
			// Each held font is disposed before it is replaced; the null checks let the first call
			// pass when nothing is set yet.
			if (ButtonFont != null)
			{
				ButtonFont.Dispose();
			}
			if (BodyFont != null)
			{
				BodyFont.Dispose();
			}
			if (menuFontSized != null)
			{
				menuFontSized.Dispose();
			}
			if (captionFont != null)
			{
				captionFont.Dispose();
			}
			if (CaptionFont != null)
			{
				CaptionFont.Dispose();
			}
			if (LabelFont != null)
			{
				LabelFont.Dispose();
			}
			if (TooltipFont != null)
			{
				TooltipFont.Dispose();
			}
			if (ItalicFont != null)
			{
				ItalicFont.Dispose();
			}
			if (SmallFont != null)
			{
				SmallFont.Dispose();
			}
			if (HeaderFont != null)
			{
				HeaderFont.Dispose();
			}
			if (NoteFont != null)
			{
				NoteFont.Dispose();
			}
			if (SpecialFont != null)
			{
				SpecialFont.Dispose();
			}
			if (fZSImebVec6 != null)
			{
				fZSImebVec6.Dispose();
			}
			// Most sizes are offsets from this base. With a base of 8, ButtonFont is 12.5 pt, the
			// menu font 9.5 pt and TooltipFont 11.5 pt, while the last three fonts use 8 as is.
			float fontSize = GetBaseFontSize();
			ButtonFont = new Font(ResourceStrings.GetString2(105362), fontSize + 4.5f, FontStyle.Bold);
			BodyFont = GetDefaultFont();
			menuFontSized = new Font(SystemFonts.MenuFont.FontFamily, fontSize + 1.5f, FontStyle.Regular);
			// Several fonts are assigned SystemFonts.IconTitleFont directly rather than given a
			// new Font.
			captionFont = SystemFonts.IconTitleFont;
			CaptionFont = new Font(ResourceStrings.GetString2(105362), SystemFonts.CaptionFont.SizeInPoints, FontStyle.Bold);
			LabelFont = SystemFonts.IconTitleFont;
			TooltipFont = new Font(ResourceStrings.GetString2(105362), fontSize + 3.5f, FontStyle.Bold);
			SmallFont = SystemFonts.IconTitleFont;
			// ItalicFont is derived from SmallFont with only its style changed, so SmallFont must
			// be assigned first.
			ItalicFont = new Font(SmallFont, FontStyle.Bold);
			HeaderFont = SystemFonts.IconTitleFont;
			fZSImebVec6 = new Font(SystemFonts.MenuFont.FontFamily, fontSize, FontStyle.Bold);
			NoteFont = new Font(SystemFonts.IconTitleFont.FontFamily, fontSize, FontStyle.Regular);
			SpecialFont = new Font(SystemFonts.IconTitleFont.FontFamily, fontSize, FontStyle.Bold);
		}
	}
}
