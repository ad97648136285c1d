namespace zX5e0wSzD7EsHjbpwLi
{
    /// <summary>
    /// A type of a field the browser site (ImagePreviewBox) keeps but never reads; no member is used.
    /// </summary>
    public interface oHWePiSxUCUCdaWMi9e
    {
    }
}
