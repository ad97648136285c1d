using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ImageViewer
{
    public partial class ZoomPanel
    {
        /// <summary>
        /// Draws into the given control and follows its mouse and size; the second argument is
        /// not used (the panel passes null).
        /// </summary>
        public ZoomPanel(Control control, object second)
        {
            this.control = control;
            loadLock = new object();
            imageLock = new object();
            loadImageHandler = new LoadImageHandler(LoadImageCore);
            handCursor = Cursors.Hand;
            dragCursor = Cursors.SizeAll;
            defaultZoom = 1f;
            zoom = 1f;
            maxZoom = 40f;
            AddMouseDownHandler(control, new MouseEventHandler(OnMouseDownStartPan));
            AddMouseMoveHandler(control, new MouseEventHandler(OnMouseDragPan));
            AddMouseMoveHandler(control, new MouseEventHandler(OnMouseMoveCursor));
            control.MouseWheel += new MouseEventHandler(OnMouseWheel);
            control.Resize += new EventHandler(OnControlResize);
        }

        public void LoadImage(string fileName)
        {
            LoadFile(fileName);
        }

        /// <summary>
        /// Loads the file at once on the calling thread; a file that does not decode as an image
        /// throws to the caller.
        /// </summary>
        public void OXHswAXFLE4(string fileName)
        {
            overlayMode = OverlayMode.NoError;
            SetStatusText(defaultStatusText);
            Bitmap bitmap;
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (System.Drawing.Image decoded = System.Drawing.Image.FromStream(stream))
                {
                    bitmap = new Bitmap(decoded);
                }
            }
            LoadImageCore(null, bitmap);
            Refresh();
        }
    }
}
