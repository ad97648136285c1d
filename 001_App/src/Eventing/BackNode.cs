using System.ComponentModel;
using BorderStyles;
using ElementKinds;
using Rendering.Borders;
using Site;
using Styling4;
using Widgets2;

namespace Eventing
{
    /// <summary>
    /// An element's background and border settings over what the palette gives (through a redirect) for
    /// the element's background style.
    /// </summary>
    public class BackNode : AppearanceBase, Backgrounds.Edge
    {
        private readonly BackStyleHolder backStyle;
        private readonly ContentStyleHolder borderStyle;
        private readonly BackgroundStyle back;
        private readonly BorderStyle2 border;

        public BackNode(RenderArgs redirect, BackStyle style, ControlModel.BorderPart borderPart, StyleOwner owner)
            : base(owner)
        {
            backStyle = new BackStyleHolder(redirect, style);
            borderStyle = new ContentStyleHolder(redirect, borderPart);
            back = new BackgroundStyle(backStyle, owner);
            border = new BorderStyle2(borderStyle, owner);
        }

        [Browsable(false)]
        public override bool IsDefault
        {
            get { return back.IsDefault && border.IsDefault; }
        }

        public BackgroundStyle Back
        {
            get { return back; }
        }

        /// <summary>The border settings.</summary>
        public SeparatorInfo qNHWpMMao2L
        {
            get { return border; }
        }

        BackgroundProperties.IBackgroundStyle Backgrounds.Edge.BackgroundInfo
        {
            get { return back; }
        }

        SeparatorInfo Backgrounds.Edge.BorderInfo
        {
            get { return border; }
        }

        /// <summary>The background style the palette is asked about.</summary>
        public BackStyle Style
        {
            get { return backStyle.Style; }
            set { backStyle.Style = value; }
        }

        public BackStyle aTqrlz6JWbV
        {
            get { return Style; }
            set { Style = value; }
        }

        /// <summary>Points the palette requests at another redirect.</summary>
        public void Paint(RenderArgs redirect)
        {
            backStyle.Render(redirect);
            borderStyle.Render(redirect);
        }

        public void nhqWNd3IBS7(RenderArgs redirect)
        {
            Paint(redirect);
        }

        /// <summary>Takes the values the palette gives for the state.</summary>
        public void O5grlgNhL44(RenderContext state)
        {
            back.Apply(state);
            border.Apply(state);
        }
    }
}
