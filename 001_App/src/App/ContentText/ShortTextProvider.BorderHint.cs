/*
 * Returns a border graphics hint: -1 when the context check is true, 1 for parts 0 through 68,
 * otherwise an exception.
 */
using System;
using System.Runtime.CompilerServices;

namespace App.ContentText
{
    public partial class ShortTextProvider : Rendering4.ColorTableBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Hit.GraphicsHint GetBorderGraphicsHint(ControlModel.BorderPart part, Styling4.RenderContext context)
        {
            if (Utilities.ContextChecks.fFRIPu7DcVj(context))
            {
                return (Hit.GraphicsHint)(-1);
            }

            int partIndex = (int)part;
            // Bounds are inclusive, so part 68 yields 1 while 69 or any negative value throws.
            if (partIndex >= 0 && partIndex <= 68)
            {
                return (Hit.GraphicsHint)1;
            }

            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252798));
        }
    }
}
