namespace kGHnB06snAFZCQJZ5Ov
{
    /// <summary>
    /// The effect a control state applies to its image.
    /// </summary>
    public class ImageState
    {
        public oh4CBQ5HZGB1Ju8ZpuC.ImageEffectKind Effect { get; set; }
    }
}
