/*
 * Abstract appearance base that keeps the ColorStore given at construction and hands it back
 * through StyleSettings. NotifyChanged passes the needLayout flag straight on to the inherited
 * MIWrqDEVcyq. SetOwner sets the owner of any appearance passed as a plain object.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Site;
using SchemeColorStore;
namespace App.Appearance;
using System.Runtime.CompilerServices;
public abstract class ComponentStyle : Widgets2.AppearanceBase
{
    private ColorStore settings;
    protected ComponentStyle(ColorStore settings, StyleOwner owner)
        : base(owner)
    {
        this.settings = settings;
    }
    /// <summary>Tells the owner a colour changed (needLayout: the layout must be redone too).</summary>
    protected void NotifyChanged(bool needLayout)
    {
        MIWrqDEVcyq(needLayout);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ColorStore StyleSettings()
    {
        return settings;
    }
    /// <summary>
    /// Both arguments are cast, so an argument of any other type throws InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetOwner(object appearance, object owner)
    {
        ((Widgets2.AppearanceBase)appearance).Owner = (StyleOwner)owner;
    }
}
