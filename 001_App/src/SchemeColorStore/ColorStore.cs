using System.Collections.Generic;
using System.Drawing;
using Chrome;

namespace SchemeColorStore
{
    /// <summary>
    /// The ToolStrip colour table the tool/menu/status colour scheme keeps its overrides in: a colour set
    /// here wins, an unset one (Color.Empty) falls back to the base table the palette hands it.
    /// </summary>
    public class ColorStore : PaletteColorTables.ColorTableBase
    {
        private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        private PaletteColorTables.ColorTableBase baseTable;
        private BackDrawMode renderEdges = BackDrawMode.Inherit;
        private Font statusStripFont;

        public ColorStore(PaletteColorTables.ColorTableBase baseTable)
            : base(baseTable == null ? null : baseTable.Palette)
        {
            this.baseTable = baseTable;
        }

        /// <summary>True while no colour, font or edge style is set.</summary>
        public bool IsDefault
        {
            get
            {
                foreach (Color color in colors.Values)
                    if (color != Color.Empty)
                        return false;
                return statusStripFont == null && renderEdges == BackDrawMode.Inherit;
            }
        }

        private Color Get(string name)
        {
            Color color;
            return colors.TryGetValue(name, out color) ? color : Color.Empty;
        }

        private void Set(string name, Color color)
        {
            colors[name] = color;
        }

        private Color Resolve(string name, Color inherited)
        {
            Color color = Get(name);
            return color == Color.Empty ? inherited : color;
        }

        // The base table
        public PaletteColorTables.ColorTableBase Oj9I8hcjYj0()
        {
            return baseTable;
        }

        public void X2II8lZMbyV(PaletteColorTables.ColorTableBase table)
        {
            baseTable = table;
        }

        // The edge style set here (Inherit: the base table's)
        public BackDrawMode wZ7I8G9XTaX()
        {
            return renderEdges;
        }

        public void h3mI8M06Uu2(BackDrawMode value)
        {
            renderEdges = value;
        }

        public override BackDrawMode UseRoundedEdges
        {
            get { return renderEdges != BackDrawMode.Inherit || baseTable == null ? renderEdges : baseTable.UseRoundedEdges; }
        }

        public Font GetStatusStripFont()
        {
            return statusStripFont;
        }

        public void SetStatusStripFont(Font font)
        {
            statusStripFont = font;
        }

        public override Font StatusStripFont
        {
            get { return statusStripFont ?? (baseTable == null ? base.StatusStripFont : baseTable.StatusStripFont); }
        }

        public Color l67IeaiRnIE()
        {
            return Get("ButtonCheckedGradientBegin");
        }

        public void xu6IexUg9dc(Color color)
        {
            Set("ButtonCheckedGradientBegin", color);
        }

        public override Color ButtonCheckedGradientBegin
        {
            get { return Resolve("ButtonCheckedGradientBegin", baseTable == null ? base.ButtonCheckedGradientBegin : baseTable.ButtonCheckedGradientBegin); }
        }

        public Color lsgIeGpqYVw()
        {
            return Get("ButtonCheckedGradientEnd");
        }

        public void o89IeMDQ69w(Color color)
        {
            Set("ButtonCheckedGradientEnd", color);
        }

        public override Color ButtonCheckedGradientEnd
        {
            get { return Resolve("ButtonCheckedGradientEnd", baseTable == null ? base.ButtonCheckedGradientEnd : baseTable.ButtonCheckedGradientEnd); }
        }

        public Color kysIehWbjq8()
        {
            return Get("ButtonCheckedGradientMiddle");
        }

        public void NAEIel3qlq2(Color color)
        {
            Set("ButtonCheckedGradientMiddle", color);
        }

        public override Color ButtonCheckedGradientMiddle
        {
            get { return Resolve("ButtonCheckedGradientMiddle", baseTable == null ? base.ButtonCheckedGradientMiddle : baseTable.ButtonCheckedGradientMiddle); }
        }

        public Color TsfIeuMKWYk()
        {
            return Get("ButtonCheckedHighlight");
        }

        public void kk9IeYO8Q8i(Color color)
        {
            Set("ButtonCheckedHighlight", color);
        }

