using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Site;
namespace App.Appearance;
using System.Runtime.CompilerServices;
/// <summary>
/// Base for component styles that keep their colors in a ColorStore.
/// </summary>
public abstract class ComponentStyle : Widgets2.AppearanceBase
{
    private ColorStore settings;
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ColorStore StyleSettings()
    {
        return settings;
    }
    /// <summary>
    /// The owner must be a StyleOwner and the appearance must be an AppearanceBase, or a cast
    /// throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void SetOwner(object appearance, object owner)
    {
        ((Widgets2.AppearanceBase)appearance).Owner = (StyleOwner)owner;
    }
}
