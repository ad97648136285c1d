namespace ImageButtons
{
    using System.Drawing;

    /// <summary>
    /// How a control state draws its background: whether it draws, and its colours.
    /// </summary>
    public class BackState
    {
        public Chrome.BackDrawMode Draw { get; set; }

        public Color Color1 { get; set; } = Color.Empty;

        public Color Color2 { get; set; } = Color.Empty;
    }
}