        public override Color ButtonCheckedHighlight
        {
            get { return Resolve("ButtonCheckedHighlight", baseTable == null ? base.ButtonCheckedHighlight : baseTable.ButtonCheckedHighlight); }
        }

        public Color KoUIeihmi8i()
        {
            return Get("ButtonCheckedHighlightBorder");
        }

        public void dbWIeS63Llr(Color color)
        {
            Set("ButtonCheckedHighlightBorder", color);
        }

        public override Color ButtonCheckedHighlightBorder
        {
            get { return Resolve("ButtonCheckedHighlightBorder", baseTable == null ? base.ButtonCheckedHighlightBorder : baseTable.ButtonCheckedHighlightBorder); }
        }

        public Color JYrIejovZIX()
        {
            return Get("ButtonPressedBorder");
        }

        public void kQBIevjc8ol(Color color)
        {
            Set("ButtonPressedBorder", color);
        }

        public override Color ButtonPressedBorder
        {
            get { return Resolve("ButtonPressedBorder", baseTable == null ? base.ButtonPressedBorder : baseTable.ButtonPressedBorder); }
        }

        public Color UqrIe6W850x()
        {
            return Get("ButtonPressedGradientBegin");
        }

        public void WqlIedv9und(Color color)
        {
            Set("ButtonPressedGradientBegin", color);
        }

        public override Color ButtonPressedGradientBegin
        {
            get { return Resolve("ButtonPressedGradientBegin", baseTable == null ? base.ButtonPressedGradientBegin : baseTable.ButtonPressedGradientBegin); }
        }

        public Color XZlIeQsX5Fv()
        {
            return Get("ButtonPressedGradientEnd");
        }

        public void DAVIe5HLcWc(Color color)
        {
            Set("ButtonPressedGradientEnd", color);
        }

        public override Color ButtonPressedGradientEnd
        {
            get { return Resolve("ButtonPressedGradientEnd", baseTable == null ? base.ButtonPressedGradientEnd : baseTable.ButtonPressedGradientEnd); }
        }

        public Color IF4Ieft0KO3()
        {
            return Get("ButtonPressedGradientMiddle");
        }

        public void sBOIeRRreta(Color color)
        {
            Set("ButtonPressedGradientMiddle", color);
        }

        public override Color ButtonPressedGradientMiddle
        {
            get { return Resolve("ButtonPressedGradientMiddle", baseTable == null ? base.ButtonPressedGradientMiddle : baseTable.ButtonPressedGradientMiddle); }
        }

        public Color WCiIeLl425K()
        {
            return Get("ButtonPressedHighlight");
        }

        public void phxIeOd7Nrh(Color color)
        {
            Set("ButtonPressedHighlight", color);
        }

        public override Color ButtonPressedHighlight
        {
            get { return Resolve("ButtonPressedHighlight", baseTable == null ? base.ButtonPressedHighlight : baseTable.ButtonPressedHighlight); }
        }

        public Color YcUIeENGY9v()
        {
            return Get("ButtonPressedHighlightBorder");
        }

        public void VY4IeoJ2P7s(Color color)
        {
            Set("ButtonPressedHighlightBorder", color);
        }

        public override Color ButtonPressedHighlightBorder
        {
            get { return Resolve("ButtonPressedHighlightBorder", baseTable == null ? base.ButtonPressedHighlightBorder : baseTable.ButtonPressedHighlightBorder); }
        }

        public Color CLbIeUA3WI4()
        {
            return Get("ButtonSelectedBorder");
        }

        public void STPIe35UOU8(Color color)
        {
            Set("ButtonSelectedBorder", color);
        }

        public override Color ButtonSelectedBorder
        {
            get { return Resolve("ButtonSelectedBorder", baseTable == null ? base.ButtonSelectedBorder : baseTable.ButtonSelectedBorder); }
        }

        public Color OYRIeA2ep1D()
        {
            return Get("ButtonSelectedGradientBegin");
        }

        public void O55Ie4FBVm1(Color color)
        {
            Set("ButtonSelectedGradientBegin", color);
        }

