using System.Drawing;
using System.Runtime.CompilerServices;
using App.Appearance;
using Site;
using SchemeColorStore;

namespace RaftingStyles
{
    /// <summary>
    /// The rafting container colours of the tool/menu/status colour scheme, kept in its ColorStore (Color.Empty:
    /// not set, the base table's colour is used).
    /// </summary>
    public class RaftingColors : ComponentStyle
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RaftingColors(ColorStore store, StyleOwner owner)
            : base(store, owner)
        {
        }

        public override bool IsDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StyleSettings().GetOverride("RaftingContainerGradientBegin") == Color.Empty && StyleSettings().GetOverride("RaftingContainerGradientEnd") == Color.Empty;
            }
        }

        /// <summary>Sets every colour to the one the table draws with now.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void W6JIp7ysvqE()
        {
            StyleSettings().SetOverride("RaftingContainerGradientBegin", StyleSettings().RaftingContainerGradientBegin);
            StyleSettings().SetOverride("RaftingContainerGradientEnd", StyleSettings().RaftingContainerGradientEnd);
            NotifyChanged(false);
        }
    }
}
