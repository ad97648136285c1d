namespace Engine
{
    /// <summary>
    /// The two option lists the external player reports: primary (audio tracks) and secondary
    /// (subtitles).
    /// </summary>
    public enum OutputSource
    {
        Primary,
        Secondary
    }
}
