namespace ImageButtons
{
    /// <summary>
    /// How a control state draws its content: the focus cue, the image and the short and long texts.
    /// </summary>
    public class ContentState
    {
        private readonly ImageState image = new ImageState();
        private readonly TextState shortText = new TextState();
        private readonly TextState longText = new TextState();

        public Chrome.BackDrawMode DrawFocus { get; set; }

        public ImageState Image
        {
            get { return image; }
        }

        public TextState ShortText
        {
            get { return shortText; }
        }

        public TextState LongText
        {
            get { return longText; }
        }
    }
}
