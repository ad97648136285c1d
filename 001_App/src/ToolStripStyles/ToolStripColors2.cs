using System.Drawing;
using System.Runtime.CompilerServices;
using App.Appearance;
using Site;
using SchemeColorStore;

namespace ToolStripStyles
{
    /// <summary>
    /// The tool strip colours of the tool/menu/status colour scheme, kept in its ColorStore (Color.Empty:
    /// not set, the base table's colour is used).
    /// </summary>
    public class ToolStripColors2 : ComponentStyle
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ToolStripColors2(ColorStore store, StyleOwner owner)
            : base(store, owner)
        {
        }

        public override bool IsDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StyleSettings().GetOverride("ToolStripBorder") == Color.Empty && StyleSettings().GetOverride("ToolStripContentPanelGradientBegin") == Color.Empty && StyleSettings().GetOverride("ToolStripContentPanelGradientEnd") == Color.Empty && StyleSettings().GetOverride("ToolStripDropDownBackground") == Color.Empty && StyleSettings().GetOverride("ToolStripGradientBegin") == Color.Empty && StyleSettings().GetOverride("ToolStripGradientMiddle") == Color.Empty && StyleSettings().GetOverride("ToolStripGradientEnd") == Color.Empty && StyleSettings().GetOverride("ToolStripPanelGradientBegin") == Color.Empty && StyleSettings().GetOverride("ToolStripPanelGradientEnd") == Color.Empty;
            }
        }

        /// <summary>Sets every colour to the one the table draws with now.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CGwI8j3J5Zb()
        {
            StyleSettings().SetOverride("ToolStripBorder", StyleSettings().ToolStripBorder);
            StyleSettings().SetOverride("ToolStripContentPanelGradientBegin", StyleSettings().ToolStripContentPanelGradientBegin);
            StyleSettings().SetOverride("ToolStripContentPanelGradientEnd", StyleSettings().ToolStripContentPanelGradientEnd);
            StyleSettings().SetOverride("ToolStripDropDownBackground", StyleSettings().ToolStripDropDownBackground);
            StyleSettings().SetOverride("ToolStripGradientBegin", StyleSettings().ToolStripGradientBegin);
            StyleSettings().SetOverride("ToolStripGradientMiddle", StyleSettings().ToolStripGradientMiddle);
            StyleSettings().SetOverride("ToolStripGradientEnd", StyleSettings().ToolStripGradientEnd);
            StyleSettings().SetOverride("ToolStripPanelGradientBegin", StyleSettings().ToolStripPanelGradientBegin);
            StyleSettings().SetOverride("ToolStripPanelGradientEnd", StyleSettings().ToolStripPanelGradientEnd);
            NotifyChanged(false);
        }
    }
}
