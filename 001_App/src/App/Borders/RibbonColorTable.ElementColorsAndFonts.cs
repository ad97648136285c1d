/*
 * Picks colors for ribbon elements across five element variants, builds a set of title fonts from
 * one base size and family, and caches a color scheme. Border and background colors come from
 * GradientColors04, and content colors come from Palette or BaseColor depending on the render
 * state. Suppressed states give Color.Empty, and unknown elements give Color.Red or a fallback
 * color. Storing a new font family name rebuilds every font through DefineFonts and then raises a
 * change event. A user preference change drops the cached scheme and rebuilds the fonts before the
 * base handler runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using Chrome;
using ElementColors;
using Styling4;
using Utilities;
using Ui.Layout.Extras;
using SchemeColorTables;

namespace App.Borders
{
	public partial class RibbonColorTable : Rendering4.ColorTableBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetElementColor1(ColorElement element, RenderContext state)
		{
			// The suppression check comes before the element switch, so a suppressed state yields
			// Color.Empty even for an element that would otherwise fall through to Color.Red.
			if (ContextChecks.IsSuppressed(state))
			{
				return Color.Empty;
			}
			switch (element)
			{
			case ColorElement.Border:
				return GradientColors04[0];
			case ColorElement.Background:
				return GradientColors04[1];
			// Content ignores the state in this variant, unlike the other four.
			case ColorElement.Content:
				return GradientColors04[4];
			default:
				return Color.Red;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetElementColor2(ColorElement element, RenderContext state)
		{
			if (IsStateSuppressed(state))
			{
				return Color.Empty;
			}
			switch (element)
			{
			case ColorElement.Border:
				return GradientColors04[0];
			case ColorElement.Background:
				return GradientColors04[2];
			case ColorElement.Content:
				// Only these four states are accepted for content; any other value, including a
				// combined flag, throws once the suppression check above has passed.
				switch (state)
				{
				case RenderContext.Normal:
					return System.Windows.Forms.ControlPaint.Light(BaseColor);
				case RenderContext.Hot:
				case RenderContext.Pressed:
				case RenderContext.Checked:
					return BaseColor;
				default:
					throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
				}
			default:
				return Color.Red;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetElementColor3(ColorElement element, RenderContext state)
		{
			if (IsStateSuppressed(state))
			{
				return Color.Empty;
			}
			switch (element)
			{
			case ColorElement.Border:
				return GradientColors04[0];
			case ColorElement.Background:
				return GradientColors04[3];
			case ColorElement.Content:
				switch (state)
				{
				case RenderContext.Normal:
					return System.Windows.Forms.ControlPaint.LightLight(Palette[5]);
				case RenderContext.Hot:
				// The combined Normal | Inactive value shares the adjusted Hot color in this
				// variant.
				case RenderContext.Normal | RenderContext.Inactive:
					return AdjustColor(Palette[5]);
				case RenderContext.Pressed:
					return System.Windows.Forms.ControlPaint.Light(Palette[6]);
				case RenderContext.Checked:
					return System.Windows.Forms.ControlPaint.Light(Palette[8]);
				default:
					throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
				}
			default:
				return Color.Red;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetElementColor4(ColorElement element, RenderContext state)
		{
			// Suppression is tested per element here rather than once up front, so content never
			// goes through ContextChecks.IsSuppressed. Content only returns Color.Empty when
			// MatchesState reports Normal | Inactive.
			switch (element)
			{
			case ColorElement.Background:
				if (!ContextChecks.IsSuppressed(state))
				{
					return GradientColors04[3];
				}
				return Color.Empty;
			case ColorElement.Border:
				if (!ContextChecks.IsSuppressed(state))
				{
					return GradientColors04[0];
				}
				return Color.Empty;
			case ColorElement.Content:
				if (MatchesState(state, RenderContext.Normal | RenderContext.Inactive))
				{
					return Color.Empty;
				}
				switch (state)
				{
				case RenderContext.Normal:
					return System.Windows.Forms.ControlPaint.LightLight(Palette[5]);
				case RenderContext.Hot:
					return Palette[5];
				case RenderContext.Pressed:
				case RenderContext.Normal | RenderContext.Inactive:
					return Palette[6];
				case RenderContext.Checked:
					return Palette[8];
				default:
					throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
				}
			default:
				return Color.Red;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetElementColor5(ColorElement element, RenderContext state)
		{
			// Each element uses its own test: border uses IsStateSuppressed, background uses
			// ContextChecks.IsSuppressed, and content uses ContextChecks.HasState.
			switch (element)
			{
			case ColorElement.Border:
				if (IsStateSuppressed(state))
				{
					return Color.Empty;
				}
				return GradientColors04[0];
			case ColorElement.Background:
				if (ContextChecks.IsSuppressed(state))
				{
					return Color.Empty;
				}
				return GradientColors04[3];
			case ColorElement.Content:
				if (ContextChecks.HasState(state, RenderContext.Normal | RenderContext.Inactive))
				{
					return Color.Empty;
				}
				switch (state)
				{
				case RenderContext.Normal:
					return System.Windows.Forms.ControlPaint.LightLight(Palette[5]);
				case RenderContext.Hot:
					// Hot and Checked read different palette slots here than in variant 4 (22 and
					// 9 instead of 5 and 8).
					return Palette[22];
				case RenderContext.Pressed:
				case RenderContext.Normal | RenderContext.Inactive:
					return Palette[7];
				case RenderContext.Checked:
					return Palette[9];
				default:
					throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
				}
			default:
				// Unknown elements go to GetFallbackColor here instead of returning Color.Red.
				return GetFallbackColor();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual string GetFontFamilyName()
		{
			// A null or empty stored name reads as the resource default, so callers never get an
			// empty font family name.
			if (string.IsNullOrEmpty(fontFamilyName))
			{
				return Resources2.ResourceStrings.GetString2(92890);
			}
			return fontFamilyName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public virtual void SetFontFamilyName(string name)
		{
			// The name changes in only two cases: an empty name clears a stored name that is not
			// blank, or a name that is not blank differs from the stored one.
			if (!string.IsNullOrEmpty(name) || IsBlank(fontFamilyName))
			{
				// For example, if "Arial" is stored and "Arial" is passed, the outer test is true
				// and the equality returns early, so no fonts are rebuilt and no event is raised.
				if (IsBlank(name) || name == fontFamilyName)
				{
					return;
				}
			}
			// The name is stored first, DefineFonts rebuilds the fonts next, and the change event
			// is raised last, once the fonts are replaced.
			fontFamilyName = name;
			DefineFonts();
			RaiseChanged(this, this, new ExtendedBoundsEventArgs(true, false));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DefineFonts()
		{
			// Old fonts are released before their fields are replaced; the null checks cover the
			// first call, when no fonts exist yet. Some fonts are released through DisposeFont and
			// others by calling Dispose directly.
			if (TitleFont01 != null)
			{
				DisposeFont(TitleFont01);
			}
			if (TitleFont02 != null)
			{
				DisposeFont(TitleFont02);
			}
			if (TitleFont06 != null)
			{
				TitleFont06.Dispose();
			}
			if (TitleFont03 != null)
			{
				TitleFont03.Dispose();
			}
			if (TitleFont04 != null)
			{
				DisposeFont(TitleFont04);
			}
			if (TitleFont07 != null)
			{
				DisposeFont(TitleFont07);
			}
			if (TitleFont08 != null)
			{
				TitleFont08.Dispose();
			}
			if (TitleFont09 != null)
			{
				DisposeFont(TitleFont09);
			}
			if (TitleFont11 != null)
			{
				TitleFont11.Dispose();
			}
			if (TitleFont10 != null)
			{
				TitleFont10.Dispose();
			}
			if (TitleFont12 != null)
			{
				TitleFont12.Dispose();
			}
			if (TitleFont13 != null)
			{
				TitleFont13.Dispose();
			}
			if (TitleFont14 != null)
			{
				TitleFont14.Dispose();
			}
			if (TitleFont15 != null)
			{
				TitleFont15.Dispose();
			}
			if (TitleFont05 != null)
			{
				DisposeFont(TitleFont05);
			}
			// Sizes are offsets from the base size. For example, a 9 pt base gives TitleFont01
			// 13.5 pt bold, TitleFont09 12.5 pt bold and TitleFont03 10.5 pt, while the rest stay
			// at 9 pt.
			float sizeInPoints = GetBaseFontSize(this);
			string fontFamily = (string)GetFontFamily(this);
			TitleFont01 = new Font(fontFamily, sizeInPoints + 4.5f, FontStyle.Bold);
			TitleFont02 = new Font(fontFamily, sizeInPoints, FontStyle.Regular);
			// TitleFont06 takes its size from the default font instead of the base size.
			TitleFont06 = new Font(fontFamily, ((Font)GetDefaultFont()).SizeInPoints, FontStyle.Regular);
			TitleFont03 = new Font(fontFamily, sizeInPoints + 1.5f, FontStyle.Regular);
			TitleFont04 = new Font(fontFamily, sizeInPoints, FontStyle.Regular);
			TitleFont07 = new Font(fontFamily, sizeInPoints, FontStyle.Regular);
			// TitleFont08 is a bold copy of TitleFont07, so it must be created after TitleFont07;
			// TitleFont11 depends on TitleFont10 in the same way.
			TitleFont08 = new Font(TitleFont07, FontStyle.Bold);
			TitleFont09 = new Font(fontFamily, sizeInPoints + 3.5f, FontStyle.Bold);
			TitleFont10 = new Font(fontFamily, sizeInPoints, FontStyle.Regular);
			TitleFont11 = new Font(TitleFont10, FontStyle.Bold);
			TitleFont12 = new Font(fontFamily, sizeInPoints, FontStyle.Regular);
			TitleFont13 = new Font(fontFamily, sizeInPoints, FontStyle.Regular);
			TitleFont05 = new Font(fontFamily, sizeInPoints, FontStyle.Bold);
			TitleFont14 = new Font(fontFamily, sizeInPoints, FontStyle.Regular);
			TitleFont15 = new Font(fontFamily, sizeInPoints, FontStyle.Bold);
		}

		public override PaletteColorTables.ColorTableBase ColorTable
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The scheme is built on the first read and then cached; setting the field to null
				// makes the next read rebuild it from the current BackColors and Palette.
				if (colorScheme == null)
				{
					colorScheme = new ColorScheme(BackColors, Palette, Chrome.BackDrawMode.Gradient, this);
				}
				return colorScheme;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnUserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
		{
			// Clearing the cached scheme and rebuilding the fonts before calling the base handler
			// makes later reads pick up the new system settings.
			colorScheme = null;
			DefineFonts();
			base.OnUserPreferenceChanged(sender, e);
		}
	}
}
