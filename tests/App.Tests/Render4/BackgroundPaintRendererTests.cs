using System.Drawing;
using PaintContexts;
using Styling4;
using Xunit;

namespace App.Tests.Render4
{
    public class BackgroundPaintRendererTests
    {
        // A toolbar's background element (as the toolbar layouts make it over their palette's back)
        // paints the style's colour over its client area through the shared renderer while the
        // style says to draw, and leaves the area alone when it says not to.
        [Fact]
        public void PaintsTheBackWhileTheStyleSaysDraw()
        {
            using (var clear = new Bitmap(1, 1))
            {
                var style = new BackgroundStyle(null, null);
                style.GraphicsHint = Hit.GraphicsHint.Default;
                style.ColorStyle = Styles3.BackColorStyle.Solid;
                style.ColorAlign = Alignment.BorderImageAlign.None;
                style.ColorAngle = 90f;
                style.Color1 = Color.Blue;
                style.Color2 = Color.Blue;
                style.Image = clear;
                style.ImageStyle = ImageStyles.ImageStyle2.TopLeft;
                style.ImageAlign = Alignment.BorderImageAlign.None;
                var element = new BackgroundRendering.BackgroundPaintRenderer(style);
                element.ClientRectangle = new Rectangle(0, 0, 40, 20);

                style.Draw = Chrome.BackDrawMode.True;
                Assert.Equal(Color.Blue.ToArgb(), Paint(element).ToArgb());

                style.Draw = Chrome.BackDrawMode.False;
                Assert.Equal(Color.Red.ToArgb(), Paint(element).ToArgb());
            }
        }

        private static Color Paint(BackgroundRendering.BackgroundPaintRenderer element)
        {
            var renderer = Factories2.RendererFactory.CreateRenderer();
            using (var target = new Bitmap(40, 20))
            {
                using (var g = Graphics.FromImage(target))
                {
                    g.Clear(Color.Red);
                    using (var context = new PaintContext(null, g, element.ClientRectangle, renderer))
                        element.RenderBefore(context);
                }
                return target.GetPixel(20, 10);
            }
        }
    }
}
