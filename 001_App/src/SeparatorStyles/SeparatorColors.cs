using System.Drawing;
using System.Runtime.CompilerServices;
using App.Appearance;
using Site;
using SchemeColorStore;

namespace SeparatorStyles
{
    /// <summary>
    /// The separator colours of the tool/menu/status colour scheme, kept in its ColorStore (Color.Empty:
    /// not set, the base table's colour is used).
    /// </summary>
    public class SeparatorColors : ComponentStyle
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SeparatorColors(ColorStore store, StyleOwner owner)
            : base(store, owner)
        {
        }

        public override bool IsDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StyleSettings().GetOverride("SeparatorDark") == Color.Empty && StyleSettings().GetOverride("SeparatorLight") == Color.Empty;
            }
        }

        /// <summary>Sets every colour to the one the table draws with now.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SgKIpaalGp6()
        {
            StyleSettings().SetOverride("SeparatorDark", StyleSettings().SeparatorDark);
            StyleSettings().SetOverride("SeparatorLight", StyleSettings().SeparatorLight);
            NotifyChanged(false);
        }
    }
}
