using System.ComponentModel;
using System.Drawing;
using System.Linq;
using ContentModel2;
using ControlModel;
using Drawing;
using ElementKinds;
using Eventing;
using PaletteComponents;
using Styling4;
using Xunit;

namespace App.Tests.Palette
{
    public class PaletteComponentTests
    {
        // As MainForm does: the palette component goes on the form's container and colours are set on its
        // object model; a control's style (over a redirect to the component) gets for a command button
        // the colours set for the normal and the pressed state, and the common state's values for both.
        // (The renderer piece that fills a background, RibbonTabRenderer.cs, is not in the build yet, so
        // the check stops at the values the renderer would paint with.)
        [Fact]
        public void ColoursSetOnThePaletteReachAControlsStylePerState()
        {
            using (var container = new Container())
            {
                var palette = new PaletteComponent(container);
                Assert.Contains(palette, container.Components.Cast<IComponent>());
                palette.BasePaletteMode = MenuPoint.Office;
                palette.ButtonStyles.ButtonCommand.StateCommon.Back.Draw = Chrome.BackDrawMode.True;
                palette.ButtonStyles.ButtonCommand.StateCommon.BorderStyle.DrawBorders = BorderStyles.CornerStyle.All;
                palette.ButtonStyles.ButtonCommand.StateNormal.Back.Color1 = Color.Red;
                palette.ButtonStyles.ButtonCommand.StatePressed.Back.Color1 = Color.Blue;

                var style = new StyledPanel(new RenderArgs(palette), BackStyle.ButtonCommand, BorderPart.ButtonCommand, ContentKind.ButtonCommand);

                Assert.Equal(Color.Red, style.Back.GetBackColor1(RenderContext.Normal));
                Assert.Equal(Color.Blue, style.Back.GetBackColor1(RenderContext.Pressed));
                Assert.Equal(Chrome.BackDrawMode.True, style.Back.GetBackDraw(RenderContext.Pressed));
                Assert.Equal(BorderStyles.CornerStyle.All, style.BorderStyle.GetBorderDrawBorders(RenderContext.Normal));
            }
        }

        // The inheritance the object model rests on: a state's unset value comes from the common
        // overrides, the status header's from the headers' common ones, a docking style's from the common
        // appearance, and kinds with nothing set from the base palette; a state's own value wins.
        [Fact]
        public void UnsetValuesFallBackThroughCommonToTheBasePalette()
        {
            var palette = new PaletteComponent();
            var basePalette = new BorderColors.BorderColorProvider();

            palette.ButtonStyles.ButtonSpec.StateCommon.Back.Color1 = Color.Green;
            palette.ButtonStyles.ButtonSpec.StateTracking.Back.Color1 = Color.Yellow;
            Assert.Equal(Color.Green, palette.GetBackColor1(BackStyle.ButtonButtonSpec, RenderContext.Normal));
            Assert.Equal(Color.Yellow, palette.GetBackColor1(BackStyle.ButtonButtonSpec, RenderContext.Tracking));

            palette.Headers.StateCommon.Content.ShortText.Color1 = Color.Gray;
            Assert.Equal(Color.Gray, palette.GetContentShortTextColor1(ContentKind.HeaderSecondary, RenderContext.Normal));
            palette.Headers.StatusHeader.Content.ShortText.Color1 = Color.White;
            Assert.Equal(Color.White, palette.GetContentShortTextColor1(ContentKind.HeaderSecondary, RenderContext.Normal));
            Assert.Equal(Color.Gray, palette.GetContentShortTextColor1(ContentKind.HeaderPrimary, RenderContext.Normal));

            palette.DockAppearance.CommonAppearance.Pressed.Back.Color1 = Color.White;
            Assert.Equal(Color.White, palette.GetBackColor1(BackStyle.TabDock, RenderContext.Pressed));

            Color fromBase = basePalette.GetBackColor1(BackStyle.Part0, RenderContext.Normal);
            Assert.False(fromBase.IsEmpty);
            Assert.Equal(fromBase, palette.GetBackColor1(BackStyle.Part0, RenderContext.Normal));
        }
    }
}
