namespace BorderColors
{
    public partial class BorderColorProvider : Rendering4.ColorTableBase
    {
    }
}
