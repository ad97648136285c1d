using System;
using System.ComponentModel;
using System.Drawing;

namespace HitTestEvents
{
    /// <summary>
    /// A window hit-test (WM_NCHITTEST) at a client point: a handler that sets Cancel hands the message
    /// to the default window procedure; otherwise the result answers it (HTCLIENT unless set).
    /// </summary>
    public class HitTestEventArgs : CancelEventArgs
    {
        private const int HTCLIENT = 1;
        private readonly Point point;
        private readonly IntPtr result = new IntPtr(HTCLIENT);

        public HitTestEventArgs(Point point)
        {
            this.point = point;
        }

        /// <summary>The point tested, in client coordinates.</summary>
        public Point Point
        {
            get { return point; }
        }

        /// <summary>The hit-test code answered.</summary>
        public IntPtr oeK7z8iPWKl()
        {
            return result;
        }
    }
}
