using System.Drawing;
using Alignment;
using BorderStyles;
using Chrome;
using Hit;
using ImageStyles;
using Styles3;
using Styling4;

namespace Rendering.Borders
{
    /// <summary>Where a border style's unset values come from: passes each request on to the inherited border.</summary>
    public class BorderProvider : SeparatorInfo
    {
        private SeparatorInfo inherit;

        public BorderProvider(SeparatorInfo inherit)
        {
            this.inherit = inherit;
        }

        public void SetInherit(SeparatorInfo value)
        {
            inherit = value;
        }

        public BackDrawMode GetBorderDraw(RenderContext state) { return inherit == null ? BackDrawMode.Inherit : inherit.GetBorderDraw(state); }
        public CornerStyle GetBorderDrawBorders(RenderContext state) { return inherit == null ? CornerStyle.Inherit : inherit.GetBorderDrawBorders(state); }
        public GraphicsHint GetBorderGraphicsHint(RenderContext state) { return inherit == null ? GraphicsHint.Inherit : inherit.GetBorderGraphicsHint(state); }
        public Color GetBorderColor1(RenderContext state) { return inherit == null ? Color.Empty : inherit.GetBorderColor1(state); }
        public Color GetBorderColor2(RenderContext state) { return inherit == null ? Color.Empty : inherit.GetBorderColor2(state); }
        public BackColorStyle GetBorderColorStyle(RenderContext state) { return inherit == null ? BackColorStyle.Inherit : inherit.GetBorderColorStyle(state); }
        public BorderImageAlign GetBorderColorAlign(RenderContext state) { return inherit == null ? BorderImageAlign.Inherit : inherit.GetBorderColorAlign(state); }
        public float GetBorderColorAngle(RenderContext state) { return inherit == null ? -1f : inherit.GetBorderColorAngle(state); }
        public int GetBorderWidth(RenderContext state) { return inherit == null ? -1 : inherit.GetBorderWidth(state); }
        public int GetBorderRounding(RenderContext state) { return inherit == null ? -1 : inherit.GetBorderRounding(state); }
        public Image GetBorderImage(RenderContext state) { return inherit == null ? null : inherit.GetBorderImage(state); }
        public ImageStyle2 GetBorderImageStyle(RenderContext state) { return inherit == null ? ImageStyle2.Inherit : inherit.GetBorderImageStyle(state); }
        public BorderImageAlign GetBorderImageAlign(RenderContext state) { return inherit == null ? BorderImageAlign.Inherit : inherit.GetBorderImageAlign(state); }
    }
}