        public override Color ButtonSelectedGradientBegin
        {
            get { return Resolve("ButtonSelectedGradientBegin", baseTable == null ? base.ButtonSelectedGradientBegin : baseTable.ButtonSelectedGradientBegin); }
        }

        public Color h7QIiHmDt6m()
        {
            return Get("ButtonSelectedGradientEnd");
        }

        public void T2aIiPaYI8B(Color color)
        {
            Set("ButtonSelectedGradientEnd", color);
        }

        public override Color ButtonSelectedGradientEnd
        {
            get { return Resolve("ButtonSelectedGradientEnd", baseTable == null ? base.ButtonSelectedGradientEnd : baseTable.ButtonSelectedGradientEnd); }
        }

        public Color XmeIish8Nec()
        {
            return Get("ButtonSelectedGradientMiddle");
        }

        public void pDjIi0e4fAC(Color color)
        {
            Set("ButtonSelectedGradientMiddle", color);
        }

        public override Color ButtonSelectedGradientMiddle
        {
            get { return Resolve("ButtonSelectedGradientMiddle", baseTable == null ? base.ButtonSelectedGradientMiddle : baseTable.ButtonSelectedGradientMiddle); }
        }

        public Color eC4Iir8MfQd()
        {
            return Get("ButtonSelectedHighlight");
        }

        public void YokIiIyXAnB(Color color)
        {
            Set("ButtonSelectedHighlight", color);
        }

        public override Color ButtonSelectedHighlight
        {
            get { return Resolve("ButtonSelectedHighlight", baseTable == null ? base.ButtonSelectedHighlight : baseTable.ButtonSelectedHighlight); }
        }

        public Color UDkIiFywhTh()
        {
            return Get("ButtonSelectedHighlightBorder");
        }

        public void H7PIiwK0EUp(Color color)
        {
            Set("ButtonSelectedHighlightBorder", color);
        }

        public override Color ButtonSelectedHighlightBorder
        {
            get { return Resolve("ButtonSelectedHighlightBorder", baseTable == null ? base.ButtonSelectedHighlightBorder : baseTable.ButtonSelectedHighlightBorder); }
        }

        public Color YUSIiVlBXj9()
        {
            return Get("CheckBackground");
        }

        public void BaoIibTBHRH(Color color)
        {
            Set("CheckBackground", color);
        }

        public override Color CheckBackground
        {
            get { return Resolve("CheckBackground", baseTable == null ? base.CheckBackground : baseTable.CheckBackground); }
        }

        public Color RGHIiynWDHT()
        {
            return Get("CheckPressedBackground");
        }

        public void PZlIiKBxTHs(Color color)
        {
            Set("CheckPressedBackground", color);
        }

        public override Color CheckPressedBackground
        {
            get { return Resolve("CheckPressedBackground", baseTable == null ? base.CheckPressedBackground : baseTable.CheckPressedBackground); }
        }

        public Color OvVIiWcW67y()
        {
            return Get("CheckSelectedBackground");
        }

        public void PvCIiXy9JC5(Color color)
        {
            Set("CheckSelectedBackground", color);
        }

        public override Color CheckSelectedBackground
        {
            get { return Resolve("CheckSelectedBackground", baseTable == null ? base.CheckSelectedBackground : baseTable.CheckSelectedBackground); }
        }

        public Color W5DISJ2AyxG()
        {
            return Get("OverflowButtonGradientBegin");
        }

        public void W0GISagDUQ3(Color color)
        {
            Set("OverflowButtonGradientBegin", color);
        }

        public override Color OverflowButtonGradientBegin
        {
            get { return Resolve("OverflowButtonGradientBegin", baseTable == null ? base.OverflowButtonGradientBegin : baseTable.OverflowButtonGradientBegin); }
        }

        public Color puDISDmFUrg()
        {
            return Get("OverflowButtonGradientEnd");
        }

        public void acFISGsUpnC(Color color)
        {
            Set("OverflowButtonGradientEnd", color);
        }

        public override Color OverflowButtonGradientEnd
        {
            get { return Resolve("OverflowButtonGradientEnd", baseTable == null ? base.OverflowButtonGradientEnd : baseTable.OverflowButtonGradientEnd); }
        }

