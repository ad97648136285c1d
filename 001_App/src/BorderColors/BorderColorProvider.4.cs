namespace BorderColors
{
    public abstract partial class BorderColorProvider : Rendering4.ColorTableBase
    {
    }
}
