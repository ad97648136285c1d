using System.ComponentModel;
using Backgrounds;
using Rendering.Borders;
using Site;
using Styling4;

namespace BackgroundOverrides
{
    /// <summary>
    /// An element's background and border overrides over an inherited source (an Edge): what is not
    /// set here comes from the source.
    /// </summary>
    public class BackHolder : Widgets2.AppearanceBase
    {
        private readonly BackgroundStyle back;
        private readonly BorderStyle2 separator;

        public BackHolder(Edge inherit, StyleOwner owner)
            : base(owner)
        {
            back = new BackgroundStyle(inherit == null ? null : inherit.BackgroundInfo, owner);
            separator = new BorderStyle2(inherit == null ? null : inherit.BorderInfo, owner);
        }

        [Browsable(false)]
        public override bool IsDefault
        {
            get { return back.IsDefault && separator.IsDefault; }
        }

        public BackgroundStyle Back
        {
            get { return back; }
        }

        /// <summary>The border overrides.</summary>
        public BorderStyle2 Separator
        {
            get { return separator; }
        }

        public BorderStyle2 qNHWpMMao2L
        {
            get { return separator; }
        }

        /// <summary>Makes the given background and border the ones unset values come from.</summary>
        public void sZnrl9s3WEE(Edge inherit)
        {
            back.SetInherit(inherit.BackgroundInfo);
            separator.SetInherit(inherit.BorderInfo);
        }

        /// <summary>Takes the values the source gives for the state as this element's own.</summary>
        public void lu3W5eJuPJq(RenderContext state)
        {
            back.Apply(state);
            separator.Apply(state);
        }
    }
}
