/*
 * Supplies the colours and fonts that rendering code asks for. Each GetElementColor method maps an
 * element (background, foreground or border) and a render context to a colour, taking it from the
 * elementColors, PaletteColors, CornerColors and GradientColors arrays; some border colours are
 * lightened or passed through SimpleColor. The ColorTable property builds a WarmColorTable on
 * first use and caches it in RenderSettings. A user-preference change clears that cache and
 * rebuilds every font through DefineFonts, while setting a new font family name reloads the fonts
 * and raises a rendering-changed event.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;
using ElementColors;
using Styling4;
using Utilities;
using Resources2;
using ToolStripThemes;
using Chrome;
using Ui.Layout.Extras;
namespace BorderColors
{
	public partial class BorderColorProvider : Rendering4.ColorTableBase
	{
		/// <summary>
		/// A hidden context gives Color.Empty for every element. Otherwise the border is empty in
		/// Normal and uses elementColors[4] in any other context, and elements other than the three
		/// listed return Color.Red.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetElementColor1(ColorElement a, RenderContext b)
		{
			if (IsHiddenContext(b))
			{
				return Color.Empty;
			}
			switch (a)
			{
			case ColorElement.Background:
				return elementColors[0];
			case ColorElement.Foreground:
				return elementColors[1];
			case ColorElement.Border:
				if (b != RenderContext.Normal)
				{
					return elementColors[4];
				}
				return Color.Empty;
			}
			return Color.Red;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetElementColor2(ColorElement a, RenderContext b)
		{
			if (ContextChecks.IsHidden(b))
			{
				return Color.Empty;
			}
			switch (a)
			{
			case ColorElement.Background:
				return elementColors[0];
			case ColorElement.Foreground:
				return elementColors[2];
			case ColorElement.Border:
				switch (b)
				{
				case RenderContext.Normal:
					// The Normal border is a ControlPaint.Light tint of the same palette entry
					// that Hot uses unchanged.
					return ControlPaint.Light(PaletteColors[3]);
				case RenderContext.Hot:
					return PaletteColors[3];
				case RenderContext.Pressed:
					return CornerColors[1];
				case RenderContext.Checked:
					return CornerColors[3];
				}
				break;
			default:
				return Color.Red;
			}
			throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetElementColor3(ColorElement a, RenderContext b)
		{
			if (ContextChecks.IsHidden(b))
			{
				return Color.Empty;
			}
			switch (a)
			{
			case ColorElement.Background:
				return elementColors[0];
			case ColorElement.Foreground:
				return elementColors[3];
			case ColorElement.Border:
				switch (b)
				{
				case RenderContext.Normal:
					return ControlPaint.LightLight(PaletteColors[5]);
				case RenderContext.Hot:
					return SimpleColor(PaletteColors[5]);
				case RenderContext.Pressed:
					return ControlPaint.Light(GradientColors[2]);
				case RenderContext.Checked:
					return SimpleColor(GradientColors[4]);
				}
				break;
			default:
				return Color.Red;
			}
			throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetElementColor4(ColorElement a, RenderContext b)
		{
			switch (a)
			{
			case ColorElement.Background:
				if (IsHiddenContext(b))
				{
					return Color.Empty;
				}
				return elementColors[0];
			case ColorElement.Foreground:
				if (IsHiddenContext(b))
				{
					return Color.Empty;
				}
				return elementColors[3];
			case ColorElement.Border:
				if (ContextChecks.HasFlag(b, RenderContext.Inactive))
				{
					return Color.Empty;
				}
				switch (b)
				{
				case RenderContext.Normal:
					return ControlPaint.LightLight(PaletteColors[5]);
				case RenderContext.Hot:
					return PaletteColors[5];
				case RenderContext.Pressed:
				case RenderContext.Inactive:
					return GradientColors[2];
				case RenderContext.Checked:
					return GradientColors[4];
				}
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
			}
			return GetFallbackColor();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetElementColor5(ColorElement a, RenderContext b)
		{
			switch (a)
			{
			case ColorElement.Foreground:
				if (ContextChecks.IsHidden(b))
				{
					return Color.Empty;
				}
				return elementColors[3];
			case ColorElement.Background:
				if (IsHiddenContext(b))
				{
					return Color.Empty;
				}
				return elementColors[0];
			case ColorElement.Border:
				if (ContextChecks.HasFlag(b, RenderContext.Inactive))
				{
					return Color.Empty;
				}
				switch (b)
				{
				case RenderContext.Normal:
					return ControlPaint.LightLight(PaletteColors[5]);
				case RenderContext.Hot:
					return PaletteColors[6];
				case RenderContext.Pressed:
				case RenderContext.Inactive:
					return GradientColors[3];
				case RenderContext.Checked:
					return GradientColors[5];
				}
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
			}
			return Color.Red;
		}
		public override PaletteColorTables.ColorTableBase ColorTable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The table is built lazily from the current PaletteColors and kept until
				// OnUserPreferenceChanged sets RenderSettings back to null, so the next read
				// builds a fresh one.
				if (RenderSettings == null)
				{
					RenderSettings = new WarmColorTable(PaletteColors, BackDrawMode.Lightest, this);
				}
				return RenderSettings;
			}
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetFontFamilyName()
		{
			// A blank stored name falls back to the default family name from the resources.
			if (IsBlank(fontFamilyName))
			{
				return ResourceStrings.GetString2(92890);
			}
			return fontFamilyName;
		}
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetFontFamilyName(string a)
		{
			// The name is stored only when a blank value arrives while a name is set, or a
			// non-blank value arrives that differs from the current name. Any other call returns
			// without reloading fonts or raising the event.
			if (IsBlank(a))
			{
				if (string.IsNullOrEmpty(fontFamilyName))
				{
					return;
				}
			}
			else if (a == fontFamilyName)
			{
				return;
			}
			// ReloadFonts runs before the event is raised, so event handlers run after the fonts
			// have been rebuilt.
			fontFamilyName = a;
			ReloadFonts(this);
			RaiseRenderingChanged(this, new ExtendedBoundsEventArgs(true, false));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnUserPreferenceChanged(object a, UserPreferenceChangedEventArgs b)
		{
			// Clearing the cached table here makes the next ColorTable read rebuild it from the
			// palette as it stands after the preference change.
			RenderSettings = null;
			DefineFonts();
			base.OnUserPreferenceChanged(a, b);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DefineFonts()
		{
			// Each existing font is disposed before it is replaced, so every call releases the
			// fonts from the previous call instead of leaving them behind.
			if (RegularFont != null)
			{
				DisposeFont(RegularFont);
			}
			if (v1crJckbseM != null)
			{
				v1crJckbseM.Dispose();
			}
			if (MenuFont != null)
			{
				MenuFont.Dispose();
			}
			if (ItalicFont != null)
			{
				DisposeFont(ItalicFont);
			}
			if (UnderlineFont != null)
			{
				UnderlineFont.Dispose();
			}
			if (smallFont != null)
			{
				smallFont.Dispose();
			}
			if (StatusFont != null)
			{
				StatusFont.Dispose();
			}
			if (CaptionFont != null)
			{
				DisposeFont(CaptionFont);
			}
			if (FooterFont != null)
			{
				FooterFont.Dispose();
			}
			if (HeaderFont != null)
			{
				HeaderFont.Dispose();
			}
			if (zacrJAJ12S7 != null)
			{
				DisposeFont(zacrJAJ12S7);
			}
			if (CdurJ4oRycn != null)
			{
				CdurJ4oRycn.Dispose();
			}
			if (TabFont != null)
			{
				DisposeFont(TabFont);
			}
			if (abKraHaCumr != null)
			{
				abKraHaCumr.Dispose();
			}
			if (TitleFont != null)
			{
				TitleFont.Dispose();
			}
			// Most fonts use the base size directly; a few add an offset. For example, a base of 9
			// gives RegularFont 13.5 bold, ItalicFont 10.5 regular and CaptionFont 12.5 bold, and
			// the others stay at 9.
			float locDpiFonts = GetBaseFontSize();
			string normalFontName = (string)FontFamilyOf(this);
			RegularFont = new Font(normalFontName, locDpiFonts + 4.5f, FontStyle.Bold);
			v1crJckbseM = new Font(normalFontName, locDpiFonts, FontStyle.Regular);
			// MenuFont follows the system caption font size rather than the base size, so it alone
			// ignores GetBaseFontSize.
			MenuFont = new Font(normalFontName, SystemFonts.CaptionFont.SizeInPoints, FontStyle.Regular);
			ItalicFont = new Font(normalFontName, locDpiFonts + 1.5f, FontStyle.Regular);
			UnderlineFont = new Font(normalFontName, locDpiFonts, FontStyle.Regular);
			smallFont = new Font(normalFontName, locDpiFonts, FontStyle.Regular);
			// StatusFont is derived from smallFont, so it must be created after it; FooterFont
			// likewise depends on HeaderFont being created first.
			StatusFont = new Font(smallFont, FontStyle.Bold);
			CaptionFont = new Font(normalFontName, locDpiFonts + 3.5f, FontStyle.Bold);
			HeaderFont = new Font(normalFontName, locDpiFonts, FontStyle.Regular);
			FooterFont = new Font(HeaderFont, FontStyle.Bold);
			zacrJAJ12S7 = new Font(normalFontName, locDpiFonts, FontStyle.Regular);
			CdurJ4oRycn = new Font(normalFontName, locDpiFonts, FontStyle.Regular);
			TitleFont = new Font(normalFontName, locDpiFonts, FontStyle.Bold);
			TabFont = new Font(normalFontName, locDpiFonts, FontStyle.Regular);
			abKraHaCumr = new Font(normalFontName, locDpiFonts, FontStyle.Bold);
		}
	}
}
