/*
 * Maps a border part and a render state to the colour used to draw that border. States that
 * Utilities.ContextChecks.IsOverrideState accepts are settled first. All other states go to a
 * switch on the part, where parts that share a rule are grouped and most groups switch again on
 * the state. Colours come from indexed members (colorTable, StateBorders, egRrCMEYN4G) or named
 * colour members of the class. A part with no case, or a state that a nested switch does not list,
 * throws ArgumentOutOfRangeException, while some listed combinations deliberately return
 * Color.Empty.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ControlModel;
using Rendering4;
using Resources2;
using Styling4;

namespace App.ContentText
{
	public partial class ShortTextProvider : ColorTableBase
	{
		/// <summary>
		/// NoInlining tells the JIT never to inline this method, so each call runs in its own stack
		/// frame.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public override Color GetBorderColor1(BorderPart part, RenderContext state)
		{
			// Override states are settled here for every part, before the per-part switch, so
			// SelectedFocused reaches the switch like any other state.
			if (Utilities.ContextChecks.IsOverrideState(state))
			{
				// Only this one state and part pair can return a border colour from the override
				// branch. Every other override combination gets Color.Empty.
				if (state == RenderContext.SelectedActive && part == (ControlModel.BorderPart)28)
				{
					return state == RenderContext.Normal ? FocusedBorder : DisabledBorder;
				}
				return Color.Empty;
			}

			// Parts written as casts of a number are matched by their underlying value, so
			// renumbering BorderPart would silently move them to other branches.
			switch (part)
			{
				// In this arrow, thumb and track group only Normal stands apart; for example,
				// UpThumb in Pressed gets colorTable[13], the same as every other non-Normal
				// state.
				case BorderPart.Arrows:
				case BorderPart.UpperArrow:
				case BorderPart.LowerArrow:
				case BorderPart.LeftHorizontal:
				case BorderPart.UpThumb:
				case BorderPart.UpThumbRight:
				case BorderPart.UpTrack:
				case BorderPart.UpTrackRight:
				case BorderPart.DownThumb:
				case BorderPart.DownThumbRight:
				case BorderPart.DownTrack:
				case BorderPart.DownTrackRight:
				case BorderPart.LeftThumb:
				case BorderPart.LeftThumbTop:
				case BorderPart.LeftTrack:
				case BorderPart.LeftTrackBottom:
				case BorderPart.RightThumb:
				case BorderPart.RightThumbTop:
				case BorderPart.RightTrack:
				case BorderPart.RightTrackBottom:
					return state == RenderContext.Normal ? FocusedBorder : colorTable[13];

				// Any state not listed for Item falls to the default and throws rather than
				// returning a colour.
				case BorderPart.Item:
					switch (state)
					{
						case RenderContext.Normal:
							return FocusedBorder;
						case RenderContext.Focused:
							return colorTable[3];
						case RenderContext.Pressed:
						case RenderContext.Popped:
							return StateBorders[2];
						case RenderContext.CheckedFocused:
						case RenderContext.CheckedPressed:
						case RenderContext.CheckedPopped:
							return colorTable[13];
						default:
							throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
					}

				// This pair never throws: Normal gives colorTable[39] and any other state gives
				// colorTable[38].
				case (ControlModel.BorderPart)21:
				case BorderPart.PanelCaption:
					return state == RenderContext.Normal ? colorTable[39] : colorTable[38];

				// Part 23 has the same state layout as StatusIndicator below but reads its colours
				// from colorTable instead of the named border members.
				case (ControlModel.BorderPart)23:
					switch (state)
					{
						case RenderContext.Normal:
						case RenderContext.Focused:
						case RenderContext.SelectedFocused:
							return Color.Empty;
						case RenderContext.Pressed:
						case RenderContext.CheckedPressed:
							return colorTable[54];
						case RenderContext.Popped:
						case RenderContext.CheckedPopped:
							return colorTable[57];
						case RenderContext.CheckedFocused:
							return colorTable[133];
						default:
							throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
					}

				// Both parts return InactiveBorder whatever the state.
				case BorderPart.RightHorizontalBottom:
				case BorderPart.TrackInner:
					return InactiveBorder;

				// Here the default returns InactiveBorder instead of throwing, so Focused, for
				// example, gets the same colour as TrackInner.
				case (ControlModel.BorderPart)26:
				case BorderPart.FrameInner:
					switch (state)
					{
						case RenderContext.Normal:
							return StateBorders[0];
						case RenderContext.Pressed:
							return StateBorders[1];
						default:
							return InactiveBorder;
					}

				// Part 28 in a state that is not an override state is resolved here; the checked
				// and pressed states read the even slots 2, 4, 6 and 8 of egRrCMEYN4G.
				case (ControlModel.BorderPart)28:
					switch (state)
					{
						case RenderContext.Normal:
							return DarkBorderColor;
						case RenderContext.Focused:
							return colorTable[5];
						case RenderContext.Pressed:
							return egRrCMEYN4G[2];
						case RenderContext.Popped:
						case RenderContext.CheckedPopped:
							return egRrCMEYN4G[4];
						case RenderContext.CheckedFocused:
							return egRrCMEYN4G[6];
						case RenderContext.CheckedPressed:
							return egRrCMEYN4G[8];
						case RenderContext.SelectedFocused:
							return colorTable[7];
						default:
							throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
					}

				// CellSeparator shares this group's state list but has no border colour in the
				// unchecked states.
				case (ControlModel.BorderPart)29:
				case BorderPart.CellHeader:
				case BorderPart.CellSeparator:
				case (ControlModel.BorderPart)32:
				case BorderPart.ColumnHeader:
				case BorderPart.RowHeader:
				case BorderPart.CornerHeader:
					switch (state)
					{
						case RenderContext.Normal:
							// For example, ColumnHeader in Normal gets FocusedBorder, while
							// CellSeparator in Normal gets Color.Empty.
							return part == BorderPart.CellSeparator ? Color.Empty : FocusedBorder;
						case RenderContext.Focused:
						case RenderContext.Pressed:
						case RenderContext.Popped:
							return part == BorderPart.CellSeparator ? Color.Empty : colorTable[3];
						case RenderContext.CheckedFocused:
						case RenderContext.CheckedPressed:
						case RenderContext.CheckedPopped:
							return colorTable[13];
						default:
							throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
					}

				// Part 36 gives Focused, CheckedFocused and CheckedPressed the same colour,
				// colorTable[3], and gives Popped and CheckedPopped StateBorders[3].
				case (ControlModel.BorderPart)36:
					switch (state)
					{
						case RenderContext.Normal:
							return StateBorders[0];
						case RenderContext.Focused:
						case RenderContext.CheckedFocused:
						case RenderContext.CheckedPressed:
							return colorTable[3];
						case RenderContext.Pressed:
							return StateBorders[1];
						case RenderContext.Popped:
						case RenderContext.CheckedPopped:
							return StateBorders[3];
						default:
							throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
					}

				// LeftHorizontalBottom and RightHorizontal each return one fixed member whatever
				// the state.
				case BorderPart.LeftHorizontalBottom:
					return l97rCqunw9o;

				case BorderPart.RightHorizontal:
					return FallbackColor;

				case (ControlModel.BorderPart)39:
					// Normal gives FocusedBorder; every other state gives kXCrC7gODYN.
					return state == RenderContext.Normal ? FocusedBorder : kXCrC7gODYN;

				case BorderPart.StatusIndicator:
					switch (state)
					{
						case RenderContext.Normal:
						case RenderContext.Focused:
						case RenderContext.SelectedFocused:
							return Color.Empty;
						case RenderContext.Pressed:
						case RenderContext.CheckedPressed:
							return WarningBorder;
						case RenderContext.Popped:
						case RenderContext.CheckedPopped:
							return SuccessBorder;
						case RenderContext.CheckedFocused:
							return NeutralBorder;
						default:
							throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
					}

				// These thirteen pager and spinner parts share one state table, with two
				// part-specific exceptions below.
				case (ControlModel.BorderPart)41:
				case BorderPart.Pager:
				case BorderPart.FirstPage:
				case BorderPart.PreviousPage:
				case BorderPart.Next:
				case BorderPart.Plus:
				case BorderPart.Minus:
				case BorderPart.Right:
				case BorderPart.LastPage:
				case (ControlModel.BorderPart)50:
				case (ControlModel.BorderPart)51:
				case BorderPart.Spinner:
				case (ControlModel.BorderPart)53:
					switch (state)
					{
						case RenderContext.Normal:
							// Minus is the only part in the group with its own Normal colour.
							return part == BorderPart.Minus ? colorTable[206] : StateBorders[0];
						case RenderContext.Focused:
							return colorTable[3];
						case RenderContext.Pressed:
							return StateBorders[1];
						case RenderContext.Popped:
						case RenderContext.CheckedPressed:
						case RenderContext.CheckedPopped:
							return StateBorders[3];
						case RenderContext.CheckedFocused:
							return StateBorders[5];
						case RenderContext.SelectedFocused:
							// Six of the thirteen parts get Color.Empty in SelectedFocused; the
							// other seven (41, Pager, Plus, Minus, 50, 51 and Spinner) get
							// colorTable[4].
							if (part == BorderPart.FirstPage || part == BorderPart.Next || part == BorderPart.Right
								|| part == BorderPart.LastPage || part == BorderPart.PreviousPage || part == (ControlModel.BorderPart)53)
							{
								return Color.Empty;
							}
							return colorTable[4];
						default:
							throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
					}

				// SubItem differs from Item in that CheckedFocused gets colorTable[3] and the
				// other checked states get StateBorders[2].
				case BorderPart.SubItem:
					switch (state)
					{
						case RenderContext.Normal:
							return FocusedBorder;
						case RenderContext.Focused:
						case RenderContext.CheckedFocused:
							return colorTable[3];
						case RenderContext.Pressed:
						case RenderContext.Popped:
						case RenderContext.CheckedPressed:
						case RenderContext.CheckedPopped:
							return StateBorders[2];
						default:
							throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252812));
					}

				case (ControlModel.BorderPart)55:
					// Part 55 gets ErrorBorder in every non-override state.
					return ErrorBorder;

				case BorderPart.ThumbLeft:
				case BorderPart.ThumbBottom:
				case BorderPart.ThumbRight:
					// The three thumb edge parts share one pair: colorTable[179] for Normal,
					// colorTable[178] otherwise.
					return state == RenderContext.Normal ? colorTable[179] : colorTable[178];

				case BorderPart.UpThumbFill:
				case BorderPart.UpTrackFill:
				case BorderPart.DownThumbFill:
					// This fill group and the single parts below follow the same rule:
					// FocusedBorder for Normal and one colorTable slot for any other state.
					return state == RenderContext.Normal ? FocusedBorder : colorTable[174];

				case BorderPart.Centre:
					return state == RenderContext.Normal ? FocusedBorder : colorTable[85];

				case (ControlModel.BorderPart)63:
					return state == RenderContext.Normal ? FocusedBorder : colorTable[192];

				case BorderPart.Left:
					return state == RenderContext.Normal ? colorTable[16] : colorTable[17];

				case BorderPart.Grip:
					return state == RenderContext.Normal ? colorTable[45] : colorTable[44];

				case BorderPart.HorShrink:
				case BorderPart.HorGrow:
				case BorderPart.VerShrink:
					// The grow and shrink parts ignore the state completely.
					return colorTable[217];

				default:
					// An unknown part passes a different resource id (252798) from the
					// unknown-state branches (252812).
					throw new ArgumentOutOfRangeException(ResourceStrings.GetString2(252798));
			}
		}
	}
}
