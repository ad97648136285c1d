/*
 * Supplies a ribbon text color chosen per render context.
 */
namespace RibbonStyles;

using System.Drawing;

public interface PaintBounds {

    Color GetRibbonTextColor(Styling4.RenderContext p0);
}
