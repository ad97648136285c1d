namespace hyRVSPqfSlyXmNToh2k
{
    /// <summary>
    /// A type of a field the browser site (ImagePreviewBox) keeps but never reads; no member is used.
    /// </summary>
    public interface YfdVCuqgKIhDGDvLaU9
    {
    }
}
