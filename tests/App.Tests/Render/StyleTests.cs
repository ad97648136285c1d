using System.Drawing;
using Drawing;
using ElementKinds;
using ControlModel;
using ContentModel2;
using Eventing;
using Styling4;
using Xunit;

namespace App.Tests.Render
{
    public class StyleTests
    {
        // An element's style parts ask the palette (through the redirect) for their element kind; a value
        // set on a part wins over the palette's, and setting it tells the owner to repaint.
        [Fact]
        public void StyleValueOverridesThePaletteAndTellsTheOwner()
        {
            var palette = new BorderColors.BorderColorProvider();
            int repaints = 0;
            var panel = new StyledPanel(new RenderArgs(palette), BackStyle.Part0, BorderPart.Panel, ContentKind.Menu, (s, e) => repaints++);

            Assert.Equal(palette.GetBackColor1(BackStyle.Part0, RenderContext.Normal), panel.Back.GetBackColor1(RenderContext.Normal));
            Assert.True(panel.Back.IsDefault);

            panel.Back.Color1 = Color.Red;
            panel.BorderStyle.DrawBorders = BorderStyles.CornerStyle.Top;

            Assert.Equal(Color.Red, panel.Back.GetBackColor1(RenderContext.Pressed));
            Assert.Equal(BorderStyles.CornerStyle.Top, panel.BorderStyle.GetBorderDrawBorders(RenderContext.Normal));
            Assert.False(panel.Back.IsDefault);
            Assert.Equal(2, repaints);
        }
    }
}
