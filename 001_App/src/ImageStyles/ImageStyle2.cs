using System;

namespace ImageStyles
{
    public enum ImageStyle2
    {
        ImageOnly = 0,
        TextOnly = 1,
        KbBw4wANmB7RfVUxIGT = 2,
        VGsIvBT0LMf = 3,
        None = 4,
        Png = 5,
        Inherit = 6,
        Stretch = 7,
        ImageBeforeText = 8,
        CenterMiddle = 9,
        Standard = 10,
        AlbumPicture = 11,
        Below = 12,
        Tile = 13,
        TopLeft = 14,
        TopCenter = 15,
        TopRight = 16,
        MiddleLeft = 17,
        MiddleCenter = 18,
        MiddleRight = 19,
        BottomLeft = 20,
        BottomCenter = 21,
        BottomRight = 22,
        TileFlipX = 23,
        TileFlipY = 24,
        TileFlipXY = 25,
        Metal = 26,
        MetalOnLandscape = 27,
        Justified = 28,
        Hidden = 29,
        Zoom = 30,
    }
}
