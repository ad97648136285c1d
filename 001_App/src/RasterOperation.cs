/// <summary>
/// gdi32 raster operation codes the image viewer passes to BitBlt and StretchBlt.
/// </summary>
public enum RasterOperation : uint
{
    SRCCOPY = 0x00CC0020,
    BLACKNESS = 0x00000042
}
