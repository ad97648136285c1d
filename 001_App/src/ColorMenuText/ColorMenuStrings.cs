/*
 * Holds the five localizable strings of a color button menu: two menu entries and three section
 * titles. Designers can edit them. IsDefault reports whether all five still equal their paired
 * static defaults.
 */
using System;
using System.ComponentModel;

using Widgets2;

namespace ColorMenuText
{
	public class ColorMenuStrings : AppearanceBase
	{
		#region Not-Directly-Accessible Properties

		/// <summary>
		/// Hidden from property grids. It is true only when each of the five strings equals its
		/// default in an ordinal, case-sensitive comparison. For example, setting NoColor to "No
		/// Color" without the ampersand makes it false.
		/// </summary>
		[Browsable(false)]
		public override Boolean IsDefault
		{
			get
			{
				return MoreColors.Equals(_DefaultMoreSwatchColorName)
				&& NoColor.Equals(_DefaultNoColorString)
				&& RecentColors.Equals(_DefaultRecentSwatchColorName)
				&& StandardColors.Equals(_DefaultStandardSwatchColorName)
				&& ThemeColors.Equals(_DefaultThemeSwatchColorName);
			}
		}
		#endregion

		#region Directly Accessible Properties
		#region MoreColors
		/// <summary>
		/// The DefaultValue text must match the paired static field below. The designer uses the
		/// attribute, while IsDefault uses the field, so changing only one makes them disagree.
		/// RefreshProperties.All makes the grid re-read every property after an edit.
		/// </summary>
		[Description("Menu string for a 'more colors' entry."), Localizable(true),
		Category("Visuals"), DefaultValue("&More Colors..."), RefreshProperties(RefreshProperties.All)]
		public string MoreColors { get; set; }
		private static readonly string _DefaultMoreSwatchColorName = "&More Colors...";
		#endregion
		#region NoColor

		[Description("Menu string for a 'no color' entry."), Localizable(true),
		Category("Visuals"), DefaultValue("&No Color"), RefreshProperties(RefreshProperties.All)]
		public string NoColor { get; set; }
		private static readonly string _DefaultNoColorString = "&No Color";
		#endregion
		#region RecentColors
		/// <summary>
		/// Section titles carry no ampersand, unlike the two entry strings above.
		/// </summary>
		[Description("Title for recent colors section of the color button menu."), Localizable(true),
		Category("Visuals"), DefaultValue("Recent Colors"), RefreshProperties(RefreshProperties.All)]
		public string RecentColors { get; set; }
		private static readonly string _DefaultRecentSwatchColorName = "Recent Colors";
		#endregion
		#region StandardColors
		[Description("Title for standard colors section of the color button menu."), Localizable(true),
		Category("Visuals"), DefaultValue("Standard Colors"), RefreshProperties(RefreshProperties.All)]
		public string StandardColors { get; set; }
		private static readonly string _DefaultStandardSwatchColorName = "Standard Colors";
		#endregion
		#region ThemeColors
		[Description("Title for theme colors section of the color button menu."), Localizable(true),
		Category("Visuals"), DefaultValue("Theme Colors"), RefreshProperties(RefreshProperties.All)]
		public String ThemeColors { get; set; }
		/// <summary>
		/// Keep this in step with the DefaultValue attribute on ThemeColors.
		/// </summary>
		private static readonly string _DefaultThemeSwatchColorName = "Theme Colors";
		#endregion
		#endregion
	}

}
