using System;

namespace BrowserObjects
{
    /// <summary>
    /// The browser object of the embedded browser engine, as the browser site (ImagePreviewBox) holds it.
    /// </summary>
    public interface uM6hKQqsnqwBxA52GIt
    {
        void SetContainerWindow(IBrowserWindow window);

        object GetContentWindow();

        void wjrW8x7BQpx(IWeakReference listener, ref Guid interfaceId);
    }
}
