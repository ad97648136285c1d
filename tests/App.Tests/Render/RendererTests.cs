using System.ComponentModel;
using System.Linq;
using System.Drawing;
using BorderStyles;
using PaintContexts;
using TextDrawing;
using ImageEffects;
using ElementRenderers;
using Styling4;
using Utilities;
using Xunit;

namespace App.Tests.Render
{
    public class RendererTests
    {
        // As MainForm does: the factory is put on the form's container with the custom palette, and every
        // palette hands out the one renderer it creates.
        [Fact]
        public void FactoryCreatesTheSharedRendererThePalettesHandOut()
        {
            using (var container = new Container())
            {
                var factory = new Factories2.RendererFactory(container);
                factory.RendererKind = RendererKind.Custom;
                Assert.Contains(factory, container.Components.Cast<IComponent>());

                var renderer = Factories2.RendererFactory.CreateRenderer();
                Assert.IsType<Ribbon.Rendering.RibbonTabRenderer>(renderer);
                Assert.Same(renderer, Factories2.RendererFactory.N4XIviOsphX());
                Assert.Same(renderer, new BorderColors.BorderColorProvider().GetRenderer());
            }
        }

        // The renderer draws an image onto a bitmap through a PaintContext; a disabled image comes out grey
        // and faded, so the pixels differ from the normal state.
        [Fact]
        public void RendererDrawsImageDifferentlyWhenDisabled()
        {
            var renderer = (RendererBase)Factories2.RendererFactory.CreateRenderer();
            Color normal = Draw(renderer, ImageEffectKind.Normal);
            Color disabled = Draw(renderer, ImageEffectKind.Disabled);
            Assert.Equal(Color.Red.ToArgb(), normal.ToArgb());
            Assert.NotEqual(normal.ToArgb(), disabled.ToArgb());
            Assert.Equal(disabled.R, disabled.G);
        }

        private static Color Draw(RendererBase renderer, ImageEffectKind effect)
        {
            using (var image = new Bitmap(10, 10))
            using (var target = new Bitmap(20, 20))
            {
                using (var g = Graphics.FromImage(image))
                    g.Clear(Color.Red);
                using (var g = Graphics.FromImage(target))
                {
                    g.Clear(Color.White);
                    using (var context = new PaintContext(null, g, new Rectangle(0, 0, 20, 20), renderer))
                        RendererBase.DrawImageEnable(context, image, Color.Empty, new Rectangle(5, 5, 10, 10), BarOrientation.Top, effect, Color.Empty, Color.Empty);
                }
                return target.GetPixel(10, 10);
            }
        }

        // A horizontal slider thumb with ticks on top points up at them: its top corners stay clear.
        [Fact]
        public void SliderThumbPointsAtTopTicks()
        {
            var renderer = (RendererBase)Factories2.RendererFactory.CreateRenderer();
            var colours = new TrackParts.TrackPart { Color1 = Color.Black, Color2 = Color.Black, Color3 = Color.Black };
            using (var target = new Bitmap(11, 21))
            using (var g = Graphics.FromImage(target))
            {
                g.Clear(Color.White);
                using (var context = new PaintContext(null, g, new Rectangle(0, 0, 11, 21), renderer))
                    renderer.DrawTrackPositionGlyph(context, RenderContext.Normal, colours, new Rectangle(0, 0, 11, 21), System.Windows.Forms.Orientation.Horizontal, System.Windows.Forms.TickStyle.TopLeft);
                Assert.Equal(Color.White.ToArgb(), target.GetPixel(1, 1).ToArgb());
                Assert.NotEqual(Color.White.ToArgb(), target.GetPixel(1, 19).ToArgb());
            }
        }

        // The palettes' guards: an override state gives the inherit value, flag tests need every flag, and
        // borders follow the bar's orientation.
        [Fact]
        public void ContextRulesTheRendererAndPalettesRestOn()
        {
            Assert.True(ContextChecks.IsOverrideState(RenderContext.NormalOverride));
            Assert.False(ContextChecks.IsOverrideState(RenderContext.Pressed));
            Assert.True(ContextChecks.HasFlags(RenderContext.Focused | RenderContext.Normal, RenderContext.Focused | RenderContext.Normal));
            Assert.False(ContextChecks.HasFlags(RenderContext.Normal, RenderContext.Focused | RenderContext.Normal));
            Assert.Equal(CornerStyle.Bottom | CornerStyle.Left, ContextChecks.AdjustForOrientation(CornerStyle.Top | CornerStyle.Right, BarOrientation.Bottom));
            Assert.Equal(CornerStyle.All, ContextChecks.AdjustForOrientation(CornerStyle.All, BarOrientation.Left));
        }
    }
}
