/*
 * Separator appearance built from five override objects: shared common overrides plus one paint
 * element each for the disabled, normal, hot-track and pressed states. IsDefault and the
 * ShouldSerialize methods read the default state of these objects, so the designer writes out only
 * the overrides that differ from default. PaintSeparator paints the four state elements for a
 * given dock position, while setting-change notices go only to the common overrides.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using Core3;
namespace App.Separators;
using System.Runtime.CompilerServices;
public class SeparatorAppearance : Widgets2.AppearanceBase
{
    /// <summary>
    /// Shared settings for every state; this is also the only object that OnSettingChanged forwards
    /// to.
    /// </summary>
    private SeparatorOverrides commonOverrides;
    private PaintElement disabledOverrides;
    private PaintElement normalOverrides;
    private PaintElement hotTrackOverrides;
    private PaintElement pressedOverrides;
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OnSettingChanged(Eventing.RenderArgs args)
    {
        commonOverrides.OnSettingChanged(args);
    }
    /// <summary>
    /// Derived from the five overrides and kept out of the property grid.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public override bool IsDefault
    {
        // Checks the common, disabled, normal, hot-track and pressed overrides in that order and
        // returns false at the first one that is not default, so the result is true only when all
        // five are default.
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            if(!IsDefaultValue(commonOverrides))
            {
                return false;
            }
            if(!disabledOverrides.IsDefault)
            {
                return false;
            }
            if(!IsDefaultValue(normalOverrides))
            {
                return false;
            }
            if(!IsDefaultValue(hotTrackOverrides))
            {
                return false;
            }
            return pressedOverrides.IsDefault;
        }
    }
    /// <summary>
    /// Paints disabled, normal, hot-track and pressed in that order, each with its matching
    /// RenderContext and the same position; the common overrides are not painted here.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void PaintSeparator
    (BarDockPosition position)
    {
        disabledOverrides.Paint(Styling4.RenderContext.Disabled, position);
        PaintElementPart(normalOverrides, Styling4.RenderContext.Normal, position);
        hotTrackOverrides.Paint(Styling4.RenderContext.HotTrack, position);
        pressedOverrides.Paint(Styling4.RenderContext.Pressed, position);
    }
    /// <summary>
    /// Get-only, and Content visibility makes the designer write out the object's own properties
    /// rather than assign a new object.
    /// </summary>
    [AppearanceAttribute]
    [System.ComponentModel.Category("Visuals")]
    [System.ComponentModel.Description("Overrides for defining common separator appearance that other states can override.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
    public SeparatorOverrides CommonOverrides
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return commonOverrides;
        }
    }
    /// <summary>
    /// The designer finds this by its name pattern: CommonOverrides is written only when it is not
    /// default.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    bool ShouldSerializeCommonOverrides()
    {
            return IsDefaultValue(commonOverrides) == false;
    }
    [AppearanceAttribute]
    [System.ComponentModel.Category("Visuals")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
    [System.ComponentModel.Description("Overrides for defining disabled separator appearance.")]
    public PaintElement DisabledOverrides
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return disabledOverrides;
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    bool ShouldSerializeDisabledOverrides()
    {
            return IsDefaultValue(disabledOverrides) == false;
    }
    [AppearanceAttribute]
    [System.ComponentModel.Category("Visuals")]
    [System.ComponentModel.Description("Overrides for defining normal separator appearance.")]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
    public PaintElement NormalOverrides
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return normalOverrides;
        }
    }
    /// <summary>
    /// Reads IsDefault on the element itself, while the disabled and common checks here go through
    /// IsDefaultValue.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    bool ShouldSerializeNormalOverrides()
    {
            return normalOverrides.IsDefault == false;
    }
    [System.ComponentModel.Description("Overrides for defining hot tracking separator appearance.")]
    [AppearanceAttribute]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
    [System.ComponentModel.Category("Visuals")]
    public PaintElement HotTrackOverrides
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return hotTrackOverrides;
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    bool ShouldSerializeHotTrackOverrides()
    {
            return hotTrackOverrides.IsDefault == false;
    }
    [System.ComponentModel.Description("Overrides for defining pressed separator appearance.")]
    [AppearanceAttribute]
    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
    [System.ComponentModel.Category("Visuals")]
    public PaintElement PressedOverrides
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get
        {
            return pressedOverrides;
        }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    bool ShouldSerializePressedOverrides()
    {
            return pressedOverrides.IsDefault == false;
    }
    /// <summary>
    /// Casts to AppearanceBase and reads IsDefault there; an argument of another type throws
    /// InvalidCastException.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool IsDefaultValue(object appearance)
    {
        return ((Widgets2.AppearanceBase)appearance).IsDefault;
    }
    /// <summary>
    /// Casts to PaintElement and paints it with the given context and position; PaintSeparator
    /// calls it for the normal state only.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void PaintElementPart(object element, Styling4.RenderContext context, BarDockPosition position)
    {
        ((PaintElement)element).Paint(context, position);
    }
}