        public Color S6JISpQAwgE()
        {
            return Get("OverflowButtonGradientMiddle");
        }

        public void KVsIShENi3w(Color color)
        {
            Set("OverflowButtonGradientMiddle", color);
        }

        public override Color OverflowButtonGradientMiddle
        {
            get { return Resolve("OverflowButtonGradientMiddle", baseTable == null ? base.OverflowButtonGradientMiddle : baseTable.OverflowButtonGradientMiddle); }
        }

        public Color GPWIiModbd3()
        {
            return Get("ImageMarginGradientBegin");
        }

        public void GhZIipoZ4Pn(Color color)
        {
            Set("ImageMarginGradientBegin", color);
        }

        public override Color ImageMarginGradientBegin
        {
            get { return Resolve("ImageMarginGradientBegin", baseTable == null ? base.ImageMarginGradientBegin : baseTable.ImageMarginGradientBegin); }
        }

        public Color fQgIilIcBBA()
        {
            return Get("ImageMarginGradientEnd");
        }

        public void w7aIi2puG0M(Color color)
        {
            Set("ImageMarginGradientEnd", color);
        }

        public override Color ImageMarginGradientEnd
        {
            get { return Resolve("ImageMarginGradientEnd", baseTable == null ? base.ImageMarginGradientEnd : baseTable.ImageMarginGradientEnd); }
        }

        public Color xgRIiY5rEXU()
        {
            return Get("ImageMarginGradientMiddle");
        }

        public void n9gIieluMoc(Color color)
        {
            Set("ImageMarginGradientMiddle", color);
        }

        public override Color ImageMarginGradientMiddle
        {
            get { return Resolve("ImageMarginGradientMiddle", baseTable == null ? base.ImageMarginGradientMiddle : baseTable.ImageMarginGradientMiddle); }
        }

        public Color tXBIiSACCrH()
        {
            return Get("ImageMarginRevealedGradientBegin");
        }

        public void grgIi8MlMch(Color color)
        {
            Set("ImageMarginRevealedGradientBegin", color);
        }

        public override Color ImageMarginRevealedGradientBegin
        {
            get { return Resolve("ImageMarginRevealedGradientBegin", baseTable == null ? base.ImageMarginRevealedGradientBegin : baseTable.ImageMarginRevealedGradientBegin); }
        }

        public Color v5LIivmKigS()
        {
            return Get("ImageMarginRevealedGradientEnd");
        }

        public void rJFIi9MI9tb(Color color)
        {
            Set("ImageMarginRevealedGradientEnd", color);
        }

        public override Color ImageMarginRevealedGradientEnd
        {
            get { return Resolve("ImageMarginRevealedGradientEnd", baseTable == null ? base.ImageMarginRevealedGradientEnd : baseTable.ImageMarginRevealedGradientEnd); }
        }

        public Color xl4IidxfUWm()
        {
            return Get("ImageMarginRevealedGradientMiddle");
        }

        public void JXHIimjZRB3(Color color)
        {
            Set("ImageMarginRevealedGradientMiddle", color);
        }

        public override Color ImageMarginRevealedGradientMiddle
        {
            get { return Resolve("ImageMarginRevealedGradientMiddle", baseTable == null ? base.ImageMarginRevealedGradientMiddle : baseTable.ImageMarginRevealedGradientMiddle); }
        }

        public Color jmqIi5ms6ZQ()
        {
            return Get("MenuBorder");
        }

        public void illIiZWjiFR(Color color)
        {
            Set("MenuBorder", color);
        }

        public override Color MenuBorder
        {
            get { return Resolve("MenuBorder", baseTable == null ? base.MenuBorder : baseTable.MenuBorder); }
        }

        public Color eGkIiRqkVrU()
        {
            return Get("MenuItemText");
        }

        public void FGVIicay3Z2(Color color)
        {
            Set("MenuItemText", color);
        }

        public override Color MenuItemText
        {
            get { return Resolve("MenuItemText", baseTable == null ? base.MenuItemText : baseTable.MenuItemText); }
        }

