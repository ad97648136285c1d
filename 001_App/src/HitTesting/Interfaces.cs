using System.Drawing;
using System.Windows.Forms;

namespace HitTesting
{
    public interface IHitTester
    {
        /// <summary>
        /// Returns whether the message at client point x, y is consumed and stops normal handling.
        /// </summary>
        bool FilterMessage(Control control, Messaging2.WindowMessage message, int x, int y);
    }
}

namespace DragDrop
{
    public interface IDragDropPalette
    {
        Color GetDragDropSolidBack();

        Color GetDragDropSolidBorder();

        /// <summary>
        /// Opacity for the solid drag feedback, expected from 0 to 1.
        /// </summary>
        float GetDragDropSolidOpacity();

        Color GetDragDropDockBack();

        Color GetDragDropDockBorder();

        Color GetDragDropDockActive();

        Color GetDragDropDockInactive();
    }
}

namespace Palettes
{
    public interface IElementPalette
    {
        /// <summary>
        /// Each of the five colours depends on the render state, so callers must pass the current
        /// state every time it is asked.
        /// </summary>
        Color GetElementColor1(Styling4.RenderContext state);

        Color GetElementColor2(Styling4.RenderContext state);

        Color GetElementColor3(Styling4.RenderContext state);

        Color GetElementColor4(Styling4.RenderContext state);

        Color GetElementColor5(Styling4.RenderContext state);
    }
}
