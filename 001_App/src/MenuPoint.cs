/// <summary>
/// Which palette a toolkit control paints with: the global one, a custom one set on the control, or a
/// built-in scheme.
/// </summary>
public enum MenuPoint
{
    Global,
    Custom,
    Office,
    KryPaletteModeBlackWhiteBig,
    Bottom
}