        public Color j4MIio0myMO()
        {
            return Get("MenuItemBorder");
        }

        public void OXxIitv5qK5(Color color)
        {
            Set("MenuItemBorder", color);
        }

        public override Color MenuItemBorder
        {
            get { return Resolve("MenuItemBorder", baseTable == null ? base.MenuItemBorder : baseTable.MenuItemBorder); }
        }

        public Color MFZIi3Z2vZv()
        {
            return Get("MenuItemPressedGradientBegin");
        }

        public void d5DIiTdhn3y(Color color)
        {
            Set("MenuItemPressedGradientBegin", color);
        }

        public override Color MenuItemPressedGradientBegin
        {
            get { return Resolve("MenuItemPressedGradientBegin", baseTable == null ? base.MenuItemPressedGradientBegin : baseTable.MenuItemPressedGradientBegin); }
        }

        public Color ldDIi4NhWZ9()
        {
            return Get("MenuItemPressedGradientEnd");
        }

        public void SCyIizSF2Xx(Color color)
        {
            Set("MenuItemPressedGradientEnd", color);
        }

        public override Color MenuItemPressedGradientEnd
        {
            get { return Resolve("MenuItemPressedGradientEnd", baseTable == null ? base.MenuItemPressedGradientEnd : baseTable.MenuItemPressedGradientEnd); }
        }

        public Color d6cISPpZHK1()
        {
            return Get("MenuItemPressedGradientMiddle");
        }

        public void UlhIS1D6cdn(Color color)
        {
            Set("MenuItemPressedGradientMiddle", color);
        }

        public override Color MenuItemPressedGradientMiddle
        {
            get { return Resolve("MenuItemPressedGradientMiddle", baseTable == null ? base.MenuItemPressedGradientMiddle : baseTable.MenuItemPressedGradientMiddle); }
        }

        public Color DGvIS0YDCDk()
        {
            return Get("MenuItemSelected");
        }

        public void dmkIS7T51t6(Color color)
        {
            Set("MenuItemSelected", color);
        }

        public override Color MenuItemSelected
        {
            get { return Resolve("MenuItemSelected", baseTable == null ? base.MenuItemSelected : baseTable.MenuItemSelected); }
        }

        public Color ssSISIE1aYj()
        {
            return Get("MenuItemSelectedGradientBegin");
        }

        public void FBrISqjWfLj(Color color)
        {
            Set("MenuItemSelectedGradientBegin", color);
        }

        public override Color MenuItemSelectedGradientBegin
        {
            get { return Resolve("MenuItemSelectedGradientBegin", baseTable == null ? base.MenuItemSelectedGradientBegin : baseTable.MenuItemSelectedGradientBegin); }
        }

        public Color YBKISw4IkAi()
        {
            return Get("MenuItemSelectedGradientEnd");
        }

        public void yrfISnoJFqr(Color color)
        {
            Set("MenuItemSelectedGradientEnd", color);
        }

        public override Color MenuItemSelectedGradientEnd
        {
            get { return Resolve("MenuItemSelectedGradientEnd", baseTable == null ? base.MenuItemSelectedGradientEnd : baseTable.MenuItemSelectedGradientEnd); }
        }

        public Color GetStatusStripText()
        {
            return Get("StatusStripText");
        }

        public void SetStatusStripText(Color color)
        {
            Set("StatusStripText", color);
        }

        public override Color StatusStripText
        {
            get { return Resolve("StatusStripText", baseTable == null ? base.StatusStripText : baseTable.StatusStripText); }
        }

        public Color GetStatusStripGradientBegin()
        {
            return Get("StatusStripGradientBegin");
        }

        public void SetStatusStripGradientBegin(Color color)
        {
            Set("StatusStripGradientBegin", color);
        }

        public override Color StatusStripGradientBegin
        {
            get { return Resolve("StatusStripGradientBegin", baseTable == null ? base.StatusStripGradientBegin : baseTable.StatusStripGradientBegin); }
        }

        public Color GetStatusStripGradientEnd()
        {
            return Get("StatusStripGradientEnd");
        }

        public void SetStatusStripGradientEnd(Color color)
        {
            Set("StatusStripGradientEnd", color);
        }

