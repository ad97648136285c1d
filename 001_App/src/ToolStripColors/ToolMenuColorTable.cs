/*
 * Exposes 23 button, check-background and overflow-button colors as designer-visible Color
 * properties whose values live in the store returned by StyleSettings(), not in fields of this
 * class. Each getter reads one store member, either directly or through a static helper that casts
 * its object argument. Each setter writes to the store and then calls MIWrqDEVcyq(false). Each
 * Reset method assigns Color.Empty through the setter, and IsDefault is true only when all 23
 * values equal Color.Empty. LoadFromColorTable refills every property from the
 * ProfessionalColorTable-style properties of that same StyleSettings() object.
 */
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using App.Appearance;
using HitTestEvents;
using TrackParts;
using SchemeColorStore;
using Site;

namespace ToolStripColors
{
	/// <summary>
	/// Every public color property here carries Category("ToolMenuStatus") and Appearance(false)
	/// and has a matching Reset method. A new color needs the same attributes, a Reset method and a
	/// term in IsDefault, or IsDefault will ignore it.
	/// </summary>
	public class ToolMenuColorTable : ComponentStyle
	{
		/// <summary>
		/// Internal, so only code in this assembly can create the table. Store and owner go
		/// straight to ComponentStyle. NoInlining, here and on every member below, stops the JIT
		/// from inlining the call, so each member keeps its own stack frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ToolMenuColorTable(ColorStore store, StyleOwner owner)
			: base(store, owner)
		{
			// This class declares no fields, so nothing else needs setting up here. All color
			// state sits in the store passed to the base constructor.
			Diagnostics2.Startup2.Log();
		}

