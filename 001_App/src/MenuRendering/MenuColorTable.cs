using App.Appearance;
using HitTestEvents;
using TrackParts;
using PaletteColorTables;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SchemeColorStore;
using Site;

namespace MenuRendering
{
	/// <summary>
	/// Exposes fifteen menu colors as designer-visible properties. This class holds no color fields
	/// of its own: every getter and setter goes to the object that StyleSettings() returns.
	/// Color.Empty serves as the unset value, because the Reset methods write it and IsDefault
	/// tests for it.
	/// </summary>
	public class MenuColorTable : ComponentStyle
	{
		/// <summary>
		/// Hands the color store and owner to ComponentStyle unchanged and does no work of its own;
		/// being internal, it can only be called from inside this assembly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MenuColorTable(ColorStore colors, StyleOwner owner)
			: base(colors, owner)
		{
		}

		/// <summary>
		/// Browsable(false) keeps this read-only flag out of the property grid, so only code can
		/// query it.
		/// </summary>
		[Browsable(false)]
		public override bool IsDefault
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The settings object is fetched once into a local here, whereas each property
				// accessor below calls StyleSettings() afresh.
				ColorStore colors = this.StyleSettings();
				// True only when all fifteen colors equal Color.Empty; the chain stops at the
				// first color that is set. The fifteen reads are the same ones the fifteen
				// property getters use. Direct ==, the static Read helpers and ColorsEqual all
				// test the same thing. System.Drawing.Color equality also compares the empty
				// state, so a color set to Color.FromArgb(0, 0, 0, 0) counts as set even though
				// its ARGB value is zero.
				return colors.GPWIiModbd3() == Color.Empty
					&& MenuColorTable.ColorsEqual(MenuColorTable.ReadImageMarginGradientEnd(colors), Color.Empty)
					&& MenuColorTable.ColorsEqual(colors.xgRIiY5rEXU(), Color.Empty)
					&& MenuColorTable.ColorsEqual(colors.tXBIiSACCrH(), Color.Empty)
					&& MenuColorTable.ColorsEqual(colors.v5LIivmKigS(), Color.Empty)
					&& colors.xl4IidxfUWm() == Color.Empty
					&& colors.jmqIi5ms6ZQ() == Color.Empty
					&& MenuColorTable.ColorsEqual(colors.eGkIiRqkVrU(), Color.Empty)
					&& MenuColorTable.ReadMenuItemBorder(colors) == Color.Empty
					&& MenuColorTable.ColorsEqual(colors.MFZIi3Z2vZv(), Color.Empty)
					&& MenuColorTable.ReadMenuItemPressedGradientEnd(colors) == Color.Empty
					&& colors.d6cISPpZHK1() == Color.Empty
					&& MenuColorTable.ColorsEqual(colors.DGvIS0YDCDk(), Color.Empty)
					&& MenuColorTable.ColorsEqual(colors.ssSISIE1aYj(), Color.Empty)
					&& colors.YBKISw4IkAi() == Color.Empty;
			}
		}

		/// <summary>
		/// Copies the values the settings object exposes through its color-table properties into
		/// the stored colors behind this class's properties, one assignment for each of the
		/// fifteen. Each value goes back through the matching property setter, so
		/// MIWrqDEVcyq(false) runs fifteen times. A helper cast to a type the settings object lacks
		/// throws InvalidCastException, and the assignments made before that line stay applied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyFromColorTable()
		{
			// StyleSettings() is called again on every line, so each read sees whatever the lines
			// above have already written to the same object.
			this.ImageMarginGradientBegin = MenuColorTable.ReadTableImageMarginGradientBegin(this.StyleSettings());
			// Some reads use a ColorStore property directly and others use a static ReadTable
			// helper; both read the object StyleSettings() returns.
			this.ImageMarginGradientEnd = this.StyleSettings().ImageMarginGradientEnd;
			this.ImageMarginGradientMiddle = MenuColorTable.ReadTableImageMarginGradientMiddle(this.StyleSettings());
			this.ImageMarginRevealedGradientBegin = this.StyleSettings().ImageMarginRevealedGradientBegin;
			this.ImageMarginRevealedGradientEnd = this.StyleSettings().ImageMarginRevealedGradientEnd;
			this.ImageMarginRevealedGradientMiddle = this.StyleSettings().ImageMarginRevealedGradientMiddle;
			this.MenuBorder = MenuColorTable.ReadTableMenuBorder(this.StyleSettings());
			// This is the only helper read in the method that casts to ColorTableBase rather than
			// ProfessionalColorTable.
			this.MenuItemText = MenuColorTable.ReadTableMenuItemText(this.StyleSettings());
			this.MenuItemBorder = MenuColorTable.ReadTableMenuItemBorder(this.StyleSettings());
			this.MenuItemPressedGradientBegin = this.StyleSettings().MenuItemPressedGradientBegin;
			this.MenuItemPressedGradientEnd = this.StyleSettings().MenuItemPressedGradientEnd;
			this.MenuItemPressedGradientMiddle = MenuColorTable.ReadTableMenuItemPressedGradientMiddle(this.StyleSettings());
			this.MenuItemSelected = this.StyleSettings().MenuItemSelected;
			this.MenuItemSelectedGradientBegin = MenuColorTable.ReadTableMenuItemSelectedGradientBegin(this.StyleSettings());
			// Once this last assignment runs, IsDefault is true only if every value copied above
			// was Color.Empty.
			this.MenuItemSelectedGradientEnd = MenuColorTable.ReadTableMenuItemSelectedGradientEnd(this.StyleSettings());
		}

		[Category("ToolMenuStatus")]
		[Description("Staring color of the gradient used in the image margin of a ToolStripDropDownMenu.")]
		[AppearanceAttribute(false)]
		public Color ImageMarginGradientBegin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reads GPWIiModbd3, the first value IsDefault checks.
				return this.StyleSettings().GPWIiModbd3();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The color is written into the settings object before MIWrqDEVcyq(false) is
				// called; every setter in this class keeps that store-then-call order.
				this.StyleSettings().GhZIipoZ4Pn(value);
				this.MIWrqDEVcyq(false);
			}
		}

		/// <summary>
		/// Writing Color.Empty through the property rather than into the store means a reset also
		/// triggers MIWrqDEVcyq(false). A Reset method named after a property is the convention the
		/// Windows Forms designer looks for when offering Reset on that property.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetImageMarginGradientBegin()
		{
			this.ImageMarginGradientBegin = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Description("Ending color of the gradient used in the image margin of a ToolStripDropDownMenu.")]
		[AppearanceAttribute(false)]
		public Color ImageMarginGradientEnd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reads fQgIilIcBBA directly, the same value that ReadImageMarginGradientEnd
				// returns for IsDefault.
				return this.StyleSettings().fQgIilIcBBA();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The static helper casts the settings object to ColorStore and passes the color
				// to w7aIi2puG0M unchanged.
				MenuColorTable.WriteImageMarginGradientEnd(this.StyleSettings(), value);
				this.MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetImageMarginGradientEnd()
		{
			this.ImageMarginGradientEnd = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Description("Middle color color of the gradient used in the image margin of a ToolStripDropDownMenu.")]
		[AppearanceAttribute(false)]
		public Color ImageMarginGradientMiddle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.StyleSettings().xgRIiY5rEXU();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.StyleSettings().n9gIieluMoc(value);
				this.MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetImageMarginGradientMiddle()
		{
			this.ImageMarginGradientMiddle = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Description("Starting color of the gradient used in the image margin of a ToolStripDropDownMenu when an item is revealed.")]
		[AppearanceAttribute(false)]
		public Color ImageMarginRevealedGradientBegin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Both accessors of this property go through static helpers: tXBIiSACCrH for
				// reading and grgIi8MlMch for writing.
				return MenuColorTable.ReadImageMarginRevealedGradientBegin(this.StyleSettings());
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				MenuColorTable.WriteImageMarginRevealedGradientBegin(this.StyleSettings(), value);
				this.MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetImageMarginRevealedGradientBegin()
		{
			// After this reset, the tXBIiSACCrH value equals Color.Empty and no longer keeps
			// IsDefault false.
			this.ImageMarginRevealedGradientBegin = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Description("Ending color of the gradient used in the image margin of a ToolStripDropDownMenu when an item is revealed.")]
		[AppearanceAttribute(false)]
		public Color ImageMarginRevealedGradientEnd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.StyleSettings().v5LIivmKigS();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.StyleSettings().rJFIi9MI9tb(value);
				this.MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetImageMarginRevealedGradientEnd()
		{
			this.ImageMarginRevealedGradientEnd = Color.Empty;
		}

		[Description("Middle color of the gradient used in the image margin of a ToolStripDropDownMenu when an item is revealed.")]
		[Category("ToolMenuStatus")]
		[AppearanceAttribute(false)]
		public Color ImageMarginRevealedGradientMiddle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.StyleSettings().xl4IidxfUWm();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.StyleSettings().JXHIimjZRB3(value);
				this.MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetImageMarginRevealedGradientMiddle()
		{
			this.ImageMarginRevealedGradientMiddle = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Description("Color that is the border color to use on a MenuStrip.")]
		[AppearanceAttribute(false)]
		public Color MenuBorder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The getter goes through ReadMenuBorder, which calls jmqIi5ms6ZQ, while the
				// setter below calls illIiZWjiFR directly.
				return MenuColorTable.ReadMenuBorder(this.StyleSettings());
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.StyleSettings().illIiZWjiFR(value);
				this.MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetMenuBorder()
		{
			this.MenuBorder = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[AppearanceAttribute(false)]
		[Description("Color to draw text for individual a ToolStripMenuItem.")]
		public Color MenuItemText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.StyleSettings().eGkIiRqkVrU();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Writing the text color behaves like every other setter: the store is updated and
				// then MIWrqDEVcyq(false) runs.
				this.StyleSettings().FGVIicay3Z2(value);
				this.MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetMenuItemText()
		{
			this.MenuItemText = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[AppearanceAttribute(false)]
		[Description("Border color to use with a ToolStripMenuItem.")]
		public Color MenuItemBorder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reads j4MIio0myMO directly, the same call ReadMenuItemBorder makes for
				// IsDefault.
				return this.StyleSettings().j4MIio0myMO();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.StyleSettings().OXxIitv5qK5(value);
				this.MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetMenuItemBorder()
		{
			this.MenuItemBorder = Color.Empty;
		}

		[Description("Starting color of the gradient used when a top-level ToolStripMenuItem is pressed.")]
		[Category("ToolMenuStatus")]
		[AppearanceAttribute(false)]
		public Color MenuItemPressedGradientBegin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return MenuColorTable.ReadMenuItemPressedGradientBegin(this.StyleSettings());
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The write goes through WriteMenuItemPressedGradientBegin, which calls
				// d5DIiTdhn3y on the cast settings object.
				MenuColorTable.WriteMenuItemPressedGradientBegin(this.StyleSettings(), value);
				this.MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetMenuItemPressedGradientBegin()
		{
			this.MenuItemPressedGradientBegin = Color.Empty;
		}

		[Description("Ending color of the gradient used when a top-level ToolStripMenuItem is pressed.")]
		[Category("ToolMenuStatus")]
		[AppearanceAttribute(false)]
		public Color MenuItemPressedGradientEnd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The getter reads ldDIi4NhWZ9 directly, while the setter goes through
				// WriteMenuItemPressedGradientEnd, which calls SCyIizSF2Xx.
				return this.StyleSettings().ldDIi4NhWZ9();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				MenuColorTable.WriteMenuItemPressedGradientEnd(this.StyleSettings(), value);
				this.MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetMenuItemPressedGradientEnd()
		{
			this.MenuItemPressedGradientEnd = Color.Empty;
		}

		[Description("Middle color of the gradient used when a top-level ToolStripMenuItem is pressed.")]
		[Category("ToolMenuStatus")]
		[AppearanceAttribute(false)]
		public Color MenuItemPressedGradientMiddle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reads d6cISPpZHK1 through the static helper, while the setter calls UlhIS1D6cdn
				// directly.
				return MenuColorTable.ReadMenuItemPressedGradientMiddle(this.StyleSettings());
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.StyleSettings().UlhIS1D6cdn(value);
				this.MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetMenuItemPressedGradientMiddle()
		{
			this.MenuItemPressedGradientMiddle = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[AppearanceAttribute(false)]
		[Description("Solid color to use when a ToolStripMenuItem other than the top-level ToolStripMenuItem is selected.")]
		public Color MenuItemSelected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.StyleSettings().DGvIS0YDCDk();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.StyleSettings().dmkIS7T51t6(value);
				this.MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetMenuItemSelected()
		{
			this.MenuItemSelected = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Description("Starting color of the gradient used when the ToolStripMenuItem is selected.")]
		[AppearanceAttribute(false)]
		public Color MenuItemSelectedGradientBegin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.StyleSettings().ssSISIE1aYj();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// The write goes through WriteMenuItemSelectedGradientBegin, which calls
				// FBrISqjWfLj.
				MenuColorTable.WriteMenuItemSelectedGradientBegin(this.StyleSettings(), value);
				this.MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetMenuItemSelectedGradientBegin()
		{
			this.MenuItemSelectedGradientBegin = Color.Empty;
		}

		[Category("ToolMenuStatus")]
		[Description("Ending color of the gradient used when the ToolStripMenuItem is selected.")]
		[AppearanceAttribute(false)]
		public Color MenuItemSelectedGradientEnd
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.StyleSettings().YBKISw4IkAi();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.StyleSettings().yrfISnoJFqr(value);
				this.MIWrqDEVcyq(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetMenuItemSelectedGradientEnd()
		{
			// This color is the last one IsDefault checks, so it decides the result only when the
			// other fourteen are already Color.Empty.
			this.MenuItemSelectedGradientEnd = Color.Empty;
		}

		/// <summary>
		/// Takes object rather than ColorStore, so the cast happens at run time. A non-ColorStore
		/// argument throws InvalidCastException, and null passes the cast but then throws
		/// NullReferenceException on the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadImageMarginGradientEnd(object table)
		{
			return ((ColorStore)table).fQgIilIcBBA();
		}

		/// <summary>
		/// Exact equality on Color with no tolerance. It compares the empty state as well as ARGB,
		/// so Color.Empty differs from a transparent black built from ARGB values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ColorsEqual(Color left, Color right)
		{
			return left == right;
		}

		/// <summary>
		/// IsDefault uses this helper for the item border, and the MenuItemBorder getter makes the
		/// same j4MIio0myMO call inline.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadMenuItemBorder(object table)
		{
			return ((ColorStore)table).j4MIio0myMO();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadMenuItemPressedGradientEnd(object table)
		{
			return ((ColorStore)table).ldDIi4NhWZ9();
		}

		/// <summary>
		/// Casts to the Windows Forms ProfessionalColorTable and returns that class's property.
		/// CopyFromColorTable therefore reads the table property here rather than GPWIiModbd3.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadTableImageMarginGradientBegin(object table)
		{
			return ((ProfessionalColorTable)table).ImageMarginGradientBegin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadTableImageMarginGradientMiddle(object table)
		{
			return ((ProfessionalColorTable)table).ImageMarginGradientMiddle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadTableMenuBorder(object table)
		{
			return ((ProfessionalColorTable)table).MenuBorder;
		}

		/// <summary>
		/// This helper casts to ColorTableBase instead, so the settings object must also be a
		/// ColorTableBase for CopyFromColorTable to get past the MenuItemText line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadTableMenuItemText(object table)
		{
			return ((ColorTableBase)table).MenuItemText;
		}

		/// <summary>
		/// Casts to ProfessionalColorTable; a null argument throws NullReferenceException when the
		/// property is read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadTableMenuItemBorder(object table)
		{
			return ((ProfessionalColorTable)table).MenuItemBorder;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadTableMenuItemPressedGradientMiddle(object table)
		{
			return ((ProfessionalColorTable)table).MenuItemPressedGradientMiddle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadTableMenuItemSelectedGradientBegin(object table)
		{
			return ((ProfessionalColorTable)table).MenuItemSelectedGradientBegin;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadTableMenuItemSelectedGradientEnd(object table)
		{
			return ((ProfessionalColorTable)table).MenuItemSelectedGradientEnd;
		}

		/// <summary>
		/// Casts to ColorStore and passes the color on unchanged. It does not call MIWrqDEVcyq, so
		/// calling it outside the property setter skips that step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteImageMarginGradientEnd(object table, Color color)
		{
			((ColorStore)table).w7aIi2puG0M(color);
		}

		/// <summary>
		/// Used by the ImageMarginRevealedGradientBegin getter and by IsDefault, so both read the
		/// same tXBIiSACCrH value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadImageMarginRevealedGradientBegin(object table)
		{
			return ((ColorStore)table).tXBIiSACCrH();
		}

		/// <summary>
		/// Like the other write helpers, it only stores the color; the caller is responsible for
		/// calling MIWrqDEVcyq(false) afterwards.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteImageMarginRevealedGradientBegin(object table, Color color)
		{
			((ColorStore)table).grgIi8MlMch(color);
		}

		/// <summary>
		/// Shared by the MenuBorder getter and IsDefault, so both read jmqIi5ms6ZQ.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadMenuBorder(object table)
		{
			return ((ColorStore)table).jmqIi5ms6ZQ();
		}

		/// <summary>
		/// Shared by the MenuItemPressedGradientBegin getter and IsDefault.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadMenuItemPressedGradientBegin(object table)
		{
			return ((ColorStore)table).MFZIi3Z2vZv();
		}

		/// <summary>
		/// Stores through d5DIiTdhn3y; the matching read for this color is MFZIi3Z2vZv.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteMenuItemPressedGradientBegin(object table, Color color)
		{
			((ColorStore)table).d5DIiTdhn3y(color);
		}

		/// <summary>
		/// Stores through SCyIizSF2Xx; the matching read for this color is ldDIi4NhWZ9.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteMenuItemPressedGradientEnd(object table, Color color)
		{
			((ColorStore)table).SCyIizSF2Xx(color);
		}

		/// <summary>
		/// Shared by the MenuItemPressedGradientMiddle getter; IsDefault calls d6cISPpZHK1 inline
		/// instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color ReadMenuItemPressedGradientMiddle(object table)
		{
			return ((ColorStore)table).d6cISPpZHK1();
		}

		/// <summary>
		/// Stores through FBrISqjWfLj; the matching read is ssSISIE1aYj, which the getter and
		/// IsDefault both call directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteMenuItemSelectedGradientBegin(object table, Color color)
		{
			((ColorStore)table).FBrISqjWfLj(color);
		}
	}
}
