namespace ImageButtons
{
    /// <summary>
    /// The effect a control state applies to its image.
    /// </summary>
    public class ImageState
    {
        public ImageEffects.ImageEffectKind Effect { get; set; }
    }
}