        public override Color StatusStripGradientEnd
        {
            get { return Resolve("StatusStripGradientEnd", baseTable == null ? base.StatusStripGradientEnd : baseTable.StatusStripGradientEnd); }
        }

        /// <summary>A colour set by name (Color.Empty: not set).</summary>
        internal Color GetOverride(string name)
        {
            return Get(name);
        }

        internal void SetOverride(string name, Color color)
        {
            Set(name, color);
        }

        public override Color GripDark
        {
            get { return Resolve("GripDark", baseTable == null ? base.GripDark : baseTable.GripDark); }
        }

        public override Color GripLight
        {
            get { return Resolve("GripLight", baseTable == null ? base.GripLight : baseTable.GripLight); }
        }

        public override Color MenuStripGradientBegin
        {
            get { return Resolve("MenuStripGradientBegin", baseTable == null ? base.MenuStripGradientBegin : baseTable.MenuStripGradientBegin); }
        }

        public override Color MenuStripGradientEnd
        {
            get { return Resolve("MenuStripGradientEnd", baseTable == null ? base.MenuStripGradientEnd : baseTable.MenuStripGradientEnd); }
        }

        public override Color RaftingContainerGradientBegin
        {
            get { return Resolve("RaftingContainerGradientBegin", baseTable == null ? base.RaftingContainerGradientBegin : baseTable.RaftingContainerGradientBegin); }
        }

        public override Color RaftingContainerGradientEnd
        {
            get { return Resolve("RaftingContainerGradientEnd", baseTable == null ? base.RaftingContainerGradientEnd : baseTable.RaftingContainerGradientEnd); }
        }

        public override Color SeparatorDark
        {
            get { return Resolve("SeparatorDark", baseTable == null ? base.SeparatorDark : baseTable.SeparatorDark); }
        }

        public override Color SeparatorLight
        {
            get { return Resolve("SeparatorLight", baseTable == null ? base.SeparatorLight : baseTable.SeparatorLight); }
        }

        public override Color ToolStripBorder
        {
            get { return Resolve("ToolStripBorder", baseTable == null ? base.ToolStripBorder : baseTable.ToolStripBorder); }
        }

        public override Color ToolStripContentPanelGradientBegin
        {
            get { return Resolve("ToolStripContentPanelGradientBegin", baseTable == null ? base.ToolStripContentPanelGradientBegin : baseTable.ToolStripContentPanelGradientBegin); }
        }

        public override Color ToolStripContentPanelGradientEnd
        {
            get { return Resolve("ToolStripContentPanelGradientEnd", baseTable == null ? base.ToolStripContentPanelGradientEnd : baseTable.ToolStripContentPanelGradientEnd); }
        }

        public override Color ToolStripDropDownBackground
        {
            get { return Resolve("ToolStripDropDownBackground", baseTable == null ? base.ToolStripDropDownBackground : baseTable.ToolStripDropDownBackground); }
        }

        public override Color ToolStripGradientBegin
        {
            get { return Resolve("ToolStripGradientBegin", baseTable == null ? base.ToolStripGradientBegin : baseTable.ToolStripGradientBegin); }
        }

        public override Color ToolStripGradientMiddle
        {
            get { return Resolve("ToolStripGradientMiddle", baseTable == null ? base.ToolStripGradientMiddle : baseTable.ToolStripGradientMiddle); }
        }

        public override Color ToolStripGradientEnd
        {
            get { return Resolve("ToolStripGradientEnd", baseTable == null ? base.ToolStripGradientEnd : baseTable.ToolStripGradientEnd); }
        }

        public override Color ToolStripPanelGradientBegin
        {
            get { return Resolve("ToolStripPanelGradientBegin", baseTable == null ? base.ToolStripPanelGradientBegin : baseTable.ToolStripPanelGradientBegin); }
        }

        public override Color ToolStripPanelGradientEnd
        {
            get { return Resolve("ToolStripPanelGradientEnd", baseTable == null ? base.ToolStripPanelGradientEnd : baseTable.ToolStripPanelGradientEnd); }
        }
    }
}
