/*
 * Two panels that take their client rectangle from a layout context, then hand the rest of layout
 * to their base classes. ResizablePanel can also set its spacer's width. ContentPanel throws
 * ArgumentNullException for a null context before changing its bounds.
 */
using Ui.Sizing;
using Ui.Content;

namespace Ui.Sizing {
    internal class ResizablePanel : ItemModel.EdgeSpacing {

        private SpacerItem spacer;

        /// <inheritdoc />
        public override string ToString()
        {
            return Resources2.ResourceStrings.GetString2(275792) + eBq0y6nH1qM;
        }

        public void SetWidth(int width)
        {
            // The height is always zero, so this sets only the width.
            spacer.qWMqNhp0p9a(new System.Drawing.Size(width, 0));
        }
        public override void Layout(LayoutContext context)
        {
            ClientRectangle = context.YHbqDUvIfyB();
            // The base layout runs after the assignment, so it sees the new bounds.
            base.Layout(context);
        }
    }
}

namespace Ui.Content {
    internal class ContentPanel : PanelBase {
        private ContentHost contentHost;
        private ItemModel.EdgeSpacing spacing;
        private AnchorSource anchorSource;

        /// <inheritdoc />
        public override string ToString()
        {
            return Resources2.ResourceStrings.GetString2(275844) + eBq0y6nH1qM;
        }
        public override void Layout(LayoutContext context)
        {
            if (context != null)
            {
                ClientRectangle = context.YHbqDUvIfyB();
            }
            else
            {
                throw new System.ArgumentNullException(Resources2.ResourceStrings.GetString2(252886));
            }
            base.Layout(context);
        }
    }
}
