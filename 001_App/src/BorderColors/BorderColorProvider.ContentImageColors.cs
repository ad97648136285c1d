/*
 * Supplies the content-image colors for the border color table by overriding three base lookups,
 * each of which yields Color.Empty. Each lookup first tests the render context, then checks the
 * kind, so only an undefined kind with a failing context test throws.
 */
using System;
using System.Drawing;
using ContentModel2;
using Rendering4;
using Styling4;
using Utilities;

namespace BorderColors
{
    public partial class BorderColorProvider : ColorTableBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Drawing.Color GetContentImageColorMap(ContentKind kind, RenderContext context)
        {
            if (ContextChecks.fFRIPu7DcVj(context))
            {
                return Color.Empty;
            }

            // Enum.IsDefined accepts only named ContentKind values, so a cast such as
            // (ContentKind)999 reaches the throw unless the context test above already returned.
            if (Enum.IsDefined(typeof(ContentKind), kind))
            {
                return Color.Empty;
            }

            throw new ArgumentOutOfRangeException("");
        }

        /// <summary>
        /// Same flow as the map lookup, but the context test is a helper on this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Drawing.Color GetContentImageColorTo(ContentKind kind, RenderContext context)
        {
            if (hMWdK0IirtYICX4dhCZi(context))
            {
                return Color.Empty;
            }

            if (Enum.IsDefined(typeof(ContentKind), kind))
            {
                return Color.Empty;
            }

            throw new ArgumentOutOfRangeException("");
        }

        /// <summary>
        /// Same flow and result as the lookup above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override System.Drawing.Color GetContentImageColorTransparent(ContentKind kind, RenderContext context)
        {
            if (hMWdK0IirtYICX4dhCZi(context))
            {
                return Color.Empty;
            }

            if (Enum.IsDefined(typeof(ContentKind), kind))
            {
                return Color.Empty;
            }

            throw new ArgumentOutOfRangeException("");
        }
    }
}
