/*
 * Picks the background color for one visual element from its back style and render state. A guard
 * first returns Color.Empty when IrsIPY445A5 accepts the context together with DefaultNormal.
 * Otherwise the style is matched in groups. Some groups then switch on the context, some test one
 * or two contexts, and some ignore it. Colors come from the indexed PaletteColors and
 * GradientColors tables, a few named color properties, SystemColors.Window, or
 * Tvaq0cIiFN8ica3eIjVG.
 */
namespace BorderColors;

public partial class BorderColorProvider : Rendering4.ColorTableBase
{
	/// <summary>
	/// Keeps the JIT from inlining this override into its callers.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override System.Drawing.Color GetBackColor1(ElementKinds.BackStyle style, Styling4.RenderContext context)
	{
		// This runs before the style switch, so when it passes, every style gets Color.Empty. That
		// includes a style that would otherwise reach the throwing default at the end.
		if (Utilities.ContextChecks.IrsIPY445A5(context, Styling4.RenderContext.DefaultNormal))
		{
			return System.Drawing.Color.Empty;
		}
		// Styles listed together share one branch. A nested switch on context throws for a context
		// it does not name. Branches without one never throw for any context value.
		switch (style)
		{
		case ElementKinds.BackStyle.Part0:
		case ElementKinds.BackStyle.Part1:
		case ElementKinds.BackStyle.Part2:
		case ElementKinds.BackStyle.Part3:
		case ElementKinds.BackStyle.Part4:
		case ElementKinds.BackStyle.Part5:
		case ElementKinds.BackStyle.Part6:
		case ElementKinds.BackStyle.Part8:
		case ElementKinds.BackStyle.Part9:
		case ElementKinds.BackStyle.Part10:
		case ElementKinds.BackStyle.Part11:
		case ElementKinds.BackStyle.Part12:
		case ElementKinds.BackStyle.Part15:
		case ElementKinds.BackStyle.Part16:
		case ElementKinds.BackStyle.Part17:
		case ElementKinds.BackStyle.Part18:
		case ElementKinds.BackStyle.Part33:
			// For Normal, four styles get their own palette entries and the rest share entry 5.
			// For example, Part8 gives PaletteColors[9], Part10 gives [159], Part6 gives [155],
			// and Part2 falls through to [5].
			switch (context)
			{
			case Styling4.RenderContext.Disabled:
				return BackDisabledColor;
			case Styling4.RenderContext.Normal:
				if (style == ElementKinds.BackStyle.Part8)
				{
					return PaletteColors[9];
				}
				if (style == ElementKinds.BackStyle.Part10)
				{
					return PaletteColors[159];
				}
				if (style == ElementKinds.BackStyle.Part6)
				{
					return PaletteColors[155];
				}
				return PaletteColors[5];
			case Styling4.RenderContext.Hot:
				return GradientColors[2];
			case Styling4.RenderContext.Pressed:
			// Pressed and CheckedPressed give the same color. The only exception is Part1, which
			// gets PaletteColors[127] in both.
			case Styling4.RenderContext.CheckedPressed:
				if (style == ElementKinds.BackStyle.Part1)
				{
					return PaletteColors[127];
				}
				return GradientColors[4];
			case Styling4.RenderContext.CheckedNormal:
				// Part11 reuses PaletteColors[5], its Normal color, for CheckedNormal and
				// CheckedHot. In CheckedPressed it still follows the shared Pressed branch.
				if (style == ElementKinds.BackStyle.Part11)
				{
					return PaletteColors[5];
				}
				return GradientColors[6];
			case Styling4.RenderContext.CheckedHot:
				if (style == ElementKinds.BackStyle.Part11)
				{
					return PaletteColors[5];
				}
				return GradientColors[8];
			case Styling4.RenderContext.DefaultNormal:
				return PaletteColors[7];
			// Any context value not named above ends here, including a value outside the named
			// members.
			default:
				throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
			}
		case ElementKinds.BackStyle.Part7:
			// Part7 gives checked and unchecked states the same color. Normal, CheckedNormal and
			// DefaultNormal all give PaletteColors[205].
			switch (context)
			{
			case Styling4.RenderContext.Disabled:
				return BackDisabledColor;
			case Styling4.RenderContext.Normal:
			case Styling4.RenderContext.CheckedNormal:
			case Styling4.RenderContext.DefaultNormal:
				return PaletteColors[205];
			case Styling4.RenderContext.Hot:
			case Styling4.RenderContext.CheckedHot:
				return GradientColors[2];
			case Styling4.RenderContext.Pressed:
			case Styling4.RenderContext.CheckedPressed:
				return GradientColors[4];
			default:
				throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
			}
		case ElementKinds.BackStyle.Part13:
		case ElementKinds.BackStyle.Part14:
			// For Part13 and Part14, Disabled, Normal and DefaultNormal return Color.Empty rather
			// than a table entry. The other states each have their own palette entry.
			switch (context)
			{
			case Styling4.RenderContext.Disabled:
			case Styling4.RenderContext.Normal:
			case Styling4.RenderContext.DefaultNormal:
				return System.Drawing.Color.Empty;
			case Styling4.RenderContext.Hot:
				return PaletteColors[55];
			case Styling4.RenderContext.Pressed:
			case Styling4.RenderContext.CheckedPressed:
				return PaletteColors[58];
			case Styling4.RenderContext.CheckedNormal:
				return PaletteColors[131];
			case Styling4.RenderContext.CheckedHot:
				return PaletteColors[134];
			default:
				throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
			}
		case ElementKinds.BackStyle.Part19:
		case ElementKinds.BackStyle.Part20:
		case ElementKinds.BackStyle.Part25:
			// These styles take their color from Tvaq0cIiFN8ica3eIjVG and never read the context.
			return Tvaq0cIiFN8ica3eIjVG();
		case ElementKinds.BackStyle.Part21:
		case ElementKinds.BackStyle.Part40:
		case ElementKinds.BackStyle.Part44:
		case ElementKinds.BackStyle.Part48:
		case ElementKinds.BackStyle.Part57:
		case ElementKinds.BackStyle.Part59:
		case ElementKinds.BackStyle.Part60:
		case ElementKinds.BackStyle.Part61:
		case ElementKinds.BackStyle.Part64:
			// Nine styles share PaletteColors[11] whatever the context.
			return PaletteColors[11];
		case ElementKinds.BackStyle.Part22:
			return HighlightColor2;
		case ElementKinds.BackStyle.Part23:
			return PaletteColors[75];
		case ElementKinds.BackStyle.Part24:
			return PaletteColors[190];
		case ElementKinds.BackStyle.Part26:
			return BorderColor2;
		case ElementKinds.BackStyle.Part27:
			return DisabledColor;
		case ElementKinds.BackStyle.Part28:
			return PaletteColors[187];
		case ElementKinds.BackStyle.Part29:
		case ElementKinds.BackStyle.Part31:
			// Only Hot differs here. Every other context, Disabled included, returns BorderColor2.
			if (context == Styling4.RenderContext.Hot)
			{
				return GradientColors[2];
			}
			return BorderColor2;
		case ElementKinds.BackStyle.Part30:
			return DisabledColor2;
		case ElementKinds.BackStyle.Part32:
			return PaletteColors[189];
		case ElementKinds.BackStyle.Part34:
		case ElementKinds.BackStyle.Part35:
		case ElementKinds.BackStyle.Part36:
			// Disabled is tested first, so Part34 when Disabled gives PaletteColors[181], not
			// [180]. Traces: Part35 Hot gives [180], Part35 Pressed gives [182], and Part34
			// Pressed gives [180].
			if (context == Styling4.RenderContext.Disabled)
			{
				return PaletteColors[181];
			}
			if (context == Styling4.RenderContext.Hot || style == ElementKinds.BackStyle.Part34)
			{
				return PaletteColors[180];
			}
			return PaletteColors[182];
		case ElementKinds.BackStyle.Part37:
		case ElementKinds.BackStyle.Part38:
		case ElementKinds.BackStyle.Part45:
		case ElementKinds.BackStyle.Part46:
			// The default arm covers Normal, Hot, CheckedHot, CheckedPressed, DefaultNormal and
			// unnamed values alike. None of them throw.
			switch (context)
			{
			case Styling4.RenderContext.Disabled:
				return BackDisabledColor;
			case Styling4.RenderContext.Pressed:
				return PaletteColors[162];
			case Styling4.RenderContext.CheckedNormal:
				return PaletteColors[164];
			default:
				return PaletteColors[160];
			}
		case ElementKinds.BackStyle.Part39:
		case ElementKinds.BackStyle.Part47:
			// Every context except CheckedNormal falls back to the system window color, Disabled
			// included.
			if (context == Styling4.RenderContext.CheckedNormal)
			{
				return PaletteColors[175];
			}
			return System.Drawing.SystemColors.Window;
		case ElementKinds.BackStyle.Part41:
			// Hot and Pressed share PaletteColors[167]. Every context not named here, Normal
			// included, gives [165].
			switch (context)
			{
			case Styling4.RenderContext.Disabled:
				return BackDisabledColor;
			case Styling4.RenderContext.Hot:
			case Styling4.RenderContext.Pressed:
				return PaletteColors[167];
			case Styling4.RenderContext.CheckedNormal:
				return PaletteColors[169];
			default:
				return PaletteColors[165];
			}
		case ElementKinds.BackStyle.Part42:
			// Same layout as Part41, with palette entries 172, 173 and 171.
			switch (context)
			{
			case Styling4.RenderContext.Disabled:
				return BackDisabledColor;
			case Styling4.RenderContext.Hot:
			case Styling4.RenderContext.Pressed:
				return PaletteColors[172];
			case Styling4.RenderContext.CheckedNormal:
				return PaletteColors[173];
			default:
				return PaletteColors[171];
			}
		case ElementKinds.BackStyle.Part43:
			// Part43 defers to Tvaq0cIiFN8ica3eIjVG in every context except CheckedNormal.
			if (context == Styling4.RenderContext.CheckedNormal)
			{
				return GradientColors[6];
			}
			return Tvaq0cIiFN8ica3eIjVG();
		case ElementKinds.BackStyle.Part49:
		case ElementKinds.BackStyle.Part51:
		case ElementKinds.BackStyle.Part55:
		case ElementKinds.BackStyle.Part56:
			// These four styles change only in Disabled. Every other context gives
			// PaletteColors[16].
			if (context == Styling4.RenderContext.Disabled)
			{
				return BackDisabledColor;
			}
			return PaletteColors[16];
		case ElementKinds.BackStyle.Part50:
			if (context == Styling4.RenderContext.Disabled)
			{
				return BackDisabledColor;
			}
			return PaletteColors[18];
		case ElementKinds.BackStyle.Part52:
			if (context == Styling4.RenderContext.Disabled)
			{
				return BackDisabledColor;
			}
			return GradientColors[6];
		// Unlike its neighbours, Part53 uses a palette entry, [48], rather than BackDisabledColor
		// for Disabled.
		case ElementKinds.BackStyle.Part53:
			if (context == Styling4.RenderContext.Disabled)
			{
				return PaletteColors[48];
			}
			return PaletteColors[46];
		// Part54 also uses a palette entry when Disabled. Its Disabled color, [16], is the same
		// entry that Part49 uses when enabled.
		case ElementKinds.BackStyle.Part54:
			if (context == Styling4.RenderContext.Disabled)
			{
				return PaletteColors[16];
			}
			return PaletteColors[17];
		case ElementKinds.BackStyle.Part58:
			return PaletteColors[12];
		case ElementKinds.BackStyle.Part62:
			if (context == Styling4.RenderContext.Disabled)
			{
				return BackDisabledColor;
			}
			return PaletteColors[14];
		case ElementKinds.BackStyle.Part63:
			if (context == Styling4.RenderContext.Disabled)
			{
				return BackDisabledColor;
			}
			return PaletteColors[200];
		case ElementKinds.BackStyle.Part65:
		case ElementKinds.BackStyle.Part66:
		case ElementKinds.BackStyle.Part67:
		case ElementKinds.BackStyle.Part68:
		case ElementKinds.BackStyle.Part71:
		case ElementKinds.BackStyle.Part72:
		case ElementKinds.BackStyle.Part73:
			// DefaultNormal is not named in this switch, so these seven styles throw for it.
			// Part67 gets Color.Empty in the four unchecked contexts but Tvaq0cIiFN8ica3eIjVG in
			// the checked ones.
			switch (context)
			{
			case Styling4.RenderContext.Disabled:
				if (style == ElementKinds.BackStyle.Part67)
				{
					return System.Drawing.Color.Empty;
				}
				return BackDisabledColor;
			case Styling4.RenderContext.Normal:
				if (style == ElementKinds.BackStyle.Part67)
				{
					return System.Drawing.Color.Empty;
				}
				return System.Drawing.SystemColors.Window;
			case Styling4.RenderContext.Hot:
			case Styling4.RenderContext.Pressed:
				if (style == ElementKinds.BackStyle.Part67)
				{
					return System.Drawing.Color.Empty;
				}
				// Only Part65 follows the hover and press gradients. For example, Part66 Hot gives
				// SystemColors.Window, while Part65 Pressed gives GradientColors[4].
				if (style != ElementKinds.BackStyle.Part65)
				{
					return System.Drawing.SystemColors.Window;
				}
				// Only Hot or Pressed can reach this point, so any context other than Hot means
				// Pressed.
				if (context == Styling4.RenderContext.Hot)
				{
					return GradientColors[2];
				}
				return GradientColors[4];
			case Styling4.RenderContext.CheckedNormal:
			case Styling4.RenderContext.CheckedHot:
			case Styling4.RenderContext.CheckedPressed:
				// Part67 also reaches this point, since its Empty cases cover only unchecked
				// contexts. Part65 CheckedHot falls through both tests to GradientColors[8].
				if (style != ElementKinds.BackStyle.Part65)
				{
					return Tvaq0cIiFN8ica3eIjVG();
				}
				if (context == Styling4.RenderContext.CheckedNormal)
				{
					return GradientColors[6];
				}
				if (context == Styling4.RenderContext.CheckedPressed)
				{
					return GradientColors[4];
				}
				return GradientColors[8];
			default:
				throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
			}
		case ElementKinds.BackStyle.Part69:
		case ElementKinds.BackStyle.Part70:
			// Every named context except Disabled defers to Tvaq0cIiFN8ica3eIjVG. DefaultNormal is
			// absent, so it throws.
			switch (context)
			{
			case Styling4.RenderContext.Disabled:
				return BackDisabledColor;
			case Styling4.RenderContext.Normal:
			case Styling4.RenderContext.Hot:
			case Styling4.RenderContext.Pressed:
			case Styling4.RenderContext.CheckedNormal:
			case Styling4.RenderContext.CheckedHot:
			case Styling4.RenderContext.CheckedPressed:
				return Tvaq0cIiFN8ica3eIjVG();
			default:
				throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
			}
		case ElementKinds.BackStyle.Part74:
		case ElementKinds.BackStyle.Part75:
			// Both styles switch between two palette entries: [42] when Disabled and [40]
			// otherwise.
			if (context == Styling4.RenderContext.Disabled)
			{
				return PaletteColors[42];
			}
			return PaletteColors[40];
		default:
			// A style with no case throws with a different resource id from the context failures,
			// so the two kinds of out-of-range error can be told apart.
			throw new System.ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
		}
	}
}
