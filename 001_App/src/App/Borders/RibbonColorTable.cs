/*
 * Supplies colours, fonts, paddings, images and drawing choices to the rendering base class by
 * overriding its queries. The static constructor fills the four shared gradient arrays, and each
 * instance builds its palettes by repeating the system colours before it sets up its fonts.
 * GetBackDraw and GetBackGraphicsHint decide, from an element's back style and its render context,
 * whether its background is drawn by this table or left to default drawing, and which graphics
 * hint to use. The small private helpers read the instance palettes or return fixed values for use
 * elsewhere in the class.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SchemeColorTables;

namespace App.Borders
{
	public partial class RibbonColorTable : Rendering4.ColorTableBase
	{
		#region Private variables...

		private ColorScheme colorScheme;
		private Font TitleFont01, TitleFont02, TitleFont03,
		TitleFont04, TitleFont05, TitleFont06,
		TitleFont07, TitleFont08, TitleFont09, TitleFont10,
		TitleFont11, TitleFont12,
		TitleFont13, TitleFont14, TitleFont15;
		private Color[] BackColors, Palette, CheckedColors,
		ColorPalette04, ApplicationButtonColors, ColorPalette06;
		private ImageList ImageStrip;
		private Image[] IconSet;
		private string fontFamilyName;

		// Members the pieces use that no piece declares.
		private Color VbirBnenGKA;
		private Color DlarBwdd5VC;
		private Color nEDrBNav04E;
		private Font BhfrBuMilg4;
		private Padding ltorWUb1gnS;

		/// <summary>
		/// Runs once, before the first instance or static member is used, so every instance shares
		/// the same gradient arrays of lengths 2, 3, 4 and 5.
		/// </summary>
		static RibbonColorTable()
		{
			GradientColors01 = BuildColors(2);
			GradientColors02 = BuildColors(3);
			GradientColors03 = BuildColors(4);
			GradientColors04 = BuildColors(5);
		}

		/// <summary>
		/// The palettes are built before DefineFonts() runs, and BhfrBuMilg4 is read from
		/// TitleFont02 only afterwards, so it takes whatever font that call leaves in TitleFont02.
		/// </summary>
		public RibbonColorTable()
		{
			// With 203 entries, BackColors repeats the ten source colours twenty times and then
			// three more: index 200 is Control, 201 is ControlText and 202 is ControlDark.
			BackColors = BuildColors(203);
			Palette = BuildColors(38);
			CheckedColors = BuildColors(5);
			ColorPalette04 = BuildColors(5);
			ApplicationButtonColors = BuildColors(5);
			ColorPalette06 = BuildColors(7);
			VbirBnenGKA = SystemColors.ControlText;
			DlarBwdd5VC = SystemColors.ControlDark;
			nEDrBNav04E = SystemColors.GrayText;
			DefineFonts();
			BhfrBuMilg4 = TitleFont02;
		}

		/// <summary>A palette of the given length, cycling through the system colours.</summary>
		private static Color[] BuildColors(int count)
		{
			// The array is built on each call, so each entry reflects the system colour at the
			// time of the call.
			Color[] source =
			{
				SystemColors.Control, SystemColors.ControlText, SystemColors.ControlDark, SystemColors.ControlLight,
				SystemColors.Highlight, SystemColors.HighlightText, SystemColors.Window, SystemColors.WindowText,
				SystemColors.ActiveCaption, SystemColors.GrayText,
			};
			Color[] colors = new Color[count];
			for (int i = 0; i < count; i++)
				colors[i] = source[i % source.Length];
			return colors;
		}

		/// <summary>
		/// True for null, for "" and for text made only of whitespace such as "  ", because Trim
		/// removes that whitespace and leaves a length of zero.
		/// </summary>
		private static bool IsBlank(string value) { return string.IsNullOrEmpty(value) || value.Trim().Length == 0; }
		/// <summary>
		/// These predicates return fixed values, so any branch that tests one of them always takes
		/// the same path.
		/// </summary>
		private static bool CheckLayoutState() { return true; }
		private static bool CheckHintState() { return true; }
		private static bool IsAlternate() { return false; }
		private static bool IsEnabled() { return true; }
		private static bool IsClassicStyle() { return false; }
		private static bool IsRibbonStyle() { return true; }
		/// <summary>
		/// Forwards to Utilities.ContextChecks.IsOverrideState and adds no rule of its own.
		/// </summary>
		private static bool IsFullBorderContext(Styling4.RenderContext state) { return Utilities.ContextChecks.IsOverrideState(state); }
		/// <summary>
		/// Both return BackColors[0], which BuildColors makes SystemColors.Control. This relies on
		/// the instance constructor having filled BackColors.
		/// </summary>
		private Color GetFallbackColor() { return BackColors[0]; }
		private Color GetUndefinedColor() { return BackColors[0]; }
		/// <summary>
		/// Palette[0] is also SystemColors.Control, because every array from BuildColors starts
		/// with that colour.
		/// </summary>
		private Color GetDefaultColor() { return Palette[0]; }
		private static Padding yJsWNZ7Yopb() { return DefaultPadding; }
		private Font Klm87It7OV25HkVLNZo8kfBOrJQq(ContentModel2.ContentKind kind, Styling4.RenderContext context) { return GetContentLongTextFont(kind, context); }
		/// <summary>
		/// The table argument is ignored. The size comes only from SystemFonts.DefaultFont, in
		/// points.
		/// </summary>
		private static float GetBaseFontSize(RibbonColorTable table) { return SystemFonts.DefaultFont.SizeInPoints; }
		private static object GetFontFamily(RibbonColorTable table) { return table.GetFontFamilyName(); }
		private static object GetDefaultFont() { return SystemFonts.DefaultFont; }
		/// <summary>
		/// A null font throws NullReferenceException here. Once disposed, the font must not be
		/// drawn with again.
		/// </summary>
		private static void DisposeFont(Font font) { font.Dispose(); }
		/// <summary>
		/// The sender is ignored. Only the event arguments are passed to the base class's
		/// OnBasePaletteChanged.
		/// </summary>
		private static void RaiseChanged(RibbonColorTable table, object sender, EventArgs e) { table.OnBasePaletteChanged(e); }

		/// <summary>
		/// Returns Default for every call, whatever the form or state.
		/// </summary>
		public override Chrome.BackDrawMode GetAllowFormChrome()
		{
			return Chrome.BackDrawMode.Default;
		}

		#endregion

		#region Subcontrol Paddings...

		private static readonly Padding ItemPadding01;
		private static readonly Padding ItemPadding02;
		private static readonly Padding BottomBandPadding;
		private static readonly Padding CenterPadding;
		private static readonly Padding ItemPadding05;
		private static readonly Padding ItemPadding06;
		private static readonly Padding ItemPadding07;
		private static readonly Padding ImageEdgePadding;
		private static readonly Padding ImageTopPadding;
		private static readonly Padding DefaultPadding;
		private static readonly Padding ImageOnlyPadding;
		private static readonly Padding ImageBottomPadding;
		private static readonly Padding ItemPadding13;
		private static readonly Padding ImageLeftPadding;
		private static readonly Padding ItemPadding15;
		private static readonly Padding ImageRightPadding;
		private static readonly Padding ItemPadding17;
		private static readonly Padding ImageCornerPadding;
		private static readonly Padding ItemPadding19;
		private static readonly Padding InnerFramePadding;
		private static readonly Padding ItemPadding21;
		private static readonly Padding ItemPadding22;
		private static readonly Padding ItemPadding23;
		private static readonly Padding ItemPadding24;
		private static readonly Padding ItemPadding25;
		private static readonly Padding ItemPadding26;
		private static readonly Padding ItemPadding27;
		private static readonly Padding ItemPadding28;
		private static readonly Padding ItemPadding29;
		private static readonly Padding ItemPadding30;
		private static readonly Padding ItemPadding31;
		private static readonly Padding ItemPadding32;
		private static readonly Padding ItemPadding33;
		private static readonly Padding ItemPadding34;
		private static readonly Padding ItemPadding35;
		private static readonly Padding ItemPadding36;
		private static readonly Padding ItemPadding37;

		#endregion

		#region Window and other images...

		private static readonly Image GlyphImage01;
		private static readonly Image GlyphImage02;
		private static readonly Image GlyphImage03;
		private static readonly Image GlyphImage04;
		private static readonly Image GlyphImage05;
		private static readonly Image GlyphImage06;
		private static readonly Image GlyphImage07;
		private static readonly Image GlyphImage08;
		private static readonly Image GlyphImage09;
		private static readonly Image GlyphImage10;
		private static readonly Image GlyphImage11;
		private static readonly Image GlyphImage12;
		private static readonly Image GlyphImage13;
		private static readonly Image GlyphImage14;
		private static readonly Image GlyphImage15;
		private static readonly Image GlyphImage16;
		private static readonly Image GlyphImage17;
		private static readonly Image GlyphImage18;
		private static readonly Image GlyphImage19;
		private static readonly Image GlyphImage20;
		private static readonly Image GlyphImage21;
		private static readonly Image GlyphImage22;
		private static readonly Image GlyphImage23;
		private static readonly Image GlyphImage24;
		private static readonly Image GlyphImage25;
		private static readonly Image GlyphImage26;
		private static readonly Image GlyphImage27;
		private static readonly Image GlyphImage28;
		private static readonly Image GlyphImage29;
		private static readonly Image GlyphImage30;
		private static readonly Image GlyphImage31;
		private static readonly Image GlyphImage32;
		private static readonly Image GlyphImage33;
		private static readonly Image GlyphImage34;
		private static readonly Image GlyphImage35;
		private static readonly Image GlyphImage36;

		#endregion

		#region Colours...

		private static readonly Color AccentColor01;
		private static readonly Color AccentColor02;
		private static readonly Color AccentColor03;
		private static readonly Color AccentColor04;
		private static readonly Color AccentColor05;
		private static readonly Color AccentColor06;
		private static readonly Color AccentColor07;
		private static readonly Color AccentColor08;
		private static readonly Color AccentColor09;
		private static readonly Color AccentColor10;
		private static readonly Color AccentColor11;
		private static readonly Color AccentColor12;
		private static readonly Color AccentColor13;
		private static readonly Color AccentColor14;
		private static readonly Color AccentColor15;
		private static readonly Color AccentColor16;
		private static readonly Color AccentColor17;

		/// <summary>
		/// The static constructor fills this array and GradientColors02 to 04 with 2, 3, 4 and 5
		/// entries, each starting from SystemColors.Control.
		/// </summary>
		private static readonly Color[] GradientColors01;

		private static readonly Color[] GradientColors02;

		private static readonly Color[] GradientColors03;

		private static readonly Color[] GradientColors04;

		private static readonly Color BorderColor01;
		private static readonly Color BaseColor;
		private static readonly Color BorderColor03;
		private static readonly Color BorderColor04;
		private static readonly Color BorderColor05;
		private static readonly Color AltBaseColor;
		private static readonly Color BorderColor07;
		private static readonly Color BorderColor08;
		private static readonly Color BorderColor09;
		private static readonly Color BorderColor10;
		private static readonly Color BorderColor11;
		private static readonly Color BorderColor12;
		private static readonly Color BorderColor13;
		private static readonly Color accentColor;
		private static readonly Color BorderColor15;
		private static readonly Color ArrowColor;
		private static readonly Color BorderColor17;
		private static readonly Color BorderColor18;
		private static readonly Color BorderColor19;
		private static readonly Color BorderColor20;
		private static readonly Color BorderColor21;

		#endregion

		#region Renderer...

		/// <summary>
		/// The table keeps no renderer of its own. Each call returns whatever
		/// Factories2.RendererFactory.CreateRenderer gives back.
		/// </summary>
		public override Drawing2.GlyphRenderer GetRenderer()
		{
			return Factories2.RendererFactory.CreateRenderer();
		}

		#endregion

		#region Window Rendering...

		/// <summary>
		/// An excluded context returns None before the style is checked. So even ToolTip and
		/// MenuItem, which otherwise always get Custom, get None in an excluded context.
		/// </summary>
		public override Chrome.BackDrawMode GetBackDraw(ElementKinds.BackStyle a, Styling4.RenderContext b)
		{
			if (Utilities.ContextChecks.IsExcluded(b))
				return Chrome.BackDrawMode.None;

			switch (a)
			{
				case ElementKinds.BackStyle.Button:
				case ElementKinds.BackStyle.CheckBox:
				case ElementKinds.BackStyle.RadioButton:
				case ElementKinds.BackStyle.GroupBox:
				case ElementKinds.BackStyle.TextBox:
				case ElementKinds.BackStyle.ComboBox:
				case ElementKinds.BackStyle.ListBox:
				case ElementKinds.BackStyle.TreeView:
				case ElementKinds.BackStyle.ListView:
					// The standard controls are drawn by this table only inside a Form, Dialog or
					// ModalDialog. A Button in any other context gets Default.
					if ((b == Styling4.RenderContext.Form) ||
						(b == Styling4.RenderContext.Dialog) ||
						(b == Styling4.RenderContext.ModalDialog))
						return Chrome.BackDrawMode.Custom;
					return Chrome.BackDrawMode.Default;
				case ElementKinds.BackStyle.Window:
					// Unlike the controls above, a Window in a ModalDialog falls through to
					// Default. Only Form and Dialog get Custom.
					if ((b == Styling4.RenderContext.Form) ||
						(b == Styling4.RenderContext.Dialog))
						return Chrome.BackDrawMode.Custom;
					return Chrome.BackDrawMode.Default;
				case ElementKinds.BackStyle.MdiClient:
				case ElementKinds.BackStyle.Panel:
					// An MdiClient or Panel gets Custom in Dialog and ModalDialog but Default in a
					// plain Form, which is the reverse of the Window case for those contexts.
					if ((b == Styling4.RenderContext.Dialog) ||
						(b == Styling4.RenderContext.ModalDialog))
						return Chrome.BackDrawMode.Custom;
					return Chrome.BackDrawMode.Default;
				case ElementKinds.BackStyle.ToolTip:
				case ElementKinds.BackStyle.MenuItem:
					return Chrome.BackDrawMode.Custom;
				case ElementKinds.BackStyle.Popup:
					// The test is reversed here. Popups in PopupMenu, ContextMenu and ToolTipPopup
					// contexts use Default drawing, and a popup in any other context gets Custom.
					if ((b == Styling4.RenderContext.PopupMenu) ||
						(b == Styling4.RenderContext.ContextMenu) ||
						(b == Styling4.RenderContext.ToolTipPopup))
						return Chrome.BackDrawMode.Default;
					return Chrome.BackDrawMode.Custom;
				default:
					return Chrome.BackDrawMode.Default;
			}
		}

		/// <summary>
		/// The exclusion test here calls IsExcludedContext rather than the
		/// Utilities.ContextChecks.IsExcluded call used in GetBackDraw.
		/// </summary>
		public override Hit.GraphicsHint GetBackGraphicsHint(ElementKinds.BackStyle a, Styling4.RenderContext b)
		{
			if (IsExcludedContext(b))
				return Hit.GraphicsHint.None;

			switch (a)
			{
				// These three styles return before the range check, so they never reach the
				// exception path.
				case ElementKinds.BackStyle.AeroBackground:
				case ElementKinds.BackStyle.SizeGrip:
				case ElementKinds.BackStyle.Thumbnail:
					return Hit.GraphicsHint.PreferAntiAlias;
			}

			// This catches integers cast to BackStyle that fall below zero or above Thumbnail. Any
			// in-range style not listed above gets Unspecified.
			if (a < 0 || a > ElementKinds.BackStyle.Thumbnail)
				throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));

			return Hit.GraphicsHint.Unspecified;
		}

		#endregion
	}
}
