namespace ImagePreview.Controls
{
    /// <summary>
    /// Raised when the browser asks for a new window: the handler attaches the browser that will show it.
    /// </summary>
    public delegate void ImageLoadedHandler(object sender, ItemCallback callback);
}
