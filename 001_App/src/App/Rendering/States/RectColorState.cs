/*
 * Records the last rectangle and color pair and reports whether a new pair matches it, alongside a
 * solid brush that is released on dispose.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace App.Rendering.States
{
    public class RectColorState : Disposal.DisposableBase
    {
        public RectangleF Region;
        public Color Tint;
        public SolidBrush FillBrush;

        /// <summary>
        /// Returns true only when both values equal the stored ones; e.g. stored (0,0,10,10) red, a
        /// call with (0,0,10,10) red gives true, while (0,0,10,12) red gives false. Either way the
        /// new pair is stored, and FillBrush is left as it was.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TrySetState(RectangleF a, Color b)
        {

            var c = false;
            if (Region.Equals(a))
            {
                c = Tint.Equals(b);
            }
            Region = a;
            Tint = b;
            return c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(bool a)
        {
           
            // The brush is released once and nulled, so a repeated Dispose only calls the base.
            if (!(FillBrush == null))
            {
                FillBrush.Dispose();
                FillBrush = null;
            }
            
            base.Dispose(a);
        }
    }
}
