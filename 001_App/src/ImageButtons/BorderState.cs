namespace ImageButtons
{
    using System.Drawing;

    /// <summary>
    /// How a control state draws its border: whether it draws, which edges, and its colour.
    /// </summary>
    public class BorderState
    {
        public Chrome.BackDrawMode Draw { get; set; }

        public BorderStyles.CornerStyle DrawBorders { get; set; }

        public Color Color1 { get; set; } = Color.Empty;
    }
}
