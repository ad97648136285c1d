using System.Drawing;
using System.Runtime.CompilerServices;
using App.Appearance;
using Site;
using SchemeColorStore;

namespace GripStyles
{
    /// <summary>
    /// The grip colours of the tool/menu/status colour scheme, kept in its ColorStore (Color.Empty:
    /// not set, the base table's colour is used).
    /// </summary>
    public class GripColors : ComponentStyle
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal GripColors(ColorStore store, StyleOwner owner)
            : base(store, owner)
        {
        }

        public override bool IsDefault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StyleSettings().GetOverride("GripDark") == Color.Empty && StyleSettings().GetOverride("GripLight") == Color.Empty;
            }
        }

        /// <summary>Sets every colour to the one the table draws with now.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void iC4IpkNw6Tt()
        {
            StyleSettings().SetOverride("GripDark", StyleSettings().GripDark);
            StyleSettings().SetOverride("GripLight", StyleSettings().GripLight);
            NotifyChanged(false);
        }
    }
}
