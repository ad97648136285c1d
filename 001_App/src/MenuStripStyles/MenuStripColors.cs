using System.Drawing;
using System.Runtime.CompilerServices;
using App.Appearance;
using Site;
using SchemeColorStore;

namespace MenuStripStyles
{
    /// <summary>
    /// The main menu strip colours of the tool/menu/status colour scheme, kept in its ColorStore (Color.Empty:
    /// not set, the base table's colour is used).
    /// </summary>
    public class MenuStripColors : ComponentStyle
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MenuStripColors(ColorStore store, StyleOwner owner)
            : base(store, owner)
        {
        }

        public override bool IsDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StyleSettings().GetOverride("MenuStripGradientBegin") == Color.Empty && StyleSettings().GetOverride("MenuStripGradientEnd") == Color.Empty;
            }
        }

        /// <summary>Sets every colour to the one the table draws with now.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ampIpuxOxFO()
        {
            StyleSettings().SetOverride("MenuStripGradientBegin", StyleSettings().MenuStripGradientBegin);
            StyleSettings().SetOverride("MenuStripGradientEnd", StyleSettings().MenuStripGradientEnd);
            NotifyChanged(false);
        }
    }
}
