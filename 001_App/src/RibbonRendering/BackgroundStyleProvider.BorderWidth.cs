/*
 * Supplies border metrics for each border part: width, corner rounding and image. Each method
 * first returns a sentinel (-1 or null) for a default render context, then throws
 * ArgumentOutOfRangeException for an undefined part, then picks a value by part. Because of that
 * order, an undefined part with a default context gets the sentinel instead of an exception.
 */
using System;
using System.Drawing;
using ControlModel;
using Rendering4;
using Styling4;
using Utilities;

namespace RibbonRendering
{
    public partial class BackgroundStyleProvider : ColorTableBase
    {
        public override int GetBorderWidth(BorderPart area, RenderContext context)
        {
            if (ContextChecks.IsDefault(context))
            {
                return -1;
            }

            if (!Enum.IsDefined(typeof(BorderPart), area))
            {
                throw new ArgumentOutOfRangeException(nameof(area));
            }

            switch (area)
            {
                // Windows without borders
                case BorderPart.Taskbar:
                case BorderPart.TaskbarPreview:
                case BorderPart.TaskbarOverflow:
                case BorderPart.TaskbarOverflowPreview:
                case BorderPart.TaskbarHidden:
                case BorderPart.TaskbarSeconday:
                case BorderPart.TaskbarSecondaryPreview:
                    // Only these seven taskbar parts get width 0. Every other defined part,
                    // WindowFrame for example, falls to the default of 1.
                    return 0;

                default:
                    return 1;
            }
        }

        public override int GetBorderRounding(BorderPart area, RenderContext context)
        {
            if (ContextChecks.IsDefault(context))
            {
                return -1;
            }

            if (!Enum.IsDefined(typeof(BorderPart), area))
            {
                throw new ArgumentOutOfRangeException(nameof(area));
            }

            switch (area)
            {
                case BorderPart.WindowFrame:
                case BorderPart.WindowFrameInactive:
                case BorderPart.WindowFrameMaximized:
                    // Only the three window frame parts are rounded, by 3. All other parts get 0.
                    return 3;

                default:
                    return 0;
            }
        }

        public override Image GetBorderImage(BorderPart area, RenderContext context)
        {
            if (ContextChecks.IsDefault(context))
            {
                return null;
            }

            if (!Enum.IsDefined(typeof(BorderPart), area))
            {
                throw new ArgumentOutOfRangeException(nameof(area));
            }

            // A defined part with a non-default context also gets null, the same result as a
            // default context.
            return null;
        }
    }
}
