/*
 * Splits a rectangle's border into hit zones. The struct stores the bounds, and each accessor
 * copies them through GetBounds and narrows the copy to a 6-pixel edge strip or a 12-pixel corner
 * square. Rectangle is a value type, so every result is an independent copy and the stored bounds
 * never change.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Geometry.Edges
{
    internal struct EdgeRectangle
    {
        /// <summary>
        /// Set only by the constructor; every accessor reads it through GetBounds.
        /// </summary>
        private Rectangle bounds;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EdgeRectangle(Rectangle bounds)
        {
            this.bounds = bounds;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public Rectangle GetBounds()
        {
            return bounds;
        }
        public Rectangle Bottom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Rectangle result = GetBounds();
                // The 6-high strip sits at the bottom: with Y=0 and Height=50, Bottom is 50 and
                // the strip starts at Y=45.
                result.Y = result.Bottom - 6 + 1;
                result.Height = 6;
                return result;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public Rectangle GetBottomRightCorner()
        {
            Rectangle result = GetBounds();
            result.Y = result.Bottom - 12 + 1;
            // Corner squares are 12 pixels on a side, twice the thickness of the 6-pixel edge
            // strips.
            result.Height = 12;
            result.X = result.Width - 12 + 1;
            result.Width = 12;
            return result;
        }
        public Rectangle Top
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Rectangle result = GetBounds();
                // X, Y and Width are kept, so the strip spans the whole top edge.
                result.Height = 6;
                return result;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public Rectangle GetTopRightCorner()
        {
            Rectangle result = GetBounds();
            result.Height = 12;
            result.X = result.Width - 12 + 1;
            result.Width = 12;
            return result;
        }
        public Rectangle Left
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Rectangle result = GetBounds();
                // Y and Height are kept, so the strip covers the whole left side at 6 pixels wide.
                result.Width = 6;
                return result;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public Rectangle GetBottomLeftCorner()
        {
            Rectangle result = GetBounds();
            result.Width = 12;
            result.Y = result.Height - 12 + 1;
            result.Height = 12;
            return result;
        }
        public Rectangle Right
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Rectangle result = GetBounds();
                // With X=10 and Width=100, Right is 110 and the strip starts at X=105.
                result.X = result.Right - 6 + 1;
                result.Width = 6;
                return result;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public Rectangle GetTopLeftCorner()
        {
            Rectangle result = GetBounds();
            // Only the size shrinks, so this square stays anchored at the bounds' own origin.
            result.Width = 12;
            result.Height = 12;
            return result;
        }
    }
}
