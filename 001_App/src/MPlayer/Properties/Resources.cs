using System.Drawing;
using System.Globalization;
using System.Resources;

namespace MPlayer.Properties
{
    /// <summary>
    /// The program's image resources, looked up under the set's own name; the first commit holds
    /// no images, so a lookup that finds nothing answers null, as the framework does. (Only the
    /// members the image viewer and the archive list use.)
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    resourceManager = new ResourceManager("MPlayer.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceManager;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap About
        {
            get { return GetImage("About"); }
        }

        internal static Bitmap GetDetailsViewImage()
        {
            return GetImage("details");
        }

        internal static Bitmap GetListViewImage()
        {
            return GetImage("list");
        }

        private static Bitmap GetImage(string name)
        {
            try
            {
                return (Bitmap)ResourceManager.GetObject(name, Culture);
            }
            catch (MissingManifestResourceException)
            {
                return null;
            }
        }
    }
}
