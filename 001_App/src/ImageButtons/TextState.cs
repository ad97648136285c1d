namespace ImageButtons
{
    using System.Drawing;

    /// <summary>
    /// How a control state draws one of its texts: colours, colour style, rendering hint, alignment and font.
    /// </summary>
    public class TextState
    {
        public Color Color1 { get; set; } = Color.Empty;

        public Color Color2 { get; set; } = Color.Empty;

        public Styles3.BackColorStyle ColorStyle { get; set; }

        public TextLayout.TextHintKind Hint { get; set; }

        public Layout2.ShortTextResult TextH { get; set; }

        public Font Font { get; set; }
    }
}
