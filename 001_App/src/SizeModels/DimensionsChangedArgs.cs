/*
 * Event arguments carrying a width and height pair as read-only integers, with no setters exposed.
 */
using System;
using System.Runtime.CompilerServices;

namespace SizeModels
{
    public class DimensionsChangedArgs : EventArgs
    {
        public int Width
        {
            // NoInlining stops the JIT from inlining these getters.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.width; }
        }

        public int Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.height; }
        }

        private int width;

        private int height;
    }
}
