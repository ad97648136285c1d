/*
 * Picks the color for a border from a border part and a render state. Most parts are grouped so
 * that they share one rule. A rule returns a single color property, an entry from the
 * PaletteColors, CornerColors or GradientColors arrays, or Color.Empty. Override states are
 * settled before the part is looked at. An unknown part throws ArgumentOutOfRangeException with
 * one resource message. An unhandled state within a part's group throws it with a different
 * message.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Utilities;
using Styling4;
using ControlModel;
using Resources2;

#pragma warning disable 1591

namespace BorderColors
{
	public partial class BorderColorProvider : Rendering4.ColorTableBase
	{
		/// <summary>
		/// Gets its result in two steps. First the override check may return early. Then a switch
		/// on the part chooses a rule, and many rules switch again on the state. Parts 56 and 57
		/// have a default branch in their state switch, so they never throw for an unlisted state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Color GetBorderColor2(BorderPart part, RenderContext state)
		{
			// When this check passes, the part switch below never runs. Only EmphasisOverride
			// together with part 67 yields HoverColor, and every other combination returns
			// Color.Empty.
			if (ContextChecks.IsOverrideState(state))
			{
				if (state == RenderContext.EmphasisOverride && part == (ControlModel.BorderPart)67)
				{
					return HoverColor;
				}
				return Color.Empty;
			}
			switch (part)
			{
			// Part 0 only tells Disabled apart from every other state: Disabled gives
			// PaletteColors[45], and anything else gives PaletteColors[44].
			case (ControlModel.BorderPart)0:
				if (state == RenderContext.Disabled)
				{
					return PaletteColors[45];
				}
				return PaletteColors[44];
			// Button-like parts share one state table with two exceptions. ButtonCluster differs
			// only in Normal. ButtonAlternate differs only in Pressed and CheckedPressed. For
			// example, ButtonAlternate with CheckedPressed gives PaletteColors[130], but with
			// CheckedHot it falls back to CornerColors[4].
			case BorderPart.Button:
			case BorderPart.ButtonAlternate:
			case BorderPart.ButtonLowProfile:
			case BorderPart.ButtonBreadcrumb:
			case (ControlModel.BorderPart)5:
			case BorderPart.ButtonCluster:
			case (ControlModel.BorderPart)7:
			case (ControlModel.BorderPart)8:
			case (ControlModel.BorderPart)9:
			case (ControlModel.BorderPart)10:
			case BorderPart.ButtonCalendar:
			case BorderPart.ButtonCustom1:
			case BorderPart.ButtonCustom2:
			case BorderPart.ButtonCustom3:
			case BorderPart.ButtonTab:
			case BorderPart.ButtonNavigator:
				switch (state)
				{
				case RenderContext.Disabled:
					return CornerColors[0];
				case RenderContext.Normal:
					if (part == BorderPart.ButtonCluster)
					{
						return PaletteColors[158];
					}
					return PaletteColors[3];
				case RenderContext.Hot:
					return CornerColors[2];
				case RenderContext.Pressed:
				case RenderContext.CheckedPressed:
					if (part == BorderPart.ButtonAlternate)
					{
						return PaletteColors[130];
					}
					return CornerColors[4];
				case RenderContext.CheckedHot:
					return CornerColors[4];
				case RenderContext.NormalOverride:
					return PaletteColors[4];
				case RenderContext.CheckedNormal:
					return CornerColors[6];
				default:
					// A state missing from this table throws rather than returning a default. This
					// message id differs from the one used for an unknown part.
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
				}
			// ButtonEdge ignores the state completely.
			case BorderPart.ButtonEdge:
				return ButtonBorderColor;
			// Parts 18 to 20 use a Disabled/other pair of palette entries, like part 0 but with
			// different indices.
			case (ControlModel.BorderPart)18:
			case (ControlModel.BorderPart)19:
			case (ControlModel.BorderPart)20:
				if (state == RenderContext.Disabled)
				{
					return PaletteColors[179];
				}
				return PaletteColors[178];
			// The data-cell parts return ActiveBorderColor when Disabled, as parts 24, 28,
			// ControlRibbonApp and the header group below also do.
			case BorderPart.GridListDataCell:
			case BorderPart.GridSheetDataCell:
			case BorderPart.GridCustomDataCell:
				if (state == RenderContext.Disabled)
				{
					return ActiveBorderColor;
				}
				return PaletteColors[174];
			case (ControlModel.BorderPart)24:
				if (state == RenderContext.Disabled)
				{
					return ActiveBorderColor;
				}
				return PaletteColors[85];
			case BorderPart.ControlRibbonApp:
				if (state == RenderContext.Disabled)
				{
					return ActiveBorderColor;
				}
				return PaletteColors[192];
			// ControlFocus and DisabledOutline each return one fixed property whatever the state.
			case BorderPart.ControlFocus:
				return FocusColor;
			case BorderPart.DisabledOutline:
				return DisabledColor;
			case (ControlModel.BorderPart)28:
				if (state == RenderContext.Disabled)
				{
					return ActiveBorderColor;
				}
				return HoverBorderColor;
			case (ControlModel.BorderPart)29:
			case (ControlModel.BorderPart)30:
				if (state == RenderContext.Disabled)
				{
					return PaletteColors[39];
				}
				return PaletteColors[38];
			// For parts 31 and 32, Disabled, Normal and NormalOverride give Color.Empty, so these
			// parts get a color only when hot, pressed or checked.
			case (ControlModel.BorderPart)31:
			case (ControlModel.BorderPart)32:
				switch (state)
				{
				case RenderContext.Disabled:
				case RenderContext.Normal:
				case RenderContext.NormalOverride:
					return Color.Empty;
				case RenderContext.Hot:
				case RenderContext.CheckedHot:
					return PaletteColors[54];
				case RenderContext.Pressed:
				case RenderContext.CheckedPressed:
					return PaletteColors[57];
				case RenderContext.CheckedNormal:
					return PaletteColors[133];
				default:
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
				}
			// This whole header and grid-header group shares one rule: ActiveBorderColor when
			// Disabled, and otherwise PaletteColors[13].
			case (ControlModel.BorderPart)33:
			case (ControlModel.BorderPart)34:
			case (ControlModel.BorderPart)35:
			case (ControlModel.BorderPart)36:
			case BorderPart.GridListHeaderColumn:
			case BorderPart.GridListHeaderRow:
			case BorderPart.GridSheetHeaderColumn:
			case BorderPart.GridSheetHeaderRow:
			case BorderPart.GridCustomHeaderColumn:
			case BorderPart.GridCustomHeaderRow:
			case (ControlModel.BorderPart)43:
			case (ControlModel.BorderPart)44:
			case (ControlModel.BorderPart)45:
			case (ControlModel.BorderPart)46:
			case (ControlModel.BorderPart)47:
			case (ControlModel.BorderPart)48:
			case BorderPart.HeaderGroupPrimary:
			case BorderPart.HeaderGroupSecondary:
			case (ControlModel.BorderPart)51:
			case (ControlModel.BorderPart)52:
				if (state == RenderContext.Disabled)
				{
					return ActiveBorderColor;
				}
				return PaletteColors[13];
			case (ControlModel.BorderPart)53:
				if (state == RenderContext.Disabled)
				{
					return PaletteColors[16];
				}
				return PaletteColors[17];
			// ScrollBar and ScrollTrack return ScrollTrackColor in every state.
			case BorderPart.ScrollBar:
			case BorderPart.ScrollTrack:
				return ScrollTrackColor;
			// Any state other than Disabled or Hot, including values not named here, falls to
			// ScrollTrackColor instead of throwing.
			case (ControlModel.BorderPart)56:
			case (ControlModel.BorderPart)57:
				switch (state)
				{
				case RenderContext.Disabled:
					return CornerColors[0];
				case RenderContext.Hot:
					return CornerColors[2];
				default:
					return ScrollTrackColor;
				}
			// Part 60 returns Color.Empty in Disabled and in the three unchecked states, but gets
			// PaletteColors[13] once checked. For example, part 60 with Hot gives Color.Empty,
			// while TabDock with Hot gives PaletteColors[3].
			case (ControlModel.BorderPart)58:
			case (ControlModel.BorderPart)59:
			case (ControlModel.BorderPart)60:
			case (ControlModel.BorderPart)61:
			case BorderPart.TabLowProfile:
			case BorderPart.TabOneNote:
			case BorderPart.TabDock:
				switch (state)
				{
				case RenderContext.Disabled:
					if (part == (ControlModel.BorderPart)60)
					{
						return Color.Empty;
					}
					return ActiveBorderColor;
				case RenderContext.Normal:
				case RenderContext.Hot:
				case RenderContext.Pressed:
					if (part == (ControlModel.BorderPart)60)
					{
						return Color.Empty;
					}
					return PaletteColors[3];
				case RenderContext.CheckedNormal:
				case RenderContext.CheckedHot:
				case RenderContext.CheckedPressed:
					return PaletteColors[13];
				default:
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
				}
			// TabHighProfile is the same as TabStandardProfile except for CheckedNormal. Here
			// CheckedNormal goes with the checked states and gives PaletteColors[13], while
			// TabStandardProfile treats it like Normal.
			case BorderPart.TabHighProfile:
				switch (state)
				{
				case RenderContext.Disabled:
					return ActiveBorderColor;
				case RenderContext.Normal:
					return PaletteColors[3];
				case RenderContext.Hot:
				case RenderContext.Pressed:
					return CornerColors[2];
				case RenderContext.CheckedNormal:
				case RenderContext.CheckedHot:
				case RenderContext.CheckedPressed:
					return PaletteColors[13];
				default:
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
				}
			case BorderPart.TabStandardProfile:
				switch (state)
				{
				case RenderContext.Disabled:
					return ActiveBorderColor;
				case RenderContext.Normal:
				case RenderContext.CheckedNormal:
					return PaletteColors[3];
				case RenderContext.Hot:
				case RenderContext.Pressed:
				case RenderContext.CheckedHot:
				case RenderContext.CheckedPressed:
					return CornerColors[2];
				default:
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
				}
			// Part 67 is the only part that reads GradientColors, using a separate entry for each
			// active state. The override path above also returns HoverColor for this part under
			// EmphasisOverride.
			case (ControlModel.BorderPart)67:
				switch (state)
				{
				case RenderContext.Disabled:
					return BackDisabledColor;
				case RenderContext.Normal:
					return PaletteColors[5];
				case RenderContext.Hot:
					return GradientColors[2];
				case RenderContext.Pressed:
				case RenderContext.CheckedPressed:
					return GradientColors[4];
				case RenderContext.CheckedNormal:
					return GradientColors[6];
				case RenderContext.CheckedHot:
					return GradientColors[8];
				case RenderContext.NormalOverride:
					return PaletteColors[7];
				default:
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
				}
			// For part 68, Hot and CheckedHot share CornerColors[1], and Pressed and
			// CheckedPressed share CornerColors[3]. The checked and unchecked forms of a state are
			// not told apart.
			case (ControlModel.BorderPart)68:
				switch (state)
				{
				case RenderContext.Disabled:
					return ActiveBorderColor;
				case RenderContext.Normal:
				case RenderContext.CheckedNormal:
				case RenderContext.NormalOverride:
					return PaletteColors[202];
				case RenderContext.Hot:
				case RenderContext.CheckedHot:
					return CornerColors[1];
				case RenderContext.Pressed:
				case RenderContext.CheckedPressed:
					return CornerColors[3];
				default:
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
				}
			// Any part value not listed above, including an undefined enum value, ends here and
			// throws.
			default:
				throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
		}
	}
}