		/// <summary>
		/// Browsable(false) keeps this flag out of the property grid. The getter joins 23
		/// comparisons with &amp;&amp;, one per color property. It stops at the first color that is
		/// not Color.Empty, and the remaining store reads never run.
		/// </summary>
		[Browsable(false)]
		public override bool IsDefault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Color equality compares the ARGB value together with the known-color and name
				// state. A transparent black from Color.FromArgb(0, 0, 0, 0) has the same zero
				// ARGB as Color.Empty but a different state, so it counts as set. IsColorEqual and
				// == give the same result, so mixing the two forms changes nothing.
				return IsColorEqual(GetCheckedGradientBegin(StyleSettings()), Color.Empty)
					&& StyleSettings().lsgIeGpqYVw() == Color.Empty
					&& StyleSettings().kysIehWbjq8() == Color.Empty
					&& StyleSettings().TsfIeuMKWYk() == Color.Empty
					&& GetCheckedHighlightBorder(StyleSettings()) == Color.Empty
					&& GetPressedBorder(StyleSettings()) == Color.Empty
					&& IsColorEqual(StyleSettings().UqrIe6W850x(), Color.Empty)
					&& IsColorEqual(StyleSettings().XZlIeQsX5Fv(), Color.Empty)
					&& StyleSettings().IF4Ieft0KO3() == Color.Empty
					&& StyleSettings().WCiIeLl425K() == Color.Empty
					&& GetPressedHighlightBorder(StyleSettings()) == Color.Empty
					&& IsColorEqual(StyleSettings().CLbIeUA3WI4(), Color.Empty)
					&& StyleSettings().OYRIeA2ep1D() == Color.Empty
					&& StyleSettings().h7QIiHmDt6m() == Color.Empty
					&& GetSelectedGradientMiddle(StyleSettings()) == Color.Empty
					&& GetSelectedHighlight(StyleSettings()) == Color.Empty
					&& IsColorEqual(GetSelectedHighlightBorder(StyleSettings()), Color.Empty)
					&& StyleSettings().YUSIiVlBXj9() == Color.Empty
					&& StyleSettings().RGHIiynWDHT() == Color.Empty
					&& StyleSettings().OvVIiWcW67y() == Color.Empty
					&& IsColorEqual(StyleSettings().W5DISJ2AyxG(), Color.Empty)
					&& IsColorEqual(GetOverflowGradientBegin(StyleSettings()), Color.Empty)
					&& IsColorEqual(StyleSettings().S6JISpQAwgE(), Color.Empty);
			}
		}

		/// <summary>
		/// Copies all 23 colors from the StyleSettings() object into this table's properties. Each
		/// assignment goes through a setter, so the store is written and MIWrqDEVcyq(false) is
		/// called once per color, 23 calls in all. The first line's helper casts to
		/// ProfessionalColorTable, so an object of another type throws InvalidCastException before
		/// anything is assigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFromColorTable()
		{
			// Each line finishes its own store write and MIWrqDEVcyq(false) call before the next
			// line runs. Anything triggered by that call sees the earlier colors already written
			// and the later ones still holding their old values.
			ButtonCheckedGradientBegin = GetTableCheckedGradientBegin(StyleSettings());
			// Lines without a GetTable* helper read the property straight off StyleSettings().
			// Color is a struct, so either way the setter receives a copy of the value.
			ButtonCheckedGradientEnd = StyleSettings().ButtonCheckedGradientEnd;
			ButtonCheckedGradientMiddle = StyleSettings().ButtonCheckedGradientMiddle;
			ButtonCheckedHighlight = StyleSettings().ButtonCheckedHighlight;
			ButtonCheckedHighlightBorder = StyleSettings().ButtonCheckedHighlightBorder;
			ButtonPressedBorder = GetTablePressedBorder(StyleSettings());
			ButtonPressedGradientBegin = StyleSettings().ButtonPressedGradientBegin;
			ButtonPressedGradientEnd = StyleSettings().ButtonPressedGradientEnd;
			ButtonPressedGradientMiddle = GetTablePressedGradientMiddle(StyleSettings());
			ButtonPressedHighlight = StyleSettings().ButtonPressedHighlight;
			ButtonPressedHighlightBorder = GetTablePressedHighlightBorder(StyleSettings());
			ButtonSelectedBorder = StyleSettings().ButtonSelectedBorder;
			ButtonSelectedGradientBegin = GetTableSelectedGradientBegin(StyleSettings());
			ButtonSelectedGradientEnd = StyleSettings().ButtonSelectedGradientEnd;
			ButtonSelectedGradientMiddle = StyleSettings().ButtonSelectedGradientMiddle;
			ButtonSelectedHighlight = GetTableSelectedHighlight(StyleSettings());
			ButtonSelectedHighlightBorder = StyleSettings().ButtonSelectedHighlightBorder;
			CheckBackground = GetTableCheckBackground(StyleSettings());
			CheckPressedBackground = StyleSettings().CheckPressedBackground;
			CheckSelectedBackground = StyleSettings().CheckSelectedBackground;
			OverflowButtonGradientBegin = GetTableOverflowGradientBegin(StyleSettings());
			OverflowButtonGradientEnd = StyleSettings().OverflowButtonGradientEnd;
			OverflowButtonGradientMiddle = GetTableOverflowGradientMiddle(StyleSettings());
		}

		/// <summary>
		/// Reads and writes the store members directly rather than through static helpers.
		/// IsDefault reaches the same getter member through GetCheckedGradientBegin.
		/// </summary>
		[Appearance(false)]
		[Category("ToolMenuStatus")]
		[Description("Starting color of the gradient used when the button is checked.")]
		public Color ButtonCheckedGradientBegin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StyleSettings().l67IeaiRnIE();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Every setter in this class has this two-step shape: store the value, then call
				// MIWrqDEVcyq(false). Keeping the write first means the call runs with the new
				// color already in the store.
				StyleSettings().xu6IexUg9dc(value);
				MIWrqDEVcyq(false);
			}
		}

		/// <summary>
		/// The name "Reset" plus the property name is the pattern the Windows Forms designer finds
		/// by reflection to offer a reset command. Going through the setter rather than the store
		/// means a reset also triggers MIWrqDEVcyq(false). Color.Empty is the value IsDefault
		/// treats as unset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonCheckedGradientBegin()
		{
			ButtonCheckedGradientBegin = Color.Empty;
		}

		[Appearance(false)]
		[Category("ToolMenuStatus")]
		[Description("Ending color of the gradient used when the button is checked.")]
		public Color ButtonCheckedGradientEnd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// GetCheckedGradientEnd reads lsgIeGpqYVw, which is the same store member
				// IsDefault reads directly for this color.
				return GetCheckedGradientEnd(StyleSettings());
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// SetCheckedGradientEnd casts to ColorStore before writing. A StyleSettings()
				// result of another type throws InvalidCastException here, before MIWrqDEVcyq is
				// reached.
				SetCheckedGradientEnd(StyleSettings(), value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonCheckedGradientEnd()
		{
			ButtonCheckedGradientEnd = Color.Empty;
		}

		[Appearance(false)]
		[Category("ToolMenuStatus")]
		[Description("Middle color of the gradient used when the button is checked.")]
		public Color ButtonCheckedGradientMiddle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetCheckedGradientMiddle(StyleSettings());
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Unlike its neighbours, this setter calls the store member directly, while its
				// getter still goes through GetCheckedGradientMiddle.
				StyleSettings().NAEIel3qlq2(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonCheckedGradientMiddle()
		{
			ButtonCheckedGradientMiddle = Color.Empty;
		}

		[Description("Highlight color used when the button is checked.")]
		[Appearance(false)]
		[Category("ToolMenuStatus")]
		public Color ButtonCheckedHighlight
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetCheckedHighlight(StyleSettings());
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetCheckedHighlight(StyleSettings(), value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonCheckedHighlight()
		{
			ButtonCheckedHighlight = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Description("Border color to use with ButtonCheckedHighlight.")]
		[Appearance(false)]
		public Color ButtonCheckedHighlightBorder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// IsDefault checks this same store member through GetCheckedHighlightBorder.
				return StyleSettings().KoUIeihmi8i();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().dbWIeS63Llr(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonCheckedHighlightBorder()
		{
			ButtonCheckedHighlightBorder = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Appearance(false)]
		[Description("Border color to use with the ButtonPressedGradientBegin, ButtonPressedGradientMiddle, and ButtonPressedGradientEnd colors.")]
		public Color ButtonPressedBorder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// GetPressedBorder reads JYrIejovZIX as well, so IsDefault and this getter look at
				// one store value.
				return StyleSettings().JYrIejovZIX();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().kQBIevjc8ol(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonPressedBorder()
		{
			ButtonPressedBorder = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Appearance(false)]
		[Description("Starting color of the gradient used when the button is pressed.")]
		public Color ButtonPressedGradientBegin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// IsDefault compares this store member to Color.Empty through IsColorEqual, which
				// is the same test as ==.
				return StyleSettings().UqrIe6W850x();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().WqlIedv9und(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonPressedGradientBegin()
		{
			ButtonPressedGradientBegin = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Appearance(false)]
		[Description("Ending color of the gradient used when the button is pressed.")]
		public Color ButtonPressedGradientEnd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetPressedGradientEnd(StyleSettings());
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetPressedGradientEnd(StyleSettings(), value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonPressedGradientEnd()
		{
			ButtonPressedGradientEnd = Color.Empty;
		}

		[Description("Middle olor of the gradient used when the button is pressed.")]
		[Appearance(false)]
		[Category("ToolMenuStatus")]
		public Color ButtonPressedGradientMiddle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// IsDefault reads IF4Ieft0KO3 directly, which is the member
				// GetPressedGradientMiddle returns.
				return GetPressedGradientMiddle(StyleSettings());
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// LoadFromColorTable fills this property from GetTablePressedGradientMiddle, which
				// casts to ProfessionalColorTable, rather than from a direct property read.
				StyleSettings().sBOIeRRreta(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonPressedGradientMiddle()
		{
			ButtonPressedGradientMiddle = Color.Empty;
		}

		[Description("Solid color used when the button is pressed.")]
		[Category("ToolMenuStatus")]
		[Appearance(false)]
		public Color ButtonPressedHighlight
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetPressedHighlight(StyleSettings());
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetPressedHighlight(StyleSettings(), value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonPressedHighlight()
		{
			ButtonPressedHighlight = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Description("Border color to use with ButtonPressedHighlight.")]
		[Appearance(false)]
		public Color ButtonPressedHighlightBorder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// GetPressedHighlightBorder reads the same YcUIeENGY9v member, and IsDefault uses
				// that helper for this color.
				return StyleSettings().YcUIeENGY9v();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().VY4IeoJ2P7s(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonPressedHighlightBorder()
		{
			ButtonPressedHighlightBorder = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Appearance(false)]
		[Description("Border color to use with the ButtonSelectedGradientBegin, ButtonSelectedGradientMiddle, and ButtonSelectedGradientEnd colors.")]
		public Color ButtonSelectedBorder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// IsDefault reads this CLbIeUA3WI4 member directly through IsColorEqual.
				return StyleSettings().CLbIeUA3WI4();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().STPIe35UOU8(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonSelectedBorder()
		{
			ButtonSelectedBorder = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Description("Starting color of the gradient used when the button is selected.")]
		[Appearance(false)]
		public Color ButtonSelectedGradientBegin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The getter reads the store directly, but the setter writes through
				// SetSelectedGradientBegin, which casts to ColorStore first.
				return StyleSettings().OYRIeA2ep1D();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetSelectedGradientBegin(StyleSettings(), value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonSelectedGradientBegin()
		{
			ButtonSelectedGradientBegin = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Appearance(false)]
		[Description("Ending color of the gradient used when the button is selected.")]
		public Color ButtonSelectedGradientEnd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetSelectedGradientEnd(StyleSettings());
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetSelectedGradientEnd(StyleSettings(), value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonSelectedGradientEnd()
		{
			ButtonSelectedGradientEnd = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Appearance(false)]
		[Description("Middle olor of the gradient used when the button is selected.")]
		public Color ButtonSelectedGradientMiddle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// GetSelectedGradientMiddle is also what IsDefault uses for this color, so both
				// read XmeIish8Nec.
				return GetSelectedGradientMiddle(StyleSettings());
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().pDjIi0e4fAC(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonSelectedGradientMiddle()
		{
			ButtonSelectedGradientMiddle = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Description("Solid color used when the button is selected.")]
		[Appearance(false)]
		public Color ButtonSelectedHighlight
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// GetSelectedHighlight reads eC4Iir8MfQd too, and IsDefault uses that helper.
				return StyleSettings().eC4Iir8MfQd();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().YokIiIyXAnB(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonSelectedHighlight()
		{
			ButtonSelectedHighlight = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Appearance(false)]
		[Description("Border color to use with ButtonSelectedHighlight.")]
		public Color ButtonSelectedHighlightBorder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// IsDefault uses this same helper, so both read UDkIiFywhTh.
				return GetSelectedHighlightBorder(StyleSettings());
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().H7PIiwK0EUp(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetButtonSelectedHighlightBorder()
		{
			ButtonSelectedHighlightBorder = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Description("Solid color to use when the button is checked and gradients are being used.")]
		[Appearance(false)]
		public Color CheckBackground
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// LoadFromColorTable fills this one through GetTableCheckBackground. The pressed
				// and selected variants are read straight off the StyleSettings() object instead.
				return StyleSettings().YUSIiVlBXj9();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().BaoIibTBHRH(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetCheckBackground()
		{
			CheckBackground = Color.Empty;
		}

		[Appearance(false)]
		[Category("ToolMenuStatus")]
		[Description("Solid color to use when the button is checked and selected and gradients are being used.")]
		public Color CheckPressedBackground
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StyleSettings().RGHIiynWDHT();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().PZlIiKBxTHs(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetCheckPressedBackground()
		{
			CheckPressedBackground = Color.Empty;
		}

		[Appearance(false)]
		[Category("ToolMenuStatus")]
		[Description("Solid color to use when the button is checked and selected and gradients are being used.")]
		public Color CheckSelectedBackground
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StyleSettings().OvVIiWcW67y();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// SetCheckSelectedBackground casts to ColorStore. A null StyleSettings() result
				// passes the cast and then fails with NullReferenceException on the store call.
				SetCheckSelectedBackground(StyleSettings(), value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetCheckSelectedBackground()
		{
			CheckSelectedBackground = Color.Empty;
		}

		[Appearance(false)]
		[Category("ToolMenuStatus")]
		[Description("Starting color of the gradient used in the ToolStripOverflowButton.")]
		public Color OverflowButtonGradientBegin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// IsDefault reads this W5DISJ2AyxG member directly for the beginning color.
				return StyleSettings().W5DISJ2AyxG();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().W0GISagDUQ3(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetOverflowButtonGradientBegin()
		{
			OverflowButtonGradientBegin = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Description("Ending color of the gradient used in the ToolStripOverflowButton.")]
		[Appearance(false)]
		public Color OverflowButtonGradientEnd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// GetOverflowGradientBegin also reads puDISDmFUrg, so IsDefault's check through
				// that helper is the one that covers this ending color.
				return StyleSettings().puDISDmFUrg();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().acFISGsUpnC(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetOverflowButtonGradientEnd()
		{
			OverflowButtonGradientEnd = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Appearance(false)]
		[Description("Middle color of the gradient used in the ToolStripOverflowButton.")]
		public Color OverflowButtonGradientMiddle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// IsDefault's last term reads this S6JISpQAwgE member directly.
				return StyleSettings().S6JISpQAwgE();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				StyleSettings().KVsIShENi3w(value);
				MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetOverflowButtonGradientMiddle()
		{
			OverflowButtonGradientMiddle = Color.Empty;
		}

		/// <summary>
		/// The static helpers from here down take object and cast it to ColorStore or
		/// ProfessionalColorTable. A wrong type fails with InvalidCastException, and a null passes
		/// the cast but fails with NullReferenceException when the member is called. Being
		/// internal, they can be called from other types in this assembly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetCheckedGradientBegin(object store)
		{
			return ((ColorStore)store).l67IeaiRnIE();
		}

		/// <summary>
		/// A plain wrapper over Color ==, which is true only when the ARGB value, known-color state
		/// and name all match. For example, Color.Red and Color.FromArgb(255, 0, 0) share ARGB
		/// 0xFFFF0000 yet compare unequal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsColorEqual(Color first, Color second)
		{
			return first == second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetCheckedHighlightBorder(object store)
		{
			return ((ColorStore)store).KoUIeihmi8i();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetPressedBorder(object store)
		{
			return ((ColorStore)store).JYrIejovZIX();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetPressedHighlightBorder(object store)
		{
			return ((ColorStore)store).YcUIeENGY9v();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetSelectedGradientMiddle(object store)
		{
			return ((ColorStore)store).XmeIish8Nec();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetSelectedHighlight(object store)
		{
			return ((ColorStore)store).eC4Iir8MfQd();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetSelectedHighlightBorder(object store)
		{
			return ((ColorStore)store).UDkIiFywhTh();
		}

		/// <summary>
		/// Reads puDISDmFUrg, the member the OverflowButtonGradientEnd getter reads, not the
		/// W5DISJ2AyxG member behind OverflowButtonGradientBegin. IsDefault therefore checks the
		/// beginning color separately through W5DISJ2AyxG.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetOverflowGradientBegin(object store)
		{
			return ((ColorStore)store).puDISDmFUrg();
		}

		/// <summary>
		/// The GetTable* helpers each read the ProfessionalColorTable property with the matching
		/// color name. LoadFromColorTable uses them for nine of its 23 copies.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTableCheckedGradientBegin(object table)
		{
			return ((ProfessionalColorTable)table).ButtonCheckedGradientBegin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTablePressedBorder(object table)
		{
			return ((ProfessionalColorTable)table).ButtonPressedBorder;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTablePressedGradientMiddle(object table)
		{
			return ((ProfessionalColorTable)table).ButtonPressedGradientMiddle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTablePressedHighlightBorder(object table)
		{
			return ((ProfessionalColorTable)table).ButtonPressedHighlightBorder;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTableSelectedGradientBegin(object table)
		{
			return ((ProfessionalColorTable)table).ButtonSelectedGradientBegin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTableSelectedHighlight(object table)
		{
			return ((ProfessionalColorTable)table).ButtonSelectedHighlight;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTableCheckBackground(object table)
		{
			return ((ProfessionalColorTable)table).CheckBackground;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTableOverflowGradientBegin(object table)
		{
			return ((ProfessionalColorTable)table).OverflowButtonGradientBegin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetTableOverflowGradientMiddle(object table)
		{
			return ((ProfessionalColorTable)table).OverflowButtonGradientMiddle;
		}

		/// <summary>
		/// Returns lsgIeGpqYVw, the same value IsDefault reads directly. The matching setter below
		/// writes through o89IeMDQ69w, a different store member.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetCheckedGradientEnd(object store)
		{
			return ((ColorStore)store).lsgIeGpqYVw();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckedGradientEnd(object store, Color color)
		{
			((ColorStore)store).o89IeMDQ69w(color);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetCheckedGradientMiddle(object store)
		{
			return ((ColorStore)store).kysIehWbjq8();
		}

		/// <summary>
		/// Backs the ButtonCheckedHighlight getter and reads the same TsfIeuMKWYk member that
		/// IsDefault checks directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetCheckedHighlight(object store)
		{
			return ((ColorStore)store).TsfIeuMKWYk();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckedHighlight(object store, Color color)
		{
			((ColorStore)store).kk9IeYO8Q8i(color);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetPressedGradientEnd(object store)
		{
			return ((ColorStore)store).XZlIeQsX5Fv();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPressedGradientEnd(object store, Color color)
		{
			((ColorStore)store).DAVIe5HLcWc(color);
		}

		/// <summary>
		/// Backs the ButtonPressedGradientMiddle getter. Its setter calls sBOIeRRreta directly
		/// instead of going through a helper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetPressedGradientMiddle(object store)
		{
			return ((ColorStore)store).IF4Ieft0KO3();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetPressedHighlight(object store)
		{
			return ((ColorStore)store).WCiIeLl425K();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPressedHighlight(object store, Color color)
		{
			((ColorStore)store).phxIeOd7Nrh(color);
		}

		/// <summary>
		/// There is no matching getter helper: the ButtonSelectedGradientBegin getter and IsDefault
		/// both read OYRIeA2ep1D straight from the store.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedGradientBegin(object store, Color color)
		{
			((ColorStore)store).O55Ie4FBVm1(color);
		}

		/// <summary>
		/// Backs the ButtonSelectedGradientEnd getter. IsDefault reads the same h7QIiHmDt6m member
		/// directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetSelectedGradientEnd(object store)
		{
			return ((ColorStore)store).h7QIiHmDt6m();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectedGradientEnd(object store, Color color)
		{
			((ColorStore)store).T2aIiPaYI8B(color);
		}

		/// <summary>
		/// The CheckSelectedBackground setter calls this, while its getter reads OvVIiWcW67y
		/// directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckSelectedBackground(object store, Color color)
		{
			((ColorStore)store).PvCIiXy9JC5(color);
		}
	}
}
