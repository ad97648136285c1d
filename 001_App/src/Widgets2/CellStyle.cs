using System.ComponentModel;
using App.Styling;
using ContentSettings;
using Rendering.Borders;
using Site;
using Styling4;

namespace Widgets2
{
    /// <summary>
    /// A grid cell's background, border and content overrides over the grid's shared style for that
    /// kind of cell (the source): what is not set here comes from the source.
    /// </summary>
    public class CellStyle : AppearanceBase
    {
        private readonly BackgroundStyle back;
        private readonly BorderStyle2 border;
        private readonly ContentStyle content;

        public CellStyle(StyledBox source, StyleOwner owner)
            : base(owner)
        {
            back = new BackgroundStyle(source == null ? null : source.BackgroundInfo, owner);
            border = new BorderStyle2(source == null ? null : source.BorderInfo, owner);
            content = new ContentStyle(source == null ? null : source.ContentInfo, owner);
        }

        [Browsable(false)]
        public override bool IsDefault
        {
            get { return back.IsDefault && border.IsDefault && content.IsDefault; }
        }

        public BackgroundStyle Back
        {
            get { return back; }
        }

        /// <summary>The border overrides.</summary>
        public BorderStyle2 ReOrfqFUGuM
        {
            get { return border; }
        }

        public ContentStyle Content
        {
            get { return content; }
        }

        /// <summary>Makes the grid's shared style the one unset values come from.</summary>
        public void SetSource(StyledBox source)
        {
            back.SetInherit(source.BackgroundInfo);
            border.SetInherit(source.BorderInfo);
            content.SetInherit(source.ContentInfo);
        }

        /// <summary>Takes the values the source gives for the state as this cell's own.</summary>
        public void Paint(RenderContext state)
        {
            back.Apply(state);
            border.Apply(state);
            content.Apply(state);
        }
    }
}
