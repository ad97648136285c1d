/*
 * Supplies a ToolStrip color table whose colors come partly from fixed static values and partly
 * from a caller-supplied palette array read by position. The constructor stores the palette and
 * the rounded-edge mode. Every color property then returns either a static field or one fixed slot
 * of that array, so the array needs at least 70 entries (the highest index read is 69). The menu
 * and status fonts are static and shared by all instances. The static constructor builds them and
 * subscribes to system preference changes, which rebuild them through RefreshFonts and
 * ReloadFonts.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using PaletteColorTables;

namespace ToolStripThemes;

public class WarmColorTable : ColorTableBase
{
	private static readonly Color menuBorderColor;

	private static readonly Color menuItemSelectedBeginColor;

	private static readonly Color menuItemSelectedEndColor;

	private static readonly Color dropDownBackgroundColor;

	private static readonly Color checkBackgroundColor;

	private static readonly Color buttonSelectedBeginColor;

	private static readonly Color buttonSelectedEndColor;

	private static readonly Color buttonPressedBeginColor;

	private static readonly Color buttonPressedEndColor;

	private static readonly Color buttonCheckedBeginColor;

	private static readonly Color buttonCheckedEndColor;

	private static Font menuFont;

	private static Font statusFont;

	/// <summary>
	/// Holds a reference to the caller's array rather than a copy, so later changes the caller
	/// makes to it show up in every property read.
	/// </summary>
	private Color[] colors;

	private Chrome.BackDrawMode roundedEdges;

	public WarmColorTable(Color[] colors, Chrome.BackDrawMode roundedEdges, Rendering4.ColorTableBase owner)
		: base(owner)
	{
		this.colors = colors;
		this.roundedEdges = roundedEdges;
	}

	/// <summary>
	/// Returns that same array instance, so a caller that edits it changes this table's colors too.
	/// </summary>
	public Color[] GetColorTable()
	{
		return colors;
	}

	public override Chrome.BackDrawMode UseRoundedEdges => roundedEdges;

	/// <summary>
	/// Slot 22 is the shared border for pressed, selected and checked buttons, and also the fill
	/// for a selected menu item.
	/// </summary>
	public override Color ButtonPressedBorder => colors[22];

	public override Color ButtonPressedGradientBegin => buttonPressedBeginColor;

	/// <summary>
	/// The middle and highlight colors reuse the begin color, so the visible gradient runs only
	/// from the begin color to the end color.
	/// </summary>
	public override Color ButtonPressedGradientMiddle => buttonPressedBeginColor;

	public override Color ButtonPressedGradientEnd => buttonPressedEndColor;

	public override Color ButtonPressedHighlight => buttonPressedBeginColor;

	public override Color ButtonPressedHighlightBorder => colors[22];

	public override Color ButtonSelectedBorder => colors[22];

	public override Color ButtonSelectedGradientBegin => buttonSelectedBeginColor;

	public override Color ButtonSelectedGradientMiddle => buttonSelectedBeginColor;

	public override Color ButtonSelectedGradientEnd => buttonSelectedEndColor;

	public override Color ButtonSelectedHighlight => buttonSelectedBeginColor;

	public override Color ButtonSelectedHighlightBorder => colors[22];

	public override Color ButtonCheckedGradientBegin => buttonCheckedBeginColor;

	public override Color ButtonCheckedGradientMiddle => buttonCheckedBeginColor;

	public override Color ButtonCheckedGradientEnd => buttonCheckedEndColor;

	public override Color ButtonCheckedHighlight => buttonCheckedBeginColor;

	public override Color ButtonCheckedHighlightBorder => colors[22];

	public override Color CheckBackground => checkBackgroundColor;

	public override Color CheckPressedBackground => checkBackgroundColor;

	public override Color CheckSelectedBackground => checkBackgroundColor;

	public override Color GripLight => colors[25];

	public override Color GripDark => colors[26];

	/// <summary>
	/// All six image margin colors read slot 30, so the margin is flat whether or not it is
	/// revealed.
	/// </summary>
	public override Color ImageMarginGradientBegin => colors[30];

	public override Color ImageMarginGradientMiddle => colors[30];

	public override Color ImageMarginGradientEnd => colors[30];

	public override Color ImageMarginRevealedGradientBegin => colors[30];

	public override Color ImageMarginRevealedGradientMiddle => colors[30];

	public override Color ImageMarginRevealedGradientEnd => colors[30];

	public override Color MenuBorder => menuBorderColor;

	public override Color MenuItemBorder => menuBorderColor;

	public override Color MenuItemSelected => colors[22];

	/// <summary>
	/// Pressed menu items and the tool strip gradient both use slots 31, 32 and 33 in begin,
	/// middle, end order; middle is slot 32 even though that property is declared after End.
	/// </summary>
	public override Color MenuItemPressedGradientBegin => colors[31];

	public override Color MenuItemPressedGradientEnd => colors[33];

	public override Color MenuItemPressedGradientMiddle => colors[32];

	public override Color MenuItemSelectedGradientBegin => menuItemSelectedBeginColor;

	public override Color MenuItemSelectedGradientEnd => menuItemSelectedEndColor;

	/// <summary>
	/// Slot 27 gives one flat background to the menu strip, rafting container, content panel and
	/// panel.
	/// </summary>
	public override Color MenuStripGradientBegin => colors[27];

	public override Color MenuStripGradientEnd => colors[27];

	public override Color OverflowButtonGradientBegin => colors[34];

	public override Color OverflowButtonGradientEnd => colors[36];

	public override Color OverflowButtonGradientMiddle => colors[35];

	public override Color RaftingContainerGradientBegin => colors[27];

	public override Color RaftingContainerGradientEnd => colors[27];

	public override Color SeparatorLight => colors[23];

	public override Color SeparatorDark => colors[24];

	public override Color StatusStripGradientBegin => colors[28];

	public override Color StatusStripGradientEnd => colors[29];

	/// <summary>
	/// Text colors come from slot 1 for menu items and tool strips, slot 69 for the menu strip and
	/// slot 21 for the status strip.
	/// </summary>
	public override Color MenuItemText => colors[1];

	public override Color MenuStripText => colors[69];

	public override Color ToolStripText => colors[1];

	public override Color StatusStripText => colors[21];

	/// <summary>
	/// MenuStripFont and ToolStripFont return the same static Font object that ReloadFonts disposes
	/// on replacement, so a holder must not dispose it and should read it again after a preference
	/// change.
	/// </summary>
	public override Font MenuStripFont => menuFont;

	public override Font ToolStripFont => menuFont;

	public override Font StatusStripFont => statusFont;

	public override Color ToolStripBorder => colors[37];

	public override Color ToolStripContentPanelGradientBegin => colors[27];

	public override Color ToolStripContentPanelGradientEnd => colors[27];

	public override Color ToolStripDropDownBackground => dropDownBackgroundColor;

	public override Color ToolStripGradientBegin => colors[31];

	public override Color ToolStripGradientEnd => colors[33];

	public override Color ToolStripGradientMiddle => colors[32];

	public override Color ToolStripPanelGradientBegin => colors[27];

	public override Color ToolStripPanelGradientEnd => colors[27];

	/// <summary>
	/// Runs once, before the type is first used, so these colors are the same for every instance
	/// whatever palette it was given. Fonts are built before the handler is attached, so the fields
	/// already hold fonts when the first preference change arrives.
	/// </summary>
	static WarmColorTable()
	{
		Diagnostics2.Startup2.Log();
		menuBorderColor = Color.FromArgb(134, 134, 134);
		menuItemSelectedBeginColor = FromRgb(255, 213, 103);
		menuItemSelectedEndColor = FromRgb(255, 228, 145);
		dropDownBackgroundColor = Color.FromArgb(250, 250, 250);
		checkBackgroundColor = FromRgb(255, 227, 149);
		buttonSelectedBeginColor = Color.FromArgb(255, 235, 166);
		buttonSelectedEndColor = Color.FromArgb(255, 213, 103);
		buttonPressedBeginColor = Color.FromArgb(253, 164, 97);
		buttonPressedEndColor = Color.FromArgb(252, 143, 61);
		buttonCheckedBeginColor = Color.FromArgb(252, 180, 100);
		buttonCheckedEndColor = FromRgb(252, 161, 54);
		RefreshFonts();
		SystemEvents.UserPreferenceChanged += OnUserPreferenceChanged;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void ReloadFonts()
	{
		// The null checks cover the first call from the static constructor, when neither field has
		// been set yet.
		if (menuFont != null)
		{
			menuFont.Dispose();
		}
		if (statusFont != null)
		{
			statusFont.Dispose();
		}
		// Both fonts use the same family name from the resource strings, each takes its point size
		// from the matching current system font, and the style is forced to Regular.
		menuFont = new Font(Resources2.ResourceStrings.GetString2(92890), FontSizeInPoints(SystemFonts.MenuFont), System.Drawing.FontStyle.Regular);
		statusFont = new Font(Resources2.ResourceStrings.GetString2(92890), FontSizeInPoints(SystemFonts.StatusFont), System.Drawing.FontStyle.Regular);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private static void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
	{
		RefreshFonts();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static Color FromRgb(int red, int green, int blue)
	{
		return Color.FromArgb(red, green, blue);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RefreshFonts()
	{
		ReloadFonts();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool AlwaysTrue()
	{
		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool AlwaysFalse()
	{
		return false;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void RefreshSystemState()
	{
		Diagnostics2.Startup2.Log();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static float FontSizeInPoints(object font)
	{
		return ((Font)font).SizeInPoints;
	}
}
