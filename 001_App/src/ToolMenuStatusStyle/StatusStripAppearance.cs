/*
 * Exposes the StatusStrip text color, font and gradient begin and end colors as designer-visible
 * properties whose values live in the object returned by StyleSettings(). Each getter reads that
 * store through a static helper or a direct call, and each setter writes to it and then calls
 * NotifyChanged(false). ApplyTheme copies the current table values back through these setters, and
 * IsDefault reports whether all four settings are still unset.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Appearance;
using PaletteColorTables;
using SchemeColorStore;
using Site;

namespace ToolMenuStatusStyle
{
	public class StatusStripAppearance : App.Appearance.ComponentStyle
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal StatusStripAppearance(ColorStore a, StyleOwner b) : base(a, b)
		{
			Diagnostics2.Startup2.Log();
		}

		[System.ComponentModel.Browsable(false)]
		public override bool IsDefault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// True only when all three colors equal Color.Empty and the font is null. Color
				// equality also compares how the color was created, so an explicitly stored
				// Color.FromArgb(0, 0, 0, 0) is not Empty and makes this false.
				return GetStatusStripTextColor(StyleSettings()) == Color.Empty && StyleSettings().GetStatusStripFont() == null && GetGradientBeginColor(StyleSettings()) == Color.Empty && ColorsEqual(StyleSettings().GetStatusStripGradientEnd(), Color.Empty);
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ApplyTheme()
		{
			// Reads each value from StyleSettings() viewed as a color table and stores it through
			// the matching property setter. Each assignment therefore raises its own
			// NotifyChanged(false), four in all. The casts in the read helpers need
			// StyleSettings() to be a ColorTableBase and a ProfessionalColorTable as well as a
			// ColorStore, or they throw InvalidCastException.
			StatusStripTextColor = ReadStatusStripText(StyleSettings());
			StatusStripFont = (Font)ReadStatusStripFont(StyleSettings());
			StatusStripGradientBeginColor = StyleSettings().StatusStripGradientBegin;
			this.StatusStripGradientEndColor = ReadGradientEndColor(StyleSettings());
		}

		[AppearanceAttribute(false)]
		[System.ComponentModel.Description("Color to draw text on the StatusStrip.")]
		[System.ComponentModel.Category("ToolMenuStatus")]
		public Color StatusStripTextColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StyleSettings().GetStatusStripText();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().SetStatusStripText(value);
				// Runs after the store is updated, so handlers that read StatusStripTextColor see
				// the new value.
				NotifyChanged(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetStatusStripTextColor()
		{
			// Assigning through the setter rather than the store directly means a reset also
			// raises the change notification.
			StatusStripTextColor = Color.Empty;
		}
		[System.ComponentModel.DefaultValue((string)null)]
		[AppearanceAttribute(false)]
		[System.ComponentModel.Category("ToolMenuStatus")]
		[System.ComponentModel.Description("Font to draw text on the StatusStrip.")]
		public Font StatusStripFont
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (Font)GetFontValue(StyleSettings());
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().SetStatusStripFont(value);
				NotifyChanged(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetStatusStripFont()
		{
			// Null is the unset font state that IsDefault checks for, matching the
			// DefaultValue(null) attribute above.
			StatusStripFont = null;
		}
		[AppearanceAttribute(false)]
		[System.ComponentModel.Category("ToolMenuStatus")]
		[System.ComponentModel.Description("Starting color of the gradient used on the StatusStrip.")]
		public Color StatusStripGradientBeginColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetGradientBeginColor(StyleSettings());
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetGradientBeginColor(StyleSettings(), value);
				NotifyChanged(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetStatusStripGradientBeginColor()
		{
			StatusStripGradientBeginColor = Color.Empty;
		}
		[AppearanceAttribute(false)]
		[System.ComponentModel.Category("ToolMenuStatus")]
		[System.ComponentModel.Description("Ending color of the gradient used on the StatusStrip.")]
		public Color StatusStripGradientEndColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StyleSettings().GetStatusStripGradientEnd();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().SetStatusStripGradientEnd(value);
				NotifyChanged(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetStatusStripGradientEndColor()
		{
			StatusStripGradientEndColor = Color.Empty;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetStatusStripTextColor(object a)
		{
			// These helpers take object and cast on each call, so passing anything other than a
			// ColorStore throws InvalidCastException.
			return ((ColorStore) a).GetStatusStripText();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetGradientBeginColor(object a)
		{
			return ((ColorStore) a).GetStatusStripGradientBegin();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ColorsEqual(Color a, Color b)
		{
			return a == b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadStatusStripText(object a)
		{
			return ((ColorTableBase) a).StatusStripText;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadStatusStripFont(object a)
		{
			return ((ColorTableBase) a).StatusStripFont;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadGradientEndColor(object a)
		{
			// Reads the WinForms ProfessionalColorTable StatusStripGradientEnd property, which a
			// derived table may override.
			return ((ProfessionalColorTable) a).StatusStripGradientEnd;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFontValue(object a)
		{
			return ((ColorStore) a).GetStatusStripFont();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetGradientBeginColor(object a, Color b)
		{
			((ColorStore) a).SetStatusStripGradientBegin(b);
		}
	}
}
