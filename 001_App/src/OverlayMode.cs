/// <summary>
/// What the image viewer draws over the picture: nothing, a load error, a damaged image, or the
/// play / pause / stop sign.
/// </summary>
public enum OverlayMode
{
    NoError,
    ImageError,
    ImageDamage,
    Play,
    Pause,
    Stop
}
